/*
 * Posts a warmth message on touch or bump, and on every call, whatever the type, also schedules a
 * "test" message one second later.
 */
using UnityEngine;

public class HeatingController : InteractiveObject {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public override void OnTriggerEnter (Collider other) {
		base.OnTriggerEnter (other);
	}

	public override void triggerAction(string type)
	{
		GUIController gui = FindObjectOfType (typeof(GUIController)) as GUIController;
		if (type.Equals("touch")) {
			gui.addMessage ("It's warm");
		}
		if (type.Equals("bump")) {
			gui.addMessage ("Oh, the radiator is warm");
		}
		// Runs for both types, so each interaction adds one more delayed message.
		GUIControllerDelayed delayedGui = FindObjectOfType (typeof(GUIControllerDelayed)) as GUIControllerDelayed;
		delayedGui.addMessage ("test", 1000);
	}
}
