/*
 * Forwards this object's trigger enter and stay callbacks to the OnVolumeEntered and OnVolumeStay
 * events, raising each event only when it has subscribers.
 */
using System;
using UnityEngine;

public class TriggerVolume : MonoBehaviour
{	
	public event Action<Collider> OnVolumeEntered;
	public event Action<Collider> OnVolumeStay;
	
	protected void OnTriggerEnter(Collider collider)
	{
		if (OnVolumeEntered != null)
			OnVolumeEntered(collider);
	}
	
	protected void OnTriggerStay(Collider collider)
	{
		if (OnVolumeStay != null)
			OnVolumeStay(collider);
	}
}
