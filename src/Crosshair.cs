using UnityEngine;

public class Crosshair : MonoBehaviour {
	public Texture2D tex;


	/// <summary>
	/// Draws the texture offset 40 pixels in from the bottom-right corner of the screen.
	/// </summary>
	void OnGUI() {
		
		GUI.DrawTexture (new Rect (Screen.width-40, Screen.height-40, 40, 40), tex);
	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
