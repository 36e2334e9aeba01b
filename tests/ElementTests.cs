/*
 * Tests the interactive elements' rules one element at a time. After a boot, Make builds an
 * inactive GameObject with a unit-cube mesh and the element's components, and Harness.Set fills
 * private fields while Awake has not yet run. Start then activates the object and runs one 0.02 s
 * step. Balls come from the game's pool with gravity off unless asked for, so any velocity they
 * gain comes from the element. Each test calls OnControllingButtonPressed and
 * OnControllingButtonReleased directly and asserts on velocities, positions, materials or joint
 * positions after simulated time.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>
/// The interactive elements' rules, each on a small element built here after a boot, driven as the
/// element controller drives them (press and release of the element's colour).
/// </summary>
public class ElementTests
{
	/// <summary>
	/// Only two vertices, at -0.5 and +0.5 on each axis, are set. They give the mesh bounds of a
	/// unit cube. This one mesh is shared by every element built here.
	/// </summary>
	private static readonly Mesh s_cube = new Mesh { vertices = new[] { -Vector3.one * 0.5f, Vector3.one * 0.5f } };

	public ElementTests()
	{
		Harness.Fresh();
		Program.Boot();
		Harness.Run(1f);
	}

	/// <summary>
	/// An inactive object with the given components, so fields can be set before Awake; Start
	/// activates it.
	/// </summary>
	private static GameObject Make(string name, Vector3 position, Transform parent, params Type[] components)
	{
		GameObject go = new GameObject(name);
		go.SetActive(false);
		// A null parent leaves the object at the scene root, where its local position is its world
		// position.
		go.transform.SetParent(parent);
		go.transform.localPosition = position;
		go.AddComponent<MeshFilter>().sharedMesh = s_cube;
		foreach (Type type in components)
		{
			go.AddComponent(type);
		}
		return go;
	}

	private static BoxCollider Trigger(GameObject go, Vector3 size)
	{
		BoxCollider box = go.AddComponent<BoxCollider>();
		box.isTrigger = true;
		box.size = size;
		return box;
	}

	private static T Start<T>(GameObject go) where T : Component
	{
		go.SetActive(true);
		// The single 0.02 s step lets the newly active object's Awake and Start run before the
		// test uses it.
		Harness.Run(0.02f);
		return go.GetComponent<T>();
	}

	/// <summary>
	/// A ball from the pool at rest, without gravity unless asked.
	/// </summary>
	private static Ball Ball(Vector3 position, bool gravity = false)
	{
		Ball ball = GameController.Instance.BallController.Emit(position);
		ball.RigidBody.useGravity = gravity;
		return ball;
	}

	[Fact]
	public void FanLiftsBallsAboveItsRotorWhileOn()
	{
		GameObject go = Make("Fan", Vector3.zero, null, typeof(Fan));
		Trigger(go, new Vector3(2, 6, 2));
		GameObject rotor = Make("Rotor", Vector3.zero, go.transform, typeof(Rigidbody), typeof(Rotor));
		// The rotor's own active flag is set here, but it stays inactive in the hierarchy until
		// Start activates its fan parent.
		rotor.SetActive(true);
		rotor.GetComponent<Rigidbody>().useGravity = false;
		Harness.Set(rotor.GetComponent<Rotor>(), "m_rotationForce", 40f);
		Harness.Set(rotor.GetComponent<Rotor>(), "m_maxAngularVelocity", 20f);
		Harness.Set(go.GetComponent<Fan>(), "m_fanForce", 20f);
		Fan fan = Start<Fan>(go);
		Ball above = Ball(new Vector3(0, 2, 0));
		Ball below = Ball(new Vector3(0, -2, 0));
		Harness.Run(0.5f);
		// Before the press, the fan gives the ball inside its trigger no push at all.
		Assert.Equal(Vector3.zero, above.RigidBody.velocity);

		fan.OnControllingButtonPressed();
		Harness.Run(1f);
		Assert.True(above.RigidBody.velocity.y > 5f);
		// The trigger box is 6 high and centred at 0, so it spans y -3 to 3. The ball at y -2 is
		// inside it but below the rotor, and it stays at rest.
		Assert.Equal(Vector3.zero, below.RigidBody.velocity);
	}

	[Fact]
	public void MagnetPullsBallsWithinItsRadiusUnlessBlocked()
	{
		GameObject go = Make("Magnet", Vector3.zero, null, typeof(Magnet));
		SphereCollider field = go.AddComponent<SphereCollider>();
		field.isTrigger = true;
		field.radius = 3f;
		Magnet magnet = Start<Magnet>(go);
		GameObject blocker = new GameObject("Blocker");
		blocker.transform.position = new Vector3(-2, 0, 0);
		blocker.AddComponent<SphereCollider>().isTrigger = true;
		blocker.AddComponent<MagnetBlocker>();
		Ball free = Ball(new Vector3(2, 0, 0));
		Ball blocked = Ball(new Vector3(-2, 0, 0));
		// This ball at y 4 is outside the magnet's radius of 3. The blocked ball sits inside the
		// blocker's trigger at x -2.
		Ball outside = Ball(new Vector3(0, 4, 0));
		Harness.Run(0.1f);

		magnet.OnControllingButtonPressed();
		Harness.Run(0.2f);
		// The free ball at x 2 is pulled toward the magnet's centre, so its x velocity becomes
		// negative.
		Assert.True(free.RigidBody.velocity.x < -1f);
		Assert.Equal(Vector3.zero, blocked.RigidBody.velocity);
		Assert.Equal(Vector3.zero, outside.RigidBody.velocity);
		magnet.OnControllingButtonReleased();
		Harness.Run(0.05f);
		// The velocity is read 0.05 s after release. With no gravity and no pull, it should then
		// stay unchanged for the next 0.2 s.
		Vector3 velocity = free.RigidBody.velocity;
		Harness.Run(0.2f);
		Assert.Equal(velocity, free.RigidBody.velocity);
	}

	[Fact]
	public void PortalMovesABallFromEntryToExitWhileOnAndCharged()
	{
		GameObject go = Make("Portal", Vector3.zero, null, typeof(Portal), typeof(ChargeableRedBlueLights));
		GameObject entry = Make("Entry", Vector3.zero, go.transform, typeof(PortalEntry));
		Trigger(entry, Vector3.one);
		// The exit sits 10 units along x from the entry, which lies at the portal's origin.
		GameObject exit = Make("Exit", new Vector3(10, 0, 0), go.transform, typeof(PortalExit));
		entry.SetActive(true);
		exit.SetActive(true);
		Portal portal = go.GetComponent<Portal>();
		ChargeableRedBlueLights charger = go.GetComponent<ChargeableRedBlueLights>();
		MeshRenderer light = go.AddComponent<MeshRenderer>();
		Material blue = new Material { name = "blue" };
		Harness.Set(charger, "m_lightMeshes", new System.Collections.Generic.List<MeshRenderer> { light });
		Harness.Set(charger, "m_onBlueMaterial", blue);
		Harness.Set(portal, "m_entry", entry.GetComponent<PortalEntry>());
		Harness.Set(portal, "m_exit", exit.GetComponent<PortalExit>());
		Harness.Set(portal, "m_entryMesh", entry);
		Harness.Set(portal, "m_exitMesh", exit);
		Harness.Set(portal, "m_charger", charger);
		Start<Portal>(go);
		// Right after Start, the full charge shows the blue material on the light.
		Assert.Same(blue, light.sharedMaterial);

		Ball passing = Ball(Vector3.zero);
		Harness.Run(0.1f);
		// The portal is not yet pressed, so a ball inside the entry stays where it was emitted.
		Assert.Equal(0f, passing.transform.position.x);
		// Hiding this ball keeps it out of the entry trigger during the next phase.
		passing.Hide();

		portal.OnControllingButtonPressed();
		Harness.Run(0.1f);
		Ball moved = Ball(new Vector3(0.2f, 0, 0));
		Harness.Run(0.1f);
		// The ball keeps its 0.2 offset from the entry when moved: 10 plus 0.2 gives 10.2.
		Assert.Equal(10.2f, moved.transform.position.x, 3);

		// Held for the charge's 3 seconds, the charge is empty and the portal lets balls pass.
		Harness.Run(3f);
		Assert.True(charger.IsEmpty);
		Ball uncharged = Ball(Vector3.zero);
		Harness.Run(0.1f);
		// With the charge empty, a ball in the entry is no longer moved, even though the button is
		// still held.
		Assert.Equal(0f, uncharged.transform.position.x);
	}

	[Fact]
	public void GravityPortalFlipsTheGravityOfABallEnteringWhileOn()
	{
		GameObject go = Make("GravityPortal", Vector3.zero, null, typeof(GravityTogglePortal));
		Trigger(go, Vector3.one);
		GravityTogglePortal portal = Start<GravityTogglePortal>(go);
		portal.OnControllingButtonPressed();
		Harness.Run(0.02f);
		Ball ball = Ball(Vector3.zero, gravity: true);
		Harness.Run(0.5f);
		// The ball entering the pressed portal loses gravity. An upward speed above 4 within 0.5 s
		// shows that its vertical motion was reversed.
		Assert.False(ball.RigidBody.useGravity);
		Assert.True(ball.RigidBody.velocity.y > 4f);
	}

	[Fact]
	public void PhysicsMaterialPortalSpeedsABallUpAndGivesItsMaterial()
	{
		GameObject go = Make("SpeedPortal", Vector3.zero, null, typeof(ApplyPhysicsMaterialPortal));
		Trigger(go, Vector3.one);
		PhysicMaterial bouncy = new PhysicMaterial("Bouncy");
		Harness.Set(go.GetComponent<ApplyPhysicsMaterialPortal>(), "m_materialToApply", bouncy);
		Start<ApplyPhysicsMaterialPortal>(go);
		Ball ball = Ball(new Vector3(-1.5f, 0, 0));
		// The trigger is a unit box at the origin. At 10 units per second, the ball starting at x
		// -1.5 reaches it within the 0.1 s run.
		ball.RigidBody.velocity = new Vector3(10, 0, 0);
		Harness.Run(0.1f);
		// Passing the portal scales the ball's speed from 10 to 15, a factor of 1.5.
		Assert.Equal(15f, ball.RigidBody.velocity.x, 1);
		Assert.Same(bouncy, ball.Collider.sharedMaterial);
		Assert.Equal(0.01f, ball.RigidBody.drag);
	}

	[Fact]
	public void CannonFiresItsLoadedBallWithForceGrowingWithHoldTime()
	{
		GameObject go = Make("Cannon", Vector3.zero, null, typeof(Cannon));
		// Barrel and muzzle carry only the mesh from Make. The cannon uses their transforms, and
		// the muzzle lies 5 along z.
		GameObject barrel = Make("Barrel", Vector3.zero, go.transform);
		GameObject muzzle = Make("Muzzle", new Vector3(0, 0, 5), go.transform);
		GameObject detector = Make("Detector", Vector3.zero, go.transform, typeof(TriggerVolume));
		Trigger(detector, Vector3.one);
		barrel.SetActive(true);
		muzzle.SetActive(true);
		detector.SetActive(true);
		Cannon cannon = go.GetComponent<Cannon>();
		Harness.Set(cannon, "m_barrel", barrel);
		Harness.Set(cannon, "m_muzzle", muzzle);
		Harness.Set(cannon, "m_loadedBallDetector", detector.GetComponent<TriggerVolume>());
		Start<Cannon>(go);

		Ball first = Ball(Vector3.zero);
		Harness.Run(0.1f);
		cannon.OnControllingButtonPressed();
		Harness.Run(0.25f);
		cannon.OnControllingButtonReleased();
		Harness.Run(0.02f);
		// A 0.25 s hold, a third of the full 0.75 s, should fire the ball along z at between 50
		// and 70, below the full 100 checked next.
		Assert.InRange(first.RigidBody.velocity.z, 50f, 70f);

		// Held to the full 0.75 seconds, a loaded cannon fires by itself at full force.
		Ball second = Ball(Vector3.zero);
		Harness.Run(0.1f);
		cannon.OnControllingButtonPressed();
		// At 0.8 s the hold has passed the 0.75 s maximum, so the cannon fires without a release.
		Harness.Run(0.8f);
		Assert.Equal(100f, second.RigidBody.velocity.z, 0);
	}

	[Fact]
	public void RotationAndSliderComponentsMoveToTheirLimitWhileHeldAndBackWhenReleased()
	{
		GameObject rotating = Make("Rotating", Vector3.zero, null, typeof(Rigidbody), typeof(HingeJoint), typeof(RotationComponent));
		HingeJoint hinge = rotating.GetComponent<HingeJoint>();
		hinge.axis = Vector3.forward;
		hinge.useLimits = true;
		hinge.limits = new JointLimits { min = 0, max = 90 };
		GameObject sliding = Make("Slider", new Vector3(5, 0, 0), null, typeof(Rigidbody), typeof(ConfigurableJoint), typeof(SliderComponent));
		ConfigurableJoint joint = sliding.GetComponent<ConfigurableJoint>();
		joint.xMotion = ConfigurableJointMotion.Limited;
		joint.yMotion = joint.zMotion = ConfigurableJointMotion.Locked;
		// Motion is limited to 2 units along x on each side of the slider's start at x 5. Held, it
		// should reach 7; released, it should return to 3.
		joint.linearLimit = new SoftJointLimit { limit = 2 };
		rotating.GetComponent<Rigidbody>().useGravity = sliding.GetComponent<Rigidbody>().useGravity = false;
		RotationComponent rotation = Start<RotationComponent>(rotating);
		SliderComponent slider = Start<SliderComponent>(sliding);

		rotation.OnControllingButtonPressed();
		slider.OnControllingButtonPressed();
		Harness.Run(1.5f);
		// While held, the hinge should reach its upper limit of 90. After release it returns to
		// its lower limit of 0.
		Assert.Equal(90f, hinge.angle, 0);
		Assert.Equal(7f, sliding.transform.position.x, 1);
		rotation.OnControllingButtonReleased();
		slider.OnControllingButtonReleased();
		Harness.Run(1.5f);
		Assert.Equal(0f, hinge.angle, 0);
		Assert.Equal(3f, sliding.transform.position.x, 1);
	}

	[Fact]
	public void SlidingAndTweenElementsMoveWhileHeldAndReturnWhenReleased()
	{
		GameObject sliding = Make("Sliding", Vector3.zero, null, typeof(Rigidbody), typeof(SlidingElement));
		sliding.GetComponent<Rigidbody>().useGravity = false;
		GameObject tweened = Make("Tweened", Vector3.zero, null, typeof(Rigidbody), typeof(TransformTweenElement));
		// Kinematic, so only the tween moves this body, toward the target 3 units up.
		tweened.GetComponent<Rigidbody>().isKinematic = true;
		Harness.Set(tweened.GetComponent<TransformTweenElement>(), "m_targetPosition", new Vector3(0, 3, 0));
		SlidingElement slide = Start<SlidingElement>(sliding);
		TransformTweenElement tween = Start<TransformTweenElement>(tweened);

		slide.OnControllingButtonPressed();
		tween.OnControllingButtonPressed();
		Harness.Run(1.1f);
		Assert.True(sliding.GetComponent<Rigidbody>().velocity.y > 50f);
		Assert.Equal(3f, tweened.transform.position.y, 2);
		slide.OnControllingButtonReleased();
		tween.OnControllingButtonReleased();
		Harness.Run(1.1f);
		// After release, the test only requires the sliding element's upward speed to fall back
		// below 100.
		Assert.True(sliding.GetComponent<Rigidbody>().velocity.y < 100f);
		Assert.Equal(0f, tweened.transform.position.y, 2);
	}

	[Fact]
	public void FrictionPadSwapsItsMaterialWhileHeld()
	{
		GameObject go = Make("Pad", Vector3.zero, null, typeof(FrictionPad));
		BoxCollider pad = go.AddComponent<BoxCollider>();
		PhysicMaterial normal = new PhysicMaterial("Normal");
		PhysicMaterial grippy = new PhysicMaterial("Grippy");
		Harness.Set(go.GetComponent<FrictionPad>(), "m_normalMaterial", normal);
		Harness.Set(go.GetComponent<FrictionPad>(), "m_activatedMaterial", grippy);
		FrictionPad frictionPad = Start<FrictionPad>(go);

		frictionPad.OnControllingButtonPressed();
		// No simulated time passes between the press and this check, so the material swap happens
		// inside the press call itself.
		Assert.Same(grippy, pad.sharedMaterial);
		frictionPad.OnControllingButtonReleased();
		Assert.Same(normal, pad.sharedMaterial);
	}
}
