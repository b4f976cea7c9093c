using UnityEngine;
using Xunit;

public class EffectTests : Fresh
{
	[Fact]
	public void SoundButtonMutesAndUnmutesEverySource ()
	{
		var sound = Screens.Sound ();
		var sources = new [] { sound.Game_Over, sound.Game_complete, Screens.Add<AudioSource> ("Music") };
		Frames ();
		Assert.Same (sound.music [0], sound.btn_sound.image.overrideSprite);
		sound.sound ();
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
		PlayerPrefs.SetInt ("SOUND_MUTE", 0);
		var sound = Screens.Sound ();
		Frames ();
		Assert.Same (sound.music [1], sound.btn_sound.image.overrideSprite);
	}

	[Fact]
	public void ShareScorePutsTheScoreInTheIntent ()
	{
		ShareIntent.ShareScore ("1234");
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
}
