using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Unity's part for each screen: builds the objects its scene holds and hands them to the scripts, with blank
/// sprites and clips for the art.
/// </summary>
public static class Screens
{
	public static T Add<T> (string name, GameObject parent = null) where T : Component, new ()
	{
		var go = new GameObject (name);
		if (parent != null)
			go.transform.parent = parent.transform;
		return go.AddComponent<T> ();
	}

	/// <summary>The menu buttons' script, on an object with the audio source that plays its click.</summary>
	public static Selectmanager Menu ()
	{
		var menu = Add<AudioSource> ("Menu").gameObject.AddComponent<Selectmanager> ();
		menu.audio_clip = new AudioClip ();
		return menu;
	}

	public static (homemanager, Selectmanager) Home ()
	{
		var home = Add<homemanager> ("HomeManager");
		home.exitcanvas = new GameObject ("ExitCanvas");
		return (home, Menu ());
	}

	/// <summary>World select: the five worlds' lock images and the gun-upgrade button.</summary>
	public static (MissionManager, Selectmanager) WorldSelect ()
	{
		var missions = Add<MissionManager> ("MissionManager");
		missions.lockImg = new Image [5];
		for (int i = 0; i < 5; i++)
			missions.lockImg [i] = Add<Image> ("World_" + (i + 1) + "_lock");
		missions.gunupgrade = Add<Button> ("GunUpgrade");
		return (missions, Menu ());
	}

	/// <summary>
	/// A world's scene: a button for each level, whose first child is its lock image. Level 1's lock is hidden in
	/// the scene, so that a new player can start.
	/// </summary>
	public static (MissionManager, Selectmanager[]) LevelSelect (int levels)
	{
		var missions = Add<MissionManager> ("MissionManager");
		missions.lockImg = new Image [levels];
		var buttons = new Selectmanager [levels];
		for (int i = 0; i < levels; i++) {
			buttons [i] = Add<Selectmanager> ("Level_" + (i + 1));
			buttons [i].no = i + 1;
			missions.lockImg [i] = Add<Image> ("Lock", buttons [i].gameObject);
		}
		missions.lockImg [0].gameObject.SetActive (false);
		return (missions, buttons);
	}

	public static gunManager GunShop ()
	{
		var shop = Add<gunManager> ("GunManager");
		shop.reloadTime = Add<Text> ("ReloadTime");
		shop.xp_text = Add<Text> ("TotalXP");
		shop.gunprice = Add<Text> ("GunPrice");
		shop.Buybtn = new GameObject ("Buy");
		shop.Playbtn = new GameObject ("Play");
		shop.ReloadImg = Add<Image> ("ReloadBar");
		shop.zoomIMG = Add<Image> ("ZoomBar");
		return shop;
	}

	/// <summary>The sound button with its two sprites, on and muted, and the loss and win music.</summary>
	public static Sound_manager Sound ()
	{
		var sound = Add<Sound_manager> ("SoundManager");
		sound.btn_sound = Add<Button> ("SoundButton");
		sound.btn_sound.image = sound.btn_sound.gameObject.AddComponent<Image> ();
		sound.music = new [] { new Sprite (), new Sprite () };
		sound.Game_Over = Add<AudioSource> ("GameOverMusic");
		sound.Game_complete = Add<AudioSource> ("CompleteMusic");
		return sound;
	}

	/// <summary>A mission: the touch controls (tagged TCKCanvas), the player with its controllers, and the panels.</summary>
	public static GameComplet Mission (int targets, int minutes, int seconds, int bullets)
	{
		new GameObject ("TouchControls").tag = "TCKCanvas";
		var player = new GameObject ("Player");
		player.AddComponent<FPSController> ();
		player.AddComponent<FPSInputController> ();
		var game = Add<GameComplet> ("GameManager");
		game.Player = player;
		game.noOfEnem = targets;
		game.Minutes = minutes;
		game.Sceond = seconds;
		game.TotalBullet = bullets;
		game.TotalBulletText = Add<Text> ("BulletsLeft");
		game.Enemy_count = Add<Text> ("TargetsLeft");
		game.m_txt = Add<Text> ("Time");
		game.HeadShoot_txt = Add<Text> ("HeadShots");
		game.Complete_mission_txt = Add<Text> ("MissionCoins");
		game.Total_coin_txt = Add<Text> ("TotalCoins");
		game.obj_target = Add<Text> ("StartTargets");
		game.obj_time = Add<Text> ("StartTime");
		game.obj_bullet = Add<Text> ("StartBullets");
		game.reword_coin = Add<Text> ("Reward");
		game.star_1 = Add<Image> ("Star1");
		game.star_2 = Add<Image> ("Star2");
		game.star_3 = Add<Image> ("Star3");
		game.star_1.enabled = game.star_2.enabled = game.star_3.enabled = false;
		game.GameCompleteCanvas = new GameObject ("CompletePanel");
		game.GameOverCanvas = new GameObject ("GameOverPanel");
		game.PauseCanvas = new GameObject ("PausePanel");
		game.Start_missionCanvas = new GameObject ("StartPanel");
		game.ShootingAim = new GameObject ("Aim");
		game.viewCamera = new GameObject ("Camera");
		Sound ();
		return game;
	}
}
