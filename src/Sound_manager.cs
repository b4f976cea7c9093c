using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Sound toggle. SOUND_MUTE 1, the default, means sound on; 0 means muted.
/// </summary>
public class Sound_manager : MonoBehaviour {

	public static Sound_manager __inis;

	public Button btn_sound ;


	public AudioSource Game_Over ;
	public AudioSource Game_complete ;

	public Sprite[]music;
	private AudioClip[] audio1;
	
	private AudioSource[] audio;

	// Use this for initialization
	void Start () {
		__inis = this ;

		if (PlayerPrefs.GetInt ("SOUND_MUTE", 1) == 0) {
			// music[0] is the sound-on sprite and music[1] the muted one. Both must be assigned.
			btn_sound.image.overrideSprite = music[1];
			

		} else {
			btn_sound.image.overrideSprite = music[0];
			
		}

		
		audio1 = Resources.LoadAll<AudioClip> ("Sounds/WhiteHit");
		audio = FindObjectsOfType<AudioSource> ();

	}
	
	// Update is called once per frame
	void Update () {
	
	}



	public void sound()
	{
		if (PlayerPrefs.GetInt ("SOUND_MUTE",1) != 0) {
			PlayerPrefs.SetInt ("SOUND_MUTE", 0);
			btn_sound.image.overrideSprite = music[1];

			foreach(var source in audio){
				source.mute = true;
				print ("mute");
			}

			


		} else {
			PlayerPrefs.SetInt ("SOUND_MUTE", 1);
			btn_sound.image.overrideSprite = music[0];

			foreach(var source in audio){
				source.mute = false;
				print ("on");
			}

		
		}
	}

	public void gameOver_music()
	{
		// Plays only when the saved setting is exactly 1.
		if(PlayerPrefs.GetInt ("SOUND_MUTE",1) == 1)
			Game_Over.Play ();
	}

	
	public void gamecomplete_music()
	{
		if(PlayerPrefs.GetInt ("SOUND_MUTE",1) == 1)
			Game_complete.Play ();
	}


}
