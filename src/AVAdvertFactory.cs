/*
 * Maps an advert vendor value to an adapter instance, building a new PubCenterAdapter on each
 * call.
 */
using AVWindowsPhonePlugin;

namespace AVWindowsPhonePlugin
{
    public class AVAdvertFactory
    {
        public static INetworkAdapter CreateAdvertAdapter(AdVendor vendor)
        {
			switch (vendor)
			{
			case AdVendor.PubCenter:
				return new PubCenterAdapter();
			// Values outside the enum, reachable through casts, fall back to the same adapter
			// type.
			default:
				return new PubCenterAdapter();
			}
        }

        public enum AdVendor
        {
            PubCenter = 0x00
        };
    };
};
