/*
 * On the first click, reports the fusebox as working, schedules three delayed thoughts, plays the
 * audio source after ten seconds and moves nextTriggger to z 110. Later clicks post a short
 * message and play the audio at once. Bumps reach triggerAction but post nothing.
 */
using UnityEngine;

public class FuseboxController : InteractiveObject {

	public AudioSource source;

	public GameObject nextTriggger;

	/// <summary>
	/// 1 until the first touch, then 0 for good.
	/// </summary>
	private int firsttime = 1;

	private float countdowntoAudio = -1;

	// Use this for initialization
	void Start ()
	{	
	}
	
	// Update is called once per frame
	void Update ()
	{
	}

	public override void OnTriggerEnter (Collider other)
	{
		base.OnTriggerEnter (other);
	}

	public override void triggerAction (string type)
	{
		GUIController gui = FindObjectOfType (typeof(GUIController)) as GUIController;
		GUIControllerDelayed delayedGui = FindObjectOfType (typeof(GUIControllerDelayed)) as GUIControllerDelayed;
		if (type.Equals ("touch")) {
			if(firsttime == 1){
				gui.addMessage ("Strange! The fusebox seems to be allright?!");

				delayedGui.addMessage ("Maybe...", 7000);
				delayedGui.addMessage ("something's wrong with me...!", 14000);
				delayedGui.addMessage ("Of fuck, the phone!",21000);

				firsttime = 0;
				source.PlayDelayed(10);
				Vector3 temp = nextTriggger.transform.position;
				temp.z = 110;
				nextTriggger.transform.position = temp;
			}else{
				gui.addMessage ("The fusebox. It's working");
				source.Play ();
			}
		}
	}
}
