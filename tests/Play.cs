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

	// Launch, wait for the intro, start a game and let the ready and go popup close.
	protected static void Launch (bool premium = false) {
		Player.Start(premium);
		Player.Wait(2.5f);
	}

	protected static void StartGame (bool premium = false) {
		Launch(premium);
		Player.Tap("Btn - Start");
		Player.Wait(3.5f);
	}
}
