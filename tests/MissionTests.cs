/*
 * Tests a mission from the start panel to its end: the clock, the shot and hit counters read from
 * Gun and AS_Bullet, the stars and coin reward, the next-level prefs, pause, and the buttons that
 * leave the mission. Shots and hits are played by setting those counters between 0.1-second
 * frames.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MissionTests : Fresh
{
	[Theory]
	[InlineData (12, 3, 150)]
	[InlineData (8, 2, 100)]
	[InlineData (4, 1, 50)]
	public void MissionWonByHittingEveryTarget (int seconds, int stars, int coins)
	{
		PlayerPrefs.SetInt ("level", 4);
		PlayerPrefs.SetInt ("completed", 4);
		PlayerPrefs.SetInt ("Coin_xp", 10);
		var game = Screens.Mission (2, 0, seconds, 5);
		var controls = Host.objects.Single (g => g.tag == "TCKCanvas");
		// Two seconds pass without startGame: the start panel stays, the touch controls and camera
		// stay hidden, and the clock does not run.
		Frames (20);
		Assert.Equal (new [] { "2", "0:" + seconds.ToString ("00"), "5" }, new [] { game.obj_target.text, game.obj_time.text, game.obj_bullet.text });
		Assert.True (game.Start_missionCanvas.active && !controls.active && !game.viewCamera.active);
		game.startGame ();
		Assert.True (!game.Start_missionCanvas.active && controls.active && game.viewCamera.active);
		Gun.count_bullet = 3;
		AS_Bullet.target_count = 1;
		Frames ();
		// After one frame the clock shows its seconds minus 1, 2 − 1 = 1 target is left, and 5 − 3
		// = 2 bullets are left.
		Assert.Equal (new [] { "0:" + (seconds - 1).ToString ("00"), "1", "2" }, new [] { game.m_txt.text, game.Enemy_count.text, game.TotalBulletText.text });
		AS_Bullet.target_count = 2;
		Frames (10);
		Assert.False (game.GameCompleteCanvas.active);
		// The complete panel comes on the eleventh frame after the last hit, about a second later,
		// and not within ten.
		Frames ();
		Assert.True (game.GameCompleteCanvas.active && !game.GameOverCanvas.active);
		// Each star is worth 50 coins: 12 seconds earn 3 stars and 150, 8 earn 2 and 100, and 4
		// earn 1 and 50.
		Assert.Equal (stars, new [] { game.star_1, game.star_2, game.star_3 }.Count (s => s.enabled));
		Assert.Equal ("Reward  Coin : " + coins, game.reword_coin.text);
		Assert.Equal (10 + coins, PlayerPrefs.GetInt ("Coin_xp"));
		Assert.False (FPSInputController._instance.enabled);
		Assert.Equal (0, Gun.count_bullet + AS_Bullet.target_count);
		Assert.Equal (5, PlayerPrefs.GetInt ("level"));
		Assert.Equal (5, PlayerPrefs.GetInt ("completed"));
	}

	/// <summary>
	/// Completed rises with the level only when the level played equals it; replaying level 3 with
	/// 8 completed leaves completed at 8.
	/// </summary>
	[Theory]
	[InlineData (7, 7, 8, 8)]
	[InlineData (3, 8, 4, 8)]
	public void NextMissionRaisesCompletedOnlyWhenPassed (int level, int completed, int nextLevel, int nextCompleted)
	{
		PlayerPrefs.SetInt ("level", level);
		PlayerPrefs.SetInt ("completed", completed);
		Screens.Mission (1, 1, 0, 5).Set_next_mission ();
		Assert.Equal (nextLevel, PlayerPrefs.GetInt ("level"));
		Assert.Equal (nextCompleted, PlayerPrefs.GetInt ("completed"));
	}

	static GameComplet Started (int seconds)
	{
		var game = Screens.Mission (3, 0, seconds, 5);
		Frames ();
		game.startGame ();
		Gun.count_bullet = AS_Bullet.target_count = 1;
		return game;
	}

	[Fact]
	public void TimeOutLosesTheMission ()
	{
		var game = Started (2);
		// On a 2-second clock, 19 frames leave 0.1 seconds and the twentieth frame ends the
		// mission.
		Frames (19);
		Assert.False (game.GameOverCanvas.active);
		Frames ();
		Assert.True (game.GameOverCanvas.active && !game.GameCompleteCanvas.active);
		Assert.Equal ("0:00", game.m_txt.text);
		Assert.Equal (0, Gun.count_bullet + AS_Bullet.target_count);
	}

	[Fact]
	public void ShotPastTheAllowanceLosesTheMission ()
	{
		var game = Started (60);
		Gun.count_bullet = 5;
		// Five shots use all five bullets without a loss; the sixth loses, and after that the
		// clock stays at 0:59.
		Frames ();
		Assert.False (game.GameOverCanvas.active);
		Assert.Equal ("0", game.TotalBulletText.text);
		Gun.count_bullet = 6;
		Frames ();
		Assert.True (game.GameOverCanvas.active);
		Assert.Equal (0, Gun.count_bullet + AS_Bullet.target_count);
		Frames (20);
		Assert.Equal ("0:59", game.m_txt.text);
	}

	[Fact]
	public void PlayerGoneLosesTheMissionASecondLater ()
	{
		var game = Started (60);
		game.Player = null;
		// Losing the player ends the mission a second later: not after 10 frames, but on the
		// eleventh.
		Frames (10);
		Assert.False (game.GameOverCanvas.active);
		Frames ();
		Assert.True (game.GameOverCanvas.active);
		Assert.False (FPSInputController._instance.enabled);
	}

	[Fact]
	public void PauseHoldsTheClockAndResumeLetsItRun ()
	{
		var game = Started (60);
		var controller = game.Player.GetComponent<FPSController> ();
		Frames (5);
		game.pause ();
		Assert.True (game.PauseCanvas.active && !controller.enabled);
		// A zero time scale makes each frame's deltaTime 0, so thirty paused frames add no game
		// time.
		Frames (30);
		Assert.Equal (0f, Time.timeScale);
		Assert.Equal ("0:59", game.m_txt.text);
		game.resume ();
		Assert.True (controller.enabled);
		Frames (20);
		Assert.Equal (1f, Time.timeScale);
		Assert.False (game.PauseCanvas.active);
		// Half a second before the pause and two seconds after resuming leave 57.5 seconds, shown
		// as 0:57.
		Assert.Equal ("0:57", game.m_txt.text);
	}

	[Fact]
	public void ClockShowsMinutesAndSeconds ()
	{
		var game = Started (75);
		// The start panel shows the seconds as given, while the running clock turns 75 seconds,
		// less the first 0.1, into 1:14.
		Assert.Equal ("0:75", game.obj_time.text);
		Frames ();
		Assert.Equal ("1:14", game.m_txt.text);
	}

	[Fact]
	public void MissionButtonsOpenTheirScreens ()
	{
		PlayerPrefs.SetInt ("level", 6);
		Application.LoadLevel ("Level_5");
		var game = Screens.Mission (1, 1, 0, 5);
		// Retry reloads the current level, and next_mission loads Level_ followed by the saved
		// level, 6.
		game.Retry ();
		Assert.Equal ("Level_5", Application.loadedLevelName);
		game.next_mission ();
		Assert.Equal ("Level_6", Application.loadedLevelName);
		foreach (var (tap, opens) in new (System.Action, string) [] { (game.exit_mission, "World_select"), (game.NewWorld, "World_select"),
				(game.back_inLevel, "World_select"), (game.cancel_mission, "Home"), (game.Home, "Home") }) {
			Application.LoadLevel ("Level_6");
			tap ();
			Assert.Equal (opens, Application.loadedLevelName);
		}
	}
}
