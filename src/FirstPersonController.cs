using UnityEngine;

/// <summary>
/// Start and Update depend on the CharacterController this attribute ensures.
/// </summary>
[RequireComponent(typeof(CharacterController))]
public class FirstPersonController : MonoBehaviour
{
    // Following the player around
    public Light blindLight;
    public Light mainLight;

    /// <summary>
    /// Shared unit for heights and ray length, so the scene size is set in one place.
    /// </summary>
    private static float scale = 12;

    float uprange = 60;
    float downrange = 80;
    /// <summary>
    /// Ray reach of 12 * 1.7 = 20.4 units; targets beyond it leave the light where it is.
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
    /// Pitch from 40 to 75 degrees lowers the camera from 21 to 13.2 units.
    /// </summary>
    float lowerAngle = 75;
    float lowerHeight = scale* 1.1f;

    private float verticalRotation;
    private float verticalVelocity;
    private float fadeAlpha;
    private Texture2D texture;

    private int isCrouching = 0;
    /// <summary>
    /// Never assigned, so it stays 0 and the early return below never runs.
    /// </summary>
    private float startTimer;

	private int doorFlag = 0;

	private CharacterController characterController;

    // Use this for initialization
    void Start()
    {
        Screen.lockCursor = true; // Lock the cursor in the window
        characterController = GetComponent<CharacterController>(); // Cache this for easier access later

		// Opening monologue; each delay counts from start, so the last hint shows after 60
		// seconds.
		GUIControllerDelayed gui = FindObjectOfType (typeof(GUIControllerDelayed)) as GUIControllerDelayed;
		gui.addMessage ("ZZZ", 1000);
		gui.addMessage ("ZZZ", 10000);
		gui.addMessage ("!", 20000);
		gui.addMessage ("Sarah?", 30000);
		gui.addMessage ("SARAH?!", 36000);
		gui.addMessage ("What's going on ? Why is it so dark in here?", 42000);
		gui.addMessage ("I'll better switch the lights on...", 50000);
		gui.addMessage ("[press WASD to move]", 60000);
    }

    // Update is called once per frame
    void Update()
    {
        // While a start delay is positive the player can neither look nor move.
        if (startTimer > 0)
        {
            startTimer -= Time.deltaTime;
            return;
        }

        // Rotate around y - that is, turn left and right
        float rotLeftRight = Input.GetAxis("Mouse X") * mouseSensitivity;
        transform.Rotate(0, rotLeftRight, 0);

        // Rotate camera on x - that is, look up and down
        verticalRotation -= Input.GetAxis("Mouse Y") * mouseSensitivity;

        // Clamp the up/down rotation
        verticalRotation = Mathf.Clamp(verticalRotation, -uprange, downrange);

        // Update the camera rotation
        Camera.main.transform.localRotation = Quaternion.Euler(verticalRotation, 0, 0);

        // Calculate movement:
        float inputModifyFactor = 50;
        float inputX = Input.GetAxis("Horizontal") * inputModifyFactor;
		float inputZ = Input.GetAxis ("Vertical") * inputModifyFactor;
        // Gravity builds up from zero on the ground, and a jump replaces it with jumpSpeed.
        if (characterController.isGrounded)
            verticalVelocity = 0;
        verticalVelocity += Physics.gravity.y * Time.deltaTime;

        if (characterController.isGrounded && Input.GetButton("Jump"))
            verticalVelocity = jumpSpeed;

        Vector3 moveDirection = new Vector3(inputX, verticalVelocity, inputZ);
        // Turns the input into the player's facing so forward follows the view.
        moveDirection = transform.rotation * moveDirection;


		// Footsteps play only when walking forward, without restarting a clip already playing.
		if (inputZ > 0) {
			AudioSource audiosource = GetComponent<AudioSource> ();
			if(!audiosource.isPlaying){
				audiosource.Play();
			}
		}

        // Apply the movement
        characterController.Move(moveDirection * Time.deltaTime);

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
        // Sets world y directly, so the camera height follows pitch rather than the body.
        cameraPosition.y = height;
        cameraTransform.transform.position = cameraPosition;

        // The gap between 0.8 and 0.2 stops the crouch state flickering at one value.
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
			// Backs the target 2.4 units toward the camera so the light stays in front of the
			// wall.
			Vector3 hitPoint = hit.point-0.2f*scale*cameraTransform.forward;
			// Bigger jumps of the light give bigger movement, which later dims it.
			movement= (blindLight.transform.position -hitPoint).magnitude*Time.deltaTime*10;
			float interpol = lightspeed*Time.deltaTime;
			// Capped below 1 so a long frame never snaps the light fully onto the target.
			if(interpol > 0.99f) 
				interpol = 0.99f;
			blindLight.transform.position = hitPoint*interpol + blindLight.transform.position*(1-interpol);
		}

		// With the cap of 0.8 the intensity target never falls below 0.2.
		if (movement > maxmove)
			movement = maxmove;
		// Eases 30% per frame toward 1 - movement; a steady light tends to full intensity.
		blindLight.intensity = (1-movement)*lightchange + blindLight.intensity*(1-lightchange);
    }

    void OnControllerColliderHit(ControllerColliderHit hit)
    {
		// Counts as a door hit only while the light is dim, below 0.5.
		if (hit.gameObject.name == "pCube2" && blindLight.intensity < 0.5) {
			doorFlag = 1;
		}
    }

	void OnGUI()
	{
		// The hit callback only raises the flag; the flash starts here in the GUI pass.
		if (doorFlag == 1) {
			doorFlag = 0;
			fadeAlpha = 1.0f;
		}
		
		DrawQuad(new Rect(0,0,Screen.width, Screen.height), new Color(1.0f, 0, 0, fadeAlpha));
		// Alpha falls 0.1 per second on the repaint, so a full flash fades in about ten seconds.
		if(fadeAlpha > 0 && Event.current.type == EventType.Repaint) fadeAlpha -= Time.deltaTime*0.1f;
	}

	void DrawQuad(Rect position, Color color)
	{
		// One 1x1 texture, made on the first GUI call, is repainted on every call.
		if (texture == null)
			texture = new Texture2D(1, 1);
		texture.SetPixel(0,0,color);
		texture.Apply();
		GUI.skin.box.normal.background = texture;
        string text = string.Empty;
        // Warning text shows only while the flash is above 0.01 alpha.
        if (color.a > 0.01f) {
			text = "You hit the door!";
        }
        GUI.Box(position, text);
	}
}
