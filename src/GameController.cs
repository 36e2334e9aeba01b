/*
 * Central game object that builds and owns the other controllers, then exposes them through
 * read-only properties. Loading runs in numbered phases, with LoadPhase showing progress and
 * Loaded turning true at the end. Once loaded, Update shows the first screen a single time and
 * lets the R key restart a running level. Level choice passes through m_currentLevelData, set by
 * SetLevel or FadeUIAndGotoLevelIntro, before the loading controller opens that level's scene. Ads
 * depend on whether the no-ads product has been bought through the billing controller.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using I2.Loc;


public class GameController : MonoBehaviour
{
	private readonly string NO_ADS_PRODUCT_ID = "com.alvivik.alvivik.ads";
	
	private LoadingController m_loadingController;
	private UIController m_uiController;
	private BallController m_ballController;
	private DecalController m_decalController;
	private InteractiveElementController m_interactiveElementController;
	private GameData m_gameData;
	private Level m_currentLevel;
	private LevelData m_currentLevelData;
	private DeviceQuality m_deviceQuality;
	private CountryDetection m_countryDetection;
	private GameServicesController m_gameServices;
	private RecordingController m_recordingController;
	private LastBallTriggerController m_lastBallTriggerController;
	private AdsController m_adController;
	private BillingController m_billingController;
	private FacebookStartup m_facebook;

	private int m_loadPhase = 0;
	private bool m_loaded = false;
	private bool m_createdOnDemand = false;

	private bool m_shownFirstScreen = false;
	public bool m_srDebugActive = false;

	
	private static GameController s_instance = null;
	/// <summary>
	/// Reading Instance creates the object if none exists yet and marks it as created on demand, so
	/// Update will not show the first screen for it.
	/// </summary>
	public static GameController Instance
	{
		get 
		{  
			if (s_instance == null)
			{
				s_instance = SingletonObjectHelper.CreateSingletonObject<GameController>("GameController");
				s_instance.CreatedOnDemand = true;
			}
			
			return s_instance;
		}
	}
	

	/// <summary>
	/// Reads Instance only to force the singleton into existence; the local value is unused.
	/// </summary>
	public static void ForceCreate()
	{
		GameController instance = GameController.Instance;
	}

	public bool CreatedOnDemand { set { m_createdOnDemand = value; } }

	public LoadingController LoadingController { get{ return m_loadingController; } }
	
	public UIController UIController { get{ return m_uiController; } }

	public BallController BallController { get { return m_ballController; } }

	public DecalController DecalController { get { return m_decalController; } }

	public InteractiveElementController InteractiveElementController { get { return m_interactiveElementController; } }

	public GameData GameData { get { return m_gameData; } }

	public Level CurrentLevel { get{ return m_currentLevel; } }
	
	public LevelData CurrentLevelData { get { return m_currentLevelData; } }

	public DeviceQuality DeviceQuality { get { return m_deviceQuality; } }

	public CountryDetection CountryDetection { get { return m_countryDetection; } }

	public GameServicesController GameServices { get { return m_gameServices; } }

	public RecordingController RecordingController { get { return m_recordingController; } }

	public LastBallTriggerController LastBallTriggerController { get { return m_lastBallTriggerController; } }

	public bool SRDebugActive { get { return m_srDebugActive; } set { m_srDebugActive = value; } }

	public void TryShowAd()
	{
		m_adController.TryShow();
	}

	public AdsController AdsController { get { return m_adController; } }

	public FacebookStartup Facebook { get { return m_facebook; } }

	public int LoadPhase { get { return m_loadPhase; } }

	public bool Loaded { get { return m_loaded; } }

	/// <summary>
	/// Ads are allowed until the no-ads product shows as purchased.
	/// </summary>
	public bool CanShowAds()
	{
		return ! m_billingController.IsPurchased(NO_ADS_PRODUCT_ID);
	}

	public void PurchaseNoAds()
	{
		m_billingController.Purchase(NO_ADS_PRODUCT_ID);
	}
	
	protected void Awake()
	{
		// The first instance stays the singleton, and DontDestroyOnLoad keeps it across scene
		// loads. A later one, such as that of a reloaded scene, is destroyed with its object.
		if (s_instance == null)
		{
			s_instance = this;
		}
		else if (s_instance != this)
		{
			Destroy(gameObject);
			return;
		}

		DontDestroyOnLoad(gameObject);

		if (m_createdOnDemand)
		{
			LoadRoutine(false);
		}
		else
		{
			StartCoroutine(LoadRoutine(true));
		}
	}

	/// <summary>
	/// Each phase number is stored before its optional frame yield, so when run as a coroutine,
	/// other code can read LoadPhase between frames. Facebook and game services are initialised
	/// only in phase 5, after their components were added in phase 4. The UI and level event
	/// handlers come last, just before Loaded turns true.
	/// </summary>
	IEnumerator LoadRoutine(bool runAsCoroutine)
	{
		Instantiate(SRResources.Prefabs.InControl.Load());
		
		m_billingController = new BillingController(new string[]{NO_ADS_PRODUCT_ID}, null);
		
		m_loadPhase = 1;
		if (runAsCoroutine)
			yield return null;
		
		//Common controllers / Singletons
		m_adController = gameObject.AddComponent<AdsController>();
		m_loadingController = gameObject.AddComponent<LoadingController>(); 
		m_ballController = gameObject.AddComponent<BallController>();
		m_decalController = gameObject.AddComponent<DecalController>();
		m_interactiveElementController = gameObject.AddComponent<InteractiveElementController>();
		
		m_loadPhase = 2;
		if (runAsCoroutine)
			yield return null;
		
		//Data controllers / helpers
		m_gameData = gameObject.AddComponent<GameData>();
		m_deviceQuality = gameObject.AddComponent<DeviceQuality>();
		// CountryDetection is fetched, not added, so it must already be on this object, or the
		// field stays null.
		m_countryDetection = gameObject.GetComponent<CountryDetection>();
		
		m_loadPhase = 3;
		if (runAsCoroutine)
			yield return null;
		
		//Service controllers
		m_gameServices = gameObject.AddComponent<GameServicesController>();
		m_recordingController = gameObject.AddComponent<RecordingController>();
		m_lastBallTriggerController = gameObject.AddComponent<LastBallTriggerController>();
		m_facebook = gameObject.AddComponent<FacebookStartup>();
		
		m_loadPhase = 4;
		if (runAsCoroutine)
			yield return null;

		m_facebook.Init (null);
		m_gameServices.Initialise();
		
		m_loadPhase = 5;
		if (runAsCoroutine)
			yield return null;
		
		//UI
		m_uiController = CreateUI();

		InitialiseSRDebugger ();

		// Keeps CurrentLevel pointing at whichever level most recently raised its init event.
		Level.OnLevelInit += (Level level) => m_currentLevel = level;
		Level.OnLevelReset += HandleLevelReset;
		
		m_loadPhase = 6;
		
		m_loaded = true;
		
		yield return null;
	}
		
	/// <summary>
	/// Reuses a UIController already present in the scene, and instantiates the UI prefab only when
	/// none is found.
	/// </summary>
	UIController CreateUI()
	{
		UIController c_uiController = FindObjectOfType<UIController>();
		if (c_uiController == null)
		{
			c_uiController = Instantiate(SRResources.Prefabs.UI.Load()).GetComponent<UIController>();
		}
		return c_uiController;
	}

	protected void Update()
	{
		if (m_loaded)
		{
			// The first screen appears once, after loading and after Unity's splash screen ends.
			// The SkipSplashScreens option jumps straight to level select instead of the company
			// splash.
			if (m_createdOnDemand == false && (m_shownFirstScreen) == false && Application.isShowingSplashScreen == false)
			{
				if(SROptions.Current.SkipSplashScreens)
					m_uiController.ShowScreen(UIController.ScreenType.LevelSelect);
				else
					m_uiController.ShowScreen(UIController.ScreenType.CompanySplash);

				m_shownFirstScreen = true;
			}

			// Restart by key is only possible while a level is set and running.
			if (m_currentLevel != null && m_currentLevel.Running && Input.GetKeyDown(KeyCode.R))
			{
				RestartLevel();
			}
		}

	}

	public void RestartLevel()
	{
		m_currentLevel.Restart();
	}


	
	/// <summary>
	/// Fades the UI over 1.0 seconds, then calls LoadCurrentlySetLevel as the callback.
	/// m_currentLevelData must already be set.
	/// </summary>
	public void FadeUIAndLoadCurrentlySetLevel()
	{
		Instance.UIController.FadeDownUI(LoadCurrentlySetLevel, 1.0f);
	}
	
	public void LoadCurrentlySetLevel()
	{
		// Loads the scene named in the current level data. It needs SetLevel or
		// FadeUIAndGotoLevelIntro to have run first.
		m_loadingController.Load(m_currentLevelData.SceneData.Scene.Name);
	}

	public void FadeUIAndGotoLevelIntro(LevelData levelData)
	{
		m_currentLevelData = levelData;
		m_uiController.FadeDownUIAndThenShowScreen(UIController.ScreenType.LevelIntro, 1.0f);
	}
	
	public void SetLevel(LevelData levelData)
	{
		m_currentLevelData = levelData;
	}

	public bool GameLanguageIsEnglish()
	{
		// Matches a language name containing "English" or "english", or a code starting with "en".
		// For example, "en-US" returns true.
		if (LocalizationManager.CurrentLanguage.Contains("English")|| LocalizationManager.CurrentLanguage.Contains("english") || LocalizationManager.CurrentLanguageCode.StartsWith("en"))
		{
			return true;
		}
        return false;
    }

	private void HandleLevelReset(Level level)
	{
		// On every level reset, the ball is reset to that level's ball scale.
		m_ballController.Reset(level.BallScale);
	}

	private void InitialiseSRDebugger()
	{
		// The public m_srDebugActive field must be true before loading reaches this step, or the
		// debugger is not initialised.
		if (m_srDebugActive)
		{
			SRDebug.Init();
		}
	}
}
