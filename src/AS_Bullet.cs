using UnityEngine;

/// <summary>
/// A bullet. Its hitting is not in this part; target_count counts the targets hit in the mission, and
/// GameComplet reads and zeroes it.
/// </summary>
public class AS_Bullet : MonoBehaviour {

	public static int target_count ;
}
