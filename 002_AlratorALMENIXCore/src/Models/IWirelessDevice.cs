/*
 * Common shape of the wireless device models returned by DongleManager's listing methods.
 */
using System.Collections.Generic;

namespace Alrator.ALMENIX.Core.Models
{
	public interface IWirelessDevice
	{
		string Name { get; }
		string Preview { get; }
		WirelessDeviceType Type { get; }
		IList<Feature> Features { get; }
	}
}
