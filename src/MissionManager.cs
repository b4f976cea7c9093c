/*
 * Hides lock images on a selection screen by the saved completed count, and shows or hides the gun
 * upgrade button. On World_select, each image is a world, opened in steps of five completions; on
 * other scenes, each completed level hides one image.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class MissionManager : MonoBehaviour {
	public Image[] lockImg ;
	public int no ;
	public Button gunupgrade ;
	private int openLock ;
	// Use this for initialization
	void Start () {

		if (Application.loadedLevelName == "World_select") {
			actioneventunlock();
		} else
			actionunlock();
		// Hidden below 11 completions, and after each purchase until the next tier: hidebtn 1 (set
		// by the first gunManager upgrade) until 21, hidebtn 3 until 31, and hidebtn 5 for good.
		if (gunupgrade != null) {
			if (PlayerPrefs.GetInt ("completed") < 11) {
				gunupgrade.gameObject.SetActive (false);
			} else if (PlayerPrefs.GetInt ("hidebtn") == 1 && PlayerPrefs.GetInt ("completed") < 21) {
				gunupgrade.gameObject.SetActive (false);
			} else if (PlayerPrefs.GetInt ("hidebtn") == 3 && PlayerPrefs.GetInt ("completed") < 31) {
				gunupgrade.gameObject.SetActive (false);
			} else if (PlayerPrefs.GetInt ("hidebtn") == 5) {
				gunupgrade.gameObject.SetActive (false);
			} else {
				gunupgrade.gameObject.SetActive (true);
			}
		}
	}

	public void gunBtn()
	{
		Application.LoadLevel("gun_update");
	}


	void actioneventunlock()
	{
		int completed = PlayerPrefs.GetInt ("completed");
		Debug.Log ("muk" + completed);


		// Completed 0–4 opens 1 world, 5–9 opens 2, 10–14 opens 3, 15–19 opens 4, and 20 or more opens
		// 5.
		if (completed < 5) {
			no = 1;
		} else if(completed < 10){
			no = 2;
			Debug.Log("WORLD 2");
		}
		else if (completed < 15)
		{
			no = 3;
			Debug.Log("WORLD 3");
		}

		else if (completed < 20)
		{
			no = 4;
			Debug.Log("WORLD 4");
		}

		else if (completed <= 25)
		{
			no = 5;
			Debug.Log("WORLD 5");
		}

		else 
		{
			
			no = 5;

				}
			


			// The world count is saved as subLevel; the loop below needs lockImg to hold at least
			// no entries.
			PlayerPrefs.SetInt("subLevel",no);
			
	
		for (int i=0; i<no; i++) {
			if (lockImg [i] != null) {
				lockImg [i].gameObject.SetActive (false);
				
			}
		}
	}

	// Update is called once per frame
	void Update () {
	
	}


	void actionunlock()
	{
		no = PlayerPrefs.GetInt ("completed");
		Debug.Log ("nomber" + no);
		// Hides the first completed images; for example, completed 3 hides entries 0 to 2.
		for (int i = 0; i < no; i++) {
			if (lockImg [i] != null) {
				lockImg [i].gameObject.SetActive (false);
				Debug.Log("image unlock");
			}
		}
	}
}
