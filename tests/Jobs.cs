using UnityEngine;
using UnityEngine.UI;
using Xunit;

// One class, so the tests run one after another: the engine stand-in's scene is static.
public class Jobs
{
	static void Frames (int count)
	{
		for (int i = 0; i < count; i++)
			Engine.Frame (0.1f);
	}

	[Fact]
	public void LogoFadesOnFirstLaunchThenMenuShowsAtOnce ()
	{
		// The flag is static and may be left false by an earlier run, so it is set before the
		// scene is built.
		LogoPresetation.firstLaunch = true;
		LogoPresetation logo = Scenes.Menu ();
		Image image = logo.logoPanel.GetComponent<Image> ();
		bool Menu () => logo.mainCanvas.activeSelf && logo.exitCanvas.activeSelf && !logo.gameObject.activeSelf;
		Frames (10);
		// Ten frames are 1 s into the 2 s fade in, so alpha is 0.5.
		Assert.Equal (0.5f, image.color.a, 2);
		Frames (75); // 2 s in, 2 s held, 2 s out, and loadSceneAfter (3 s) not yet over
		Assert.Equal (0f, image.color.a, 2);
		Assert.False (logo.mainCanvas.activeSelf || logo.exitCanvas.activeSelf);
		Frames (10);
		Assert.True (Menu ());

		// firstLaunch is not reset here, so the reloaded menu must show after a single frame.
		logo = Scenes.Menu ();
		Frames (1);
		Assert.True (Menu ());
	}

	[Fact]
	public void FlightTakesOffClimbsHoversDescendsAndLands ()
	{
		flying fly = Scenes.Play ();
		dogsactive dogs = fly.GetComponent<dogsactive> ();
		GameObject dog = dogs.getActivePlayer ();
		CharacterMotorC motor = dog.GetComponent<CharacterMotorC> ();
		void Check (bool flies, float height)
		{
			Assert.Equal (flies, fly.flying_status);
			Assert.All (new[] { fly.left, fly.right, fly.btn_up, fly.btn_down, fly.btn_flyout.gameObject }, o => Assert.Equal (flies, o.activeSelf));
			Assert.Equal (!flies, fly.btn_flyin.gameObject.activeSelf);
			Assert.Equal (flies ? 40 : 15, dogs.joysticks.GetComponent<EasyJoystick> ().speed.y);
			Assert.Equal (flies ? 1 : 0, dog.GetComponent<AttackTriggerC> ().mainModel.GetComponent<Animator> ().GetLayerWeight (1));
			Assert.Equal (flies ? 0 : 30, motor.movement.gravity);
			Assert.Equal (!flies, motor.enabled);
			Assert.Equal (height, dog.transform.position.y);
		}
		Frames (1);
		Check (false, 0);
		fly.flyingin ();
		// Take off lifts the dog to height 1 at once, with no frame run.
		Check (true, 1);
		fly.ups ();
		Frames (2);
		// Two frames of climbing raise it by 0.2, from 1 to 1.2.
		Check (true, 1.2f);
		fly.stop ();
		Frames (2);
		Check (true, 1.2f);
		fly.dows ();
		Frames (2);
		Check (true, 1);
		// Ten more frames bring it to the ground at 0, and landing restores every walking value.
		Frames (10);
		Check (false, 0);

		fly.flyingin ();
		fly.flyingout ();
		// Fly-out restores the walking state but leaves height 1, since no frame ran a Move.
		Check (false, 1);
	}
}
