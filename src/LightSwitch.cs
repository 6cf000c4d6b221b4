/*
 * Toggles the linked light, if one is set, on every touch or bump, then posts the matching
 * message.
 */
using UnityEngine;
using System;


public class LightSwitch : InteractiveObject
{
    public Light linkedLight;
	
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
	
	public override void triggerAction(string type)
	{
        // With no light assigned, only the messages are posted.
        if (linkedLight != null)
            linkedLight.enabled = !linkedLight.enabled;

		GUIController gui = FindObjectOfType (typeof(GUIController)) as GUIController;
		if (type.Equals("touch")) {
			gui.addMessage ("I cannot find the light switch in the dark.");
			gui.addMessage ("Better try another lamp.");
		}
		if (type.Equals("bump")) {
			gui.addMessage ("I crashed with the lamp");
		}
	}
}
