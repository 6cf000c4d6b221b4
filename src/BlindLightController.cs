using UnityEngine;

public class BlindLightController : MonoBehaviour
{
    // Following the player around
    public Light blindLight;
    public Light mainLight;

    /// <summary>
    /// Shared unit for the heights and ray length below, so resizing the scene means changing one
    /// number.
    /// </summary>
    private static float scale = 12;

    float uprange = 60;
    float downrange = 80;
    /// <summary>
    /// Ray reach of 12 * 1.7 = 20.4 units; nothing farther moves the light.
    /// </summary>
    float maxdist = scale* 1.7f;
    float maxmove = 0.8f;
    float lightspeed = 2.0f;
    float lightchange = 0.3f;

    public GameObject playerCamera;
    public float mouseSensitivity = 5f;
    public float jumpSpeed = 20f;

    float upperAngle = 40;
    float upperHeight = scale* 1.75f;

    /// <summary>
    /// Looking down between 40 and 75 degrees maps the camera from upperHeight (21) to lowerHeight
    /// (13.2).
    /// </summary>
    float lowerAngle = 75;
    float lowerHeight = scale* 1.1f;

    private float verticalRotation;
    private float verticalVelocity;
    private float fadeAlpha;
    private Texture2D texture;

    private int isCrouching = 0;

	private int doorFlag = 0;

	private CharacterController characterController;
	
	void OnGUI()
	{
		// The collision callback only sets doorFlag; the red flash is started here in the GUI
		// pass.
		if (doorFlag == 1) {
			Debug.Log ("hi");
			doorFlag = 0;
			fadeAlpha = 1.0f;
		}
		
		DrawQuad(new Rect(0,0,Screen.width, Screen.height), new Color(1.0f, 0, 0, fadeAlpha));
		// Fades at 0.1 alpha per second on the repaint, so a full flash takes about ten seconds.
		if(fadeAlpha > 0 && Event.current.type == EventType.Repaint) fadeAlpha -= Time.deltaTime*0.1f;
	}


    void Start()
    {
        Screen.lockCursor = true; // Lock the cursor in the window
        characterController = GetComponent<CharacterController>(); // Cache this for easier access later
    }
	
	// Update is called once per frame
	void Update ()
    {
        Transform cameraTransform = playerCamera.transform;

        // The fraction for the crouch - from 0 (standing) to 1 (crouching)
        float fraction = verticalRotation;

        // Those belong on a different scale (fraction)
        fraction = (fraction - upperAngle) / (lowerAngle - upperAngle);

        // Limit the fraction to be between 0 and 1
        if (fraction < 0)
            fraction = 0;
        else if (fraction > 1)
            fraction = 1;

		// Linear Interpolation
        float height = lowerHeight * fraction + upperHeight * (1.0f - fraction);

        // Now calculate the camera height position
        Vector3 cameraPosition = cameraTransform.transform.position;
        // Writes the world y, so the camera height ignores the player's own height.
        cameraPosition.y = height;
        cameraTransform.transform.position = cameraPosition;

        // Separate 0.8 and 0.2 thresholds stop the crouch state flickering near one value.
        if (fraction > 0.8 && isCrouching == 0)
        {
            Debug.Log("starting to crouch");
            isCrouching = 1;
        }

        if (fraction < 0.2 && isCrouching == 1)
        {
            // okay, we're going to stand up
            Debug.Log("standing up");
            isCrouching = 0;
        }

		// Here comes the Ray
		Ray dirRay     = new Ray (cameraTransform.position, cameraTransform.forward);
		RaycastHit hit;
		float movement = maxmove;
		if (Physics.Raycast (dirRay, out hit, maxdist))
		{
			// Pulls the target back 0.2 * 12 = 2.4 units toward the camera so the light sits in
			// front of the surface.
			Vector3 hitPoint = hit.point-0.2f*scale*cameraTransform.forward;
			// Larger jumps of the light give a larger movement, capped at maxmove, which dims it
			// below.
			movement= (blindLight.transform.position -hitPoint).magnitude*Time.deltaTime*10;
			float interpol = lightspeed*Time.deltaTime;
			// Capped below 1 so a long frame never places the light fully on the target.
			if(interpol > 0.99f) 
				interpol = 0.99f;
			blindLight.transform.position = hitPoint*interpol + blindLight.transform.position*(1-interpol);
		}

		if (movement > maxmove)
			movement = maxmove;
		// Eases intensity 30% per frame toward 1 - movement; still light tends to 1, a capped move
		// to 0.2.
		blindLight.intensity = (1-movement)*lightchange + blindLight.intensity*(1-lightchange);
    }

	void OnControllerColliderHit(ControllerColliderHit hit)
	{
		Debug.Log (hit.gameObject.name);
		// Only counts a door hit while the light is dim, below 0.5 intensity.
		if (hit.gameObject.name == "pCube2" && blindLight.intensity < 0.5) {
			doorFlag = 1;
		}
	}

	void DrawQuad(Rect position, Color color)
	{
		// One texture, created on the first GUI call, is repainted on every call.
		if (texture == null)
			texture = new Texture2D(1, 1);
		texture.SetPixel(0,0,color);
		texture.Apply();
		GUI.skin.box.normal.background = texture;
        string text = string.Empty;
        // The warning text shows only while the flash is visible above 0.01 alpha.
        if (color.a > 0.01f) {
			text = "You hit the door!";
        }
        GUI.Box(position, text);
	}
}
