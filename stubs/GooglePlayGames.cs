// Stand-in for the Google Play Games plug-in: only what `using GooglePlayGames;` needs. Sign-in
// goes through Social.localUser (stubs/UnityEngine/Social.cs).
namespace GooglePlayGames {
	public class PlayGamesPlatform {
	}
}
