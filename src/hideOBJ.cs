/*
 * Keeps cycling pineapple: it stays shown for time seconds, then is hidden for 2 seconds.
 */
using UnityEngine;
using System.Collections;

public class hideOBJ : MonoBehaviour {
	public GameObject pineapple;
	public int time;
	bool isON;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		// isON stays true through each cycle, so only one cycle runs at a time; ActiveObject
		// clears it, and the next frame starts another cycle.
		if(!isON) {
			isON = true;
			StartCoroutine (HideObject());
		}
	}


	IEnumerator HideObject()
	{

		yield return new WaitForSeconds (time);
		pineapple.SetActive (false);
		isON = true;

		if (isON) {
			StartCoroutine (ActiveObject());

		}
	}


	IEnumerator ActiveObject()
	{

		yield return new WaitForSeconds (2);
		pineapple.SetActive (true);
		isON = false;
	}
}
