using UnityEngine;


/// <summary>
/// Home screen. The quit button asks for confirmation before closing the app.
/// </summary>
public class homemanager : MonoBehaviour {

	public GameObject exitcanvas ;
	// Use this for initialization
	void Start () {
	
		exitcanvas.SetActive (false);
	}
	public void Exit_btn()
	{
		exitcanvas.SetActive (true);
	}

	public void yes_btn()
	{
		Application.Quit ();
	}

	public void no_btn()
	{
		exitcanvas.SetActive (false);


	}
	// Update is called once per frame
	void Update () {
	
	}
}
