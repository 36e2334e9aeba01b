using System;
using UnityEngine;

/// <summary>
/// The quality settings the game runs with: decals, anti-aliasing, the extra post effects, the
/// frame rate and the engine quality level. Defaults follow the device tier; cameras listen to
/// OnDeviceQualitySettingsChanged to switch their effects.
/// </summary>
public class DeviceQuality : MonoBehaviour
{
	private const string SAVED_DEVICE_KEY = "EquivalentDevice";

	public event Action OnDeviceQualitySettingsChanged;

	private bool m_decalsEnabled;
	private bool m_antiAliasingEnabled;
	private bool m_additionalPostFxEnabled;
	private bool m_sixtyFps;

	public bool DecalsEnabled
	{
		get { return m_decalsEnabled; }
		set
		{
			m_decalsEnabled = value;
			NotifyChanged();
		}
	}

	public bool AntiAliasingEnabled
	{
		get { return m_antiAliasingEnabled; }
		set
		{
			m_antiAliasingEnabled = value;
			NotifyChanged();
		}
	}

	public bool AdditionalPostFxEnabled
	{
		get { return m_additionalPostFxEnabled; }
		set
		{
			m_additionalPostFxEnabled = value;
			NotifyChanged();
		}
	}

	/// <summary>
	/// Runs at 60 frames a second when set, otherwise at 30.
	/// </summary>
	public bool SixtyFps
	{
		get { return m_sixtyFps; }
		set
		{
			m_sixtyFps = value;
			Application.targetFrameRate = value ? 60 : 30;
			NotifyChanged();
		}
	}

	public int QualitySetting
	{
		get { return QualitySettings.GetQualityLevel(); }
		set
		{
			QualitySettings.SetQualityLevel(value);
			NotifyChanged();
		}
	}

	protected void Awake()
	{
		// A tier measured from frame times is kept between sessions, so the measuring runs once.
		EquivalentDevice.SetSavedDeviceFunctions(GetSavedDevice, SetSavedDevice);

		// An undetermined device counts as the best tier until it is measured.
		m_decalsEnabled = EquivalentDevice.DeviceIsAtLeastAsGoodAs(EquivalentDevice.DEVICE.IPHONE5);
		m_antiAliasingEnabled = EquivalentDevice.DeviceIsAtLeastAsGoodAs(EquivalentDevice.DEVICE.IPHONE6);
		m_additionalPostFxEnabled = EquivalentDevice.DeviceIsAtLeastAsGoodAs(EquivalentDevice.DEVICE.IPHONE6);
		SixtyFps = EquivalentDevice.DeviceIsAtLeastAsGoodAs(EquivalentDevice.DEVICE.IPHONE5S);
	}

	private void NotifyChanged()
	{
		if (OnDeviceQualitySettingsChanged != null)
		{
			OnDeviceQualitySettingsChanged();
		}
	}

	private static EquivalentDevice.DEVICE GetSavedDevice(EquivalentDevice.DEVICE defaultDevice)
	{
		return (EquivalentDevice.DEVICE)PlayerPrefs.GetInt(SAVED_DEVICE_KEY, (int)defaultDevice);
	}

	private static void SetSavedDevice(EquivalentDevice.DEVICE device)
	{
		PlayerPrefs.SetInt(SAVED_DEVICE_KEY, (int)device);
		PlayerPrefs.Save();
	}
}
