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
		LogoPresetation.firstLaunch = true;
		LogoPresetation logo = Scenes.Menu ();
		Image image = logo.logoPanel.GetComponent<Image> ();
		bool Menu () => logo.mainCanvas.activeSelf && logo.exitCanvas.activeSelf && !logo.gameObject.activeSelf;
		Frames (10);
		Assert.Equal (0.5f, image.color.a, 2);
		Frames (75); // 2 s in, 2 s held, 2 s out, and loadSceneAfter (3 s) not yet over
		Assert.Equal (0f, image.color.a, 2);
		Assert.False (logo.mainCanvas.activeSelf || logo.exitCanvas.activeSelf);
		Frames (10);
		Assert.True (Menu ());

		logo = Scenes.Menu ();
		Frames (1);
		Assert.True (Menu ());
	}
}
