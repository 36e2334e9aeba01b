/*
 * Turns an entry trigger and an exit into a teleporter that works while the controlling button is
 * held, provided any assigned charger is not empty. Each frame, Update works out the on state,
 * spends charge while the button is held, and drives PortalActiveMeshes to grow or shrink the
 * visuals. Balls reported by the entry are handed to the exit only while the portal is on.
 */
using TypeSafe;
using UnityEngine;

public class Portal : InteractiveElement
{	
	[SerializeField]
	private PortalEntry m_entry;

	[SerializeField]
	private PortalExit m_exit;
	
	[SerializeField]
	private GameObject m_entryMesh;

	[SerializeField]
	private GameObject m_exitMesh;

	[SerializeField]
	private IChargeable m_charger;
	
	
	private PortalActiveMeshes m_activeMeshes;	
	private bool m_userPressed;
	private bool m_on;

	protected override void Awake()
	{
		base.Awake();
		// Level resets call Reset on the charger, if one is assigned. OnDestroy removes this
		// handler.
		Level.OnLevelReset += HandleOnLevelReset;
		m_entry.OnBallEntered += HandleBallEntered;
		
		m_activeMeshes = new PortalActiveMeshes(m_entryMesh, m_exitMesh);
	}

	protected override void OnDestroy()
	{
		base.OnDestroy();
		Level.OnLevelReset -= HandleOnLevelReset;
	}

	private void HandleOnLevelReset(Level level)
	{
		if (m_charger != null)
			m_charger.Reset();
	}
	
	protected void Update()
	{
		// The portal is on only while the button is held and either no charger is assigned or the
		// charger is not empty. Releasing the button turns it off in the same frame.
		if (m_userPressed && (m_charger == null || (m_charger != null && !m_charger.IsEmpty)))
			m_on = true;
		else
			m_on = false;

		if (m_userPressed && m_charger != null)
		{
			// Charge is used on every frame the button is held, whatever the charger's state.
			m_charger.UseCharge();
		}
		
		m_activeMeshes.Update(Time.deltaTime, m_on);

		// The base Activated flag is cleared once the portal is off, for example when the charger
		// runs dry while the button is still held.
		if (Activated && !m_on)
			Activated = false;
	}

	public override PrefabResource[] AudioResources()
	{
		return new PrefabResource[] { SRResources.Prefabs.Audio.DynamicSoundGroups.Portal };
	}
	
	private void HandleBallEntered(Ball ball, PortalEntry entry)
	{
		// A ball that enters while the portal is off is ignored here: it is not moved and no sound
		// plays.
		if (m_on)
		{
			m_exit.EmitBall(ball, entry);
			DarkTonic.MasterAudio.MasterAudio.PlaySound("Portal");
		}
	}

	protected override void OnElementTypeChanged ()
	{
		PortalEntry entry = m_entry;
		PortalExit exit = m_exit;

		// In the editor outside play mode, the entry and exit are looked up among the children
		// instead of being taken from the serialized fields.
		if(Application.isEditor && !Application.isPlaying )
		{
			entry = this.gameObject.GetComponentInChildren<PortalEntry>();
			exit = this.gameObject.GetComponentInChildren<PortalExit>();
		}

		if(entry != null)
		{
			InteractiveElementMaterialCache.ApplyMaterial(entry.gameObject, ElementType, false, m_activated && m_useActivatedMaterial);
		}
		if(exit != null)
		{
			InteractiveElementMaterialCache.ApplyMaterial(exit.gameObject, ElementType, false, m_activated && m_useActivatedMaterial);
		}
	}

	public override void OnControllingButtonPressed ()
	{
		base.OnControllingButtonPressed ();
		m_userPressed = true;
	}

	public override void OnControllingButtonReleased()
	{
		base.OnControllingButtonReleased ();
		m_userPressed = false;
	}

	public override void CreateClickableChild()
	{
		CreateClickable(m_entry.GetComponent<MeshFilter>().sharedMesh, m_entry.gameObject, Vector3.zero, Quaternion.identity, Vector3.one);
		CreateClickable(m_exit.GetComponent<MeshFilter>().sharedMesh, m_exit.gameObject, Vector3.zero, Quaternion.identity, Vector3.one);
	}
}
