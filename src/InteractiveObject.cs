using UnityEngine;

/// <summary>
/// Base for objects that react to touch or bump; entering its trigger sends "bump", a click on it sends "touch".
/// </summary>
public class InteractiveObject : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	/// <summary>
	/// Does nothing by default, so subclasses without an override ignore every action.
	/// </summary>
	public virtual void triggerAction(string type){}

	public virtual void OnTriggerEnter(Collider other){
		triggerAction ("bump");
	}

	public virtual void OnMouseDown(){
		triggerAction ("touch");
	}
}
