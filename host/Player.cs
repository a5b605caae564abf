using System;
using System.Text;
using UnityEngine;

/// <summary>
/// The start: plays the Unity player's part. It builds and loads the scene, then reads commands,
/// one a line, until the end of input or until the game quits.
/// </summary>
public static class Player {
	public static void Main (string[] args) {
		Start(Array.IndexOf(args, "premium") >= 0);
		string line;
		while (!World.quit && (line = Console.ReadLine()) != null) {
			try {
				Run(line.Trim());
			}
			catch (FormatException e) {
				Console.WriteLine(e.Message);
			}
			catch (ArgumentException e) {
				Console.WriteLine(e.Message);
			}
		}
	} // END Main()

	public static void Start (bool premium) {
		World.Reset();
		Scene.Build(premium);
		World.Load();
	} // END Start()

	public static void Run (string line) {
		string[] w = line.Split(' ');
		string rest = line.Substring(w[0].Length).Trim();
		switch (w[0]) {
		case "tap":
			Tap(rest);
			break;
		case "drag":
			int cut = rest.LastIndexOf(' ');
			Drag(rest.Substring(0, Math.Max(cut, 0)), float.Parse(rest.Substring(cut + 1)));
			break;
		case "key":
			Key();
			break;
		case "wait":
			Wait(float.Parse(rest));
			break;
		case "focus":
			World.Broadcast("OnApplicationFocus", rest == "on");
			break;
		case "look":
			Console.Write(Look());
			break;
		case "quit":
			Application.Quit();
			break;
		default:
			Console.WriteLine("commands: tap NAME, drag NAME Y, key escape, wait SECONDS, focus off, focus on, look, quit");
			break;
		}
	} // END Run()

	static Vector3 Point (string name) {
		GameObject g = GameObject.Find(name);
		if (g == null) {
			throw new ArgumentException("no active object " + name);
		}
		return Camera.main.WorldToScreenPoint(g.transform.position);
	} // END Point()

	// Pointer down on the object's screen point for one frame, then up.
	public static void Tap (string name) {
		Vector3 p = Point(name);
		Input.Feed(1, p, false);
		World.Frame();
		Input.Feed(3, p, false);
		World.Frame();
	} // END Tap()

	// Pointer down on the object, moved a few pixels a frame to screen y, then up.
	public static void Drag (string name, float y) {
		Vector3 p = Point(name);
		Input.Feed(1, p, false);
		World.Frame();
		while (p.y != y) {
			p.y = p.y < y ? Math.Min(p.y + 8f, y) : Math.Max(p.y - 8f, y);
			Input.Feed(2, p, false);
			World.Frame();
		}
		Input.Feed(3, p, false);
		World.Frame();
	} // END Drag()

	// The phone's back key for one frame.
	public static void Key () {
		Input.Feed(0, Input.mousePosition, true);
		World.Frame();
	} // END Key()

	public static void Wait (float seconds) {
		for (int i = 0; i < Math.Round(seconds * 60f) && !World.quit; i++) {
			World.Frame();
		}
	} // END Wait()

	// Each active object with a shown widget, indented by hierarchy, then each camera.
	public static string Look () {
		StringBuilder sb = new StringBuilder();
		Transform[] all = (Transform[])UnityEngine.Object.FindObjectsOfType(typeof(Transform));
		foreach (Transform t in all) {
			if (t.parent == null) {
				Show(t, all, 0, sb);
			}
		}
		foreach (UnityEngine.Object o in UnityEngine.Object.FindObjectsOfType(typeof(Camera))) {
			Camera c = (Camera)o;
			sb.AppendLine("camera " + c.name + " rect " + c.rect + " size " + c.orthographicSize.ToString("0.###"));
		}
		return sb.ToString();
	} // END Look()

	static bool Show (Transform t, Transform[] all, int depth, StringBuilder sb) {
		StringBuilder kids = new StringBuilder();
		bool shown = false;
		foreach (Transform k in all) {
			if (k.parent == t) {
				shown |= Show(k, all, depth + 1, kids);
			}
		}
		string what = "";
		UIWidget w = t.GetComponent<UIWidget>();
		if (w != null && w.enabled) {
			what += w is UILabel ? " text \"" + ((UILabel)w).text + "\"" : " sprite \"" + ((UISprite)w).spriteName + "\"";
			what += w.alpha < 1f ? " alpha " + w.alpha.ToString("0.00") : "";
			float[] rgb = Array.ConvertAll(new[] { w.color.r, w.color.g, w.color.b }, v => (float)Math.Round(Math.Clamp(v, 0f, 1f), 2));
			what += Array.Exists(rgb, v => v < 1f) ? " tint (" + string.Join(", ", Array.ConvertAll(rgb, v => v.ToString("0.00"))) + ")" : "";
		}
		UISlider s = t.GetComponent<UISlider>();
		what += s != null ? " bar " + s.sliderValue.ToString("0.00") : "";
		Collider c = t.GetComponent<Collider>();
		what += c != null && c.enabled && what != "" ? " [tap]" : "";
		if (what == "" && !shown) {
			return false;
		}
		Vector3 p = t.localPosition;
		sb.AppendLine(new string(' ', depth * 2) + t.name + " (" + p.x.ToString("0.#") + ", " + p.y.ToString("0.#") + ")" + what);
		sb.Append(kids);
		return true;
	} // END Show()
} // END CLASS
