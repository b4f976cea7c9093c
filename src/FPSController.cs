using UnityEngine;

/// <summary>
/// The player's controller. Its movement is not in this part; pause and resume switch it off and on.
/// </summary>
public class FPSController : MonoBehaviour {

}
