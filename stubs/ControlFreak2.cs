// Stand-in for the ControlFreak2 touch-controls kit: its input hands on to Unity's Input.
using UnityEngine;

namespace ControlFreak2 {
	public static class CF2Input {
		public static float GetAxis (string name) {
			return Input.GetAxis (name);
		}
	}
}
