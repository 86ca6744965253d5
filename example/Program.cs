// The start, doing the engine's part: builds the scenes, runs frames, presses the buttons, prints.
using System;
using UnityEngine;
using UnityEngine.UI;

string Show (LogoPresetation logo) => $"alpha {logo.logoPanel.GetComponent<Image> ().color.a:0.00}, main {logo.mainCanvas.activeSelf}, exit {logo.exitCanvas.activeSelf}, logo {logo.gameObject.activeSelf}";

Console.WriteLine ("Menu scene, first launch:");
LogoPresetation logo = Scenes.Menu ();
while (logo.gameObject.activeSelf) {
	Engine.Frame (0.1f);
	// Time.time sums 0.1 steps with float error, so it is rounded to tenths first: at 0.5 s, 5 % 5
	// == 0 prints; at 0.7 s, 7 % 5 == 2 doesn't.
	if (Math.Round (Time.time * 10) % 5 == 0 || !logo.gameObject.activeSelf)
		Console.WriteLine ($"  {Time.time:0.0} s: {Show (logo)}");
}
logo = Scenes.Menu ();
Engine.Frame (0.1f);
Console.WriteLine ($"Back to the menu: {Show (logo)}");

Console.WriteLine ("Play scene:");
flying fly = Scenes.Play ();
// The button runs first and the frames after it, so frames = 0 shows the state the handler itself
// left, before any Update.
void Press (Action button, int frames, string what)
{
	button ();
	for (int i = 0; i < frames; i++)
		Engine.Frame (0.1f);
	GameObject dog = fly.GetComponent<dogsactive> ().getActivePlayer ();
	CharacterMotorC motor = dog.GetComponent<CharacterMotorC> ();
	Console.WriteLine ($"  {what}: height {dog.transform.position.y:0.0}, fly-in {fly.btn_flyin.gameObject.activeSelf} fly-out {fly.btn_flyout.gameObject.activeSelf} "
		+ $"up {fly.btn_up.activeSelf} down {fly.btn_down.activeSelf} trails {fly.left.activeSelf}/{fly.right.activeSelf}, "
		+ $"speed.y {fly.GetComponent<dogsactive> ().joysticks.GetComponent<EasyJoystick> ().speed.y}, "
		+ $"layer 1 {dog.GetComponent<AttackTriggerC> ().mainModel.GetComponent<Animator> ().GetLayerWeight (1)}, gravity {motor.movement.gravity}, motor {motor.enabled}");
}
// One frame with no button lets Awake and Start run before any handler is called.
Press (() => { }, 1, "start");
Press (fly.flyingin, 0, "take off");
Press (fly.ups, 3, "climb");
Press (fly.stop, 3, "hover");
// Fourteen frames give the dog time to reach the ground, which the tests show ends the flight.
Press (fly.dows, 14, "descend");
Press (fly.flyingin, 0, "take off again");
// No frame runs between take off and fly-out, so the height printed is the one take off left.
Press (fly.flyingout, 0, "fly-out button");

// The scenes as the editor would have wired them.
public static class Scenes
{
	public static LogoPresetation Menu ()
	{
		Engine.objects.Clear ();
		LogoPresetation logo = new GameObject ().AddComponent<LogoPresetation> ();
		logo.logoPanel = new GameObject ();
		logo.logoPanel.AddComponent<Image> ();
		logo.mainCanvas = new GameObject ();
		logo.exitCanvas = new GameObject ();
		logo.camera = new GameObject ();
		return logo;
	}

	public static flying Play ()
	{
		Engine.objects.Clear ();
		GameObject dog = new GameObject ();
		dog.AddComponent<CharacterController> ();
		// Gravity 30 is the walking value; the tests expect 0 while flying and 30 again after
		// landing.
		dog.AddComponent<CharacterMotorC> ().movement.gravity = 30;
		dog.AddComponent<AttackTriggerC> ().mainModel = new GameObject ();
		dog.GetComponent<AttackTriggerC> ().mainModel.AddComponent<Animator> ();
		dogsactive dogs = new GameObject ().AddComponent<dogsactive> ();
		dogs.dogs = new[] { dog };
		dogs.joysticks = new GameObject ();
		// Speed 15 is the walking joystick speed; the tests expect 40 while flying.
		dogs.joysticks.AddComponent<EasyJoystick> ().speed.y = 15;
		// flying shares its object with dogsactive, because Press and the tests reach dogsactive
		// through fly.GetComponent.
		flying fly = dogs.gameObject.AddComponent<flying> ();
		fly.btn_flyin = new GameObject ().AddComponent<Image> ();
		fly.btn_flyout = new GameObject ().AddComponent<Image> ();
		fly.btn_up = new GameObject ();
		fly.btn_down = new GameObject ();
		fly.left = new GameObject ();
		fly.right = new GameObject ();
		return fly;
	}
}
