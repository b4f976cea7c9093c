/*
 * Runs the gun upgrade screen. Start shows the saved price, reload time and Coin_xp; Buy_btn
 * spends Coin_xp on the tier allowed by the completed count and saves the new gun settings. Update
 * hides the buy button after a purchase and fills two bars by the saved slider level.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;

public class gunManager : MonoBehaviour {
   private int xp;
	public Text reloadTime, xp_text,gunprice;
	public GameObject Buybtn,Playbtn;
	public Image ReloadImg;
	public Image zoomIMG;
	private float timer ;
	public static bool isOn;
	// Use this for initialization
	void Start () {
		// Gun_xp is kept as a string, defaulting to 1000 before any purchase, and the reload time
		// defaults to 2.5 seconds.
		gunprice.text = "XP : " + PlayerPrefs.GetString ("Gun_xp", "1000");
		reloadTime.text = PlayerPrefs.GetFloat ("updateGun", 2.5f) + " Sec";
		Buybtn.SetActive (true);
		Playbtn.SetActive (false);
		xp_text.text = "Total XP: " + PlayerPrefs.GetInt("Coin_xp").ToString();
		Buybtn.SetActive (true);
	}
	
	// Update is called once per frame
	void Update () {
		timer = timer + Time.deltaTime;
		// Runs every frame, so it overrides Start and Buy_btn. After an upgrade, hidebtn 1 keeps
		// the button hidden until 21 completions and hidebtn 3 until 31, after which it shows
		// again for the next tier; hidebtn 5 hides it for good.
		if(PlayerPrefs.GetInt("hidebtn") == 1 && PlayerPrefs.GetInt("completed") < 21)
		{
			Buybtn.SetActive (false);
		}
		else if(PlayerPrefs.GetInt("hidebtn") == 3 && PlayerPrefs.GetInt("completed") < 31)
		{
			Buybtn.SetActive (false);
		}
		else if(PlayerPrefs.GetInt("hidebtn") == 5)
		{
			Buybtn.SetActive (false);
		}
		else
		{
			Buybtn.SetActive(true);
		}
		if (PlayerPrefs.GetInt ("slider") == 2) {
			// SmoothStep eases each bar from 0 to its target as timer goes from 0 to 0.9 seconds;
			// slider 3, for example, fills reload to 0.4 and zoom to 0.5.
			ReloadImg.fillAmount=Mathf.SmoothStep(0.0f, 0.3f, timer/0.9f);
			zoomIMG.fillAmount=Mathf.SmoothStep(0.0f, 0.25f, timer/0.9f);
		} 
		else if (PlayerPrefs.GetInt ("slider") == 3) {
			ReloadImg.fillAmount=Mathf.SmoothStep(0.0f, 0.4f, timer/0.9f);
			zoomIMG.fillAmount=Mathf.SmoothStep(0.0f, 0.5f, timer/0.9f);
		}
		else if (PlayerPrefs.GetInt ("slider") == 4) {
			ReloadImg.fillAmount=Mathf.SmoothStep(0.0f, 0.5f, timer/0.9f);
			zoomIMG.fillAmount=Mathf.SmoothStep(0.0f, 0.7f, timer/0.9f);
		}

        else {
			ReloadImg.fillAmount = Mathf.SmoothStep(0.0f, 0.25f, timer / 0.9f);
			zoomIMG.fillAmount = Mathf.SmoothStep(0.0f, 0.2f, timer / 0.9f);
		}
			
	}


	public void Buy_btn()
	{
		// Only the highest tier reached is offered. For example, completed 22 with 1800 Coin_xp
		// pays 1500, leaves 300 and sets a 1.5-second reload. Too few coins, or fewer than 10
		// completions, changes nothing.
		if (PlayerPrefs.GetInt ("completed") >= 30) {

			if (PlayerPrefs.GetInt ("Coin_xp") >= 1500) {

				PlayerPrefs.SetInt ("Coin_xp", PlayerPrefs.GetInt ("Coin_xp") - 1500);
				PlayerPrefs.SetFloat ("updateGun", 0.5f);
				Buybtn.SetActive (false);
				Playbtn.SetActive (true);
				isOn = true;
				reloadTime.text = PlayerPrefs.GetFloat ("updateGun") + " Sec";
				xp_text.text = PlayerPrefs.GetInt ("Coin_xp").ToString ();
				PlayerPrefs.SetInt ("hidebtn", 5);
			
				PlayerPrefs.SetInt ("slider", 4);
				PlayerPrefs.SetFloat ("zooming", 5f);
				// A price of 0 and the final message mark the last tier, and hidebtn 5 keeps the
				// button hidden; isOn is also set true on every purchase.
				PlayerPrefs.SetString ("Gun_xp", "0");
				gunprice.text = "No More Upgrade Found!";
			}
		}else if (PlayerPrefs.GetInt ("completed") >= 20) {

			if (PlayerPrefs.GetInt ("Coin_xp") >= 1500) {

				PlayerPrefs.SetInt ("Coin_xp", PlayerPrefs.GetInt ("Coin_xp") - 1500);
				PlayerPrefs.SetFloat ("updateGun", 1.5f);
				Buybtn.SetActive (false);
				Playbtn.SetActive (true);
				isOn = true;
				reloadTime.text = PlayerPrefs.GetFloat ("updateGun") + " Sec";
				xp_text.text = PlayerPrefs.GetInt ("Coin_xp").ToString ();
				PlayerPrefs.SetInt ("hidebtn", 3);
				PlayerPrefs.SetInt ("slider", 3);
				PlayerPrefs.SetFloat ("zooming", 4f);
				PlayerPrefs.SetString ("Gun_xp", "1500");
				gunprice.text = "XP : " + PlayerPrefs.GetString ("Gun_xp", "1500");
			}

		}else if (PlayerPrefs.GetInt ("completed") >= 10) {

			if (PlayerPrefs.GetInt ("Coin_xp") >= 1000) {

				PlayerPrefs.SetInt ("Coin_xp", PlayerPrefs.GetInt ("Coin_xp") - 1000);
				PlayerPrefs.SetFloat ("updateGun", 2f);
				Buybtn.SetActive (false);
				Playbtn.SetActive (true);
				isOn = true;
				reloadTime.text = PlayerPrefs.GetFloat ("updateGun") + " Sec";
				xp_text.text = PlayerPrefs.GetInt ("Coin_xp").ToString ();
				PlayerPrefs.SetInt ("hidebtn", 1);
				PlayerPrefs.SetInt ("slider", 2);
				PlayerPrefs.SetFloat ("zooming", 3f);
				PlayerPrefs.SetString ("Gun_xp", "1500");
				gunprice.text = "XP : " + PlayerPrefs.GetString ("Gun_xp", "1500");
			}
		}
	}

	public void Play_btn()
	{
		Application.LoadLevel("World_select");
	}
	public void backtoMenu(){
		Application.LoadLevel("World_select");
	}
}
