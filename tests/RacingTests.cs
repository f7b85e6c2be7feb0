/*
 * Loads a racing level by registering its builder under a scene name and stepping frames, then
 * drives a race to its end. Tests either wait for completion or force the final lap by moving the
 * lap line onto the car, then check shared Program state and PlayerPrefs keys.
 */
using UnityEngine;
using Xunit;

public class RacingTests : GameTest
{
	static void RaceLevel ()
	{
		// The builder is registered before LoadScene so the scene name resolves.
		Engine.Scenes["level1"] = Program.BuildLevel;
		Engine.LoadScene ("level1");
		Frames (1);
	}

	[Fact]
	public void LapRace ()
	{
		RaceLevel ();
		Program.gm.ShowPlayScreenObjects ();
		// Steps at most 30 * 120 = 3600 frames, stopping early once the completion screen is
		// active.
		for (int i = 0; i < 30 * 120 && !Program.gm.LevelCompleteObjects.activeSelf; i++) Frames (1);

		Assert.True (Program.lapCounter.LevelCompleted);
		Assert.Equal (2, Program.lapCounter.CurrentLap);
		Assert.True (Program.gm.LevelCompleteObjects.activeSelf);
		Assert.EndsWith (" Mph", Program.speedText.text);
		Assert.Equal (1, PlayerPrefs.GetInt ("BOOST_PICKUP_NUMBERS"));
		Assert.Equal (2, PlayerPrefs.GetInt ("Objective_Lock"));
	}

	// The final lap's line reached by moving it onto the car.
	static void ReachLastLine ()
	{
		Program.lapCounter.CurrentLap = Program.lapCounter.FinalLap;
		Program.lapCounter.transform.position = Program.car.transform.position;
		Frames (2);
	}

	[Fact]
	public void CrashedCarCountsNoLap ()
	{
		RaceLevel ();
		Program.gm.ShowPlayScreenObjects ();
		Frames (1);
		GameObject rival = Make ("Rival", typeof (BoxCollider));
		rival.tag = "Opponent";
		// The rival is placed on the car before the last line is reached, and the test expects the
		// level to fail rather than complete.
		rival.transform.position = Program.car.transform.position;
		Frames (1);
		ReachLastLine ();
		Assert.True (Program.gm.LevelFailedObjects.activeSelf);
		Assert.False (Program.gm.LevelCompleteObjects.activeSelf);
		Assert.False (Program.lapCounter.LevelCompleted);
	}

	[Fact]
	public void RaceCompletedClearedPerLevelAndSetByTheWin ()
	{
		// Preset to 1 so the later 0 shows that loading the level clears it.
		PlayerPrefs.SetInt ("RACE_COMPLETED", 1);
		RaceLevel ();
		Assert.Equal (0, PlayerPrefs.GetInt ("RACE_COMPLETED"));
		Program.gm.ShowPlayScreenObjects ();
		ReachLastLine ();
		Assert.True (Program.lapCounter.LevelCompleted);
		Assert.Equal (1, PlayerPrefs.GetInt ("RACE_COMPLETED"));
	}
}
