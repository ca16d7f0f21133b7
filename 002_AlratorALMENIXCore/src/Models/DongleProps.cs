/*
 * Vendor and product IDs that RegisterDongle uses to filter HID devices.
 */
namespace Alrator.ALMENIX.Core.Models
{
	public class DongleProps
	{
		public uint VendorId { get; }
		public uint ProductId { get; }

		public DongleProps(uint vendorId, uint productId)
		{
			VendorId = vendorId;
			ProductId = productId;
		}
	}
}
