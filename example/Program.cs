// The start, doing the engine's part: builds the scenes, runs frames, prints.
using System;
using UnityEngine;
using UnityEngine.UI;

string Show (LogoPresetation logo) => $"alpha {logo.logoPanel.GetComponent<Image> ().color.a:0.00}, main {logo.mainCanvas.activeSelf}, exit {logo.exitCanvas.activeSelf}, logo {logo.gameObject.activeSelf}";

Console.WriteLine ("Menu scene, first launch:");
LogoPresetation logo = Scenes.Menu ();
while (logo.gameObject.activeSelf) {
	Engine.Frame (0.1f);
	if (Math.Round (Time.time * 10) % 5 == 0 || !logo.gameObject.activeSelf)
		Console.WriteLine ($"  {Time.time:0.0} s: {Show (logo)}");
}
logo = Scenes.Menu ();
Engine.Frame (0.1f);
Console.WriteLine ($"Back to the menu: {Show (logo)}");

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
}
