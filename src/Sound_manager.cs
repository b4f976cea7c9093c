/*
 * Keeps the sound setting in the SOUND_MUTE preference (1, the default, for sound on and 0 for
 * muted), shows it on btn_sound, and toggles mute on audio sources. The two music methods play
 * only while the value is 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class Sound_manager : MonoBehaviour {

	public static Sound_manager _instance;

	public Button btn_sound ;


	public AudioSource Game_Over ;
	public AudioSource Game_complete ;

	public Sprite[]music;
	private AudioClip[] hitClips;
	
	private AudioSource[] sources;

	// Use this for initialization
	void Start () {
		_instance = this ;

		if (PlayerPrefs.GetInt ("SOUND_MUTE", 1) == 0) {
			// music[1] is the muted sprite and music[0] the sound-on sprite.
			btn_sound.image.overrideSprite = music[1];
			

		} else {
			btn_sound.image.overrideSprite = music[0];
			
		}

		
		hitClips = Resources.LoadAll<AudioClip> ("Sounds/WhiteHit");
		// Captured once, so sound() mutes only the sources that existed when this Start ran.
		sources = FindObjectsOfType<AudioSource> ();

	}
	
	// Update is called once per frame
	void Update () {
	
	}



	public void sound()
	{
		if (PlayerPrefs.GetInt ("SOUND_MUTE",1) != 0) {
			PlayerPrefs.SetInt ("SOUND_MUTE", 0);
			btn_sound.image.overrideSprite = music[1];

			foreach(var source in sources){
				source.mute = true;
				print ("mute");
			}

			


		} else {
			PlayerPrefs.SetInt ("SOUND_MUTE", 1);
			btn_sound.image.overrideSprite = music[0];

			foreach(var source in sources){
				source.mute = false;
				print ("on");
			}

		
		}
	}

	public void gameOver_music()
	{
		if(PlayerPrefs.GetInt ("SOUND_MUTE",1) == 1)
			Game_Over.Play ();
	}

	
	public void gamecomplete_music()
	{
		if(PlayerPrefs.GetInt ("SOUND_MUTE",1) == 1)
			Game_complete.Play ();
	}


}
