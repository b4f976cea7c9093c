using UnityEngine;

/// <summary>
/// Holds the loss and win audio sources. GameOver does nothing.
/// </summary>
public class sound_game : MonoBehaviour {

	public AudioSource gameover ;

	public AudioSource game_complete ;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void GameOver()
	{

	}
}
