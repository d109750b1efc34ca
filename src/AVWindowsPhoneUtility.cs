/*
 * Keeps three numeric settings in public static fields and pairs each one with an event. The
 * matching setter stores the value first and then notifies subscribers with the stored value. A
 * separate parameterless event lets callers ask for a settings screen through RequestSettings. The
 * device-capability queries return fixed answers: no touchscreen, a keyboard and no accelerometer.
 */
using System;

namespace AVWindowsPhonePlugin
{
	public class AVWindowsPhoneUtility
	{
		// Settings
		public delegate void		OptionChangedDelegate(float value);
		private static OptionChangedDelegate	OnLeanSensitivityChangedListener;
		/// <summary>
		/// Writing this field directly skips notification; only SetLeanSensitivity raises
		/// OnLeanSensitivityChanged.
		/// </summary>
		public static float			LeanSensitivity;
		public static event OptionChangedDelegate OnLeanSensitivityChanged
		{
			add		{ OnLeanSensitivityChangedListener += value; }
			remove	{ OnLeanSensitivityChangedListener -= value; }
		}
		private static OptionChangedDelegate	OnSoundVolumeChangedListener;
		public static float			SoundVolume;
		public static event OptionChangedDelegate OnSoundVolumeChanged
		{
			add		{ OnSoundVolumeChangedListener += value; }
			remove	{ OnSoundVolumeChangedListener -= value; }
		}
		private static OptionChangedDelegate	OnMusicVolumeChangedListener;
		public static float			MusicVolume;
		public static event OptionChangedDelegate OnMusicVolumeChanged
		{
			add		{ OnMusicVolumeChangedListener += value; }
			remove	{ OnMusicVolumeChangedListener -= value; }
		}
		/// <summary>
		/// There is no range check, so any float, including negative values or NaN, is stored and
		/// forwarded as given.
		/// </summary>
		public static void				SetLeanSensitivity(float value)
		{
			LeanSensitivity = value;
			// Listeners run after the assignment, so a handler that reads LeanSensitivity sees the
			// new value.
			if (OnLeanSensitivityChangedListener != null)
				OnLeanSensitivityChangedListener(LeanSensitivity);
		}
		public static void				SetSoundVolume(float value)
		{
			SoundVolume = value;
			if (OnSoundVolumeChangedListener != null)
				OnSoundVolumeChangedListener(SoundVolume);
		}
		public static void				SetMusicVolume(float value)
		{
			MusicVolume = value;
			if (OnMusicVolumeChangedListener != null)
				OnMusicVolumeChangedListener(MusicVolume);
		}

		// Custom Settings
		private static Action OnSettingsRequestedListener;
		public static event Action OnSettingsRequested
		{
			add     { OnSettingsRequestedListener += value; }
			remove	{ OnSettingsRequestedListener -= value; }
		}
		/// <summary>
		/// Raises the event only when at least one handler is attached, and otherwise returns
		/// without effect.
		/// </summary>
		public static void				RequestSettings()
		{
			if (OnSettingsRequestedListener != null)
				OnSettingsRequestedListener();
		}

		public static void OpenMarketplaceWithStoreCode(string code)
		{
		}
		public static void OpenMarketplaceForReview()
		{
		}

		public static bool HasTouchscreen()
		{
			return false;
		}
		public static bool HasKeyboard()
		{
			return true;
		}
		public static bool HasAccelerometer()
		{
			return false;
		}

		public static void ShowMessageBox(string caption, string message)
		{
		}
		public static void DebugLog(string title, string message)
		{
		}
	}
}
