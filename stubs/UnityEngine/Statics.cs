// A stand-in for Unity's static services, not Unity itself: time, saved settings, keys, the
// application and the coroutine wait.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1;

		// A fixed frame step, scaled.
		public static float deltaTime { get { return Host.step * timeScale; } }
	}

	// Kept in memory for as long as the program runs.
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key) { return ints.TryGetValue(key, out int value) ? value : 0; }
		public static void SetInt(string key, int value) { ints[key] = value; }
	}

	public enum KeyCode { Escape = 27 }

	public static class Input
	{
		public static bool GetKeyDown(KeyCode key) { return Host.keysDown.Contains(key); }
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		// At the end of the frame every object goes and the scene with that build index is built.
		public static void LoadLevel(int index) { Host.loading = index; }
		public static void OpenURL(string url) { Host.openedUrl = url; }
		public static void Quit() { Host.quit = true; }
	}

	// Resumes the coroutine once this much game time has passed.
	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text;
	}
}

// Only named by a using in the scripts.
namespace UnityEngine.SceneManagement
{
	public static class SceneManager { }
}
