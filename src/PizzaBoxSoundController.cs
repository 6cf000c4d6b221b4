/*
 * Plays the pizza-box sound on each trigger entry after queuing the bump message. Posts a smell
 * message on bump, or a two-line hint about the kitchen on a click.
 */
using UnityEngine;

public class PizzaBoxSoundController : InteractiveObject {
	
	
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
		if (type.Equals ("touch")) {
			gui.addMessage ("Pizza leftovers from last night.");
			gui.addMessage ("The kitchen must be straight ahead...");
		}
		if (type.Equals ("bump")) {
			gui.addMessage ("It smells like pizza...");
		}
	}
}
