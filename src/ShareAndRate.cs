/*
 * Button handlers that share a fixed subject and body through Android's share sheet and open store
 * pages in the browser. The share button starts a coroutine that builds an ACTION_SEND intent for
 * plain text, wraps it in a chooser and starts it from Unity's current activity.
 */
using UnityEngine;
using System.Collections;

public class ShareAndRate : MonoBehaviour {

	string subject = "Sharing";
	string body = "Our Other Apps https://play.google.com/store/apps/details?id=com.example.brainteasers";

	public void OnAndroidTextSharingClick() { //android
		StartCoroutine (this.ShareAndroidText());
	}
	
	IEnumerator ShareAndroidText() { //android
		
		// Waits for the current frame to finish before calling into Java.
		yield return new WaitForEndOfFrame();
		
		AndroidJavaClass intentClass = new AndroidJavaClass ("android.content.Intent");
		AndroidJavaObject intentObject = new AndroidJavaObject ("android.content.Intent");
		intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
		intentObject.Call<AndroidJavaObject>("setType", "text/plain");
		intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), subject);
		intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), body);
		AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject> ("currentActivity");
		// The chooser titled "Share Via" lets the user pick the target app instead of using a
		// default.
		AndroidJavaObject jChooser = intentClass.CallStatic<AndroidJavaObject>("createChooser", intentObject, "Share Via");
		currentActivity.Call("startActivity", jChooser);

	}

	public void OniOSTextSharingClick() { //ios
	}

	public void RateUs(){

		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.brainteasers");

	}

	public void PlayAccount(){

		Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");

	}
	
}
