// Stand-in for Unity's UI (UnityEngine.UI) and its events (UnityEngine.Events): texts, images and
// buttons that hold their state; nothing is drawn. The host wires a button to a script's method
// through onClick, as Unity's inspector does.
using System.Collections.Generic;

namespace UnityEngine.Events {
	public delegate void UnityAction ();

	public class UnityEvent {
		readonly List<UnityAction> listeners = new List<UnityAction> ();

		public void AddListener (UnityAction call) {
			listeners.Add (call);
		}
		public void Invoke () {
			foreach (UnityAction call in listeners.ToArray ())
				call ();
		}
	}
}

namespace UnityEngine.UI {
	public class Text : MonoBehaviour {
		public string text = "";
	}

	public class Image : MonoBehaviour {
		public Sprite sprite;
		public Transform rectTransform { get { return transform; } }
	}

	public class Button : MonoBehaviour {
		public Events.UnityEvent onClick = new Events.UnityEvent ();
		/// <summary>The Image on its object.</summary>
		public Image image { get { return GetComponent<Image> (); } }
	}
}
