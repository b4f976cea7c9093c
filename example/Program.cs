// The start: does Unity's part (building each screen, running frames) and the player's (tapping, and the shots and
// hits that the game's shooting scripts, not in this part, would count), and prints what the screens show.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;

// Each frame lasts a quarter second of game time while the time scale is 1, so four frames make
// one second on the mission clock.
const float frame = 0.25f;
Application.identifier = "com.example.shooter";
// Each screen is built only after its level is loaded, because LoadLevel queues for removal only
// the objects that exist at that moment, and they go at the end of the next frame.
Application.LoadLevel ("Home");
var (home, menu) = Screens.Home ();
Host.RunFrames (1, frame);
Console.WriteLine ("Home: exit dialog shown: " + home.exitcanvas.active);
home.Exit_btn ();
Console.WriteLine ("Exit tapped: exit dialog shown: " + home.exitcanvas.active);
home.no_btn ();
Console.WriteLine ("No tapped: exit dialog shown: " + home.exitcanvas.active);

menu.Play_btn ();
// This frame removes the home screen, which the load started by Play_btn queued, before the world
// screen is built below.
Host.RunFrames (1, frame);
Console.WriteLine ("Play tapped: opens " + Application.loadedLevelName);
var (worlds, worldMenu) = Screens.WorldSelect ();
Host.RunFrames (1, frame);
Console.WriteLine ("Open worlds: " + worlds.lockImg.Count (l => !l.gameObject.active) + " of 5");

worldMenu.world_1 ();
Host.RunFrames (1, frame);
Console.WriteLine ("world_1 tapped: opens " + Application.loadedLevelName);
var (levels, buttons) = Screens.LevelSelect (50);
Host.RunFrames (1, frame);
buttons [0].OnPointerClick (new PointerEventData ());
// Three frames, three quarters of a second, outlast the half-second wait between a level tap and
// its load.
Host.RunFrames (3, frame);
Console.WriteLine ("Level 1 tapped: opens " + Application.loadedLevelName);

var game = Screens.Mission (3, 1, 30, 10);
Host.RunFrames (1, frame);
Console.WriteLine ("Start panel: targets " + game.obj_target.text + ", time " + game.obj_time.text + ", bullets " + game.obj_bullet.text);
game.startGame ();
for (int shot = 1; shot <= 4; shot++) {
	// Each pass counts one shot, and every shot but the second counts a hit, so all three targets
	// are hit by the fourth shot.
	Gun.count_bullet++;
	if (shot != 2)
		AS_Bullet.target_count++;
	Host.RunFrames (4, frame);
	Console.WriteLine ("Shot " + shot + (shot != 2 ? ", a hit" : ", a miss") + ": time " + game.m_txt.text + ", targets left " + game.Enemy_count.text + ", bullets left " + game.TotalBulletText.text);
}
Host.RunFrames (5, frame);
int stars = new [] { game.star_1, game.star_2, game.star_3 }.Count (s => s.enabled);
Console.WriteLine ("Mission complete: " + game.GameCompleteCanvas.active + ", stars " + stars + ", " + game.reword_coin.text);
Console.WriteLine ("Saved: coins " + PlayerPrefs.GetInt ("Coin_xp") + ", level " + PlayerPrefs.GetInt ("level") + ", completed " + PlayerPrefs.GetInt ("completed"));
