// Stand-in for Unity's player services: Time, Screen, Application, Handheld, audio, PlayerPrefs,
// Resources, WaitForSeconds and the script attributes. What a phone would do is printed.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine {
	public static class Time {
		public static float timeScale = 1f;

		public static float time { get { return (float)World.time; } }
	}

	public static class SleepTimeout {
		public const int NeverSleep = -1;
	}

	public static class Screen {
		public static int width = 800, height = 480;
		public static int sleepTimeout;

		public static void SetResolution (int w, int h, bool full) {
			width = w;
			height = h;
		}
	}

	public enum RuntimePlatform {
		Android
	}

	// The stand-in plays the Android player.
	public static class Application {
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }

		public static void OpenURL (string url) { Console.WriteLine("[url] " + url); }

		public static void Quit () {
			World.Broadcast("OnApplicationQuit");
			World.quit = true;
		}
	}

	public static class Handheld {
		public static void Vibrate () { Console.WriteLine("[phone] vibrates"); }
	}

	// A named blank placeholder.
	public class AudioClip : Object {
		public AudioClip (string name) { this.name = name; }
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;
		float vol = 1f;

		// A source with a clip prints each change of its volume, so the last music line tells what is heard.
		public float volume {
			get { return vol; }
			set {
				if (clip != null && value != vol) {
					Console.WriteLine("[music] " + clip.name + " volume " + value);
				}
				vol = value;
			}
		}

		public void Play () {
			if (clip != null) {
				Console.WriteLine("[music] " + clip.name + " volume " + volume);
			}
		}
		public void PlayOneShot (AudioClip c) { Console.WriteLine("[sound] " + c?.name + " volume " + volume); }
	}

	// Kept in one plain file beside the program, so values last from one run to the next.
	public static class PlayerPrefs {
		static readonly string file = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");
		static Dictionary<string, int> prefs;

		static Dictionary<string, int> All () {
			if (prefs == null) {
				prefs = new Dictionary<string, int>();
				if (File.Exists(file)) {
					foreach (string line in File.ReadAllLines(file)) {
						int eq = line.LastIndexOf('=');
						prefs[line.Substring(0, eq)] = int.Parse(line.Substring(eq + 1));
					}
				}
			}
			return prefs;
		}

		public static int GetInt (string key) {
			int v;
			return All().TryGetValue(key, out v) ? v : 0;
		}

		public static void SetInt (string key, int value) {
			All()[key] = value;
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, int> p in prefs) {
				lines.Add(p.Key + "=" + p.Value);
			}
			File.WriteAllLines(file, lines);
		}

		public static void DeleteAll () {
			prefs = null;
			File.Delete(file);
		}
	}

	public class TextAsset : Object {
		public string text;
	}

	public static class Resources {
		internal static Dictionary<string, Object> registry = new Dictionary<string, Object>();

		public static void Register (string path, Object o) { registry[path] = o; }

		// The prefab registered under the path, else the text of Resources/<path>.<any extension>.
		public static Object Load (string path) {
			Object o;
			if (registry.TryGetValue(path, out o)) {
				return o;
			}
			string dir = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
			string[] found = Directory.Exists(dir) ? Directory.GetFiles(dir, Path.GetFileName(path) + ".*") : new string[0];
			return found.Length == 0 ? null : new TextAsset { name = path, text = File.ReadAllText(found[0]) };
		}
	}

	public class WaitForSeconds {
		internal float seconds;

		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public class HideInInspector : Attribute { }

	public class ExecuteInEditMode : Attribute { }

	public class RequireComponent : Attribute {
		public RequireComponent (Type t) { }
	}

	public class AddComponentMenu : Attribute {
		public AddComponentMenu (string menu) { }
	}
}
