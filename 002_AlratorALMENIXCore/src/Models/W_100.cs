/*
 * This model reports all three features, and Features builds a new list on each read, so changes
 * made to a returned list are not kept.
 */
using System.Collections.Generic;

namespace Alrator.ALMENIX.Core.Models
{
	public class W_100 : IWirelessDevice
	{
		public string Name { get; }
		public string Preview { get; }
		public WirelessDeviceType Type { get; }
		public IList<Feature> Features { get => new List<Feature> { Feature.Temperature, Feature.Humidity, Feature.Co2 }; }

		public W_100(string name)
		{
			Name = name;
			Preview = "w_100";
			Type = WirelessDeviceType.W_100;
		}
	}
}
