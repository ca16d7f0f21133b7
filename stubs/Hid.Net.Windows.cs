// Stand-in for the Hid.Net.Windows package: its factory lists the attached stand-in HID devices
// of Hid.Net whose vendor and product id match its filter.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Device.Net;
using Microsoft.Extensions.Logging;

namespace Hid.Net.Windows
{
	public static class WindowsHidDeviceFactoryExtensions
	{
		public static IDeviceFactory CreateWindowsHidDeviceFactory(this FilterDeviceDefinition filterDeviceDefinition, ILoggerFactory loggerFactory) =>
			new WindowsHidDeviceFactory(filterDeviceDefinition);

		private class WindowsHidDeviceFactory : IDeviceFactory
		{
			private readonly FilterDeviceDefinition _filter;

			public WindowsHidDeviceFactory(FilterDeviceDefinition filter)
			{
				_filter = filter;
			}

			/// <summary>
			/// Completes on the thread pool, as a query of the system's devices does.
			/// </summary>
			public Task<IEnumerable<ConnectedDeviceDefinition>> GetConnectedDeviceDefinitionsAsync() =>
				Task.Run(() => GetMatching().Select(device => device.Definition));

			public Task<IDevice> GetDeviceAsync(ConnectedDeviceDefinition connectedDeviceDefinition)
			{
				var device = GetMatching().FirstOrDefault(attached => attached.Definition.DeviceId == connectedDeviceDefinition.DeviceId)
					?? throw new InvalidOperationException($"The device {connectedDeviceDefinition.DeviceId} is not connected.");
				return Task.FromResult<IDevice>(device);
			}

			private IEnumerable<HidDevice> GetMatching() =>
				HidDevice.GetAttached().Where(device => _filter.IsMatch(device.Definition)).ToList();
		}
	}
}
