#define ENABLE_SRDEBUG

using UnityEngine;
using System;
using System.ComponentModel;

using I2.Loc;

/// <summary>
/// Debug options panel backing object. Properties appear as editable fields and public methods as
/// buttons, grouped by Category. Most values are forwarded to GameController or PlayerPrefs rather
/// than stored here.
/// </summary>
public class SROptions
{
	public enum LanguageName
	{
		English,
		German,
		Italian,
		Spanish,
		Portuguese,
		French,
		ChineseS,
		ChineseT,
		Japanese,
		Korean,
		Russian,
		NumLanguages,

		/// <summary>
		/// Shares the value of NumLanguages, so both names compare equal. Neither one is ever
		/// returned by the Language getter.
		/// </summary>
		InvalidLanguage = NumLanguages
	}

	// Instead of calling the constructor directly, use the singleton instance.
	// i.e. SROptions.Current.SkipSplashScreens = true;
	private static readonly SROptions _current = new SROptions();

	// This action will be called when an option wants to change the game language
	public static event Action OnLanguageChanged;

	// Handle this action if you wish to know when a property changed.
	// This is useful if one property depends on the value of another.
	public event SROptionsPropertyChanged PropertyChanged;

	private const string SKIP_SPLASH_KEY = "SkipSplash";
	private bool m_lockedLevelsCanBeAccessed = false;

	// Properties will show up as editable fields.
	[Category("Gameplay")]
	public bool LockedLevelsCanBeAccessed
	{
		get { return m_lockedLevelsCanBeAccessed; }
		set 
		{ 
			m_lockedLevelsCanBeAccessed = value;

			// Raised on every assignment, even when the value does not change.
			if (OnLockedLevelsCanBeAccessed != null)
				OnLockedLevelsCanBeAccessed(value);
		}
	}
	
	public event Action<bool> OnLockedLevelsCanBeAccessed;

	// This method shows up as a button to click.
	[Category("Gameplay")]
	public void ResetPlayerProgress()
	{
		// Clears saved progress, tutorial state and achievements together, so a tester starts from
		// a fresh save.
		GameController.Instance.GameData.PlayerProgress.Reset();
		GameController.Instance.GameData.TutorialData.Reset();
		GameController.Instance.GameServices.ResetAchievements();
	}
	
	[Category("Gameplay")]
	public bool SkipSplashScreens
	{
		// Reads false when the key is absent. Only a stored 1 reads as true.
		get { return PlayerPrefs.GetInt( SKIP_SPLASH_KEY, 0 ) == 1; }
		// PlayerPrefs keeps this in memory until it is saved or the application quits normally.
		set { PlayerPrefs.SetInt( SKIP_SPLASH_KEY, value ? 1 : 0 ); }
	}

    [Category("Gameplay")]
    public void ShowAdTest()
    {
        Heyzap.HeyzapAds.ShowMediationTestSuite();
    }

	[Category("Quality")]
	public bool DecalsEnabled
	{
		get { return GameController.Instance.DeviceQuality.DecalsEnabled; }
		set { GameController.Instance.DeviceQuality.DecalsEnabled = value; }
	}

	[Category("Quality")]
	public bool AntiAliasingEnabled
	{
		get { return GameController.Instance.DeviceQuality.AntiAliasingEnabled; }
		set { GameController.Instance.DeviceQuality.AntiAliasingEnabled = value; }
	}

	[Category("Quality")]
	public bool AdditionalPostFxEnabled
	{
		get { return GameController.Instance.DeviceQuality.AdditionalPostFxEnabled; }
		set { GameController.Instance.DeviceQuality.AdditionalPostFxEnabled = value; }
	}

	[Category("Quality")]
	public bool SixtyFps
	{
		get { return GameController.Instance.DeviceQuality.SixtyFps; }
		set { GameController.Instance.DeviceQuality.SixtyFps = value; }
	}

	[Category( "Quality" )]
	[NumberRange( 2, 4 )]
	public int QualityLevel
	{
		get { return GameController.Instance.DeviceQuality.QualitySetting; }
		set { GameController.Instance.DeviceQuality.QualitySetting = value; }
	}

	#region LANGUAGE

	[Category("Language")]
	public LanguageName Language
	{
		get { return StringToEnum( LocalizationManager.CurrentLanguage ); }
		set 
		{ 
			// The new language is applied before the event fires, so handlers can read the updated
			// language.
			LocalizationManager.CurrentLanguage = EnumToString( value );
			
			if (OnLanguageChanged != null)
				OnLanguageChanged();
		}
	}

	private LanguageName StringToEnum( string lang )
	{
		// Overwritten by every branch, including the default.
		LanguageName retVal = LanguageName.NumLanguages;
		
		switch( lang )
		{
			case "English":			retVal = LanguageName.English; break;
			case "German":			retVal = LanguageName.German; break;
			case "Italian":			retVal = LanguageName.Italian; break;
			case "Spanish":			retVal = LanguageName.Spanish; break;
			case "Portuguese":		retVal = LanguageName.Portuguese; break;
			case "French":			retVal = LanguageName.French; break;
			// These strings must match the localization language names exactly. Keep them in sync
			// with EnumToString.
			case "Chinese (Traditional)":	retVal = LanguageName.ChineseT; break;
			case "Chinese (Simplified)":	retVal = LanguageName.ChineseS; break;
			case "Japanese":		retVal = LanguageName.Japanese; break;
			case "Korean":			retVal = LanguageName.Korean; break;
			case "Russian":			retVal = LanguageName.Russian; break;
			// An unrecognised language name reports as English.
			default:				retVal = LanguageName.English; break;
		}
		return retVal;
	}

	private string EnumToString( LanguageName lang )
	{
		string retVal = string.Empty;
		
		switch( lang )
		{
			case LanguageName.English:		retVal = "English"; break;
			case LanguageName.German:		retVal = "German"; break;
			case LanguageName.Italian:		retVal = "Italian"; break;
			case LanguageName.Spanish:		retVal = "Spanish"; break;
			case LanguageName.Portuguese:	retVal = "Portuguese"; break;
			case LanguageName.French:		retVal = "French"; break;
			case LanguageName.ChineseT:		retVal = "Chinese (Traditional)"; break;
			case LanguageName.ChineseS:		retVal = "Chinese (Simplified)"; break;
			case LanguageName.Japanese:		retVal = "Japanese"; break;
			case LanguageName.Korean:		retVal = "Korean"; break;
			case LanguageName.Russian:		retVal = "Russian"; break;
			// NumLanguages and InvalidLanguage fall back to English.
			default:						retVal = "English"; break;
		}
		return retVal;
	}
	
	#endregion							
	
	public static SROptions Current
	{
		get { return _current; }
	}

	// This attribute applies to Integer properties, it will show up as a slider.
	[AttributeUsage(AttributeTargets.Property)]
	public sealed class NumberRangeAttribute : Attribute
	{
		public readonly double Max;
		public readonly double Min;

		public NumberRangeAttribute(double min, double max)
		{
			Min = min;
			Max = max;
		}
	}

	// This attribute applies to Integer properties, it will show up as a slider.
	[AttributeUsage(AttributeTargets.Property)]
	public sealed class IncrementAttribute : Attribute
	{
		public readonly double Increment;

		public IncrementAttribute(double increment)
		{
			Increment = increment;
		}
	}

	// This attribute specifies the order of declaration in the tweaks panel.
	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Method)]
	public sealed class SortAttribute : Attribute
	{
		public readonly int SortPriority;

		public SortAttribute(int priority)
		{
			SortPriority = priority;
		}
	}

	// This attribute allows to specify a custom name instead of using the property one.
	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Method)]
	public sealed class DisplayNameAttribute : Attribute
	{
		public readonly string Name;

		public DisplayNameAttribute(string name)
		{
			Name = name;
		}
	}

	/// <summary>
	/// Does nothing when there are no subscribers.
	/// </summary>
	public void OnPropertyChanged(string propertyName)
	{
		if (PropertyChanged != null)
			PropertyChanged(this, propertyName);
	}
}
