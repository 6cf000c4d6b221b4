using UnityEngine;

/// <summary>
/// A key press makes sound only on touch; a bump does nothing.
/// </summary>
public class KeyPad4Controller : InteractiveObject {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	
	public override void triggerAction(string type)
	{
		
		if (type.Equals("touch")){
			AudioSource audiosource = GetComponent<AudioSource> ();
			audiosource.Play();
		}
	}
}
