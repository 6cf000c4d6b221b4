using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>The thought messages, through GUIController and GUIControllerDelayed as the frame loop drives them.</summary>
public class MessageTests
{
	/// <summary>
	/// Engine and GUI state are static and shared, so parallel tests are turned off for the
	/// assembly.
	/// </summary>
	static GameObject gui;

	static void StartGui ()
	{
		Engine.Reset ();
		gui = new GameObject ("GUI");
		gui.AddComponent<GUIController> ();
		gui.AddComponent<GUIControllerDelayed> ();
		Engine.Frame (false);
	}

	static void Frames (int count)
	{
		for (int i = 0; i < count; i++)
			Engine.Frame (false);
	}

	[Fact]
	public void DelayedMessageReachesTheScreenAfterItsDelay ()
	{
		StartGui ();
		gui.GetComponent<GUIControllerDelayed> ().addMessage ("later", 1000);
		Frames (50);
		Assert.DoesNotContain ("later", GUI.drawn);
		Frames (1);
		Assert.Contains ("later", GUI.drawn);
	}

	[Fact]
	public void AtMostFiveOnScreenEachFor5000Milliseconds ()
	{
		StartGui ();
		for (int i = 1; i <= 6; i++)
			gui.GetComponent<GUIController> ().addMessage ("line " + i);
		// Only five stay on screen; the sixth shows once the first leaves, one frame past 250.
		Frames (250);
		Assert.Equal (new[] { "line 1", "line 2", "line 3", "line 4", "line 5" }, GUI.drawn);
		Frames (1);
		Assert.Equal (new[] { "line 2", "line 3", "line 4", "line 5", "line 6" }, GUI.drawn);
	}
}
