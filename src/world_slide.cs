using UnityEngine;

/// <summary>
/// The world slider's position. Its sliding is not in this part; Selectmanager resets count when a menu opens.
/// </summary>
public class world_slide : MonoBehaviour {

	public static int count ;
}
