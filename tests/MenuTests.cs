/*
 * Plays the title and menu screens through the Game helper: each test starts a fresh game, feeds
 * it clicks, keys and frame counts, then reads the stored preferences, the audio state, the GUI
 * records in PlayerLoop.drawn and log, and fields of the mainmenu component. Tests that start
 * again with "--prefs" and an earlier file expect the new start to read what the previous one
 * stored, because Game.Start puts the statics back before each start.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
	/// <summary>
	/// Looks the object up on each call, so it finds the menu of the scene now loaded; it throws if
	/// no object named mainmenu exists.
	/// </summary>
	static mainmenu Menu()
	{
		return Game.Get("mainmenu").GetComponent<mainmenu>();
	}

	// SoundOn stored on start, the sound button flips it and the music, the volume follows it,
	// the play button pulses.
	[Fact]
	public void SoundButtonFlipsSoundAndPlayPulses()
	{
		Game.Start();
		AudioSource music = Game.Get("mainmenu").GetComponent<AudioSource>();
		Assert.Equal("True", PlayerPrefs.GetString("SoundOn"));
		Assert.True(music.isPlaying);
		Game.Do(Game.Sound, "frames 1");
		Assert.Equal("False", PlayerPrefs.GetString("SoundOn"));
		Assert.False(music.isPlaying);
		Assert.Equal(0f, AudioListener.volume);
		Game.Do(Game.Sound, "frames 1");
		Assert.True(music.isPlaying);
		Assert.Equal(1f, AudioListener.volume);
		// The query is lazy, so counting the distinct values runs it: it steps one frame per
		// element for 60 frames and takes that frame's first style10 button record. Two distinct
		// records mean the button alternates between two drawings.
		var sizes = Enumerable.Range(0, 60).Select(i => { Game.Do("frames 1"); return PlayerLoop.drawn.First(d => d.StartsWith("button style10")); });
		Assert.Equal(2, sizes.Distinct().Count());
	}

	[Fact]
	public void SoundOnIsNormalisedOnStart()
	{
		// Each pair is a stored value and what a restart should leave: "False" stays, while an
		// unknown value such as "off" becomes "True".
		foreach (var stored in new[] { ("False", "False"), ("off", "True") }) {
			Game.Start();
			PlayerPrefs.SetString("SoundOn", stored.Item1);
			PlayerPrefs.Save();
			// Game.prefs is read as an argument before Start sets it to a new temporary file, so
			// this names the file that the previous start saved to.
			Game.Start("--prefs", Game.prefs);
			Assert.Equal(stored.Item2, PlayerPrefs.GetString("SoundOn"));
			Assert.Equal(stored.Item2 == "True", Game.Get("mainmenu").GetComponent<AudioSource>().isPlaying);
		}
	}

	// Escape unwinds one layer a press; on the title it toggles the quit dialog.
	[Fact]
	public void BackKeyUnwindsTheLayersAndQuits()
	{
		Game.Start("--no-gyro");
		// Without a gyroscope, choosing dual sets isBgshow, the first layer that Escape closes.
		Game.Do(Game.Play, Game.Dual);
		Assert.True(Menu().isBgshow);
		Game.Do("key Escape");
		Assert.False(Menu().isBgshow);
		Game.Do(Game.Next, "key Escape");
		Assert.False(mainmenu.selectionscreen);
		Assert.True(mainmenu.control1);
		Game.Do("key Escape");
		Assert.False(mainmenu.control1);
		Game.Do("key Escape", "frames 1");
		Assert.True(Game.Drawn("texture DialogueQuit"));
		Game.Do(Game.No, "frames 1");
		Assert.False(Game.Drawn("texture DialogueQuit"));
		Game.Do("key Escape", Game.Yes);
		Assert.True(PlayerLoop.quit);
	}

	// The mode choice is stored and ticked; without a gyroscope dual shows the notice.
	[Fact]
	public void ModeSelectStoresTheChoice()
	{
		Game.Start();
		Assert.Equal("True", PlayerPrefs.GetString("DualMode"));
		Game.Do(Game.Play);
		Assert.True(Game.Drawn("texture ok1 (x:960"));
		Game.Do(Game.Single);
		Assert.Equal("False", PlayerPrefs.GetString("DualMode"));
		Assert.True(Game.Drawn("texture ok1 (x:512"));
		Game.Do(Game.Dual, Game.Back, "frames 1");
		Assert.Equal("True", PlayerPrefs.GetString("DualMode"));
		Assert.True(Game.Drawn("button style10"));

		Game.Start("--no-gyro");
		Assert.Equal("False", PlayerPrefs.GetString("DualMode"));
		Game.Do(Game.Play, Game.Dual, "frames 1");
		Assert.True(Game.Drawn("texture blackimage"));
		Assert.False(Menu().single);
		// The bottom-left click closes the notice and falls back to single mode.
		Game.Do("click 10 700", "frames 1");
		Assert.Equal("False", PlayerPrefs.GetString("DualMode"));
		Assert.True(Menu().single);
		Game.Do(Game.Next, "frames 1");
		Assert.True(Game.Drawn("button style15"));
	}

	// Dual is the default on the first run; a later start keeps the stored choice.
	[Fact]
	public void LaterStartsKeepTheStoredMode()
	{
		Game.Start();
		// Kept in a local, because each Game.Start sets Game.prefs to a new temporary file.
		string file = Game.prefs;
		Assert.Equal("True", PlayerPrefs.GetString("DualMode"));
		Game.Start("--prefs", file);
		Assert.Equal("True", PlayerPrefs.GetString("DualMode"));
		Assert.True(Menu().dual);
		Game.Do(Game.Play, Game.Single);
		Game.Start("--prefs", file);
		Assert.Equal("False", PlayerPrefs.GetString("DualMode"));
		Assert.True(Menu().single);
	}

	// A level button stores the mission, shows its loading art and loads Level1.
	[Fact]
	public void LevelButtonLoadsTheLevel()
	{
		Game.Start();
		Game.Do(Game.Play, Game.Single, Game.Next, Game.Level1);
		Assert.Equal(1, PlayerPrefs.GetInt("Mission"));
		Assert.True(Game.Drawn("texture level1"));
		Assert.True(Game.Drawn("texture loadingtext"));
		Assert.True(Game.Drawn("texture fullProgressBar"));
		Assert.Equal("mainmenu", Application.loadedLevelName);
		// Four frames are what an asynchronous load takes in PlayerLoop, at 0.25 progress a frame.
		Game.Do("frames 4");
		Assert.Equal("Level1", Application.loadedLevelName);
	}

	// Level 2 opens with Level1Clear, level 3 with Level2Clear; dual mode shows its own art.
	[Fact]
	public void LevelsUnlockFromTheClears()
	{
		Game.Start();
		Game.Do(Game.Play, Game.Next, Game.Level2, Game.Level3, "frames 1");
		Assert.Equal(0, PlayerPrefs.GetInt("Mission"));
		Assert.Equal(8, PlayerLoop.drawn.Count(d => d.StartsWith("texture levellock")));
		PlayerPrefs.SetString("Level1Clear", "True");
		Game.Do(Game.Level3, "frames 1");
		Assert.Equal(0, PlayerPrefs.GetInt("Mission"));
		// One lock texture fewer once Level1Clear is set, while level 3 stays locked and the
		// mission stays 0.
		Assert.Equal(7, PlayerLoop.drawn.Count(d => d.StartsWith("texture levellock")));
		Game.Do(Game.Level2);
		Assert.Equal(2, PlayerPrefs.GetInt("Mission"));
		Assert.True(Game.Drawn("texture level5"));

		Game.Start();
		PlayerPrefs.SetString("Level2Clear", "True");
		Game.Do(Game.Play, Game.Next, Game.Level3);
		Assert.Equal(3, PlayerPrefs.GetInt("Mission"));
		Assert.True(Game.Drawn("texture level3"));
	}

	// One interstitial per app session from mode select; HideBanner becomes one banner hide.
	[Fact]
	public void ModeSelectRequestsOneInterstitialPerSession()
	{
		Game.Start();
		Game.Do(Game.Play, "frames 1", Game.Back, Game.Play, "frames 1");
		Assert.Equal(1, Game.Logged("AdsManager.ShowChartboostInterstitial"));
		Assert.Equal(0, PlayerPrefs.GetInt("AdmobInterstitial"));
		Game.Do(Game.Next, Game.Level1);
		Assert.Equal(1, PlayerPrefs.GetInt("HideBanner"));
		Game.Do("frames 1");
		Assert.Equal(0, PlayerPrefs.GetInt("HideBanner"));
		Assert.Equal(1, Game.Logged("AdsManager.HideBanner"));
		// The level's button at 100 50 leads back to the menu in the same session, so Play still
		// requests no second interstitial.
		Game.Do("frames 5", "click 100 50", "frames 1", Game.Play, "frames 1");
		Assert.Equal(1, Game.Logged("AdsManager.ShowChartboostInterstitial"));
	}
}
