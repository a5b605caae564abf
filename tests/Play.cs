using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the scene fresh, with no saved PlayerPrefs, and reads what the game printed.
/// </summary>
public abstract class Play : IDisposable {
	StringWriter said = new StringWriter();
	TextWriter was = Console.Out;

	protected Play () {
		PlayerPrefs.DeleteAll();
		Console.SetOut(said);
	}

	public void Dispose () {
		Console.SetOut(was);
		Assert.DoesNotContain("[error]", said.ToString());
	}

	protected string Said { get { return said.ToString(); } }

	protected static T Find<T> (string name) where T : Component {
		return GameObject.Find(name).GetComponent<T>();
	}

	protected static string Text (string name) { return Find<UILabel>(name).text; }

	protected static bool Shown (string name) { return GameObject.Find(name) != null; }

	protected static float Y (string name) { return GameObject.Find(name).transform.localPosition.y; }

	// Runs frames until done, for at most max seconds.
	protected static void WaitFor (Func<bool> done, float max = 120f) {
		for (int i = 0; i < max * 60f && !done(); i++) {
			Player.Wait(1f / 60f);
		}
		Assert.True(done(), "not within " + max + " s");
	}

	// Launch and wait for the intro; a game also waits for the ready and go popup to close.
	protected static void Launch (bool premium = false) {
		Player.Start(premium);
		Player.Wait(2.5f);
	}

	protected static void StartGame (bool premium = false) {
		Launch(premium);
		Player.Tap("Btn - Start");
		Player.Wait(3.5f);
	}

	// Stops spawning and attacks, as the game does at game over, so a test sets the gold alone.
	protected static void Calm () {
		GameManager.instance.ermcom.Wait();
		GameManager.instance.caacom.Reset();
	}
}
