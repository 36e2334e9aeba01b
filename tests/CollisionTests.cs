/*
 * Tests how balls from the game's pool meet colliders and hinged elements that each test builds in
 * code. The constructor resets the harness, boots the game and runs one simulated second, so
 * GameController.Instance and its ball pool exist before any ball is emitted. Each test then
 * advances simulated time with Harness.Run and checks positions, velocities or hinge angles.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>
/// Balls from the pool meeting solid scenery and elements after a boot: a floor stops them (or
/// bounces them by their material), a flipper throws them, and a rotating element turns about its
/// own axis.
/// </summary>
public class CollisionTests
{
	public CollisionTests()
	{
		Harness.Fresh();
		Program.Boot();
		Harness.Run(1f);
	}

	/// <summary>
	/// An inactive object with the given components, so fields can be set before Awake.
	/// </summary>
	private static GameObject Make(Vector3 position, params Type[] components)
	{
		GameObject go = new GameObject("Element");
		go.SetActive(false);
		go.transform.position = position;
		foreach (Type type in components)
		{
			go.AddComponent(type);
		}
		// Every caller includes Rigidbody in the types, so this lookup is never null. With gravity
		// off, only the joint and the test's presses move the element.
		go.GetComponent<Rigidbody>().useGravity = false;
		if (go.GetComponent<HingeJoint>() != null)
		{
			go.GetComponent<HingeJoint>().useLimits = true;
			// These default limits of -30 to 30 stay in force unless a test overrides them, as the
			// flipper test does with 0 to 30.
			go.GetComponent<HingeJoint>().limits = new JointLimits { min = -30, max = 30 };
		}
		return go;
	}

	[Fact]
	public void FloorStopsBallsAndABouncyMaterialThrowsThemBack()
	{
		new GameObject("Floor").AddComponent<BoxCollider>().size = new Vector3(10, 1, 10);
		Ball plain = GameController.Instance.BallController.Emit(new Vector3(-2, 4, 0));
		Ball bouncy = GameController.Instance.BallController.Emit(new Vector3(2, 4, 0), new PhysicMaterial { bounciness = 0.8f });
		Harness.Run(0.9f);
		// At 0.9 s the bouncy ball, dropped from y 4, has already hit the floor and is expected to
		// be moving upward faster than 3.
		Assert.True(bouncy.RigidBody.velocity.y > 3f);
		Harness.Run(1f);
		// The floor box is 1 high and centred at the origin, so its top face is at y 0.5. A plain
		// ball resting at y 1 therefore has its centre 0.5 above that face.
		Assert.Equal(1f, plain.transform.position.y, 1);
		Assert.Equal(0f, plain.RigidBody.velocity.magnitude, 1);
	}

	[Fact]
	public void FlipperThrowsTheBallOnItWhenPressed()
	{
		GameObject go = Make(Vector3.zero, typeof(Rigidbody), typeof(HingeJoint), typeof(BoxCollider), typeof(Flipper));
		go.GetComponent<BoxCollider>().size = new Vector3(4, 0.4f, 1);
		go.GetComponent<HingeJoint>().axis = Vector3.forward;
		go.GetComponent<HingeJoint>().limits = new JointLimits { min = 0, max = 30 };
		go.SetActive(true);
		Ball ball = GameController.Instance.BallController.Emit(new Vector3(1.5f, 1, 0));
		Harness.Run(1f);
		// The flipper box is 0.4 high, so its top is at y 0.2. At y 0.7 the ball rests on it, to
		// the right of the hinge, at the same 0.5 height above the surface as on the floor.
		Assert.Equal(0.7f, ball.transform.position.y, 1);

		go.GetComponent<Flipper>().OnControllingButtonPressed();
		Harness.Run(0.2f);
		Assert.True(ball.RigidBody.velocity.y > 2f);
		Assert.True(ball.transform.position.y > 1f);
	}

	[Fact]
	public void RotationComponentsTurnAboutTheirAxis()
	{
		GameObject held = Make(Vector3.zero, typeof(Rigidbody), typeof(HingeJoint), typeof(RotationComponent));
		GameObject grab = Make(new Vector3(5, 0, 0), typeof(Rigidbody), typeof(HingeJoint), typeof(RotationComponentGrab));
		Harness.Set(held.GetComponent<RotationComponent>(), "m_rotationAxis", ElementAxis.Axis.XAxis);
		Harness.Set(grab.GetComponent<RotationComponentGrab>(), "m_rotationAxis", ElementAxis.Axis.YAxis);
		held.GetComponent<HingeJoint>().axis = Vector3.right;
		grab.GetComponent<HingeJoint>().axis = Vector3.up;
		held.SetActive(true);
		grab.SetActive(true);

		held.GetComponent<RotationComponent>().OnControllingButtonPressed();
		Harness.Run(0.5f);
		// Only held is pressed. Held is expected at its upper limit of 30 and grab at its lower
		// limit of -30.
		Assert.Equal(30f, held.GetComponent<HingeJoint>().angle, 0);
		Assert.Equal(-30f, grab.GetComponent<HingeJoint>().angle, 0);
	}
}
