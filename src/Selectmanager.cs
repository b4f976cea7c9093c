/*
 * Handles menu buttons on the home, world and mission screens: each plays a click sound or loads a
 * scene. A mission button's click saves its level and world before loading that level.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.EventSystems;
using UnityEngine.UI; 
using UnityEngine.SceneManagement;

public class Selectmanager : MonoBehaviour ,IPointerClickHandler
{


	public AudioClip audio_clip ;
	public  AudioSource asource;

	public int no ;
	[HideInInspector]
	public Scene currentScene;
	string sceneName ;
    // Use this for initialization
    void Start () {

		// Resets the static world_slide.count whenever a scene with this script starts.
		world_slide.count = 0 ;

		asource = GetComponent<AudioSource> ();

		currentScene = SceneManager.GetActiveScene ();

		// The scene name is kept so that WaitforBtnClick can tell which world this mission button
		// belongs to.
		sceneName = currentScene.name;

	}
	

	// Update is called once per frame
	void Update () {
	
	}

	public void Rateus() {
		asource.PlayOneShot (audio_clip) ;
		
		Application.OpenURL ("https://play.google.com/store/apps/details?id=" + Application.identifier +  "&hl=en");
		
	}
	public void Share()
	{
		asource.PlayOneShot (audio_clip) ;
		ShareIntent.shareApp();
		
		
	}
    public void Play_btn()
    { asource.PlayOneShot(audio_clip);
        Application.LoadLevel("World_select");
    }
	public void world_1()
	{
		
		Application.LoadLevel("Desert_mission");
	}
	public void world_2()
	{
		
		Application.LoadLevel("Destroyedcity_mission");
	}

	public void world_3()
	{
		
		Application.LoadLevel("City_mission");
	}
	public void world_4()
	{
		
		Application.LoadLevel("Snow_mission");
	}
	public void world_5()
	{
		
		Application.LoadLevel("Beach_mission");
	}


	public void Back()
	{
		
		Application.LoadLevel("Home");
		print ("back");
	}

	public void mission_back()
	{

		Application.LoadLevel("World_select");
		print ("back back");
	}

		
	public void Exit()
	{ 
		asource.PlayOneShot (audio_clip) ;
		Application.Quit ();
	}
	public void OnPointerClick (PointerEventData eventData)
    {

		// Clicks act only while the button's first child object is inactive. no is saved as level
		// first, so Set_next_mission later advances from it.
		if (!transform.GetChild(0).gameObject.active) {

			PlayerPrefs.SetInt ("level", no);
			StartCoroutine (WaitforBtnClick ());
		}


    }


	IEnumerator WaitforBtnClick()
	{

		// After a half-second delay, loads Level_ plus no (no 7, for example, loads Level_7), and
		// saves worldareya as 1 to 5 by the mission scene name.
		yield return new WaitForSeconds (0.5f);
		Application.LoadLevel ("Level_" + no);

		if(sceneName == "Desert_mission")
		{
			Debug.Log("Desert mission");
			PlayerPrefs.SetInt ("worldareya", 1);
		}

		else if(sceneName == "Destroyedcity_mission")
		{
			Debug.Log("Destroyedcity mission");
			PlayerPrefs.SetInt ("worldareya", 2);
		}


		else if(sceneName == "City_mission")
		{
			Debug.Log("City mission");
			PlayerPrefs.SetInt ("worldareya", 3);
		}

		else if(sceneName == "Snow_mission")
		{
			Debug.Log("Snow mission");
			PlayerPrefs.SetInt ("worldareya", 4);
		}

		else if(sceneName == "Beach_mission")
		{
			Debug.Log("Beach mission");
			PlayerPrefs.SetInt ("worldareya", 5);
		}

		print("number NOdsfsd...."+PlayerPrefs.GetInt("level",0));


	}

}
