/*
 * xUnit tests that pin down the plug-in's observable results. One class covers calls that touch no
 * stored state. The other covers the singleton purchase object and the static option values and
 * events. Each shared-state test attaches handlers, makes its calls inside try and detaches in
 * finally, so later tests inherit no listeners. It then calls again to show that the removed
 * handler no longer fires.
 */
using System;
using System.Collections.Generic;
using Xunit;

namespace AVWindowsPhonePlugin.Tests
{
    /// <summary>
    /// These calls read and write no shared state, so they can run alongside the other class.
    /// </summary>
    public class StatelessTests
    {
        [Fact]
        public void FactoryGivesPubCenterAdapterWithHeightZeroForAnyVendor()
        {
            // Casting 42 gives a vendor with no named member, which checks that the factory still
            // returns the same adapter instead of failing.
            foreach (var vendor in new[] { AVAdvertFactory.AdVendor.PubCenter, (AVAdvertFactory.AdVendor)42 })
            {
                INetworkAdapter advert = AVAdvertFactory.CreateAdvertAdapter(vendor);
                Assert.IsType<PubCenterAdapter>(advert);
                advert.Initialize();
                advert.ShowAdvert();
                Assert.Equal(0, advert.GetAdvertHeight());
                advert.HideAdvert();
            }
        }

        [Fact]
        public void CapabilitiesAreNoTouchscreenAKeyboardAndNoAccelerometer()
        {
            Assert.False(AVWindowsPhoneUtility.HasTouchscreen());
            Assert.True(AVWindowsPhoneUtility.HasKeyboard());
            Assert.False(AVWindowsPhoneUtility.HasAccelerometer());
        }

        [Fact]
        public void CallsThatDoNothingReturnOnEmptyAndNullArguments()
        {
            AVFlurryWindowsPhone.OnApplicationLaunched();
            AVFlurryWindowsPhone.OnApplicationActivated();
            // Empty and null arguments must return without throwing; the test passes simply by
            // reaching its end.
            AVFlurryWindowsPhone.LogEvent("", null);
            AVWindowsPhoneUtility.OpenMarketplaceWithStoreCode(null);
            AVWindowsPhoneUtility.OpenMarketplaceForReview();
            AVWindowsPhoneUtility.ShowMessageBox("", null);
            AVWindowsPhoneUtility.DebugLog(null, "");
        }
    }

    // The events and fields below are static or shared, so their tests stay in one class and never run side by side.
    public class SharedStateTests
    {
        [Fact]
        public void PurchaseReportsSuccessWithProductIdAndNeverFailureOrData()
        {
            AVWP8InAppPurchase purchases = AVWP8InAppPurchase.Instance;
            // Every read of Instance must give one shared object, which is why the handlers are
            // removed in finally.
            Assert.Same(purchases, AVWP8InAppPurchase.Instance);
            var seen = new List<string>();
            InAppPurchaseDelegate success = data => seen.Add("success " + data);
            // A single handler serves both the failure and data events, since the test only needs
            // to show that neither fires.
            InAppPurchaseDelegate other = data => seen.Add("other " + data);
            purchases.OnInAppPurchaseSuccess += success;
            purchases.OnInAppPurchaseFailed += other;
            purchases.OnInAppPurchaseDataReceived += other;
            try
            {
                purchases.RequestPurchasePrices();
                purchases.RequestPurchase("gold");
                purchases.RestorePurchases();
            }
            finally
            {
                purchases.OnInAppPurchaseSuccess -= success;
                purchases.OnInAppPurchaseFailed -= other;
                purchases.OnInAppPurchaseDataReceived -= other;
            }
            // Prices and restore add nothing; only RequestPurchase adds an entry, tagged by the
            // event that raised it.
            Assert.Equal(new[] { "success gold" }, seen);
            // After removal, this call must not add to the list, which proves that -= detached the
            // success handler.
            purchases.RequestPurchase("gold");
            Assert.Single(seen);
        }

        [Fact]
        public void OptionsStoreTheValueThenNotifyTheirOwnListenersOnEverySetOnly()
        {
            var seen = new List<float[]>();
            // Each row holds a tag (1 lean, 2 sound, 3 music), the value passed to the handler and
            // all three stored values at that moment, showing whether the value was stored before
            // the event fired.
            Func<float, AVWindowsPhoneUtility.OptionChangedDelegate> record = tag => value => seen.Add(new[] { tag, value,
                AVWindowsPhoneUtility.LeanSensitivity, AVWindowsPhoneUtility.SoundVolume, AVWindowsPhoneUtility.MusicVolume });
            AVWindowsPhoneUtility.OptionChangedDelegate lean = record(1), sound = record(2), music = record(3);
            AVWindowsPhoneUtility.OnLeanSensitivityChanged += lean;
            AVWindowsPhoneUtility.OnSoundVolumeChanged += sound;
            AVWindowsPhoneUtility.OnMusicVolumeChanged += music;
            try
            {
                // Resets the shared values so settings from other tests cannot leak into the
                // expected rows.
                AVWindowsPhoneUtility.LeanSensitivity = AVWindowsPhoneUtility.SoundVolume = AVWindowsPhoneUtility.MusicVolume = 0f;
                AVWindowsPhoneUtility.SetLeanSensitivity(0.1f);
                AVWindowsPhoneUtility.SetSoundVolume(0.2f);
                AVWindowsPhoneUtility.SetMusicVolume(0.3f);
                // Setting the same value again must still notify, which produces the fourth,
                // duplicate row.
                AVWindowsPhoneUtility.SetMusicVolume(0.3f);
            }
            finally
            {
                AVWindowsPhoneUtility.OnLeanSensitivityChanged -= lean;
                AVWindowsPhoneUtility.OnSoundVolumeChanged -= sound;
                AVWindowsPhoneUtility.OnMusicVolumeChanged -= music;
            }
            // With the handlers removed, these sets must add no rows.
            AVWindowsPhoneUtility.SetLeanSensitivity(1f);
            AVWindowsPhoneUtility.SetSoundVolume(1f);
            AVWindowsPhoneUtility.SetMusicVolume(1f);
            // For example, row two is tag 2 with value 0.2; lean is still 0.1 from the first set,
            // sound is already 0.2, and music is still 0.
            Assert.Equal(new[]
            {
                new[] { 1f, 0.1f, 0.1f, 0f, 0f },
                new[] { 2f, 0.2f, 0.1f, 0.2f, 0f },
                new[] { 3f, 0.3f, 0.1f, 0.2f, 0.3f },
                new[] { 3f, 0.3f, 0.1f, 0.2f, 0.3f },
            }, seen);
        }

        [Fact]
        public void RequestSettingsCallsItsHandlerAndDoesNothingWithoutOne()
        {
            int calls = 0;
            Action handler = () => calls++;
            // This first call has no handler and must neither throw nor count, and the third call,
            // made after removal, must not count either, so calls ends at 1.
            AVWindowsPhoneUtility.RequestSettings();
            AVWindowsPhoneUtility.OnSettingsRequested += handler;
            AVWindowsPhoneUtility.RequestSettings();
            AVWindowsPhoneUtility.OnSettingsRequested -= handler;
            AVWindowsPhoneUtility.RequestSettings();
            Assert.Equal(1, calls);
        }
    }
}
