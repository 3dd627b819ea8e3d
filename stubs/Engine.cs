// Stands in for the Unity engine (UnityEngine): the frame loop that Unity runs, the host's part.
// Engine.Frame() runs one fixed step of 0.02 s times Time.timeScale; Engine.Clear() empties the scene.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public static class Engine {
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<KeyValuePair<Object, float>> destroys = new List<KeyValuePair<Object, float>>();
		internal static float time;
		static bool loaded;

		public static void Clear() {
			objects.Clear();
			destroys.Clear();
			Physics.contacts.Clear();
			loaded = false;
			time = 0;
			Time.timeScale = 1;
			Application.targetFrameRate = -1;
			Input.axes.Clear();
			Input.keyUp = KeyCode.None;
			Input.touches = new Touch[0];
		}

		// Objects made before the first frame are the loaded scene: all their Awakes run first, in
		// creation order; what is made later wakes at once.
		public static void Frame() {
			if (!loaded) {
				loaded = true;
				foreach (GameObject go in objects.ToArray())
					foreach (Component c in go.components.ToArray()) Wake(c);
				Sweep();
			}
			Broadcast("Start");
			if (Time.timeScale > 0) {
				Broadcast("FixedUpdate");
				Physics.Step();
			}
			Broadcast("Update");
			foreach (GameObject go in objects.ToArray())
				if (go.GetComponent<Animator>() != null)
					foreach (Component c in go.components.ToArray()) Send(c, "OnAnimatorIK", 0);
			Broadcast("LateUpdate");
			time += Time.deltaTime;
			Input.keyUp = KeyCode.None;
			Input.touches = new Touch[0];
			Sweep();
		}

		static void Broadcast(string message) {
			foreach (GameObject go in objects.ToArray())
				foreach (Component c in go.components.ToArray()) Send(c, message);
		}

		// Start runs before a component's first update.
		internal static void Send(Component c, string message, params object[] args) {
			if (c.destroyed || !c.gameObject.activeInHierarchy) return;
			Wake(c);
			if (!c.started) {
				c.started = true;
				Call(c, "Start");
			}
			if (message != "Start") Call(c, message, args);
		}

		internal static void Wake(Component c) {
			if (!loaded || c.awoken || !c.gameObject.activeInHierarchy) return;
			c.awoken = true;
			Call(c, "Awake");
		}

		internal static void WakeAll(Transform t) {
			foreach (Component c in t.gameObject.components.ToArray()) Wake(c);
			foreach (Transform child in t.children.ToArray()) WakeAll(child);
		}

		static void Call(Component c, string message, params object[] args) {
			MethodInfo method = c.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (c is MonoBehaviour && method != null) method.Invoke(c, method.GetParameters().Length == 0 ? null : args);
		}

		// A copy of the object with its children and components, each with its own state.
		internal static GameObject Copy(GameObject source, Transform parent) {
			GameObject copy = new GameObject(source.name);
			copy.tag = source.tag;
			copy.active = source.active;
			copy.transform.Attach(parent);
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localRotation = source.transform.localRotation;
			copy.transform.localScale = source.transform.localScale;
			foreach (Component c in source.components) {
				Component k = c.Copy();
				k.gameObject = copy;
				k.awoken = k.started = false;
				copy.components.Add(k);
			}
			foreach (Transform child in source.transform.children) Copy(child.gameObject, copy.transform);
			return copy;
		}

		// Destroys take effect once due: a game object goes with its children, calling OnDestroy.
		static void Sweep() {
			foreach (KeyValuePair<Object, float> due in destroys.ToArray()) {
				if (due.Value > time) continue;
				destroys.Remove(due);
				Kill(due.Key);
			}
		}

		static void Kill(Object obj) {
			if (!obj) return;
			if (obj is Component c) {
				c.destroyed = true;
				c.gameObject.components.Remove(c);
				if (c.awoken) Call(c, "OnDestroy");
				return;
			}
			GameObject go = (GameObject)obj;
			foreach (Transform child in go.transform.children.ToArray()) Kill(child.gameObject);
			foreach (Component k in go.components.ToArray()) Kill(k);
			go.transform.Attach(null);
			go.destroyed = go.transform.destroyed = true;
			objects.Remove(go);
		}

		internal static List<T> Live<T>() where T : Component {
			List<T> found = new List<T>();
			foreach (GameObject go in objects)
				if (go.activeInHierarchy)
					foreach (Component c in go.components)
						if (c is T t) found.Add(t);
			return found;
		}
	}
}
