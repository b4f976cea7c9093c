using UnityEngine;

public class object_rotation1 : MonoBehaviour {
	
	public float RotationSpeed  ;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// Spins about the Z axis by RotationSpeed degrees every frame.
		transform.Rotate(0,0,RotationSpeed);
	}
}
