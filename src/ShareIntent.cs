/*
 * Static helpers that build an Android send intent through Unity's Java bridge and start it from
 * the activity Unity runs in; Selectmanager.Share calls shareApp.
 */
using UnityEngine;

public class ShareIntent{


	public static void ShareScore(string score) 
	{
	
		// intentClass only supplies the ACTION_SEND and EXTRA_TEXT constants; intentObject is the
		// intent that is sent.
		AndroidJavaClass intentClass = new AndroidJavaClass ("android.content.Intent");
		AndroidJavaObject intentObject = new AndroidJavaObject ("android.content.Intent");
		// Builds an ACTION_SEND intent with a text/plain type, with the score as its text.
		intentObject.Call<AndroidJavaObject> ("setAction", intentClass.GetStatic<string> ("ACTION_SEND"));
		intentObject.Call<AndroidJavaObject> ("setType", "text/plain");
		intentObject.Call<AndroidJavaObject> ("putExtra", intentClass.GetStatic<string> ("EXTRA_TEXT"), score);
		// UnityPlayer's static currentActivity is the running activity, and calling startActivity
		// on it hands the intent to Android.
		AndroidJavaClass unity = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject> ("currentActivity");
		currentActivity.Call ("startActivity", intentObject);


	}

	public static void shareApp()
	{
		
		// Same intent as ShareScore, without a text.
		AndroidJavaClass intentClass = new AndroidJavaClass ("android.content.Intent");
		AndroidJavaObject intentObject = new AndroidJavaObject ("android.content.Intent");
		intentObject.Call<AndroidJavaObject> ("setAction", intentClass.GetStatic<string> ("ACTION_SEND"));
		intentObject.Call<AndroidJavaObject> ("setType", "text/plain");
		AndroidJavaClass unity = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject> ("currentActivity");
		currentActivity.Call ("startActivity", intentObject);
		
		
	}	
}
