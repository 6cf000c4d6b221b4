/*
 * Plays the book sound on every trigger entry after the inherited bump message, and posts book or
 * direction messages through the shared GUIController by interaction type.
 */
using UnityEngine;

public class BookController : InteractiveObject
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
		// Queues the bump message before the sound starts.
		base.OnTriggerEnter (other);
		AudioSource audiosource = GetComponent<AudioSource> ();
		audiosource.Play ();
	}
	
	public override void triggerAction (string type)
	{
		GUIController gui = FindObjectOfType (typeof(GUIController)) as GUIController;
		if (type.Equals ("touch")) {
				gui.addMessage ("My book collection.");
				gui.addMessage ("The kitchen must be to the left.");
		}
		if (type.Equals ("bump")) {
				gui.addMessage ("Books?");
		}
	}
}
