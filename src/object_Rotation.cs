using UnityEngine;

public class object_rotation : MonoBehaviour {

	public float RotationSpeed  ;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// Turns by RotationSpeed degrees every frame, so the speed depends on frame rate.
		transform.Rotate(0,RotationSpeed,0);
	}
}
