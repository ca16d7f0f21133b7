/*
 * Checks the sample wireless device lists that the shared DongleManager returns, and that every
 * listed device has a preview image among the wizard's settings assets. Both tests only read from
 * the singleton and the file system.
 */
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Alrator.ALMENIX.Core;
using Alrator.ALMENIX.Core.Models;
using Xunit;

namespace Alrator.ALMENIX.Core.Tests
{
	public class WirelessDeviceTests
	{
		private static readonly Feature[] W_100Features = { Feature.Temperature, Feature.Humidity, Feature.Co2 };
		private static readonly Feature[] W_RUFeatures = { Feature.Temperature, Feature.Humidity };

		[Fact]
		public async Task DeviceLists_HoldTheSampleDevices_WithTheirModelsFeatures()
		{
			var manager = DongleManager.GetInstance();

			var gateways = await manager.GetWirelessGatewayDevices();
			Assert.Equal(3, gateways.Count);
			Assert.All(gateways, gateway =>
			{
				Assert.Equal(WirelessDeviceType.W_COM, gateway.Type);
				Assert.Empty(gateway.Features);
			});

			var sensors = await manager.GetWirelessSensorDevices();
			// The sensor list has a fixed order, so index 0 is a W_100 and index 2 the W_RU whose
			// features are compared below.
			Assert.Equal(new[] { WirelessDeviceType.W_100, WirelessDeviceType.W_100, WirelessDeviceType.W_RU }, sensors.Select(sensor => sensor.Type));
			Assert.Equal(W_100Features, sensors[0].Features);
			Assert.Equal(W_RUFeatures, sensors[2].Features);

			var devices = await manager.GetWirelessDevices();
			Assert.Equal(new[] { WirelessDeviceType.W_100, WirelessDeviceType.W_COM, WirelessDeviceType.W_RU }, devices.Select(device => device.Type));
		}

		/// <summary>
		/// The wizard's ListItem loads Assets/Settings/{Preview}.png, and a missing image throws.
		/// </summary>
		[Fact]
		public async Task EveryListedDevice_HasAPreviewImageInTheWizard()
		{
			var manager = DongleManager.GetInstance();
			// Joining all three lists means a device that appears in only one of them still has
			// its image checked.
			var devices = (await manager.GetWirelessDevices())
				.Concat(await manager.GetWirelessGatewayDevices())
				.Concat(await manager.GetWirelessSensorDevices());
			var settingsAssets = Path.Combine(ProjectRoot(), "003_AlratorJALVOMEXWizardLite", "src", "Assets", "Settings");

			// Passing Preview as the message names the device whose image is missing.
			Assert.All(devices, device => Assert.True(File.Exists(Path.Combine(settingsAssets, device.Preview + ".png")), device.Preview));
		}

		private static string ProjectRoot()
		{
			var directory = new DirectoryInfo(System.AppContext.BaseDirectory);
			// Walks up from the test output directory to the folder holding Alrator.slnx; if no
			// ancestor has it, Parent becomes null and the next FullName access throws.
			while (!File.Exists(Path.Combine(directory.FullName, "Alrator.slnx")))
			{
				directory = directory.Parent;
			}
			return directory.FullName;
		}
	}
}
