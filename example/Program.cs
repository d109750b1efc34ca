/*
 * Drives each plug-in area once and prints the results to the console: the advert adapter,
 * analytics, in-app purchase, the option setters with their change events, device capability
 * queries, and the marketplace, message box and debug calls. Handlers are attached before the
 * calls that raise them, because the tests expect those events to fire within the call itself.
 */
using System;
using AVWindowsPhonePlugin;

// Does a game's part once: each call of the plug-in, printing what comes back.
INetworkAdapter advert = AVAdvertFactory.CreateAdvertAdapter(AVAdvertFactory.AdVendor.PubCenter);
// The tests expect the factory to give a PubCenterAdapter for any vendor value, with a reported
// height of 0.
advert.Initialize();
advert.ShowAdvert();
Console.WriteLine("Advert adapter: " + advert.GetType().Name + ", height " + advert.GetAdvertHeight());
advert.HideAdvert();

AVFlurryWindowsPhone.OnApplicationLaunched();
AVFlurryWindowsPhone.OnApplicationActivated();
AVFlurryWindowsPhone.LogEvent("LevelStarted", new[] { "level", "1" });
Console.WriteLine("Analytics calls returned");

// Instance returns the same object on every read, so these handlers stay attached to the shared
// purchase object for the rest of the run.
AVWP8InAppPurchase purchases = AVWP8InAppPurchase.Instance;
purchases.OnInAppPurchaseSuccess += data => Console.WriteLine("Purchase success: " + data);
purchases.OnInAppPurchaseFailed += data => Console.WriteLine("Purchase failed: " + data);
purchases.OnInAppPurchaseDataReceived += data => Console.WriteLine("Purchase data: " + data);
purchases.RequestPurchasePrices();
// The tests expect only the success event to fire, carrying this product id; prices and restore
// raise none of the three events.
purchases.RequestPurchase("com.example.fullgame");
purchases.RestorePurchases();

AVWindowsPhoneUtility.OnLeanSensitivityChanged += value => Console.WriteLine("Lean sensitivity: " + value);
AVWindowsPhoneUtility.OnSoundVolumeChanged += value => Console.WriteLine("Sound volume: " + value);
AVWindowsPhoneUtility.OnMusicVolumeChanged += value => Console.WriteLine("Music volume: " + value);
AVWindowsPhoneUtility.OnSettingsRequested += () => Console.WriteLine("Settings requested");
// Each setter stores its value and then raises only its own event, so the lines print 0.5, 0.8 and
// 0.3 in that order.
AVWindowsPhoneUtility.SetLeanSensitivity(0.5f);
AVWindowsPhoneUtility.SetSoundVolume(0.8f);
AVWindowsPhoneUtility.SetMusicVolume(0.3f);
// This prints only because a handler is attached; with no handler, RequestSettings does nothing.
AVWindowsPhoneUtility.RequestSettings();

// The tests expect these three lines to read False, True, False.
Console.WriteLine("Touchscreen: " + AVWindowsPhoneUtility.HasTouchscreen());
Console.WriteLine("Keyboard: " + AVWindowsPhoneUtility.HasKeyboard());
Console.WriteLine("Accelerometer: " + AVWindowsPhoneUtility.HasAccelerometer());

AVWindowsPhoneUtility.OpenMarketplaceWithStoreCode("storecode");
AVWindowsPhoneUtility.OpenMarketplaceForReview();
AVWindowsPhoneUtility.ShowMessageBox("Example", "Hello from the plug-in");
AVWindowsPhoneUtility.DebugLog("Example", "Done");
Console.WriteLine("Marketplace, message box and debug log calls returned");
