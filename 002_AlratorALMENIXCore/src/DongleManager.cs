/*
 * Holds one shared HID device factory for dongles. RegisterDongle adds a vendor/product filter on
 * each call, and SearchDongles lists the connected devices that match through that factory. The
 * three wireless-device methods return fixed lists of model objects and never touch hardware.
 * Callers reach the single instance through GetInstance.
 */
using Device.Net;
using Hid.Net.Windows;
using Alrator.ALMENIX.Core.Models;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Alrator.ALMENIX.Core
{
	public class DongleManager
	{
		public IDeviceFactory DeviceFactory => _deviceFactory;

		/// <summary>
		/// This is null until the first RegisterDongle call, so SearchDongles throws a
		/// NullReferenceException if it runs before any registration.
		/// </summary>
		private IDeviceFactory _deviceFactory;

		private static DongleManager _dongleManager;

		private DongleManager() { }

		public void RegisterDongle(DongleProps dongleProps)
		{
			var loggerFactory = new Microsoft.Extensions.Logging.Abstractions.NullLoggerFactory();

			var currentFactory = new FilterDeviceDefinition(vendorId: dongleProps.VendorId, productId: dongleProps.ProductId)
				.CreateWindowsHidDeviceFactory(loggerFactory);

			// Each later registration is aggregated with the earlier factory, so a search matches
			// any registered vendor/product pair.
			_deviceFactory = _deviceFactory != null ? _deviceFactory.Aggregate(currentFactory) : currentFactory;
		}

		public async Task<IList<ConnectedDeviceDefinition>> SearchDongles()
		{
			var devices = await _deviceFactory.GetConnectedDeviceDefinitionsAsync().ConfigureAwait(false);
			return devices.ToList();
		}

		public async Task<IList<IWirelessDevice>> GetWirelessDevices()
		{
			await Task.CompletedTask;
			return new List<IWirelessDevice>
			{
				new W_100(name: "Device 1"),
				new W_COM(name: "Device 2"),
				new W_RU(name: "Device 3"),
			};
		}

		public async Task<IList<IWirelessDevice>> GetWirelessGatewayDevices()
		{
			await Task.CompletedTask;
			return new List<IWirelessDevice>
			{
				new W_COM(name: "Gateway 1"),
				new W_COM(name: "Gateway 2"),
				new W_COM(name: "Gateway 3"),
			};
		}

		public async Task<IList<IWirelessDevice>> GetWirelessSensorDevices()
		{
			await Task.CompletedTask;
			return new List<IWirelessDevice>
			{
				new W_100(name: "Device 1"),
				new W_100(name: "Device 2"),
				new W_RU(name: "Device 3"),
			};
		}

		public static DongleManager GetInstance()
		{
			// The instance is created on the first call and reused afterwards.
			return _dongleManager ??= new DongleManager();
		}
	}
}
