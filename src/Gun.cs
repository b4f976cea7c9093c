using UnityEngine;

/// <summary>
/// The player's gun. Its shooting is not in this part; count_bullet counts the shots of the mission, and
/// GameComplet reads and zeroes it.
/// </summary>
public class Gun : MonoBehaviour {

	public static int count_bullet ;
}
