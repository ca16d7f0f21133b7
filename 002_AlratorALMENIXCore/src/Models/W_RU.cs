/*
 * This model reports temperature and humidity only, and as with the other models, its Preview key
 * and Type are fixed by the constructor.
 */
using System.Collections.Generic;

namespace Alrator.ALMENIX.Core.Models
{
	public class W_RU : IWirelessDevice
	{
		public string Name { get; }
		public string Preview { get; }
		public WirelessDeviceType Type { get; }
		public IList<Feature> Features { get => new List<Feature> { Feature.Temperature, Feature.Humidity }; }

		public W_RU(string name)
		{
			Name = name;
			Preview = "w_ru";
			Type = WirelessDeviceType.W_RU;
		}
	}
}
