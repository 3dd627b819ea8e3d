// Stands in for the Unity engine (UnityEngine): time, input, screen and the host's settings. Input
// is fed through plain static members; a key-up and the touches last one frame.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public static class Time {
		public static float timeScale = 1;
		public static float deltaTime { get { return 0.02f * timeScale; } }
	}

	public enum KeyCode { None, LeftControl }

	public enum TouchPhase { Began, Moved, Ended }

	public struct Touch {
		public TouchPhase phase;
		public Vector2 position;
	}

	public static class Input {
		public static Dictionary<string, float> axes = new Dictionary<string, float>();
		public static KeyCode keyUp;
		public static Touch[] touches = new Touch[0];

		public static float GetAxis(string axisName) { axes.TryGetValue(axisName, out float value); return value; }
		public static bool GetKeyUp(KeyCode key) { return key == keyUp; }
	}

	public static class Screen {
		public static int width { get { return 1000; } }
		public static int height { get { return 600; } }
	}

	public static class Application {
		public static int targetFrameRate = -1;
		public static bool isPlaying = true;
	}

	public static class QualitySettings {
		public static int vSyncCount = 1;
	}

	public static class Debug {
		public static void Log(object message) { Console.WriteLine(message); }
	}

	// Editor drawing: nothing here draws.
	public static class Gizmos {
		public static Color color;
		public static void DrawLine(Vector3 from, Vector3 to) { }
		public static void DrawWireSphere(Vector3 center, float radius) { }
	}
}
