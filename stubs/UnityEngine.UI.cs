// Stand-in for Unity's UI components (namespace UnityEngine.UI), not the UI system itself: each
// keeps the state that the scripts set, and the host reads it to show what is on screen.
using UnityEngine;

namespace UnityEngine.UI {

	public class Text : Component {
		public string text = string.Empty;
		public int fontSize = 14;
		public Color color = new Color(1f, 1f, 1f, 1f);
	}

	public class Image : Component {
		public Color color = new Color(1f, 1f, 1f, 1f);
		public Sprite sprite;
	}

	public class Button : Component {
		public bool interactable = true;
	}

	public class Slider : Component {
		public float value;
	}

	public class Toggle : Component {
		public bool isOn;
	}
}
