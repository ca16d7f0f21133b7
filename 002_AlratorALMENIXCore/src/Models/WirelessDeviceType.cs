/*
 * Identifies which model class an IWirelessDevice is, and each constructor sets it.
 */
namespace Alrator.ALMENIX.Core.Models
{
	public enum WirelessDeviceType
	{
		W_COM,
		W_100,
		W_RU
	}
}
