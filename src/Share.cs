/*
 * Captures the screen as a PNG and, outside the editor, hands it to Android's share sheet. Photo
 * hides one pair of buttons, chosen by the static vinilShare flag, and starts ShareScreenshot
 * unless a capture is running. OnButton then shows the same pair again. isProcessing stops new
 * captures until the share intent has been started.
 */
using System.Collections;
using System.IO;
using UnityEngine;
using UnityEngine.Analytics;

public class Share : MonoBehaviour 
{
	private bool isProcessing;
	public GameObject butPhoto;
	public GameObject butBack;

	public GameObject butPhotoVinil;
	public GameObject butBackVinil;

	public static bool vinilShare;

	// Share button callback
	public void Photo()
	{
		if (!isProcessing)
		{
			StartCoroutine(ShareScreenshot());	
		}

		// When vinilShare is false the vinyl pair is hidden, otherwise the regular pair. OnButton
		// uses the same rule, so the pair hidden here is the pair shown again.
		if (!vinilShare) 
		{
			butBackVinil.SetActive (false);
			butPhotoVinil.SetActive (false);
		}
		else
		{
			butPhoto.SetActive (false);
			butBack.SetActive (false);
		}

		SoundGarage.PlayButtonClick();

		Analytics.CustomEvent("photo and share", new System.Collections.Generic.Dictionary <string, object> ());
	}

	// Share screenshot using native sharing
	public IEnumerator ShareScreenshot()
	{
		isProcessing = true;
		// ReadPixels must run after the frame finishes rendering. The wait also lets the buttons
		// hidden in Photo leave the captured image.
		yield return new WaitForEndOfFrame();

		// create new texture
		Texture2D screenTexture = new Texture2D (Screen.width, Screen.height, TextureFormat.RGB24, true);

		// read screen contents into the texture
		screenTexture.ReadPixels(new Rect(0, 0, Screen.width, Screen.height), 0, 0);
		screenTexture.Apply();
		// encode texture into PNG
		byte[] dataToSave = screenTexture.EncodeToPNG();
		// The texture is no longer needed once the PNG bytes exist, so it is destroyed.
		Destroy(screenTexture);

		// The file is named by the current time to the second.
		string destination = Path.Combine(Application.persistentDataPath,System.DateTime.Now.ToString("yyyy-MM-dd-HHmmss") + ".png");
		File.WriteAllBytes(destination, dataToSave);

		//Костыли
		Application.CaptureScreenshot("screen.png");

		if(!Application.isEditor)
		{
			AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
			AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
			intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));

			AndroidJavaClass uriClass = new AndroidJavaClass("android.net.Uri");
			// The intent sends a file URI to the PNG in persistentDataPath with the image/png
			// type, and the current Unity activity starts it.
			AndroidJavaObject uriObject = uriClass.CallStatic<AndroidJavaObject>("parse","file://"+destination); 
			intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_STREAM"), uriObject);   
			intentObject.Call<AndroidJavaObject>("setType", "image/png"); 

			AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
			currentActivity.Call("startActivity", intentObject);   
		}

		isProcessing = false;

		StartCoroutine (OnButton ());
	}
		
	IEnumerator OnButton()
	{
		// Waits to the end of the frame before showing the hidden buttons again.
		yield return new WaitForEndOfFrame ();

		if (!vinilShare) 
		{
			butBackVinil.SetActive (true);
			butPhotoVinil.SetActive (true);
		} 
		else 
		{
			butPhoto.SetActive (true);
			butBack.SetActive (true);
		}
	}
}
