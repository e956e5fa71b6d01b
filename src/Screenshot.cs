/*
 * Captures the screen as a PNG, saves it to persistent storage and opens the Android share sheet
 * with it and a share text. Both the public method and a mouse-up on the object's collider start
 * the same capture coroutine.
 */
using UnityEngine;
using System.Diagnostics;
using System.Collections;
using System.Collections.Generic;
using System;
using System.IO;

public class Screenshot : MonoBehaviour {
	public string destinationFolder = "Ixdeza";
	
	public string shareText = "Yakin ganteng/cantik? buktiin di #MukeGileMaker ";
	public string url = "https://play.google.com/store/apps/details?id=com.ixdeza.mukegile";

	IEnumerator shareScreenshot() {
		// The pixels are read at the end of the frame, after everything has been drawn.
		yield return new WaitForEndOfFrame();
		var screenshotTex = new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, true);
		screenshotTex.ReadPixels(new Rect(0,0,Screen.width,Screen.height),0,0);
		screenshotTex.Apply();

		var dataToSave = screenshotTex.EncodeToPNG();
		// The PNG bytes are already encoded, so the texture is freed before the file is written.
		Destroy(screenshotTex);

		// destinationFolder is used as a file-name prefix, not a folder, and is followed by the
		// time and then the day, month and year.
		var destination = Path.Combine(Application.persistentDataPath,
			destinationFolder + System.DateTime.Now.ToString("HHmmss-dd-MM-yyyy") + ".png");

		var textShare = shareText + url;

		File.WriteAllBytes(destination, dataToSave);

		AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
		AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
		intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));

		AndroidJavaClass uriClass = new AndroidJavaClass("android.net.Uri");      
		AndroidJavaObject uriObject = uriClass.CallStatic<AndroidJavaObject>("parse", "file://" + destination);

		intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_STREAM"), uriObject);
		intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), textShare);

		// Declares the attachment as a PNG image.
		intentObject.Call<AndroidJavaObject>("setType", "image/png");

		AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
		currentActivity.Call("startActivity", intentObject);

		yield return new WaitForSeconds(1);
		UnityEngine.Debug.Log("share complete");
	}
	
	public void takeScreenshot()
	{
		StartCoroutine(shareScreenshot());
	}

	void OnMouseUp()
	{
		StartCoroutine(shareScreenshot());
	}
}
