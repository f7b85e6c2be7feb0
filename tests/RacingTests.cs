using UnityEngine;
using Xunit;

public class RacingTests : GameTest
{
	static void RaceLevel ()
	{
		Engine.Scenes["level1"] = Program.BuildLevel;
		Engine.LoadScene ("level1");
		Frames (1);
	}

	[Fact]
	public void LapRace ()
	{
		RaceLevel ();
		Program.gm.ShowPlayScreenObjects ();
		for (int i = 0; i < 30 * 120 && !Program.gm.LevelCompleteObjects.activeSelf; i++) Frames (1);

		Assert.True (Program.lapCounter.LevelCompleted);
		Assert.Equal (2, Program.lapCounter.CurrentLap);
		Assert.True (Program.gm.LevelCompleteObjects.activeSelf);
		Assert.EndsWith (" Mph", Program.speedText.text);
		Assert.Equal (1, PlayerPrefs.GetInt ("BOOST_PICKUP_NUMBERS"));
		Assert.Equal (2, PlayerPrefs.GetInt ("Objective_Lock"));
	}
}
