/*
 * Measurement kinds that a wireless device model reports in its Features list.
 */
namespace Alrator.ALMENIX.Core.Models
{
	public enum Feature
	{
		Temperature,
		Humidity,
		Co2
	}
}
