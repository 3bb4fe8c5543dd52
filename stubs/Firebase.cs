// Stand-in for the Firebase Unity SDK (Firebase, Firebase.Analytics). The stand-in device has what
// Firebase needs, and there is no analytics server: an event's name goes to the console.
using System.Threading.Tasks;
using UnityEngine;

namespace Firebase {
	public enum DependencyStatus { Available, UnavailableOther }

	public class FirebaseApp {
		public static Task<DependencyStatus> CheckAndFixDependenciesAsync () {
			return Task.FromResult (DependencyStatus.Available);
		}
	}
}

namespace Firebase.Analytics {
	public static class FirebaseAnalytics {
		public static void LogEvent (string name) {
			Debug.Log (name);
		}
	}
}
