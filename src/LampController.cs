/*
 * Plays the lamp sound and then queues a bump hint on trigger entry. The first click posts a
 * lights-out message and schedules two fusebox hints, six and twelve seconds later. Later clicks
 * post one short reminder.
 */
using UnityEngine;

public class LampController : InteractiveObject {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// 1 until the first touch, then 0, which selects the longer first message set.
	/// </summary>
	private int firsttime = 1;

	public override void OnTriggerEnter (Collider other) {
		AudioSource audiosource = GetComponent<AudioSource> ();
		audiosource.Play ();
		Debug.Log ("Lamp Controller Trigger");
		base.OnTriggerEnter (other);
	}

	public override void triggerAction(string type)
	{
		GUIController gui = FindObjectOfType (typeof(GUIController)) as GUIController;
		GUIControllerDelayed delayedGui = FindObjectOfType (typeof(GUIControllerDelayed)) as GUIControllerDelayed;
		if (type.Equals("touch")) {
			if(firsttime == 1){
				gui.addMessage("It seems like the lights are out");

				delayedGui.addMessage("Maybe I should check the fusebox", 6000);
				delayedGui.addMessage("It's in the kitchen", 12000);
				firsttime = 0;
			}else{
				gui.addMessage ("better check the fusebox in the kitchen");
			}
		}
		if (type.Equals("bump")) {
			gui.addMessage ("The light switch must be here");
		}
	}
}
