using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Does the engine's part of the game: builds the flat's scene as the game's scene would hold it, then
/// runs frames on input lines "FRAMES [KEY ...]" and prints what comes on screen, what sounds and what is
/// logged, each line led by the game time.
/// </summary>
public static class Program
{
	static List<string> onScreen = new List<string> ();

	static FirstPersonController player;

	public static void Main (string[] args)
	{
		Build (Array.IndexOf (args, "BlindLightController") >= 0);
		string line;
		while ((line = Console.ReadLine ()) != null)
			Step (line);
	}

	/// <summary>A fresh scene: the player at the origin facing +z down the hall (x = 0).</summary>
	public static void Build (bool blindLightController)
	{
		Engine.Reset ();
		onScreen.Clear ();

		GameObject gui = new GameObject ("GUI");
		gui.AddComponent<GUIController> ();
		gui.AddComponent<GUIControllerDelayed> ();
		gui.AddComponent<Crosshair> ().tex = new Texture2D (1, 1);

		Light mainLight = new GameObject ("MainLight").AddComponent<Light> ();
		Light blindLight = new GameObject ("BlindLight").AddComponent<Light> ();
		blindLight.transform.position = new Vector3 (0, 21, 0);

		GameObject playerObject = new GameObject ("Player");
		playerObject.AddComponent<CharacterController> ();
		playerObject.AddComponent<AudioSource> ();
		GameObject camera = new GameObject ("Camera");
		camera.AddComponent<Camera> ();
		camera.transform.parent = playerObject.transform;
		camera.transform.localPosition = new Vector3 (0, 21, 0);
		player = playerObject.AddComponent<FirstPersonController> ();
		player.playerCamera = camera;
		player.blindLight = blindLight;
		player.mainLight = mainLight;
		if (blindLightController) {
			BlindLightController blc = playerObject.AddComponent<BlindLightController> ();
			blc.playerCamera = camera;
			blc.blindLight = blindLight;
			blc.mainLight = mainLight;
		}

		// Bedroom
		Place<BedroomTableController> ("BedroomTable", -30, 20);
		Place<SideTableController> ("SideTable", 30, 20);
		Place<LampController> ("Lamp", -30, 40);
		Place<CabinetSoundController> ("Cabinet", 30, 40);
		Place<BookController> ("Book", -30, 60);
		Place<GuitarController> ("Guitar", 30, 60);
		// Hall
		Place<TriggerHall1> ("TriggerHall1", 0, 80, 20, 6);
		Place<CarpetController> ("Carpet", -30, 100);
		Place<CardboardtubeController> ("Cardboardtube", 30, 100);
		Telephon telephon = Place<Telephon> ("Telephon", -30, 120);
		AudioSource ring = telephon.GetComponent<AudioSource> ();
		ring.loop = true;
		Place<HeatingController> ("Heating", 30, 120);
		Place<PizzaBoxSoundController> ("PizzaBox", -30, 140);
		Place<LightSwitch> ("LightSwitch", 30, 140).linkedLight = mainLight;
		Place<TriggerHall2> ("TriggerHall2", 0, 180, 20, 6);
		// The kitchen door stands across the hall; TriggerHall3 waits inside it, out of reach.
		Box (new GameObject ("pCube2"), 0, 200, 20, 10).isTrigger = false;
		TriggerHall3 hall3 = Place<TriggerHall3> ("TriggerHall3", 0, 200, 10, 4);
		hall3.ring = ring;
		hall3.voicemail = new GameObject ("AnsweringMachine").AddComponent<AudioSource> ();
		// Kitchen
		FuseboxController fusebox = Place<FuseboxController> ("Fusebox", -30, 220);
		fusebox.source = ring;
		fusebox.nextTriggger = hall3.gameObject;
		TVController tv = Place<TVController> ("TV", 30, 220);
		tv.tvsource = tv.GetComponent<AudioSource> ();
		hall3.tv = tv;
		Place<BSGlassController> ("BSGlass", -30, 240);
		Place<KeyPad0Controller> ("KeyPad0", -45, 280, 4, 4);
		Place<KeyPad1Controller> ("KeyPad1", -35, 280, 4, 4);
		Place<KeyPad2Controller> ("KeyPad2", -25, 280, 4, 4);
		Place<KeyPad3Controller> ("KeyPad3", -15, 280, 4, 4);
		Place<KeyPad4Controller> ("KeyPad4", -5, 280, 4, 4);
		Place<KeyPad5Controller> ("KeyPad5", 5, 280, 4, 4);
		Place<KeyPad6Controller> ("KeyPad6", 15, 280, 4, 4);
		Place<KeyPad7Controller> ("KeyPad7", 25, 280, 4, 4);
		Place<KeyPad8Controller> ("KeyPad8", 35, 280, 4, 4);
		Place<KeyPad9Controller> ("KeyPad9", 45, 280, 4, 4);
	}

	/// <summary>An object with its script, its sound and a trigger box on the floor.</summary>
	static T Place<T> (string name, float x, float z, float width = 8, float depth = 8) where T : MonoBehaviour, new()
	{
		GameObject obj = new GameObject (name);
		Box (obj, x, z, width, depth).isTrigger = true;
		obj.AddComponent<AudioSource> ();
		return obj.AddComponent<T> ();
	}

	/// <summary>A box from y = -5 to 25, so that both the player's feet and the line of sight reach it.</summary>
	static BoxCollider Box (GameObject obj, float x, float z, float width, float depth)
	{
		obj.transform.position = new Vector3 (x, 0, z);
		BoxCollider box = obj.AddComponent<BoxCollider> ();
		box.center = new Vector3 (0, 10, 0);
		box.size = new Vector3 (width, 30, depth);
		return box;
	}

	/// <summary>Holds the line's keys for its frames, then prints the status.</summary>
	public static void Step (string line)
	{
		string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		int frames = -1;
		bool click = false;
		bool read = words.Length > 0 && int.TryParse (words[0], out frames) && frames >= 0;
		for (int i = 1; read && i < words.Length; i++) {
			string key = words[i];
			float value;
			if (key == "w" || key == "s")
				Input.axes["Vertical"] = Input.GetAxis ("Vertical") + (key == "w" ? 1 : -1);
			else if (key == "d" || key == "a")
				Input.axes["Horizontal"] = Input.GetAxis ("Horizontal") + (key == "d" ? 1 : -1);
			else if (key == "jump")
				Input.buttons.Add ("Jump");
			else if (key == "click")
				click = true;
			else if ((key.StartsWith ("mx=") || key.StartsWith ("my=")) && float.TryParse (key.Substring (3), NumberStyles.Float, CultureInfo.InvariantCulture, out value))
				Input.axes[key[1] == 'x' ? "Mouse X" : "Mouse Y"] = value;
			else
				read = false;
		}
		if (!read)
			Console.Error.WriteLine ("cannot read '" + line + "': expected FRAMES [w|s|a|d|jump|click|mx=V|my=V ...]");
		for (int frame = 0; read && frame < frames; frame++) {
			Engine.Frame (click && frame == 0);
			ShowScreen ();
		}
		Input.axes.Clear ();
		Input.buttons.Clear ();
		if (!read)
			return;

		Vector3 facing = player.transform.forward;
		Transform eye = player.playerCamera.transform;
		Engine.Report ("status: player " + Position (player.transform.position) + " yaw " + Degrees (Math.Atan2 (facing.x, facing.z))
			+ " camera height " + Number (eye.position.y) + " pitch " + Degrees (-Math.Asin (eye.forward.y))
			+ " light " + Position (player.blindLight.transform.position) + " intensity " + Number (player.blindLight.intensity));
	}

	/// <summary>Prints the texts that came on screen in this frame and those that left it.</summary>
	static void ShowScreen ()
	{
		List<string> gone = new List<string> (onScreen);
		onScreen.Clear ();
		foreach (string text in GUI.drawn) {
			if (text == "")
				continue;
			onScreen.Add (text);
			if (!gone.Remove (text))
				Engine.Report ("screen+ " + text);
		}
		foreach (string text in gone)
			Engine.Report ("screen- " + text);
	}

	static string Position (Vector3 p)
	{
		return "(" + Number (p.x) + ", " + Number (p.y) + ", " + Number (p.z) + ")";
	}

	static string Degrees (double radians)
	{
		return Number (radians * 180 / Math.PI);
	}

	static string Number (double value)
	{
		return (Math.Round (value, 2) + 0.0).ToString ("0.00", CultureInfo.InvariantCulture);
	}
}
