/*
 * Turns a press on the screen into button actions. Each frame it records the pointer position: the
 * mouse position off Android, or the first touch on Android. On a left-button press it casts a ray
 * from the main camera through that point. The name of the collider hit picks the action, which
 * plays the button sound and may open a web page, set the shared cheat flag or start local-user
 * authentication.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using GooglePlayGames;
 
public class InputManager : MonoBehaviour {
	
	private Vector3 touchPosition;
	private Vector3 touchDownPosition;
	
	public AudioClip buttonSfx;
	/// <summary>
	/// Static, so every InputManager shares it and other classes can read it; Start clears it, and
	/// the CheatOn and CheatOff colliders set it.
	/// </summary>
	public static bool cheat;
	
	public TextMesh debugText;
	
	void Start () 
	{
		cheat = false;
		
	}
	

	void Update () {
		// On Android with no touch this frame, touchPosition keeps its last value, so a press uses
		// the most recent touch point.
		if(Application.platform != RuntimePlatform.Android)
		{
			touchPosition = new Vector3 (Input.mousePosition.x, 
			                             Input.mousePosition.y, Input.mousePosition.z);
		}
		else if(Input.touchCount > 0)
		{
			
			touchPosition = new Vector3 (Input.GetTouch(0).position.x, 
			                             Input.GetTouch(0).position.y);
		}
		
		if(Input.GetMouseButtonDown(0))
		{
			// The stored point has z of zero, which ScreenPointToRay ignores because it only uses
			// the screen x and y.
			touchDownPosition = new Vector3(touchPosition.x, touchPosition.y);
			
			RaycastHit hitObject;
			Ray rayOrigin = Camera.main.ScreenPointToRay (touchDownPosition);
			
			// Physics.Raycast only tests 3D colliders, so each button needs one whose GameObject
			// name matches a string below; a miss does nothing.
			if(Physics.Raycast(rayOrigin, out hitObject))
			{
				
				
				
				
				 // The names are checked in turn with no else, and a collider has one name, so at
				 // most one branch runs per press.
				 if(hitObject.collider.name=="BTN_PLAY"){
				AudioSource.PlayClipAtPoint(buttonSfx, Vector3.zero);
				}
				        if(hitObject.collider.name=="GamePlay"){
				}
				if(hitObject.collider.name=="BTN_RETRY"){
					AudioSource.PlayClipAtPoint(buttonSfx, Vector3.zero);
				}
				if(hitObject.collider.name=="BTN_CREDIT"){
					AudioSource.PlayClipAtPoint(buttonSfx, Vector3.zero);
				}
				
				if(hitObject.collider.name=="BTN_CBACK"){
					AudioSource.PlayClipAtPoint(buttonSfx, Vector3.zero);
				}
				if(hitObject.collider.name=="BTN_RBACK"){
					AudioSource.PlayClipAtPoint(buttonSfx, Vector3.zero);
				}
				if(hitObject.collider.name=="BTN_WEB"){
					AudioSource.PlayClipAtPoint(buttonSfx, Vector3.zero);
					Application.OpenURL("http://samplestudio.example/");
				}
				if(hitObject.collider.name=="BTN_TWITTER"){
					AudioSource.PlayClipAtPoint(buttonSfx, Vector3.zero);
					Application.OpenURL("http://twitter.com/samplestudio");
				}
				if(hitObject.collider.name=="BTN_FB"){
					AudioSource.PlayClipAtPoint(buttonSfx, Vector3.zero);
					Application.OpenURL("https://www.facebook.com/sample.studio");
				}
				
				if(hitObject.collider.name=="CheatOn"){
					AudioSource.PlayClipAtPoint(buttonSfx, Vector3.zero);
					cheat = true;
				}
				
				if(hitObject.collider.name=="CheatOff"){
					AudioSource.PlayClipAtPoint(buttonSfx, Vector3.zero);
					cheat = false;
				}
				
				if(hitObject.collider.name=="BTN_LEADERBOARD"){
					AudioSource.PlayClipAtPoint(buttonSfx, Vector3.zero);
					
					// Off Android the leaderboard button only writes a note to debugText, which
					// must be assigned in the inspector.
					if(Application.platform != RuntimePlatform.Android)
					{
						debugText.text = "Not on Android";
					}
					else
					{
						Social.localUser.Authenticate((bool success) => 
						{
						});
					}
				}
				
				if(hitObject.collider.name=="BTN_LIKE"){
					AudioSource.PlayClipAtPoint(buttonSfx, Vector3.zero);
					Application.OpenURL("https://play.google.com/store/apps/details?id=com.samplestudio.app");
				}
				
				if(hitObject.collider.name=="BTN_MORE"){
					AudioSource.PlayClipAtPoint(buttonSfx, Vector3.zero);
					Application.OpenURL("http://samplestudio.example/series");
				}
			}
		}
	}
}
