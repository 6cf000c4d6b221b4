using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// Touching: clicking the object in view, and the story that touches lead through.
public partial class GameTests
{
	/// <summary>From the fusebox, facing it, once it has been touched: round the door to TriggerHall3 at z = 110.</summary>
	static readonly string[] ToTheCall = { "600", "1 mx=-18", "30 w", "12 d", "80 w" };

	[Theory]
	[InlineData ("Book", -30, 60, 0.02f, "My book collection.", "The kitchen must be to the left.")]
	[InlineData ("Guitar", 30, 60, 5, "I can feel my guitar!", "the kitchen must be to the right")]
	[InlineData ("Heating", 30, 120, 0, "It's warm")]
	[InlineData ("PizzaBox", -30, 140, 0.02f, "Pizza leftovers from last night.", "The kitchen must be straight ahead...")]
	[InlineData ("Telephon", -30, 120, 0, "This is made of plastic and has buttons on it. It might be a phone")]
	[InlineData ("BSGlass", -30, 240, 0, "Glass shards are all over the place")]
	[InlineData ("LightSwitch", 30, 140, 0.02f, "I cannot find the light switch in the dark.", "Better try another lamp.")]
	public void TouchShowsTheThoughts (string name, int x, int z, float lastAfter, params string[] thoughts)
	{
		// Clicking from the end of the route touches the object without walking into it, so its
		// sound must not play.
		List<string> lines = Play (Then (To (x, z), "1 click", "300"));
		foreach (string thought in thoughts)
			Assert.Equal (1, Count (lines, "screen+ " + thought));
		// lastAfter is seconds from the first thought to the last, to three decimals; 0 where
		// there is one thought.
		Assert.Equal (lastAfter, TimeOf (lines, thoughts.Last ()) - TimeOf (lines, thoughts[0]), 3);
		Assert.Equal (0, Count (lines, "sound: " + name + " plays"));
	}

	[Fact]
	public void LightSwitchTogglesTheMainLight ()
	{
		Play (Then (To (30, 140), "1 click"));
		LightSwitch lightSwitch = (LightSwitch)Object.FindObjectOfType (typeof(LightSwitch));
		Assert.False (lightSwitch.linkedLight.enabled);
		// Walking into the switch turns the light back on.
		Program.Step ("30 w");
		Assert.True (lightSwitch.linkedLight.enabled);
	}

	[Fact]
	public void EachKeyPlaysItsSound ()
	{
		// This route leaves the player facing KeyPad0; each 10 d steps to the next key, 0 to 9.
		List<string> input = new List<string> { "12 d", "270 w", "57 a", "1 click" };
		for (int key = 1; key <= 9; key++)
			input.AddRange (new[] { "10 d", "1 click" });
		List<string> lines = Play (input.ToArray ());
		for (int key = 0; key <= 9; key++)
			Assert.Equal (1, Count (lines, "sound: KeyPad" + key + " plays"));
	}

	[Fact]
	public void TriggerHallsIgnoreATouch ()
	{
		// Each hall trigger is clicked from beside it; neither hint may appear.
		List<string> lines = Play ("12 d", "80 w", "1 mx=-18", "1 click", "1 mx=18", "100 w", "1 mx=-18", "1 click", "300");
		Assert.Equal (0, Count (lines, "screen+ I guess I am in the hallway..."));
		Assert.Equal (0, Count (lines, "screen+ The kitchen must be right in front of me..."));
	}

	[Fact]
	public void LampSendsToTheFusebox ()
	{
		// The second click, after 700, must give the fusebox hint only once.
		List<string> lines = Play (Then (To (-30, 40), "1 click", "700", "1 click", "300"));
		float touched = TimeOf (lines, "screen+ It seems like the lights are out");
		Assert.Equal (touched + 6, TimeOf (lines, "screen+ Maybe I should check the fusebox"), 3);
		Assert.Equal (touched + 12, TimeOf (lines, "screen+ It's in the kitchen"), 3);
		Assert.Equal (1, Count (lines, "screen+ better check the fusebox in the kitchen"));
	}

	[Fact]
	public void FuseboxRingsThePhoneAndOpensTheCall ()
	{
		List<string> lines = Play (Then (To (-30, 220), "1 click", "1100"));
		float touched = TimeOf (lines, "screen+ Strange! The fusebox seems to be allright?!");
		Assert.Equal (touched + 7, TimeOf (lines, "screen+ Maybe..."), 3);
		Assert.Equal (touched + 14, TimeOf (lines, "screen+ something's wrong with me...!"), 3);
		Assert.Equal (touched + 21, TimeOf (lines, "screen+ Of fuck, the phone!"), 3);
		Assert.Equal (touched + 10, TimeOf (lines, "sound: Telephon plays"), 3);
		// The touch moves TriggerHall3 to z = 110, where ToTheCall ends.
		Assert.Equal (110, ((TriggerHall3)Object.FindObjectOfType (typeof(TriggerHall3))).transform.position.z);

		Program.Step ("1 click");
		Assert.Equal (1, Count (lines, "screen+ The fusebox. It's working"));
		Assert.Equal (2, Count (lines, "sound: Telephon plays"));
	}

	[Fact]
	public void TheCallIsMissedOnce ()
	{
		List<string> lines = Play (Then (To (-30, 220), "1 click"));
		// Stepping out of TriggerHall3 and back in must not miss the call a second time.
		foreach (string line in Then (ToTheCall, "20 s", "20 w", "1100"))
			Program.Step (line);
		float missed = TimeOf (lines, "screen+ Too late...");
		Assert.Equal (missed, TimeOf (lines, "sound: Telephon stops"));
		Assert.Equal (missed, TimeOf (lines, "sound: AnsweringMachine plays"));
		Assert.Equal (1, Count (lines, "screen+ The answering machine got it."));
		Assert.Equal (missed + 20, TimeOf (lines, "screen+ TV's in the kitchen..."), 3);
		Assert.Equal (1, Count (lines, "screen+ Too late..."));
		Assert.Equal (1, Count (lines, "sound: AnsweringMachine plays"));
	}

	[Fact]
	public void TVPlaysTheNewsOnlyAfterTheCall ()
	{
		// mx=-36 turns 180 degrees, twice the 90 of mx=18; before the call the TV refuses.
		List<string> lines = Play (Then (To (30, 220), "1 click", "1 mx=-36", "1 click"));
		Assert.Equal (1, Count (lines, "screen+ I don't feel like 'watching' TV right now"));
		foreach (string line in Then (ToTheCall, "1 mx=36", "80 w", "12 d", "30 w", "1 mx=18", "1 click", "300"))
			Program.Step (line);
		Assert.Equal (1, Count (lines, "screen+ let's listen to the news"));
		Assert.Equal (1, Count (lines, "sound: TV plays"));
	}
}
