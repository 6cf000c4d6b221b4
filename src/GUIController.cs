using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Shows queued thought messages at screen centre, at most maxMessagesOnScreen at once, each for
/// durationOnScreen milliseconds.
/// </summary>
public class GUIController : MonoBehaviour
{
	public float durationOnScreen = 5000;

	public int maxMessagesOnScreen = 5;

	private int lineHeight = 30;

	private int lineMargin = 10;

	private int lineWidth = 600;

	private Queue<string> queue;

	private List<Message> onScreen;

	private static GUIController instance;

	private GUIStyle style;
	
	// Use this for initialization
	void Start ()
	{
		queue = new Queue<string> (20);
		onScreen = new List<Message> ();
		lineWidth = Screen.width-lineMargin;

		style = new GUIStyle ();
		style.fontSize = 32;
		style.fontStyle = FontStyle.Bold;
		style.normal.textColor = Color.white;
	}
	
	// Update is called once per frame
	void Update ()
	{
	}

	void OnGUI ()
	{
		// Moves at most one message from the queue per repaint, so a burst appears one line at a
		// time.
		if (Event.current.type == EventType.Repaint && onScreen.Count < maxMessagesOnScreen && queue.Count > 0) {
			string msg = queue.Dequeue ();
			onScreen.Add (new Message (msg, durationOnScreen));
		}
		for (int i = 0; i < onScreen.Count; i++) {
			Message msg = onScreen[i];
			// Centres by about 10 pixels per character; lines stack 30 pixels apart from just
			// above the middle.
			GUI.Label (new Rect (Screen.width/2-msg.toString().Length/2*10, Screen.height / 2-50 + (i * lineHeight), lineWidth, lineHeight), msg.toString(), style);
			// OnGUI runs more than once a frame, so the duration counts down on the repaint alone.
			if (Event.current.type == EventType.Repaint)
				msg.reduceDuration(Time.deltaTime*1000);
			if(msg.getDuration() <= 0){
				onScreen.Remove(msg);
				// Steps back so the item shifted into this index after removal is not skipped.
				i--;
			}
		}
	}

	public void addMessage (string message)
	{
		queue.Enqueue (message);
	}
}
