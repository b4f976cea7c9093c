/*
 * Runs one timed shooting mission. The clock stays stopped until startGame; after that, Update
 * counts it down, shows the targets and rounds left, and checks each frame for a win, a timeout or
 * the rounds running out. The win and loss checks read and reset static counters on Gun and
 * AS_Bullet. Winning awards stars and Coin_xp by time left, then advances the level and completed
 * values in PlayerPrefs that the menu screens read.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.SocialPlatforms.Impl;


public class GameComplet : MonoBehaviour {


	public static GameComplet _instance ;




	public GameObject[] Enemy ;
	public int noOfEnem ;
	public Text TotalBulletText ;
	public int TotalBullet ;
	public Text Enemy_count ;
	public Image star_1,star_2,star_3;

    public int Minutes,Sceond;
	public Text m_txt;
	/// <summary>
	/// Seconds left, set from Minutes and Sceond; for example, 2 and 30 give 150.
	/// </summary>
	private float m_LeftTime;


	public GameObject GameCompleteCanvas ;
	public GameObject GameOverCanvas ;
	public GameObject Player ;
	Texture2D screencap ;
	Texture2D border ;
	public RawImage imgpic ;
	public RawImage over_imgpic ;
	/// <summary>
	/// Latch shared by the win and player-loss paths in game_complete: once either has started,
	/// count is 1 and neither starts again.
	/// </summary>
	public int count ;
   public  GameObject ShootingAim;
	public  Text HeadShoot_txt  ;
	public Text Complete_mission_txt ;
	public Text Total_coin_txt ;
	int TotalCoin ;
	int CompleteMission_coin = 1000 ;


	public int Head_shoot;
    

	public GameObject Start_missionCanvas ;

	public GameObject viewCamera ;

	int t_count ;


	public Text obj_target  ;
	public Text obj_time  ;
	public Text obj_bullet  ;

	public GameObject PauseCanvas ;
	public Text reword_coin  ;


	GameObject tck_canvas ;
	bool OnPause = false;
	bool OnResume =  false;
	bool startMission ;
	bool clockStopped ;

	int worldNo ;
	/// <summary>
	/// Static, so the tier that Set_next_mission picks (1 to 5 by completed count) outlives this
	/// scene.
	/// </summary>
	[HideInInspector]
	public static int level_gun  ;

	void Awake()
	{
		  // FindGameObjectWithTag finds only active objects, so the reference is kept here before
		  // the canvas is hidden; startGame uses it to show the canvas again.
		  tck_canvas = GameObject.FindGameObjectWithTag("TCKCanvas");
		tck_canvas.SetActive (false);
	}


	void Start () {
		
		clockStopped = true ;
		

		m_LeftTime = GetInitialTime();
		_instance = this ;

		GameCompleteCanvas.SetActive (false);

		Start_missionCanvas.SetActive (true);


		GameOverCanvas.SetActive (false);

		PauseCanvas.SetActive (false);




		viewCamera.SetActive (false);



		screencap = new Texture2D (Screen.width,Screen.height,TextureFormat.RGB24, false);
		obj_target.text = noOfEnem.ToString();
		obj_bullet.text = TotalBullet.ToString();
		obj_time.text = Minutes + ":" + Sceond.ToString("00");

		}


		


   
	
	public void pause()
	{
		OnPause = true ;
		if(Player != null)
		Player.GetComponent<FPSController> ().enabled = false ;

		PauseCanvas.SetActive (true);


		clockStopped = true ;
	}


	public void resume()
	{
		if(Player != null)
			Player.GetComponent<FPSController> ().enabled = true ;
		// Update still runs at timeScale 0, so it sees this flag, restores timeScale to 1 and
		// hides the pause panel.
		OnResume = true ;
		clockStopped = false ;
	}


	public void Update()
	{ 

		// At 75.4 seconds left, Minutes becomes 1 and Sceond 15, shown as 1:15. When the decrement
		// passes 0, the else branch shows 0:00 and ends the mission once, since clockStopped then
		// blocks this block.
		if (!clockStopped && m_LeftTime > 0) {
			m_LeftTime-= Time.deltaTime;
			Minutes = GetLeftMinutes();
			Sceond = GetLeftSeconds();
			
			if (m_LeftTime > 0) {

				m_txt.text =Minutes + ":" + Sceond.ToString("00");
			} else {

				m_txt.text = "0:00";
				GameOverCanvas.SetActive(true);
				Gun.count_bullet = 0;
				AS_Bullet.target_count = 0;
				print("Game Over");
				clockStopped = true ;

			}

		}

		if (OnPause) {
			Time.timeScale = 0f;
			OnPause = false;
		}

		if (OnResume) {
			Time.timeScale = 1f;
			PauseCanvas.SetActive (false);
			OnResume = false;
		}

			Enemy_count.text = (noOfEnem - AS_Bullet.target_count).ToString();
           print(TotalBullet);
		// Started every frame; each run checks the win and player-loss conditions and ends at once
		// when neither holds.
		StartCoroutine (game_complete ());


		// Game over once Gun.count_bullet is one more than TotalBullet; with 10 rounds, for
		// example, a count of 11 ends the mission.
		if (TotalBullet == Gun.count_bullet-1) {
			
			GameOverCanvas.SetActive (true);
			Gun.count_bullet = 0;
			AS_Bullet.target_count = 0;
			clockStopped = true ;
		}

		TotalBulletText.text = (TotalBullet - Gun.count_bullet ).ToString();


		
	}



	
	IEnumerator game_complete()
	{
           
		// All targets are hit; count lets the win sequence start only on the first such frame.
		if (noOfEnem == AS_Bullet.target_count) {
			
			if (count == 0) {
				StartCoroutine (waitforclickpic ());
				count += 1;
			}

			yield return new WaitForSeconds (0);
		}



		// !Player is true when the player object is missing or destroyed; the loss sequence starts
		// only if the win has not.
		if (!Player  && count == 0) {

			StartCoroutine (waitforclickpic_gameover ());
			Debug.Log ("Game OVer");
			count += 1;
		}





	}

	IEnumerator waitforclickpic()
	{
		ShootingAim.SetActive (false);
		yield return new WaitForEndOfFrame ();

		StartCoroutine (waitforcomplete ());

	}


		IEnumerator  waitforcomplete()
		{

			// Stopping the clock first freezes m_LeftTime, which picks the stars below.
			clockStopped = true ;
			yield return new WaitForSeconds(1f);
			GameCompleteCanvas.SetActive (true);
			GameOverCanvas.SetActive (false);

			print ("Game Compete");

			Complete_mission_txt.text = CompleteMission_coin.ToString();
			HeadShoot_txt.text = Head_shoot.ToString();


			AS_Bullet.target_count = 0;
			Gun.count_bullet = 0;

			// More than 10 seconds left gives 3 stars and 150 Coin_xp, more than 5 gives 2 stars
			// and 100, and anything else gives 1 star and 50; 8.2 seconds, for example, gives 2
			// stars and adds 100.
			if (m_LeftTime > 10) {

				star_3.enabled = true ;
				star_2.enabled = true ;
				star_1.enabled = true ;

				PlayerPrefs.SetInt ("Coin_xp", (PlayerPrefs.GetInt ("Coin_xp")+150));

				reword_coin.color = Color.green;
				reword_coin.text = "Reward  Coin : " + 150;
			} else if (m_LeftTime > 5) {
				star_2.enabled = true ;
				star_1.enabled = true ;

				PlayerPrefs.SetInt ("Coin_xp", (PlayerPrefs.GetInt ("Coin_xp")+ 100));
				reword_coin.color = Color.green;
				reword_coin.text = "Reward  Coin : " + 100;
			} else {
				star_1.enabled = true ;
				PlayerPrefs.SetInt ("Coin_xp", (PlayerPrefs.GetInt ("Coin_xp")+ 50));
				reword_coin.color = Color.green;
				reword_coin.text = "Reward  Coin : " + 50;
			}


			if (FPSInputController._instance) {

				FPSInputController._instance.enabled = false;

			}



			 Set_next_mission ();
			yield return new WaitForSeconds (0.5f);
		
	}



	IEnumerator waitforclickpic_gameover()
	{

		yield return new WaitForEndOfFrame ();

		StartCoroutine (waitforover ());

	}




	IEnumerator waitforover()
	{
         
         clockStopped = true ;
         yield return new WaitForSeconds(1f);
         GameOverCanvas.SetActive (true);

		if (FPSInputController._instance) {

			FPSInputController._instance.enabled = false;
		}
		yield return new WaitForSeconds (0f);


		print ("GameOver");
		
	}





	public void Start_Mission()
	{

	}


	public void exit_mission()
	{

		Application.LoadLevel("World_select") ;
	}
	public void Retry()
	{

		Application.LoadLevel(Application.loadedLevel) ;
	}
	public void next_mission()
	{
		Application.LoadLevel("Level_" + PlayerPrefs.GetInt("level", 1)) ;
	}

	public void Set_next_mission()
	{
		
		int level = PlayerPrefs.GetInt("level");


		level++;
		print("Complete No,...."+PlayerPrefs.GetInt("completed", level)+"....no..."+PlayerPrefs.GetInt("level"));

		// Tiers by completed count: up to 10 is world and gun tier 1, 11 to 20 is tier 2, and so
		// on up to 50. Above 50 neither value changes. A missing key counts as 1 here.
		if(PlayerPrefs.GetInt("completed", 1) <= 10)
		{

		
			worldNo = 1;
			level_gun = 1;


		}
		else if(PlayerPrefs.GetInt("completed", 1) <= 20)
		{

			worldNo = 2;
			level_gun = 2;


		}
		else if(PlayerPrefs.GetInt("completed", 1) <= 30)
		{
			worldNo = 3;
			level_gun = 3;


		}
		else if(PlayerPrefs.GetInt("completed", 1) <= 40)
		{
			worldNo = 4;
			level_gun = 4;

		}

		else if(PlayerPrefs.GetInt("completed", 1) <= 50)
		{
			worldNo = 5;
			level_gun = 5;



		}

		print("number NO"+worldNo);
		// completed only rises: with completed at 6, replaying level 3 sets level to 4 and leaves
		// completed at 6, while clearing level 6 sets both to 7.
		if (level >  PlayerPrefs.GetInt ("completed")) {
			
			PlayerPrefs.SetInt ("completed", level);
			PlayerPrefs.SetInt ("level", level);

		} else {

			PlayerPrefs.SetInt ("level", level);
		}

	}

	public void NewWorld()
	{

		Application.LoadLevel("World_select") ;
	}
	public void back_inLevel()
	{

		Application.LoadLevel("World_select") ;
	}



	public void startGame(){

		// Starts the countdown and shows the touch canvas and view camera, which Awake and Start
		// hid.
		clockStopped = false ;
		tck_canvas.SetActive (true);
		viewCamera.SetActive (true);
		Start_missionCanvas.SetActive (false);



	}

	public void cancel_mission()
	{

		Application.LoadLevel("Home") ;
	}

	public void Home()
	{

		Application.LoadLevel("Home") ;
	}




	private float GetInitialTime()
	{
		return (Minutes * 60 + Sceond);
	}


	private int GetLeftMinutes()
	{
		return Mathf.FloorToInt(m_LeftTime / 60);
	}
	
	private int GetLeftSeconds()
	{
		
		// Remainder seconds, floored; for example, 150.7 gives 30.
		return Mathf.FloorToInt(m_LeftTime % 60);
	}


}
