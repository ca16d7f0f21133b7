// Stand-in for the Device.Net package, which is not served here: only the members that the Core
// calls, written from its callers.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Device.Net
{
	public interface IDevice : IDisposable
	{
		Task InitializeAsync();
		Task<byte[]> WriteAndReadAsync(byte[] writeBuffer);
		Task<byte[]> ReadAsync();
	}

	public interface IDeviceFactory
	{
		Task<IEnumerable<ConnectedDeviceDefinition>> GetConnectedDeviceDefinitionsAsync();
		Task<IDevice> GetDeviceAsync(ConnectedDeviceDefinition connectedDeviceDefinition);
	}

	/// <summary>
	/// A connected device: its path and its USB vendor and product ids.
	/// </summary>
	public class ConnectedDeviceDefinition
	{
		public string DeviceId { get; }
		public uint VendorId { get; }
		public uint ProductId { get; }

		public ConnectedDeviceDefinition(string deviceId, uint vendorId, uint productId)
		{
			DeviceId = deviceId;
			VendorId = vendorId;
			ProductId = productId;
		}
	}

	/// <summary>
	/// The vendor and product ids that a factory lists devices by.
	/// </summary>
	public class FilterDeviceDefinition
	{
		public uint VendorId { get; }
		public uint ProductId { get; }

		public FilterDeviceDefinition(uint vendorId, uint productId)
		{
			VendorId = vendorId;
			ProductId = productId;
		}

		internal bool IsMatch(ConnectedDeviceDefinition definition) =>
			definition.VendorId == VendorId && definition.ProductId == ProductId;
	}

	public static class DeviceFactoryExtensions
	{
		/// <summary>
		/// Joins two factories: the devices of both are listed, and each device is got from the
		/// factory that lists it.
		/// </summary>
		public static IDeviceFactory Aggregate(this IDeviceFactory first, IDeviceFactory second) =>
			new AggregateDeviceFactory(first, second);

		private class AggregateDeviceFactory : IDeviceFactory
		{
			private readonly IDeviceFactory[] _factories;

			public AggregateDeviceFactory(params IDeviceFactory[] factories)
			{
				_factories = factories;
			}

			public async Task<IEnumerable<ConnectedDeviceDefinition>> GetConnectedDeviceDefinitionsAsync()
			{
				var definitions = new List<ConnectedDeviceDefinition>();
				foreach (var factory in _factories)
				{
					definitions.AddRange(await factory.GetConnectedDeviceDefinitionsAsync().ConfigureAwait(false));
				}
				return definitions;
			}

			public async Task<IDevice> GetDeviceAsync(ConnectedDeviceDefinition connectedDeviceDefinition)
			{
				foreach (var factory in _factories)
				{
					var definitions = await factory.GetConnectedDeviceDefinitionsAsync().ConfigureAwait(false);
					if (definitions.Any(definition => definition.DeviceId == connectedDeviceDefinition.DeviceId))
					{
						return await factory.GetDeviceAsync(connectedDeviceDefinition).ConfigureAwait(false);
					}
				}
				throw new InvalidOperationException($"No factory lists the device {connectedDeviceDefinition.DeviceId}.");
			}
		}
	}
}
