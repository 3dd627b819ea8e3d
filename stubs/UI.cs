// Stands in for the Unity engine's UI (UnityEngine.UI): the slider, image and text that the scripts
// use. Drawing is left out.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI {

	public class Slider : Component {
		public SliderEvent onValueChanged = new SliderEvent();
		float current;

		// A new value calls the onValueChanged listeners.
		public float value {
			get { return current; }
			set {
				if (value == current) return;
				current = value;
				foreach (Action<float> call in onValueChanged.calls.ToArray()) call(value);
			}
		}

		public class SliderEvent {
			internal List<Action<float>> calls = new List<Action<float>>();
			public void AddListener(Action<float> call) { calls.Add(call); }
		}
	}

	public class Image : Component {
		public Color color = Color.white;
	}

	public class Text : Component {
		public string text;
	}
}
