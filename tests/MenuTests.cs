/*
 * Tests the menu screens: the home exit dialog, the menu buttons, world and level selection with
 * their locks, and the gun shop's upgrade tiers. Progress reaches each screen through PlayerPrefs
 * keys set before the screen is built. Each test reads the outcome from lock images, button
 * objects, saved keys, the loaded level name or Host.calls.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

public class MenuTests : Fresh
{
	[Fact]
	public void HomeExitDialogShowsHidesAndQuits ()
	{
		var (home, _) = Screens.Home ();
		Frames ();
		Assert.False (home.exitcanvas.active);
		home.Exit_btn ();
		Assert.True (home.exitcanvas.active);
		home.no_btn ();
		Assert.False (home.exitcanvas.active);
		home.yes_btn ();
		Assert.Equal (new [] { "Quit" }, Host.calls);
	}

	[Fact]
	public void MenuButtonsClickAndOpenTheirScreens ()
	{
		// A nonzero slider count shows that the menu's first frame resets it to 0.
		world_slide.count = 3;
		Application.identifier = "com.test.game";
		var menu = Screens.Menu ();
		Frames ();
		Assert.Equal (0, world_slide.count);
		var click = menu.GetComponent<AudioSource> ();
		// The click source is cleared before every tap, so each assertion proves that this tap
		// alone played the click; Play_btn goes last so its level load is the one checked below.
		foreach (var tap in new Action [] { menu.Exit, menu.Rateus, menu.Share, menu.Play_btn }) {
			click.isPlaying = false;
			tap ();
			Assert.True (click.isPlaying);
		}
		Assert.Equal ("World_select", Application.loadedLevelName);
		Assert.Equal ("Quit", Host.calls [0]);
		Assert.Equal ("OpenURL https://play.google.com/store/apps/details?id=com.test.game&hl=en", Host.calls [1]);
		Assert.Equal ("com.unity3d.player.UnityPlayer.currentActivity.startActivity(android.content.Intent#1)", Host.calls.Last ());
		menu.Back ();
		Assert.Equal ("Home", Application.loadedLevelName);
		menu.mission_back ();
		Assert.Equal ("World_select", Application.loadedLevelName);
	}

	/// <summary>
	/// Each case is a completed count and the number of open worlds: 4, 9, 14 and 19 open one to
	/// four worlds, while 25 or more open all five.
	/// </summary>
	[Theory]
	[InlineData (4, 1)]
	[InlineData (9, 2)]
	[InlineData (14, 3)]
	[InlineData (19, 4)]
	[InlineData (25, 5)]
	[InlineData (26, 5)]
	public void WorldSelectOpensWorldsByCompleted (int completed, int open)
	{
		PlayerPrefs.SetInt ("completed", completed);
		// Loading before building keeps the new screen off the unload list, since LoadLevel queues
		// only the objects that already exist.
		Application.LoadLevel ("World_select");
		var (worlds, _) = Screens.WorldSelect ();
		Frames ();
		Assert.Equal (open, PlayerPrefs.GetInt ("subLevel"));
		// The world at index i keeps its lock shown exactly when i is at or past the open count;
		// with 14 completed, worlds 4 and 5 stay locked.
		Assert.Equal (Enumerable.Range (0, 5).Select (i => i >= open), worlds.lockImg.Select (l => l.gameObject.active));
	}

	[Fact]
	public void WorldButtonsOpenTheirWorlds ()
	{
		var menu = Screens.Menu ();
		Frames ();
		// Select is lazy, so the taps run in order while Assert.Equal enumerates, and each read of
		// the level name follows its own tap.
		var opened = new Action [] { menu.world_1, menu.world_2, menu.world_3, menu.world_4, menu.world_5 }.Select (tap => {
			tap ();
			return Application.loadedLevelName;
		});
		Assert.Equal (new [] { "Desert_mission", "Destroyedcity_mission", "City_mission", "Snow_mission", "Beach_mission" }, opened);
	}

	[Theory]
	[InlineData ("Desert_mission", 1)]
	[InlineData ("Destroyedcity_mission", 2)]
	[InlineData ("City_mission", 3)]
	[InlineData ("Snow_mission", 4)]
	[InlineData ("Beach_mission", 5)]
	public void OpenLevelLoadsHalfASecondAfterItsTap (string world, int worldareya)
	{
		PlayerPrefs.SetInt ("completed", 3);
		Application.LoadLevel (world);
		var (levels, buttons) = Screens.LevelSelect (6);
		Frames ();
		Assert.Equal (new [] { false, false, false, true, true, true }, levels.lockImg.Select (l => l.gameObject.active));
		buttons [2].OnPointerClick (new PointerEventData ());
		Assert.Equal (3, PlayerPrefs.GetInt ("level"));
		// Level 3 is saved at once, but the load waits half a second: four 0.1-second frames leave
		// the world loaded, and the fifth opens Level_3.
		Frames (4);
		Assert.Equal (world, Application.loadedLevelName);
		Frames ();
		Assert.Equal ("Level_3", Application.loadedLevelName);
		Assert.Equal (worldareya, PlayerPrefs.GetInt ("worldareya"));
	}

	[Fact]
	public void LockedLevelDoesNothing ()
	{
		// With no completed pref only level 1 is open, so a tap on level 2 loads nothing and saves
		// no level, even after a second.
		Application.LoadLevel ("Desert_mission");
		var (_, buttons) = Screens.LevelSelect (3);
		Frames ();
		buttons [1].OnPointerClick (new PointerEventData ());
		Frames (10);
		Assert.Equal ("Desert_mission", Application.loadedLevelName);
		Assert.Equal (0, PlayerPrefs.GetInt ("level"));
	}

	/// <summary>
	/// The upgrade button shows one level past each threshold: at 11 completed with hidebtn 0, at
	/// 21 with 1, at 31 with 3, and never with 5.
	/// </summary>
	[Theory]
	[InlineData (10, 0, false)]
	[InlineData (11, 0, true)]
	[InlineData (20, 1, false)]
	[InlineData (21, 1, true)]
	[InlineData (30, 3, false)]
	[InlineData (31, 3, true)]
	[InlineData (50, 5, false)]
	public void GunUpgradeButtonShowsByProgressAndTierBought (int completed, int hidebtn, bool shown)
	{
		PlayerPrefs.SetInt ("completed", completed);
		PlayerPrefs.SetInt ("hidebtn", hidebtn);
		Application.LoadLevel ("World_select");
		var (worlds, _) = Screens.WorldSelect ();
		var shop = Screens.GunShop ();
		Frames ();
		Assert.Equal (shown, worlds.gunupgrade.gameObject.active);
		Assert.Equal (shown || hidebtn == 0, shop.Buybtn.active);
		worlds.gunBtn ();
		Assert.Equal ("gun_update", Application.loadedLevelName);
	}

	[Fact]
	public void GunShopShowsTheGunAndFillsItsBars ()
	{
		// 700 coins fall short of the 1000 price, so Buy stays shown; the bars start low and grow
		// over the frames to 0.25 and 0.2.
		PlayerPrefs.SetInt ("Coin_xp", 700);
		var shop = Screens.GunShop ();
		Frames ();
		Assert.Equal ("XP : 1000", shop.gunprice.text);
		Assert.Equal ("2.5 Sec", shop.reloadTime.text);
		Assert.Equal ("Total XP: 700", shop.xp_text.text);
		Assert.True (shop.Buybtn.active && !shop.Playbtn.active);
		Assert.InRange (shop.ReloadImg.fillAmount, 0.001f, 0.2f);
		Frames (8);
		Assert.Equal (0.25f, shop.ReloadImg.fillAmount, 4);
		Assert.Equal (0.2f, shop.zoomIMG.fillAmount, 4);
		shop.Play_btn ();
		Assert.Equal ("World_select", Application.loadedLevelName);
		Application.LoadLevel ("gun_update");
		shop.backtoMenu ();
		Assert.Equal ("World_select", Application.loadedLevelName);
	}

	[Theory]
	[InlineData (30, 0.5f, 5, 4, 5f, "0", "No More Upgrade Found!", 0.5f, 0.7f)]
	[InlineData (20, 1.5f, 3, 3, 4f, "1500", "XP : 1500", 0.4f, 0.5f)]
	[InlineData (10, 2f, 1, 2, 3f, "1500", "XP : 1500", 0.3f, 0.25f)]
	public void BuyUpgradesTheGunForTheTier (int completed, float reload, int hidebtn, int slider, float zooming, string price, string shown, float reloadBar, float zoomBar)
	{
		PlayerPrefs.SetInt ("completed", completed);
		PlayerPrefs.SetInt ("Coin_xp", 2000);
		var shop = Screens.GunShop ();
		Frames ();
		shop.Buy_btn ();
		// The 20 and 30 tiers cost 1500, leaving 500 of the 2000 coins; the 10 tier costs 1000,
		// leaving 1000.
		Assert.Equal (completed == 10 ? 1000 : 500, PlayerPrefs.GetInt ("Coin_xp"));
		Assert.Equal (reload, PlayerPrefs.GetFloat ("updateGun"));
		Assert.Equal (hidebtn, PlayerPrefs.GetInt ("hidebtn"));
		Assert.Equal (slider, PlayerPrefs.GetInt ("slider"));
		Assert.Equal (zooming, PlayerPrefs.GetFloat ("zooming"));
		Assert.Equal (price, PlayerPrefs.GetString ("Gun_xp"));
		Assert.Equal (shown, shop.gunprice.text);
		Assert.Equal (reload + " Sec", shop.reloadTime.text);
		Frames (9);
		Assert.True (!shop.Buybtn.active && shop.Playbtn.active);
		Assert.Equal (reloadBar, shop.ReloadImg.fillAmount, 4);
		Assert.Equal (zoomBar, shop.zoomIMG.fillAmount, 4);
	}

	/// <summary>
	/// Each case is one coin short of its tier's price, or 9 completed, below the first tier; the
	/// shop keeps its default 2.5-second reload and its Buy button.
	/// </summary>
	[Theory]
	[InlineData (30, 1499)]
	[InlineData (20, 1499)]
	[InlineData (10, 999)]
	[InlineData (9, 5000)]
	public void BuyWithTooFewCoinsOrLevelsChangesNothing (int completed, int coins)
	{
		PlayerPrefs.SetInt ("completed", completed);
		PlayerPrefs.SetInt ("Coin_xp", coins);
		var shop = Screens.GunShop ();
		Frames ();
		shop.Buy_btn ();
		Frames ();
		Assert.Equal (coins, PlayerPrefs.GetInt ("Coin_xp"));
		Assert.Equal (2.5f, PlayerPrefs.GetFloat ("updateGun", 2.5f));
		Assert.Equal (0, PlayerPrefs.GetInt ("hidebtn"));
		Assert.True (shop.Buybtn.active && !shop.Playbtn.active);
	}
}
