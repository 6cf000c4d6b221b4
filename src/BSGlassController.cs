/*
 * Plays the fall sound and posts a bump message only on the first trigger entry, and posts a shard
 * message whenever the glass is clicked.
 */
using UnityEngine;

public class BSGlassController : InteractiveObject
{
	

	private bool glassFallPlayed = false;


	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	}

	public void OnTriggerEnter(Collider other){
		if (!glassFallPlayed) {
			AudioSource audiosource = GetComponent<AudioSource> ();
			audiosource.Play ();
			// Later entries skip both the sound and the message.
			glassFallPlayed = true;
			triggerAction("bump");
		}
	}

	public override void triggerAction(string type)
	{
		GUIController gui = FindObjectOfType (typeof(GUIController)) as GUIController;
		if (type.Equals("touch")) {
			gui.addMessage ("Glass shards are all over the place");
		}
		if (type.Equals("bump")) {
			gui.addMessage ("OH SHIT!! The glass dropped ont the floor");
		}
	}
}
