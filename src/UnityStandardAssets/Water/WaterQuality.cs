/*
 * Ranks water quality levels numerically, Low 0 up to High 2, so levels compare as integers.
 */
using UnityEngine;

namespace UnityStandardAssets.Water
{
	public enum WaterQuality { High = 2, Medium = 1, Low = 0 }
}
