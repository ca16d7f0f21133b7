// Stand-in for the Hid.Net package and for the HID devices of this machine, which has none: a
// device is attached only by a caller's own Attach, and the dongle is such a device that keeps
// the reports written to it and answers each read with the last one.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Device.Net;

namespace Hid.Net
{
	public class HidDevice : IDevice
	{
		private static readonly List<HidDevice> _attached = new();

		private readonly List<byte[]> _writtenReports = new();
		private bool _initialized;

		public ConnectedDeviceDefinition Definition { get; }
		public IReadOnlyList<byte[]> WrittenReports => _writtenReports;
		public int ReadCount { get; private set; }

		public HidDevice(uint vendorId, uint productId)
		{
			Definition = new ConnectedDeviceDefinition($@"\\?\hid#vid_{vendorId:x4}&pid_{productId:x4}#{Guid.NewGuid():N}", vendorId, productId);
		}

		public void Attach()
		{
			lock (_attached)
			{
				_attached.Add(this);
			}
		}

		public void Detach()
		{
			lock (_attached)
			{
				_attached.Remove(this);
			}
		}

		internal static IList<HidDevice> GetAttached()
		{
			lock (_attached)
			{
				return _attached.ToList();
			}
		}

		public Task InitializeAsync()
		{
			_initialized = true;
			return Task.CompletedTask;
		}

		public async Task<byte[]> WriteAndReadAsync(byte[] writeBuffer)
		{
			ThrowIfNotInitialized();
			_writtenReports.Add(writeBuffer.ToArray());
			return await ReadAsync().ConfigureAwait(false);
		}

		public Task<byte[]> ReadAsync()
		{
			ThrowIfNotInitialized();
			ReadCount++;
			return Task.FromResult(_writtenReports.LastOrDefault());
		}

		/// <summary>
		/// Closes the device: it must be initialized again before the next write or read.
		/// </summary>
		public void Dispose()
		{
			_initialized = false;
		}

		private void ThrowIfNotInitialized()
		{
			if (!_initialized)
			{
				throw new InvalidOperationException("The device is not initialized.");
			}
		}
	}
}
