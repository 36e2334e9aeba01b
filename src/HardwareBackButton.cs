using UnityEngine;
using System.Collections.Generic;
using InControl;
using Heyzap;

public class HardwareBackButton : MonoBehaviour
{
public	delegate bool Pressed();
public	static List<Pressed> s_listeners = new List<Pressed>();

public	static void RegisterListener(Pressed onPressed) 
	{
		// The input object is created on first registration and survives scene loads.
		if (s_instance == null) 
		{ 
			Init(); 
		} 

		s_listeners.Add(onPressed);
	}

static HardwareBackButton s_instance = null;

static void Init()
	{
				GameObject hardwareBackButton = new GameObject("HardwareBackButtonDummy");
				s_instance = hardwareBackButton.AddComponent<HardwareBackButton>();
				Object.DontDestroyOnLoad(hardwareBackButton);
	}

	void Update()
	{
		bool processInput = true;

		// Check if ad is visible
		if (GameController.Instance.AdsController != null && GameController.Instance.AdsController.AdIsVisible)
		{
			// If the OnBackPressed method returns true, the ad handled the Back Button, input need not be passed on.
			processInput = !HeyzapAds.OnBackPressed();
		}

		if (processInput) 
		{
			// Listeners run in registration order, and the first to return true stops the rest.
			// A held button counts once, on the frame it goes down, as the Escape key does.
			if (InputManager.ActiveDevice.GetControl(InControl.InputControlType.Back).WasPressed || InputManager.ActiveDevice.GetControl(InControl.InputControlType.Action2).WasPressed || Input.GetKeyDown(KeyCode.Escape))
			{
				foreach(Pressed p in s_listeners)
				{
					if (p()) { break; }
				}
			}
		} 
	}
}
