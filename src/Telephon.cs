using UnityEngine;

/// <summary>
/// Shows a thought for touch or bump; any other action type does nothing.
/// </summary>
public class Telephon : InteractiveObject
{
	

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
		GUIController gui = FindObjectOfType (typeof(GUIController)) as GUIController;
		if (type.Equals("touch")) {
			gui.addMessage ("This is made of plastic and has buttons on it. It might be a phone");
		}
		if (type.Equals("bump")) {
			gui.addMessage ("Ouch! I just kicked a low table");
		}
	}
}
