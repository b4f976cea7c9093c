using UnityEngine;
using Xunit;

// The scripts share static state (PlayerPrefs, Time, the counters), so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>Each test starts fresh, with screens built by the example's Screens as the start builds them.</summary>
public abstract class Fresh
{
	protected Fresh ()
	{
		Host.Reset ();
		Gun.count_bullet = 0;
		AS_Bullet.target_count = 0;
	}

	protected static void Frames (int count = 1) => Host.RunFrames (count, 0.1f);
}
