/*
 * Plays the guitar sound on each trigger entry after queuing the bump message. A click posts a
 * message at once and, five seconds later through the delayed controller, a direction hint.
 */
using UnityEngine;

public class GuitarController : InteractiveObject {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public override void OnTriggerEnter(Collider other){
		base.OnTriggerEnter (other);
		AudioSource audiosource = GetComponent<AudioSource> ();
		audiosource.Play ();
	}
	
	public override void triggerAction (string type)
	{
		GUIController gui = FindObjectOfType (typeof(GUIController)) as GUIController;
		GUIControllerDelayed delayedGui = FindObjectOfType (typeof(GUIControllerDelayed)) as GUIControllerDelayed;
		if (type.Equals ("touch")) {
			gui.addMessage ("I can feel my guitar!");
			// The delay is in milliseconds, since GUIControllerDelayed counts it down by deltaTime
			// times 1000.
			delayedGui.addMessage ("the kitchen must be to the right", 5000);
		}
		if (type.Equals ("bump")) {
			gui.addMessage ("I don't want to break my guitar");
		}
	}
}
