/*
 * On the first bump, stops the ring, posts two messages, schedules a TV hint twenty seconds later,
 * lets the linked TV be turned on, plays the voicemail, and removes itself. Clicks are ignored.
 */
using UnityEngine;

public class TriggerHall3 : InteractiveObject
{


	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	
	
	public override void OnTriggerEnter(Collider other){
		base.OnTriggerEnter (other);
	}
	
	
	public AudioSource ring;
	public AudioSource voicemail;
	public TVController tv;

	public override void triggerAction (string type)
	{
		GUIController gui = FindObjectOfType (typeof(GUIController)) as GUIController;
		GUIControllerDelayed delayedGui = FindObjectOfType (typeof(GUIControllerDelayed)) as GUIControllerDelayed;
		if (type.Equals ("touch")) {
			return;
		}

		ring.Stop ();
		gui.addMessage ("Too late...");
		gui.addMessage ("The answering machine got it.");
		delayedGui.addMessage ("TV's in the kitchen...", 20000);
		// Unlocks the news audio in TVController.triggerAction.
		tv.canBeTurnedOn = 1;
		voicemail.Play ();
		Destroy (this);
	}
}
