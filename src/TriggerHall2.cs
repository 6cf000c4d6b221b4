/*
 * One-time trigger that posts two messages about the kitchen door on the first bump, ignores
 * clicks, and then removes this component.
 */
using UnityEngine;

public class TriggerHall2 : InteractiveObject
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
		if (type.Equals ("touch")) {
			return;
		}
		
		gui.addMessage ("The kitchen must be right in front of me...");
		gui.addMessage ("Just through that door...");
		// Removing the component stops repeat messages.
		Destroy (this);
	}
}
