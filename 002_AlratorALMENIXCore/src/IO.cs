/*
 * Sends one fixed query report to a dongle chosen by its connected definition, using the injected
 * factory to open and initialize the device before it writes and reads.
 */
using Device.Net;
using Hid.Net;
using Hid.Net.Windows;
using System;
using System.Threading.Tasks;

namespace Alrator.ALMENIX.Core
{
	public class IO
	{
		private readonly IDeviceFactory _deviceFactory;

		public IO(IDeviceFactory deviceFactory)
		{
			_deviceFactory = deviceFactory;
		}

		public async Task ReadDevices(ConnectedDeviceDefinition definition)
		{

			// Disposed when the query ends, so its handle is closed on success and on failure alike.
			using var device = await GetDevice(definition);

			byte[] data = new byte[65];

			// The first byte is the HID report ID, which leaves 64 bytes of payload after it in
			// the 65-byte buffer.
			data[0] = 0;
			data[1] = 0x6A;
			data[2] = 0x03;
			data[3] = 0x01;
			data[4] = 0x00;
			data[5] = 0x01;
			await device.WriteAndReadAsync(data).ConfigureAwait(false);
			await device.ReadAsync().ConfigureAwait(false);
		}

		private async Task<IDevice> GetDevice(ConnectedDeviceDefinition definition)
		{
			var dongleDevice = await _deviceFactory.GetDeviceAsync(definition).ConfigureAwait(false);

			// The device must be initialized before any read or write.
			await dongleDevice.InitializeAsync().ConfigureAwait(false);

			return dongleDevice;
		}
	}
}
