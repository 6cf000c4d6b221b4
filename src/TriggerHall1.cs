/*
 * One-time hallway trigger: the first bump posts two direction messages and a third one five
 * seconds later, then removes this component so it cannot fire again. Clicks are ignored.
 */
using UnityEngine;

public class TriggerHall1 : InteractiveObject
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
	
	public override void triggerAction (string type)
	{
		GUIController gui = FindObjectOfType (typeof(GUIController)) as GUIController;
		GUIControllerDelayed delayedGui = FindObjectOfType (typeof(GUIControllerDelayed)) as GUIControllerDelayed;
		if (type.Equals ("touch")) {
			return;
		}
		
		gui.addMessage ("I guess I am in the hallway...");
		gui.addMessage ("I have got to take a right turn");
		delayedGui.addMessage ("I can't wait to have the lights back on!", 5000);
		// Destroys only this component, not its GameObject.
		Destroy (this);
	}
}
