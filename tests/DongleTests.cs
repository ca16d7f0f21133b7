/*
 * Tests that a search returns only attached devices whose id pair is registered with the shared
 * DongleManager, and that reading a found dongle writes one query report and reads twice. Each
 * test attaches simulated HidDevice instances, registers props, searches, then detaches in finally
 * so later tests see no leftovers from a failed assertion.
 */
using System.Linq;
using System.Threading.Tasks;
using Alrator.ALMENIX.Core;
using Alrator.ALMENIX.Core.Models;
using Hid.Net;
using Xunit;

namespace Alrator.ALMENIX.Core.Tests
{
	/// <summary>
	/// DongleManager is one shared instance, so each test registers ids of its own and detaches
	/// the devices it attached.
	/// </summary>
	public class DongleTests
	{
		[Fact]
		public async Task SearchDongles_FindsEveryRegisteredDongle_AndNoOtherDevice()
		{
			var manager = DongleManager.GetInstance();
			var firstDongle = new HidDevice(1155, 41603);
			// otherDevice differs from the registered pair only in its second number and
			// secondDongle only in its first, so each exclusion checks one half of the match.
			var otherDevice = new HidDevice(1155, 41604);
			var secondDongle = new HidDevice(1156, 41603);
			firstDongle.Attach();
			otherDevice.Attach();
			secondDongle.Attach();
			try
			{
				manager.RegisterDongle(new DongleProps(1155, 41603));
				var found = await manager.SearchDongles();
				Assert.Contains(found, definition => definition.DeviceId == firstDongle.Definition.DeviceId);
				Assert.DoesNotContain(found, definition => definition.DeviceId == otherDevice.Definition.DeviceId);
				Assert.DoesNotContain(found, definition => definition.DeviceId == secondDongle.Definition.DeviceId);

				// The first dongle must still be found below, so a new registration adds to
				// earlier ones rather than replacing them.
				manager.RegisterDongle(new DongleProps(1156, 41603));
				found = await manager.SearchDongles();
				Assert.Contains(found, definition => definition.DeviceId == firstDongle.Definition.DeviceId);
				Assert.Contains(found, definition => definition.DeviceId == secondDongle.Definition.DeviceId);
				Assert.DoesNotContain(found, definition => definition.DeviceId == otherDevice.Definition.DeviceId);
			}
			finally
			{
				firstDongle.Detach();
				otherDevice.Detach();
				secondDongle.Detach();
			}
		}

		[Fact]
		public async Task ReadDevices_SendsTheQueryReportToTheFoundDongle_AndReadsTwice()
		{
			var manager = DongleManager.GetInstance();
			var dongle = new HidDevice(1157, 41603);
			dongle.Attach();
			try
			{
				manager.RegisterDongle(new DongleProps(1157, 41603));
				var definition = (await manager.SearchDongles()).Single(found => found.DeviceId == dongle.Definition.DeviceId);

				await new IO(manager.DeviceFactory).ReadDevices(definition);

				// The expected report is 65 bytes: the six given bytes followed by zero padding.
				var expected = new byte[65];
				new byte[] { 0x00, 0x6A, 0x03, 0x01, 0x00, 0x01 }.CopyTo(expected, 0);
				Assert.Equal(expected, Assert.Single(dongle.WrittenReports));
				Assert.Equal(2, dongle.ReadCount);
			}
			finally
			{
				dongle.Detach();
			}
		}
	}
}
