using UnityEngine;

/// <summary>
/// The player's input. Its handling is not in this part; GameComplet switches it off when a mission ends.
/// </summary>
public class FPSInputController : MonoBehaviour {

	public static FPSInputController _instance ;

	void Start () {
		_instance = this ;
	}
}
