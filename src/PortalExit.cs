/*
 * Moves a ball from a portal entry to this exit, keeping its position relative to the entry and
 * mapping its velocity into the exit's space.
 */
using UnityEngine;

public class PortalExit : MonoBehaviour
{
	public void EmitBall(Ball ball, PortalEntry entry)
	{
		Vector3 entryRelativeBallPosition = entry.transform.InverseTransformPoint(ball.transform.position);
		Vector3 newBallWorldPosition = this.transform.TransformPoint(entryRelativeBallPosition);

		ball.transform.position = newBallWorldPosition;
		
		Rigidbody ballRB = ball.GetComponent<Rigidbody>();
		Vector3 entrtRelativeVelocity = entry.transform.InverseTransformVector( ballRB.velocity );
		// The local y velocity is negated. A ball moving down into the entry at local (0,-3,1)
		// leaves the exit at local (0,3,1).
		Vector3 newBallVelocity = this.transform.TransformVector( new Vector3( entrtRelativeVelocity.x, -entrtRelativeVelocity.y, entrtRelativeVelocity.z ) );
		ballRB.velocity = newBallVelocity;
	}
}
