/*
 * Holds one lazily created purchase object whose three public events wrap private delegate fields.
 * RequestPurchase reports success at once by passing the requested product ID straight to the
 * success handlers. Callers must subscribe before requesting, since a handler added later never
 * sees earlier calls.
 */
using AVWindowsPhonePlugin;

namespace AVWindowsPhonePlugin
{
    /// <summary>
    /// Every event passes one string; for success it is the product ID given to RequestPurchase.
    /// </summary>
    public delegate void InAppPurchaseDelegate(string data);

    public class AVWP8InAppPurchase
    {
        private static AVWP8InAppPurchase _Instance = null;

        public static AVWP8InAppPurchase Instance
        {
            get
            {
                // The first access creates the instance, and later accesses return that same
                // object.
                if (_Instance == null)
                {
                    _Instance = new AVWP8InAppPurchase();
                }

                return _Instance;
            }
        }

        private InAppPurchaseDelegate OnPurchaseSuccess;
        public event InAppPurchaseDelegate OnInAppPurchaseSuccess
        {
            add     { OnPurchaseSuccess += value; }
            remove	{ OnPurchaseSuccess -= value; }
        }

        private InAppPurchaseDelegate OnPurchaseFailed;
        public event InAppPurchaseDelegate OnInAppPurchaseFailed
        {
            add     { OnPurchaseFailed += value; }
            remove  { OnPurchaseFailed -= value; }
        }
        
        private InAppPurchaseDelegate OnDataReceived;
        public event InAppPurchaseDelegate OnInAppPurchaseDataReceived
        {
            add     { OnDataReceived += value; }
            remove  { OnDataReceived -= value; }
        }

        public void RequestPurchase(string productID)
        {
			// The null check keeps a call with no subscribers from invoking a null delegate, which
			// would throw NullReferenceException.
			if (OnPurchaseSuccess != null)
				OnPurchaseSuccess(productID);
        }
        public void RequestPurchasePrices()
        {
        }
        public void RestorePurchases()
        {
        }
    }
}
