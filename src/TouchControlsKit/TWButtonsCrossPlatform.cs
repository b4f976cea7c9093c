/*
 * Declares the shared touch-control enums for arrow direction, input axis, update timing and touch
 * phase, with no behaviour attached.
 */
using UnityEngine;
using UnityEngine.UI;
using TouchControlsKit;

namespace TouchControlsKit
{
	public enum EArrowType{ none, UP, DOWN, LEFT, RIGHT }
	public enum EAxisType { Horizontal, Vertical }
	public enum EUpdateType { Update = 0, LateUpdate = 2, FixedUpdate = 3, OFF = 4 }
	public enum ETouchPhase{ Began, Moved, Stationary, Ended, NoTouch }
}
