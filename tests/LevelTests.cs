using System.Linq;
using UnityEngine;
using Xunit;

// The scripts keep their state in statics, so no two tests run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class LevelTests
{
	static void Mission(int mission, string mode)
	{
		Game.Start();
		if (mission > 1) PlayerPrefs.SetString("Level" + (mission - 1) + "Clear", "True");
		Game.Enter(mode, new[] { Game.Level1, Game.Level2, Game.Level3 }[mission - 1]);
	}

	static bool Active(string name)
	{
		return Game.Get(name).activeInHierarchy;
	}

	static int Stars()
	{
		return PlayerLoop.drawn.Count(d => d.StartsWith("texture staractive"));
	}

	// DualMode picks the rig, Mission the pack.
	[Fact]
	public void PreferencesTurnOnTheRigAndPack()
	{
		Mission(1, Game.Single);
		Assert.True(Active("control2") && !Active("control1"));
		Assert.True(Active("Level1pack") && !Active("Level2pack") && !Active("Level3pack"));
		Mission(3, Game.Dual);
		Assert.True(Active("control1") && !Active("control2"));
		Assert.True(Active("Level3pack") && !Active("Level1pack") && !Active("Level2pack"));
	}

	// Music and volume follow SoundOn, through a pause too; a crowd trigger loops its clip.
	[Fact]
	public void MusicAndCrowdFollowSoundOn()
	{
		Mission(1, Game.Single);
		AudioSource wagon = Game.Get("wagen  1").GetComponent<AudioSource>();
		Assert.True(Game.Get("SimpleGUI").GetComponent<AudioSource>().isPlaying);
		Assert.True(Game.Get("ambience").GetComponent<AudioSource>().isPlaying);
		Game.Do("move loopingbahn_zug1 0 0 15");
		Assert.Equal("crowd2", wagon.clip.name);
		Assert.True(wagon.loop && wagon.isPlaying);

		Game.Start();
		Game.Do(Game.Sound);
		Game.Enter(Game.Single, Game.Level1);
		Assert.False(Game.Get("SimpleGUI").GetComponent<AudioSource>().isPlaying);
		Assert.Equal(0f, AudioListener.volume);
		Game.Do(Game.Pause, Game.Resume, "frames 1");
		Assert.Equal(0f, AudioListener.volume);
		Game.Do("key Escape", "key Escape", "frames 1");
		Assert.Equal(0f, AudioListener.volume);
		Game.Do("move loopingbahn_zug1 0 0 15");
		Assert.Null(Game.Get("wagen  1").GetComponent<AudioSource>().clip);
	}

	// A touch pops a balloon: count at once, score 0.5 s later, its effect and pop sound.
	[Fact]
	public void TouchPopsABalloon()
	{
		Mission(1, Game.Single);
		Game.Touch("blue 1");
		Assert.Equal(1, tap.count);
		Assert.Equal(0, tap.tappeditem);
		Assert.Equal(1, Game.Logged("PlayOneShot ballonpop3"));
		Assert.NotNull(GameObject.Find("blue effect(Clone)"));
		Assert.Null(GameObject.Find("blue 1"));
		Game.Do("wait 0.5");
		Assert.Equal(100, tap.tappeditem);
	}

	// Red needs a double tap; black shows the effect, vibrates and ends the run 0.4 s later.
	[Fact]
	public void RedNeedsADoubleTapAndBlackEndsTheRun()
	{
		Mission(1, Game.Single);
		Game.Touch("red 5");
		Assert.Equal(0, tap.count);
		Game.Touch("red 5", 2);
		Assert.Equal(1, tap.count);
		Game.Touch("black 40");
		Assert.Equal(1, tap.count);
		Assert.True(Active("effect"));
		Assert.Equal(1, Game.Logged("Handheld.Vibrate"));
		Game.Do("frames 19");
		Assert.False(SimpleGUI.death);
		Game.Do("frames 1");
		Assert.True(SimpleGUI.death);
	}

	// In dual mode whatever lies on Camera1's centre line within 50 units pops.
	[Fact]
	public void DualModePopsTheCentreLine()
	{
		Mission(1, Game.Dual);
		Game.Do("move red 5 0 1.5 49");
		Assert.Equal(1, tap.count);
		Game.Do("move blue 1 0 1.5 52", "frames 2");
		Assert.Equal(1, tap.count);
	}

	// The HUD shows pops and score against the mission's target; hidden while paused.
	[Fact]
	public void HudShowsTheTarget()
	{
		Mission(2, Game.Single);
		Game.Pop(2);
		Assert.True(Game.Drawn("label \"/3900 \""));
		Assert.True(Game.Drawn("label \"2\""));
		Game.Do("key Escape");
		Assert.False(Game.Drawn("label \"/3900 \""));

		Mission(3, Game.Dual);
		Assert.Equal(2, PlayerLoop.drawn.Count(d => d.StartsWith("label \"/4860 \"")));
		Assert.Equal(2, PlayerLoop.drawn.Count(d => d.StartsWith("texture crossaim")));
	}

	// The finish stops the train, stores the clear and rates the run.
	[Fact]
	public void FinishRatesTheRun()
	{
		Mission(1, Game.Single);
		Game.Pop(24);
		Game.Do("wait 0.5", "move loopingbahn_zug1 0 0 60");
		Assert.False(Game.Get("loopingbahn_zug1").GetComponent<Animation>().enabled);
		Assert.Equal("True", PlayerPrefs.GetString("Level1Clear"));
		Assert.True(tap.star2 && SimpleGUI.levelcomplete);
	}

	// The lowest count of each star, too few pops, and every balloon popped, for each mission.
	[Fact]
	public void RatingEdgesOfEachMission()
	{
		int[][] edges = { new[] { 23, 24, 29, 32, 36, 40 }, new[] { 38, 39, 45, 53, 58, 65 }, new[] { 47, 48, 56, 64, 72, 81 } };
		for (int mission = 1; mission <= 3; mission++) {
			for (int edge = 1; edge <= 6; edge++) {
				int star = System.Math.Min(edge, 5);
				Mission(mission, Game.Single);
				Game.Finish(edges[mission - 1][edge - 1]);
				bool[] stars = { tap.star1, tap.star2, tap.star3, tap.star4, tap.star5 };
				Assert.Equal(star, System.Array.IndexOf(stars, true) + 1);
				Assert.Equal(1, stars.Count(s => s));
				Assert.Equal(star == 1, SimpleGUI.death);
				Assert.Equal(star > 1 && mission < 3, SimpleGUI.levelcomplete);
				Assert.Equal(star > 1 && mission == 3, SimpleGUI.finallevelclear);
				Assert.Equal("True", PlayerPrefs.GetString("Level" + mission + "Clear"));
			}
		}
	}

	// Pause stops play and offers a tip; Resume, Restart and Menu leave it.
	[Fact]
	public void PauseFreezesAndResumes()
	{
		Mission(1, Game.Single);
		Game.Do(Game.Pause);
		Assert.False(Game.Get("GameObject").GetComponent<tap>().enabled);
		Assert.True(MouseLock.pause);
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(0f, AudioListener.volume);
		Assert.Equal(1, Game.Logged("AdsManager.ShowInterstitialAd"));
		Assert.True(Game.Drawn("label \"Tip :\""));
		Game.Do("frames 1");
		Assert.False(Screen.lockCursor);
		Game.Do(Game.Resume, "frames 1");
		Assert.True(Game.Get("GameObject").GetComponent<tap>().enabled);
		Assert.Equal(1f, Time.timeScale);
		Assert.True(Screen.lockCursor);
		Game.Pop(1);
		Game.Do("key Escape", Game.Restart, "frames 2");
		Assert.Equal(0, tap.count);
		Assert.Equal(1f, Time.timeScale);
		Game.Do("key Escape", Game.Menu, "frames 1");
		Assert.Equal("mainmenu", Application.loadedLevelName);
		Assert.True(Game.Drawn("button style14"));
	}

	// Game over shows the results in single mode; dual mode reloads by itself.
	[Fact]
	public void GameOverShowsResultsOrReloads()
	{
		Mission(1, Game.Single);
		Game.Finish(3);
		Game.Do("frames 30");
		Assert.True(Game.Drawn("texture gameovertext"));
		Assert.True(Game.Drawn("button style1") && Game.Drawn("button style2"));
		Game.Do(Game.OverRestart, "frames 1");
		Assert.False(SimpleGUI.death);

		Mission(1, Game.Dual);
		GameObject gui = Game.Get("SimpleGUI");
		Game.Finish(3);
		Game.Do("frames 1");
		Assert.Equal(2, PlayerLoop.drawn.Count(d => d.StartsWith("texture gameovertext")));
		Game.Do("wait 2");
		Assert.NotSame(gui, Game.Get("SimpleGUI"));
		Assert.False(SimpleGUI.death);
	}

	// Single mode offers Next, which stores the next mission; dual mode advances by itself.
	[Fact]
	public void LevelCompleteLeadsToTheNextMission()
	{
		Mission(1, Game.Single);
		Game.Finish(30);
		Game.Do("frames 1");
		Assert.True(Game.Drawn("button style25"));
		Game.Do(Game.Resume, "frames 2");
		Assert.Equal(2, PlayerPrefs.GetInt("Mission"));
		Assert.True(Active("Level2pack"));

		Mission(1, Game.Dual);
		Game.Finish(30);
		Game.Do("wait 2");
		Assert.Equal(2, PlayerPrefs.GetInt("Mission"));
		Assert.True(Active("Level2pack"));
	}

	// Next follows the clears: with level 2 cleared too, it leads to mission 3.
	[Fact]
	public void NextStoresTheMissionAfterTheLastClear()
	{
		Mission(2, Game.Single);
		PlayerPrefs.SetString("Level1Clear", "False");
		Game.Finish(40);
		Game.Do(Game.Resume, "frames 2");
		Assert.Equal(3, PlayerPrefs.GetInt("Mission"));
	}

	// The final clear offers Restart and Menu with the stars; dual mode reloads by itself.
	[Fact]
	public void FinalClearOffersRestartAndMenu()
	{
		Mission(3, Game.Single);
		Game.Finish(72);
		Game.Do("frames 80");
		Assert.True(Game.Drawn("texture leveltexture"));
		Assert.Equal(5, Stars());
		Game.Do(Game.OverMenu, "frames 1");
		Assert.Equal("mainmenu", Application.loadedLevelName);

		Mission(3, Game.Dual);
		GameObject gui = Game.Get("SimpleGUI");
		Game.Finish(72);
		Game.Do("wait 2.5");
		Assert.NotSame(gui, Game.Get("SimpleGUI"));
		Assert.Equal(3, PlayerPrefs.GetInt("Mission"));
	}

	// Pops one a frame, then points in steps of 50, then the stars the run earned.
	[Fact]
	public void ResultsCountUpThenLightTheEarnedStars()
	{
		Mission(1, Game.Single);
		Game.Pop(29);
		Game.Do("wait 0.5", "move loopingbahn_zug1 0 0 60", "frames 10");
		Assert.InRange(scorecounter.score, 8, 10);
		Assert.Equal(0, scorecounter.tappeditems);
		Game.Do("frames 25");
		Assert.Equal(29, scorecounter.score);
		Assert.Equal(0, Stars());
		Game.Do("frames 60");
		Assert.Equal(2900, scorecounter.tappeditems);
		Assert.Equal(3, Stars());
		Assert.False(scorecounter.second || scorecounter.fourth || scorecounter.fifth);
	}

	// The health bar, the pickups' points, health up to 1000, Avoid's toll, the item sets.
	[Fact]
	public void PickupsHealthAndItemSets()
	{
		Mission(1, Game.Single);
		Assert.True(Game.Drawn("texture clockBG"));
		itemscollision items = Game.Get("wagen  1").GetComponent<itemscollision>();
		Game.Do("move loopingbahn_zug1 0 0 20", "move loopingbahn_zug1 0 0 22", "move loopingbahn_zug1 0 0 24", "wait 0.5");
		Assert.Equal(30, items.collecteditems);
		Game.Do("move loopingbahn_zug1 0 0 28");
		Assert.Equal(980f, itemscollision.MAX_HEALTH);
		Assert.Equal(1, Game.Logged("Handheld.Vibrate"));
		Game.Do("move loopingbahn_zug1 0 0 26");
		Assert.Equal(1000f, itemscollision.MAX_HEALTH);
		Game.Do("move loopingbahn_zug1 0 0 30", "frames 1");
		Assert.True(Active("item1") && !Active("item2"));
	}

	// Health: +35 up to 965, 1000 above it; death below 0, not at 0; one item set per 5 s.
	[Fact]
	public void HealthAndItemSetRules()
	{
		foreach (float[] health in new[] { new[] { 965f, 1000f }, new[] { 966f, 1000f }, new[] { 900f, 935f } }) {
			Mission(1, Game.Single);
			itemscollision.MAX_HEALTH = health[0];
			Game.Do("move loopingbahn_zug1 0 0 26");
			Assert.Equal(health[1], itemscollision.MAX_HEALTH);
		}
		foreach (float health in new[] { 20f, 19f }) {
			Mission(1, Game.Single);
			itemscollision.MAX_HEALTH = health;
			Game.Do("move loopingbahn_zug1 0 0 28", "frames 1");
			Assert.Equal(health < 20f, SimpleGUI.death);
		}
		Mission(1, Game.Single);
		Game.Do("move loopingbahn_zug1 0 0 30", "move loopingbahn_zug1 0 0 38", "frames 1");
		Assert.True(Active("item1") && !Active("item2"));
		Game.Do("move loopingbahn_zug1 0 0 30", "wait 5", "move loopingbahn_zug1 0 0 38", "frames 1");
		Assert.True(Active("item2") && !Active("item1"));
	}

	// The keyboard axis in the editor, the tilt on a device, each with its dead zone, stopping
	// at rightRange (-0.56) and LeftRange (0.57) within one step.
	[Fact]
	public void SteeringStopsAtTheRanges()
	{
		foreach (string device in new[] { "axis", "tilt" }) {
			Game.Start(device == "axis" ? new[] { "--editor" } : new string[0]);
			Game.Enter(Game.Single, Game.Level1);
			Transform rider = Game.Get("GameObject").transform;
			float step = device == "axis" ? 0.26f : 0.16f;
			Game.Do(device + (device == "axis" ? " -0.2" : " 0.1"), "frames 10");
			Assert.Equal(0f, rider.localPosition.x);
			Game.Do(device + " 1", "frames 80");
			Assert.InRange(rider.localPosition.x, -0.56f - step, -0.56f);
			Assert.True(rider.position.x > 0.56f);
			Game.Do(device + " -1", "frames 80");
			Assert.InRange(rider.localPosition.x, 0.57f, 0.57f + step);
		}
	}

	// A balloon with move rises always; one with balloonmovement once the wagon hits it.
	[Fact]
	public void BalloonsRise()
	{
		Mission(1, Game.Single);
		Transform rising = Game.Get("rising balloon").transform;
		Transform row = Game.Get("row 3").transform;
		float risingFrom = rising.position.y, rowFrom = row.position.y;
		Game.Do("frames 100");
		Assert.Equal(risingFrom + 0.5f, rising.position.y, 2);
		Assert.Equal(rowFrom, row.position.y);
		Game.Do("move loopingbahn_zug1 0 0 12", "frames 99");
		Assert.Equal(rowFrom + 2.5f, row.position.y, 2);
	}

	// The balloon that rises into an Avoid obstacle turns into the black effect.
	[Fact]
	public void ObstaclePopsTheBalloonUnderIt()
	{
		Mission(1, Game.Single);
		Game.Do("wait 7.5");
		Assert.NotNull(GameObject.Find("rising blue"));
		Game.Do("wait 1");
		Assert.Null(GameObject.Find("rising blue"));
		Assert.InRange(GameObject.Find("black effect(Clone)").transform.position.y, 2.9f, 3.1f);
	}

	// The level's Restart button loads the menu.
	[Fact]
	public void RestartButtonLoadsTheMenu()
	{
		Mission(1, Game.Single);
		Game.Do("click 100 50");
		Assert.Equal(0, Application.loadedLevel);
	}

	// The camera with doEffect draws wireframe, the others solid.
	[Fact]
	public void OnlyTheWireframeCameraDrawsWireframe()
	{
		Mission(1, Game.Single);
		Assert.Contains("Wireframe Camera wireframe", PlayerLoop.renders);
		Assert.Contains("Main Camera solid", PlayerLoop.renders);
	}

	// Quadratic drag against the body's velocity, once a physics step, none while paused.
	[Fact]
	public void DragOpposesTheVelocity()
	{
		Mission(1, Game.Single);
		Rigidbody body = Game.Get("body").GetComponent<Rigidbody>();
		float step = 2f * 0.5f * 100f / 1000f * 0.02f;
		Game.Do("push body 0 0 10");
		Assert.Equal(10f - step, body.velocity.z, 4);
		Game.Do("key Escape", "frames 50", "key Escape", "frames 1");
		Assert.Equal(10f - 3 * step, body.velocity.z, 3);
	}

	// The compression difference times the coefficient goes to the wheels, opposite signs.
	[Fact]
	public void AntiRollBarSharesTheCompressionDifference()
	{
		Mission(1, Game.Single);
		Wheel wheel1 = Game.Get("wheel1").GetComponent<Wheel>();
		Wheel wheel2 = Game.Get("wheel2").GetComponent<Wheel>();
		float difference = wheel1.compression - wheel2.compression;
		Game.Do("frames 1");
		// The ground's top is at 0 and the travel 0.5: compression is 1 - height / 0.5.
		Assert.InRange(wheel1.compression - (1f - wheel1.transform.position.y / 0.5f), -0.02f, 0.02f);
		Assert.True(difference > 0.3f);
		Assert.Equal(difference * 10000f, wheel1.suspensionForceInput, 1);
		Assert.Equal(-wheel1.suspensionForceInput, wheel2.suspensionForceInput);
	}
}
