/*
 * Opens a Flurry Analytics session from the static key on Start and forwards event names through a
 * lazily found scene instance.
 */
using UnityEngine;
using Prime31;

public class Credentials {
	public static string FLURRY_API_KEY = "YOUR_FLURRY_API_KEY";	
}

public class FlurryIntegration : MonoBehaviour {
		
		private static FlurryIntegration _instance = null;
		public static FlurryIntegration SharedInstance {
		get {
			if(_instance==null) {
				// The scene search repeats on each access while no instance exists.
				_instance = FindObjectOfType(typeof(FlurryIntegration)) as FlurryIntegration;
			}
			return _instance;
		}
	}
	
	void Start () {

		FlurryAnalytics.startSession(Credentials.FLURRY_API_KEY, false);
	}
	
	public void LogEventsFlurry(string eventname){
		FlurryAnalytics.logEvent(eventname);
	}
}
