using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Holds messages until their delay in milliseconds runs out, then passes them to GUIController's
/// queue.
/// </summary>
public class GUIControllerDelayed : MonoBehaviour {

	private List<Message> staging;

	
	private static GUIControllerDelayed instance;

	// Use this for initialization
	void Start ()
	{
		staging = new List<Message> ();
	}
	
	// Update is called once per frame
	void Update ()
	{
	}

	void OnGUI ()
	{
		for (int i = 0; i < staging.Count; i++) {
			Message msg = staging[i];
			// Delays count down from when each message was added, not from the previous message, once
			// a frame on the repaint.
			if (Event.current.type == EventType.Repaint)
				msg.reduceDuration(Time.deltaTime*1000);
			if(msg.getDuration() <= 0){
				GUIController gui = FindObjectOfType (typeof(GUIController)) as GUIController;
				gui.addMessage(msg.toString());
				staging.Remove(msg);
				// Steps back so the item shifted into this index is not skipped.
				i--;
			}
		}
	}

	public void addMessage (string message, float delay)
	{
		staging.Add (new Message (message,delay));
	}
}
