/*
 * Reports each collider with a Ball component that enters this trigger to OnBallEntered, passing
 * this entry along with the ball.
 */
using System;
using UnityEngine;

public class PortalEntry : MonoBehaviour
{
	public event Action<Ball, PortalEntry> OnBallEntered;
	
	
	protected void OnTriggerEnter(Collider collider)
	{
		Ball ball = collider.GetComponent<Ball>();
		if (ball != null)
			OnBallEntered( ball, this);
	}
}
