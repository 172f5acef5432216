/*
 * Sends a plain-text share with a fixed subject and body through an Android ACTION_SEND intent.
 */
using UnityEngine;

public class Share : MonoBehaviour
{
    string subject = "PAFFBIRD";
    string body = "https://play.google.com/store/apps/details?id=com.MelleLin.Paffbird Try to beat my highscore!";

    public void shareText()
    {
        // AndroidJavaClass and AndroidJavaObject only work on an Android player.
        AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
        AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
        intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
        intentObject.Call<AndroidJavaObject>("setType", "text/plain");
        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), subject);
        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), body);
        // The intent is started from the Unity player's current activity and is not wrapped in a
        // chooser.
        AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
        currentActivity.Call("startActivity", intentObject);
    }
}
