/*
 * Tests the effect scripts one screen at a time: the sound button's mute toggle and its saved
 * state, the share intent's calls to the device, the spinning objects, the blinking target and the
 * health bar. Each test builds its objects with Screens, runs frames through Fresh.Frames and
 * reads the results from the components, PlayerPrefs or Host.calls.
 */
using UnityEngine;
using Xunit;

public class EffectTests : Fresh
{
	[Fact]
	public void SoundButtonMutesAndUnmutesEverySource ()
	{
		var sound = Screens.Sound ();
		// The Music source is held by no field of the sound manager, yet the test expects the
		// toggle to mute it too.
		var sources = new [] { sound.Game_Over, sound.Game_complete, Screens.Add<AudioSource> ("Music") };
		Frames ();
		Assert.Same (sound.music [0], sound.btn_sound.image.overrideSprite);
		sound.sound ();
		// A saved 0 means muted and 1 means sound on; reading with default 1 treats a missing key
		// as on.
		Assert.Equal (0, PlayerPrefs.GetInt ("SOUND_MUTE", 1));
		Assert.Same (sound.music [1], sound.btn_sound.image.overrideSprite);
		Assert.All (sources, s => Assert.True (s.mute));
		sound.gameOver_music ();
		Assert.False (sound.Game_Over.isPlaying);
		sound.sound ();
		Assert.Equal (1, PlayerPrefs.GetInt ("SOUND_MUTE", 1));
		Assert.Same (sound.music [0], sound.btn_sound.image.overrideSprite);
		Assert.All (sources, s => Assert.False (s.mute));
		sound.gameOver_music ();
		sound.gamecomplete_music ();
		Assert.True (sound.Game_Over.isPlaying && sound.Game_complete.isPlaying);
	}

	[Fact]
	public void SoundButtonShowsTheSavedMute ()
	{
		// Saving the mute before the screen is built lets its first frame show the muted sprite.
		PlayerPrefs.SetInt ("SOUND_MUTE", 0);
		var sound = Screens.Sound ();
		Frames ();
		Assert.Same (sound.music [1], sound.btn_sound.image.overrideSprite);
	}

	[Fact]
	public void ShareScorePutsTheScoreInTheIntent ()
	{
		ShareIntent.ShareScore ("1234");
		// Each Java object made takes the next number after Reset, hence Intent#1, and a string
		// static field reads back as its own Class.FIELD name.
		Assert.Equal (new [] {
			"new android.content.Intent#1()",
			"android.content.Intent.ACTION_SEND",
			"android.content.Intent#1.setAction(android.content.Intent.ACTION_SEND)",
			"android.content.Intent#1.setType(text/plain)",
			"android.content.Intent.EXTRA_TEXT",
			"android.content.Intent#1.putExtra(android.content.Intent.EXTRA_TEXT, 1234)",
			"com.unity3d.player.UnityPlayer.currentActivity",
			"com.unity3d.player.UnityPlayer.currentActivity.startActivity(android.content.Intent#1)" }, Host.calls);
	}

	[Fact]
	public void ObjectsSpinByTheirSpeedEachFrame ()
	{
		var coin = Screens.Add<object_rotation> ("Coin");
		var wheel = Screens.Add<object_rotation1> ("Wheel");
		coin.RotationSpeed = 5;
		wheel.RotationSpeed = 3;
		// Four frames give 5 × 4 = 20 degrees about y and 3 × 4 = 12 about z, so the turn is per
		// frame and is not scaled by the 0.1-second frame length.
		Frames (4);
		Assert.Equal (new Vector3 (0, 20, 0), coin.transform.eulerAngles);
		Assert.Equal (new Vector3 (0, 0, 12), wheel.transform.eulerAngles);
	}

	[Fact]
	public void TargetHidesAfterItsTimeAndShowsTwoSecondsLater ()
	{
		var blink = Screens.Add<hideOBJ> ("Blinker");
		blink.time = 1;
		blink.pineapple = new GameObject ("Target");
		// Each pair is a count of frames to run and whether the target then shows: it hides after
		// its one second, shows again two seconds later, then hides again.
		foreach (var (frames, shown) in new [] { (10, true), (1, false), (19, false), (1, true), (10, true), (1, false) }) {
			Frames (frames);
			Assert.Equal (shown, blink.pineapple.active);
		}
		// The blinking leaves a single routine behind, however many cycles it has run.
		Assert.Single (Host.routines);
	}

	[Fact]
	public void HealthStaysInRangeAndSizesItsBar ()
	{
		Screen.width = 800;
		var health = Screens.Add<PlayerHealth> ("Player");
		Frames ();
		health.AddjustCurrentHealth (-50);
		// Half health on an 800-pixel screen gives a 200-pixel bar, so full health spans half the
		// screen width, 400.
		Assert.Equal ((50, 200f), (health.curHealth, health.healthBarLength));
		health.AddjustCurrentHealth (-80);
		// 50 − 80 stops at 0 rather than −30, and the later +150 stops at the maximum of 100.
		Assert.Equal ((0, 0f), (health.curHealth, health.healthBarLength));
		health.AddjustCurrentHealth (150);
		Assert.Equal ((100, 400f), (health.curHealth, health.healthBarLength));
		health.maxHealth = 0;
		health.AddjustCurrentHealth (0);
		Assert.Equal ((0, 1), (health.curHealth, health.maxHealth));
	}
}
