/*
 * This model has no features and is used for every gateway entry, and Features returns a new empty
 * list on each read.
 */
using System.Collections.Generic;

namespace Alrator.ALMENIX.Core.Models
{
	public class W_COM : IWirelessDevice
	{
		public string Name { get; }
		public string Preview { get; }
		public WirelessDeviceType Type { get; }
		public IList<Feature> Features { get => new List<Feature>(); }

		public W_COM(string name)
		{
			Name = name;
			Preview = "w_com";
			Type = WirelessDeviceType.W_COM;
		}
	}
}
