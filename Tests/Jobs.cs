/*
 * Drives Game through its command strings and checks the printed object lists, saved progress and
 * logged sounds. Engine and PlayerPrefs are static and shared, so the constructor clears them,
 * sends console output into log for the sound checks, and rebuilds the main menu before each test.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class Jobs
{
	StringWriter log = new();

	public Jobs()
	{
		Engine.objects.Clear();
		PlayerPrefs.DeleteAll();
		Console.SetOut(log);
		Game.Begin();
	}

	[Fact]
	public void FinishingEachLevelSavesItAndReturnsToTheMenu()
	{
		Assert.StartsWith("Chandigarh", Game.Do("click 150 300"));
		Game.Do("touch Enemy");
		Assert.Equal(0, PlayerPrefs.GetInt("SavedLevel1"));
		Game.Do("touch Player");
		// Ten frames (1.25 s) after the Player touch the level is still open; the menu returns
		// within the next ten.
		Assert.StartsWith("Chandigarh", Game.Do("wait 1"));
		Assert.StartsWith("MainMenu", Game.Do("wait 1"));
		for (int i = 2; i <= 4; i++)
		{
			Assert.DoesNotContain("MainMenu", Game.Do("click " + 150 * i + " 300"));
			Game.Do("touch Player");
			Assert.StartsWith("MainMenu", Game.Do("wait 1"));
			Assert.Equal(i, PlayerPrefs.GetInt("SavedLevel" + i));
		}
	}

	[Fact]
	public void TheMenuOpensOnlyUnlockedLevels()
	{
		// Level 2's spot is clicked while it is locked: the menu stays and only the click sound
		// plays.
		Assert.Equal("MainMenu: Music Camera Menu Level1Unlocked Level1Collider Level2Locked Level3Locked Level4Locked", Game.Do("click 300 300"));
		Assert.Contains("plays once click", log.ToString());
		PlayerPrefs.SetInt("SavedLevel3", 3);
		Application.LoadLevel("MainMenu");
		// Saving level 3 alone unlocks level 4 on the next menu build.
		Assert.EndsWith("Level2Locked Level3Locked Level4Unlocked Level4Collider", Game.Do("wait 0"));
		Assert.StartsWith("ZombieScene", Game.Do("click 600 300"));
	}

	[Fact]
	public void DeleteAllPrefsErasesProgress()
	{
		PlayerPrefs.SetInt("SavedLevel1", 1);
		Game.Do("add DeleteAllPrefs");
		Assert.Equal(0, PlayerPrefs.GetInt("SavedLevel1"));
	}

	[Fact]
	public void TimedObjectDestructorTakesChildrenUnlessDetached()
	{
		foreach (bool detach in new[] { false, true })
		{
			Game.Do("add TimedObjectDestructor");
			var target = GameObject.Find("TimedObjectDestructor");
			target.GetComponent<TimedObjectDestructor>().detachChildren = detach;
			new GameObject("Child").transform.parent = target.transform;
			Assert.EndsWith("TimedObjectDestructor Child", Game.Do("wait 0"));
			// The destructor's object is gone within ten frames; its child survives only when
			// detached.
			Assert.EndsWith(detach ? "Locked Child" : "Locked", Game.Do("wait 1"));
		}
	}

	[Fact]
	public void MusicPlaysOnAcrossLevelsAndItsButtonsFollowTheScreen()
	{
		Assert.Equal("Chandigarh: Music Finish", Game.Do("click 150 300"));
		Game.Do("click 740 540");
		log.GetStringBuilder().Clear();
		Game.Do("wait 2");
		Assert.DoesNotContain("plays track", log.ToString());
		Screen.width = 400;
		Screen.height = 300;
		Game.Do("click 350 250");
		Game.Do("wait 2");
		// Screen is static, so the size is put back for later tests.
		Screen.width = 800;
		Screen.height = 600;
		Assert.Contains("plays track", log.ToString());
	}
}
