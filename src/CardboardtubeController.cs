using UnityEngine;

/// <summary>
/// Plays its attached sound every time any collider enters its trigger.
/// </summary>
public class CardboardtubeController : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void OnTriggerEnter (Collider other) {
		AudioSource audiosource = GetComponent<AudioSource> ();
		audiosource.Play ();
	}
}
