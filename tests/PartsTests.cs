/*
 * Checks single scripts in small scenes built by hand: each test adds the script's object and
 * fills its fields. It then steps frames of chosen lengths, so the expected angles, positions and
 * scales follow from rate times time. Readings are compared to a few decimal places.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Scripts that work on their own object, each in a small scene of its own.</summary>
public class PartsTests : GameTest
{
	[Fact]
	public void ExcavatorTurnsItsBaseAndMovesTheHookAndRopeWithinRange ()
	{
		// The base turns 20 degrees a second: one second left gives 20, then two seconds right
		// give 20 − 40 = 340.
		ExcavatorHandlerScript excavator = Add<ExcavatorHandlerScript> ("Excavator");
		excavator.machineBase = new GameObject ("Base");
		excavator.machineRope = new GameObject ("Rope");
		excavator.machineRope.transform.localScale = new Vector3 (1, 0, 1);
		excavator.machineHook = new GameObject ("Hook");
		Host.Frame (0.02f);
		excavator.touchDownToRotateLeftExcavator ();
		Host.Frame (1);
		Assert.Equal (20, excavator.machineBase.transform.localEulerAngles.y, 3);
		excavator.touchUpToRotateLeftExcavator ();
		excavator.touchDownToRotateRightExcavator ();
		Host.Frame (2);
		Assert.Equal (340, excavator.machineBase.transform.localEulerAngles.y, 3);
		excavator.touchUpToRotateRightExcavator ();

		// The hook drops 2 units a second while the rope scale grows by 1 a second, so at 0.5 s
		// the hook is at −1 and the rope at 0.5. A further second stops them at −1.784402 and 1,
		// and two seconds up end at 0.253 and 0.
		excavator.touchDownToMoveDownExcavator ();
		Host.Frame (0.5f);
		Assert.Equal (-1, excavator.machineHook.transform.localPosition.y, 3);
		Assert.Equal (0.5f, excavator.machineRope.transform.localScale.y, 3);
		Host.Frame (1);
		Assert.Equal (-1.784402f, excavator.machineHook.transform.localPosition.y, 5);
		Assert.Equal (1, excavator.machineRope.transform.localScale.y, 3);
		excavator.touchUpToMoveDownExcavator ();
		excavator.touchDownToMoveUptExcavator ();
		Host.Frame (2);
		Assert.Equal (0.253f, excavator.machineHook.transform.localPosition.y, 5);
		Assert.Equal (0, excavator.machineRope.transform.localScale.y, 3);
	}

	[Fact]
	public void WheelTurnsWithRpmRainFollowsTheCameraAndTheJointSwitchesBackOn ()
	{
		RotateWheelFront wheel = Add<RotateWheelFront> ("Wheel");
		wheel.wheel = wheel.gameObject.AddComponent<WheelCollider> ();
		wheel.wheel.rpm = 60;
		SetRainPosition rain = Add<SetRainPosition> ("Rain");
		rain.mainCamera = new GameObject ("MainCamera");
		rain.mainCamera.transform.position = new Vector3 (5, 2, 7);
		GameObject joint = Add<enableJoint> ("Joint").gameObject;
		RotateWheelFront jointPart = Add<RotateWheelFront> ("JointPart");
		jointPart.transform.parent = joint.transform;
		jointPart.wheel = wheel.wheel;
		// The wheel turns rpm × 6 degrees a second: 60 × 6 × 0.25 = 90. Rain sits 30 above the
		// camera, so (5, 2, 7) becomes (5, 32, 7).
		Host.Frame (0.25f);
		Assert.Equal (90, wheel.transform.localEulerAngles.x, 3);
		Assert.Equal ("(5.0, 32.0, 7.0)", rain.transform.position.ToString ());
		// Off during the first frame, so the part under it did not turn, and back on after it.
		Assert.True (joint.activeSelf);
		Assert.Equal (0, jointPart.transform.localEulerAngles.x);
		Host.Frame (0.25f);
		Assert.Equal (90, jointPart.transform.localEulerAngles.x, 3);
	}

	[Fact]
	public void SmallScreensCopyTheTypedTextAndPlayTheBreakSound ()
	{
		InputFieldTestScript screen = Add<InputFieldTestScript> ("Screen");
		screen.inputfromuser = Add<InputField> ("Input");
		screen.inputfromuser.text = "hello";
		screen.Ok = new GameObject ("Ok");
		Text label = Add<Text> ("Label");
		label.transform.parent = screen.Ok.transform;
		// OK copies the input's text into the Text under the Ok object.
		screen.OkButtonClicked ();
		Assert.Equal ("hello", label.text);

		AudioSource sound = Add<AudioSource> ("breaksound");
		// PlaySound plays the AudioSource on the object named breaksound.
		Add<Test> ("Test").PlaySound ();
		Assert.True (sound.isPlaying);
	}

	[Fact]
	public void RotorSpeedFollowsTheAxisWithinItsLimitsAndTheSwitchesToggleIt ()
	{
		rotor blades = Add<rotor> ("Rotor");
		blades.acceleration = 4;
		AudioSource sound = blades.gameObject.AddComponent<AudioSource> ();
		// Turn grows by acceleration × time, 4 × 0.5 = 2, and the blade angle reads 2 after that
		// frame. Pitch fits 0.5 + 0.08 × turn: 0.66 at 2 and 2.1 at 20. Turn stops at 20 going up
		// and at −0.25 going down.
		blades.YAxisMovement (1);
		Host.Frame (0.5f);
		Assert.Equal (2, blades.turn, 3);
		Assert.Equal (2, blades.transform.localEulerAngles.y, 3);
		Assert.Equal (0.66f, sound.pitch, 3);
		Host.Frame (10);
		Assert.Equal (20, blades.turn);
		Assert.Equal (2.1f, sound.pitch, 3);
		blades.YAxisMovement (-1);
		Host.Frame (10);
		Assert.Equal (-0.25f, blades.turn);

		on_off_rotor rotorSwitch = blades.gameObject.AddComponent<on_off_rotor> ();
		// The switch disables the rotor and mutes its sound, and a second press undoes both.
		rotorSwitch.EngineStartButtonClicked ();
		Assert.False (blades.enabled);
		Assert.True (sound.mute);
		rotorSwitch.EngineStartButtonClicked ();
		Assert.True (blades.enabled);
		Assert.False (sound.mute);

		moverscript mover = Add<moverscript> ("Mover");
		mover.speed = 30;
		on_off_rotate rotateSwitch = mover.gameObject.AddComponent<on_off_rotate> ();
		// The mover turns speed degrees a second. Its switch holds it at 30 for a second, and the
		// next press lets it go on to 60.
		Host.Frame (1);
		Assert.Equal (30, mover.transform.localEulerAngles.y, 3);
		rotateSwitch.EngineStartButtonClicked ();
		Host.Frame (1);
		Assert.Equal (30, mover.transform.localEulerAngles.y, 3);
		rotateSwitch.EngineStartButtonClicked ();
		Host.Frame (1);
		Assert.Equal (60, mover.transform.localEulerAngles.y, 3);
	}

	[Fact]
	public void RainBurstsParticlesOverItsEnergyIntoExplosions ()
	{
		rainscript rain = Add<rainscript> ("Rain");
		rain.explosionObject = new GameObject ("Explosion").transform;
		ParticleEmitter emitter = rain.gameObject.AddComponent<ParticleEmitter> ();
		emitter.particles = new[] {
			new Particle { energy = 12, position = new Vector3 (1, 2, 3) },
			new Particle { energy = 10, position = new Vector3 (4, 5, 6) }
		};
		// One frame removes the particle with energy 12 and places an Explosion clone at its
		// position; the particle with energy 10 stays.
		Host.Frame (0.02f);
		Assert.Equal (1, emitter.particleCount);
		Assert.Equal (10, emitter.particles [0].energy);
		Assert.Equal ("(1.0, 2.0, 3.0)", GameObject.Find ("Explosion(Clone)").transform.position.ToString ());
	}
}
