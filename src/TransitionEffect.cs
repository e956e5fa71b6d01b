/*
 * Fades a full-screen sprite's alpha to give scene intros and outros. Its start color sets the
 * fully covered state and a copy of it with zero alpha the clear state. An intro fades to clear,
 * and with outro also set it waits, fades back to covered and loads nextScene.
 */
using UnityEngine;
using System.Collections;

public class TransitionEffect : MonoBehaviour {

	private SpriteRenderer sr;
	private Color initialColor;
	private Color targetColor;
	public float fadeDuration;
	public float sceneDuration;
	public bool intro;
	public bool outro;
	public static TransitionEffect Instance;
	public string nextScene;
	void Start () 
	{
		Instance = this;
		sr = GetComponent<SpriteRenderer>();
		initialColor = sr.color;
		// Same color as the start color but with zero alpha, so only the alpha changes during a
		// fade.
		targetColor = new Color(initialColor.r, initialColor.g, initialColor.b, 0);
		if (intro) 
			StartCoroutine(FadeIn());
	}
	
	IEnumerator FadeIn()
	{
		transform.position = new Vector3(0,0,-6);
		// f rises by deltaTime/fadeDuration each frame; with fadeDuration 0.5 the fade ends after
		// about half a second.
		for (float f = 0; f < 1; f += Time.deltaTime * (1 / fadeDuration))
		{
			float alpha = Mathf.Lerp(initialColor.a, targetColor.a, f);
			sr.color = new Color(targetColor.r, targetColor.g, targetColor.b, alpha);
			yield return null;
		}
		
		if (outro) 
			StartCoroutine(FadingOut(nextScene));


	}

	IEnumerator FadingOut(string nextScene)
	{
		transform.position = new Vector3(0,0,-6);
		// Lasts sceneDuration in total: with sceneDuration 5 and fadeDuration 1 it waits 3 s, then
		// runs the 2 s loop.
		if (sceneDuration!= 0) yield return new WaitForSeconds(sceneDuration-2*fadeDuration);

		// Lerp stops at f = 1, so the sprite is fully covered after one fadeDuration and stays
		// that way for a second fadeDuration before the scene loads.
		for (float f = 0; f < 2; f += Time.deltaTime * (1 / fadeDuration))
		{
			float alpha = Mathf.Lerp(targetColor.a, initialColor.a, f);
			sr.color = new Color(targetColor.r, targetColor.g, targetColor.b, alpha);
			yield return null;
		}
		Application.LoadLevel(nextScene);
	}		

	IEnumerator FadeOut()
	{
		transform.position = new Vector3(0,0,-6);
		if (sceneDuration!= 0) yield return new WaitForSeconds(sceneDuration-2*fadeDuration);
		for (float f = 0; f < 2; f += Time.deltaTime * (1 / fadeDuration))
		{
			float alpha = Mathf.Lerp(targetColor.a, initialColor.a, f);
			sr.color = new Color(targetColor.r, targetColor.g, targetColor.b, alpha);
			yield return null;
		}
		
	}

	void Update()
	{
		var y=transform.position.y;
		// Removes the overlay once it has been moved to y -8 or lower.
		if (y <= -8)
			Destroy(gameObject);
	}
}
