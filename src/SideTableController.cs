using UnityEngine;

/// <summary>
/// Fetches its audio source on trigger entry but never plays it.
/// </summary>
public class SideTableController : MonoBehaviour
{
	
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	}

	public void OnTriggerEnter(Collider other){
		AudioSource audiosource = GetComponent<AudioSource> ();
	}
}
