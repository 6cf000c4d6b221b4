using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

/// <summary>Each job played on a fresh scene of the example, from input lines as a user types them.</summary>
public partial class GameTests
{
	static List<string> Play (bool blindLightController, params string[] input)
	{
		List<string> lines = new List<string> ();
		Program.Build (blindLightController);
		// Bound after Build, so only lines written by the input steps below land in the list.
		Engine.output = lines.Add;
		foreach (string line in input)
			Program.Step (line);
		return lines;
	}

	static List<string> Play (params string[] input)
	{
		return Play (false, input);
	}

	/// <summary>The last status: player x, y, z, yaw, camera height, pitch, light x, y, z, intensity.</summary>
	static float[] Status (List<string> lines)
	{
		string status = lines.Last (l => l.Contains (" status: "));
		// Only numbers with a decimal point after the word status are read, in the order the
		// summary above names; a value written without a point would shift the rest.
		return Regex.Matches (status.Substring (status.IndexOf ("status")), @"-?\d+\.\d+").Select (m => float.Parse (m.Value, CultureInfo.InvariantCulture)).ToArray ();
	}

	static int Count (List<string> lines, string end)
	{
		// Matched by line end, since each line starts with its time.
		return lines.Count (l => l.EndsWith (end));
	}

	static float TimeOf (List<string> lines, string end)
	{
		// The time is the first word of the first matching line; the invariant culture keeps the
		// point as decimal separator. With no match, First throws.
		return float.Parse (lines.First (l => l.EndsWith (end)).Split (' ')[0], CultureInfo.InvariantCulture);
	}

	/// <summary>Walks from the start to (0 or 12, z), round the kitchen door, and turns to face x.</summary>
	static string[] To (int x, int z)
	{
		// For z > 195 the player first steps 12 right; mx=18 is a 90-degree turn. To(-30, 240)
		// gives "12 d", "240 w", "1 mx=-18".
		return new[] { z > 195 ? "12 d" : "0", z + " w", x < 0 ? "1 mx=-18" : "1 mx=18" };
	}

	static string[] Then (string[] route, params string[] input)
	{
		return route.Concat (input).ToArray ();
	}

	[Fact]
	public void OpeningMonologueRunsFromOneToSixtySeconds ()
	{
		List<string> lines = Play ("3001");
		Assert.Equal ("1.00 screen+ ZZZ", lines.First (l => l.Contains ("screen+")));
		Assert.Contains ("60.00 screen+ [press WASD to move]", lines);
		// The crosshair is a 40-pixel mark in the bottom-right corner.
		Assert.Equal (new Rect (984, 728, 40, 40), GUI.textures.Single ());
	}

	[Fact]
	public void WalksTurnsAndJumpsOnlyFromTheFloor ()
	{
		List<string> lines = Play ("50 w", "1 mx=18", "10 w");
		// mx=18 turned the yaw to 90, so the last 10 w went along x.
		Assert.Equal (new float[] { 10, 0, 50, 90 }, Status (lines).Take (4));
		Assert.Equal (new[] { "0.00 sound: Player plays", "1.02 sound: Player plays" }, lines.Where (l => l.Contains ("sound: Player")));

		lines = Play ("1 jump");
		Assert.Equal (0.4f, Status (lines)[1]);
		// Held in the air, the jump adds nothing: 4.4 if it lifted again each frame.
		Program.Step ("10 jump");
		Assert.Equal (4.18f, Status (lines)[1]);
	}

	[Fact]
	public void LookingDownCrouches ()
	{
		List<string> lines = Play ("1 my=-8");
		Assert.Equal (new float[] { 21, 40 }, Status (lines).Skip (4).Take (2));
		lines = Play ("1 my=-15", "1 my=-1", "1 my=15", "1 my=1");
		Assert.Equal (new[] { "0.00 log: starting to crouch", "0.04 log: standing up" }, lines.Where (l => l.Contains ("log:")));
		Program.Step ("1 my=-15");
		Assert.Equal (new float[] { 13.2f, 75 }, Status (lines).Skip (4).Take (2));
	}

	[Theory]
	[InlineData (false)]
	[InlineData (true)]
	public void BlindLightFollowsThePointInViewAndDimsWhileItMoves (bool blindLightController)
	{
		// The lamp, 26 units off, is out of the light's reach.
		List<string> lines = Play (blindLightController, "40 w", "1 mx=-18", "100");
		Assert.Equal (new float[] { 0, 21, 0 }, Status (lines).Skip (6).Take (3));
		Program.Step ("10 w");
		Program.Step ("300");
		Assert.Equal (new float[] { -23.6f, 21, 40, 1 }, Status (lines).Skip (6));
		Program.Step ("20 d");
		Assert.True (Status (lines)[9] < 0.5f);
		Program.Step ("300");
		Assert.Equal (new float[] { -23.6f, 21, 60, 1 }, Status (lines).Skip (6));
	}

	[Fact]
	public void BumpingTheDoorInTheDarkFlashesRed ()
	{
		List<string> lines = Play ("200 w", "600");
		Assert.Equal (1, Count (lines, "screen+ You hit the door!"));
		Assert.Equal (1, Count (lines, "screen- You hit the door!"));
		Assert.Equal (10, TimeOf (lines, "screen- You hit the door!") - TimeOf (lines, "screen+ You hit the door!"), 0);

		lines = Play ("190 w", "600", "10 w");
		Assert.Equal (0, Count (lines, "You hit the door!"));
	}

	[Theory]
	[InlineData ("Book", -30, 60, "screen+ Books?", 2, 2)]
	[InlineData ("Guitar", 30, 60, "screen+ I don't want to break my guitar", 2, 2)]
	[InlineData ("Heating", 30, 120, "screen+ Oh, the radiator is warm", 2, 0)]
	[InlineData ("PizzaBox", -30, 140, "screen+ It smells like pizza...", 2, 2)]
	[InlineData ("Telephon", -30, 120, "screen+ Ouch! I just kicked a low table", 2, 0)]
	[InlineData ("LightSwitch", 30, 140, "screen+ I crashed with the lamp", 2, 0)]
	[InlineData ("BSGlass", -30, 240, "screen+ OH SHIT!! The glass dropped ont the floor", 1, 1)]
	[InlineData ("BedroomTable", -30, 20, null, 0, 2)]
	[InlineData ("Cabinet", 30, 40, null, 0, 2)]
	[InlineData ("Cardboardtube", 30, 100, null, 0, 2)]
	[InlineData ("Carpet", -30, 100, null, 0, 2)]
	[InlineData ("SideTable", 30, 20, null, 0, 0)]
	[InlineData ("TV", 30, 220, "screen+ Oh, here's my TV", 0, 0)]
	[InlineData ("Fusebox", -30, 220, "screen+ Strange! The fusebox seems to be allright?!", 0, 0)]
	[InlineData ("Lamp", -30, 40, "log: Lamp Controller Trigger", 2, 2)]
	public void WalkingIntoAnObjectTwice (string name, int x, int z, string reaction, int reactions, int sounds)
	{
		// Routes past z = 195 end at x = 12, so the walk in is measured from there: x = -30, z =
		// 240 gives 42 w.
		int start = z > 195 ? 12 : 0;
		// Backing off 10 and walking 10 again meets the object a second time; reactions and sounds
		// are counted over both meetings.
		List<string> lines = Play (Then (To (x, z), Math.Abs (x - start) + " w", "10 s", "10 w", "300"));
		Assert.Equal (new float[] { x, 0, z }, Status (lines).Take (3));
		if (reaction != null)
			Assert.Equal (reactions, Count (lines, reaction));
		Assert.Equal (sounds, Count (lines, "sound: " + name + " plays"));
	}

	[Fact]
	public void HallwayHintsComeOnceEach ()
	{
		List<string> lines = Play ("90 w", "20 s", "110 w", "20 s", "20 w", "300");
		Assert.Equal (1, Count (lines, "screen+ I guess I am in the hallway..."));
		Assert.Equal (5, TimeOf (lines, "screen+ I can't wait to have the lights back on!") - TimeOf (lines, "screen+ I guess I am in the hallway..."), 3);
		Assert.Equal (1, Count (lines, "screen+ The kitchen must be right in front of me..."));
	}
}
