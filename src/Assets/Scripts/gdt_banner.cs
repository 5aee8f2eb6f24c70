/*
 * Shows a banner ad through the current Android activity when the scene starts, then after 700
 * fixed-timestep calls hides it and loads the "start" scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class gdt_banner : MonoBehaviour {

	private AndroidJavaClass mAndroidJavaClass;
	private AndroidJavaObject mAndroidJavaObject;
	int i;

	void Start () {
		
		try
		{
			mAndroidJavaClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			mAndroidJavaObject = mAndroidJavaClass.GetStatic<AndroidJavaObject>("currentActivity");
			mAndroidJavaObject.Call("showBannerAd");
		}
		catch(System.Exception ex)
		{
			
		}
	}

	void FixedUpdate () {
		i++;
		if(i>700)
		{try 
		{
			// If Start failed, mAndroidJavaObject may be null; the catch swallows that, so the
			// scene change still happens.
			mAndroidJavaObject.Call("hideBannerAd");
		}catch(System.Exception ex)
		{
		}
		SceneManager.LoadScene("start");
		}
	}
}
