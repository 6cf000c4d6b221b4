/*
 * Posts a TV message on a click or bump. A click plays tvsource only once canBeTurnedOn is
 * nonzero, which TriggerHall3 sets.
 */
using UnityEngine;

public class TVController : InteractiveObject
{
	/// <summary>
	/// 0 blocks the news audio; any other value allows it.
	/// </summary>
	public int canBeTurnedOn = 0;

	public AudioSource tvsource;
	// Use this for initialization
	void Start ()
	{	
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
	
	public void OnTriggerEnter(Collider other){
	}

	public override void triggerAction(string type)
	{
		
		GUIController gui = FindObjectOfType (typeof(GUIController)) as GUIController;
		if (type.Equals("touch")) {
			if(canBeTurnedOn == 0){
				gui.addMessage("I don't feel like 'watching' TV right now");
			}else{
				gui.addMessage("let's listen to the news");
				tvsource.Play();
			}
		}
		if (type.Equals("bump")) {
			gui.addMessage ("Oh, here's my TV");
		}
	}
}
