using System.IO;
using UnityEngine;
using Xunit;

/// <summary>One test for each thing the player does, each driven through the levels of src/Scenes.cs.</summary>
public class FlowTests : GameTest {

	// "Budi Santoso" aged 'e' from 'c' reads BUDI SANTOSOEC; positions sharing i % 6, by A=1..Z=26:
	// rambut B2+A1+E5=8, kepala U21+N14+C3=38%26=12, mulut D4+T20=24, mata I9+O15=24,
	// hidung space0+S19=19, alis S19+O15=34%26=8.
	static readonly string[] budiFace = {"rambut 8", "kepala 12", "mulut 24", "mata 24", "hidung 19", "alis 8"};
	// "Ana Lestari" aged 'd' from 'e' reads ANA LESTARIDE: rambut A1+S19+E5=25, kepala N14+T20=34%26=8,
	// mulut A1+A1=2, mata space0+R18=18, hidung L12+I9=21, alis E5+D4=9.
	static readonly string[] anaFace = {"rambut 25", "kepala 8", "mulut 2", "mata 18", "hidung 21", "alis 9"};

	[Fact]
	public void Splash_GoesToTheTitleByItself () {
		Load("Splash Scene");
		// 0.5 s fade in, then 3 - 2 * 0.5 s of scene, then the fade out plays for 1 s (its second
		// half fully covered) before the next level loads.
		Host.Run(3.2f);
		Assert.Equal("Splash Scene", Level);
		Assert.Equal(1f, Find("Transition").GetComponent<SpriteRenderer>().color.a);
		Host.Run(0.5f);
		Assert.Equal("Title Scene", Level);
	}

	[Fact]
	public void Title_PlayLeadsToTheInputFormAfterTheFade () {
		Load("Title Scene");
		Click("BTN_PLAY");
		Assert.Equal("Title Scene", Level);
		Host.Run(0.5f);
		Assert.Equal("Input Scene", Level);
	}

	[Fact]
	public void Title_LinksLeaderboardAndCheat () {
		Load("Title Scene");
		Click("BTN_WEB");
		Assert.Contains("OpenURL: http://samplestudio.example/", log.ToString());

		Environment("LinuxPlayer");
		Click("BTN_LEADERBOARD");
		Assert.Equal("Not on Android", Text("DebugText"));

		Click("CheatOn");
		Assert.True(InputManager.cheat);
		Click("CheatOff");
		Assert.False(InputManager.cheat);
	}

	[Fact]
	public void Exit_ButtonAndEscapeQuitTheTitleAndEscapeGoesBack () {
		Load("Title Scene");
		Click("BTN_EXIT");
		Assert.True(Host.HasQuit);

		Host.Reset();
		Load("Title Scene");
		Host.Press(KeyCode.Escape);
		Assert.True(Host.HasQuit);

		Host.Reset();
		Load("Input Scene");
		Host.Press(KeyCode.Escape);
		Assert.False(Host.HasQuit);
		Assert.Equal("Title Scene", Level);
	}

	[Fact]
	public void InputForm_SavesTheNameAndOpensTheResultForTheGender () {
		Load("Input Scene");
		Click("CeweBtn");
		Find("Nama").GetComponent<tk2dUITextInput>().Text = "Ana Lestari";
		Find("Umur").GetComponent<tk2dUIDropDownMenu>().Index = 3;
		Find("Asal").GetComponent<tk2dUIDropDownMenu>().Index = 4;
		Host.Frame();
		Click("BTN_GENERATE");

		// InputGUI maps age 3 to 'd' and town 4 to 'e'.
		Assert.Equal("Ana Lestari$d$e", PlayerPrefs.GetString("TempName"));
		Assert.Equal("Result Cewek", Level);
		Assert.Contains("queued event Input Scene / Pilihan Gender / Cewek / 1", log.ToString());
	}

	[Fact]
	public void Result_ShowsTheFaceAndScoreOfTheName () {
		PlayerPrefs.SetString("TempName", "Budi Santoso$e$c");
		PlayerPrefs.SetInt("Player Gender", 1);
		Load("Result Cowok");
		Assert.False(Clickable("BTN_SAVE"));
		Host.Run(4);

		Assert.Equal(budiFace, Face(""));
		// Letter scores B3 U4 D6 I4 space0 S6 A5 N3 T8 O5 S6 O5 E6 C4 = 65 over 14 letters, times 10
		// = 46.4, cut to 46.
		Assert.Equal("46", Text("Meter"));
		Assert.Equal("BUDI SANTOSO", Text("Nama"));
		Assert.True(Clickable("BTN_SHARE") && Clickable("BTN_SAVE") && Clickable("BTN_LAGI"));
		Assert.Null(Find("AnimKepala"));
	}

	[Fact]
	public void Share_WritesAPngAndStartsTheShareActivity () {
		PlayerPrefs.SetString("PlayerCharEditTemp", "1$Budi Santoso$e$c$0$0");
		Load("Edit Scene");
		Click("BTN_SHARE");

		string[] shots = Directory.GetFiles(DataFolder, "*.png");
		Assert.Single(shots);
		Assert.Equal(new byte[] {0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A}, File.ReadAllBytes(shots[0])[..8]);
		string shared = log.ToString();
		Assert.Contains("startActivity(android.content.Intent {setAction(android.content.Intent.ACTION_SEND)", shared);
		Assert.Contains("EXTRA_TEXT, Yakin ganteng/cantik? buktiin di", shared);
		Assert.Contains("setType(image/png)", shared);
	}

	[Fact]
	public void SaveToSlot_StoresTheResultInSlotTwo () {
		PlayerPrefs.SetString("TempName", "Ana Lestari$d$e");
		PlayerPrefs.SetInt("Player Gender", 2);
		Load("Result Cewek");
		Host.Run(4);
		Click("BTN_SAVE");
		Host.Run(0.5f);
		Assert.Equal("Save Scene", Level);

		Click("ArrowRight");
		Click("BTN_SAVE");
		Assert.Equal("2$Ana Lestari$d$e$0$0", PlayerPrefs.GetString("Player2CharTemp"));
		Assert.Equal(1, PlayerPrefs.GetInt("SlotDuaIsi"));
		Host.Frame();
		Assert.True(Clickable("BTN_EDIT"));
		Assert.Equal(anaFace, Face("Slot2 ce "));

		Click("BTN_SAVE");
		Assert.Equal("Input Scene", Level);
	}

	[Fact]
	public void LoadForEditing_OpensTheChosenSlot () {
		PlayerPrefs.SetString("Player2CharTemp", "2$Ana Lestari$d$e$0$0");
		PlayerPrefs.SetInt("SlotDuaIsi", 1);
		Load("Save Scene");
		Click("ArrowRight");
		Host.Run(0.1f);
		Click("BTN_EDIT");

		Assert.Equal("2$Ana Lestari$d$e$0$0", PlayerPrefs.GetString("PlayerCharEditTemp"));
		Assert.Equal(2, PlayerPrefs.GetInt("PlayerSlotEditTemp"));
		Assert.Equal("Edit Scene", Level);
	}

	[Fact]
	public void Edit_ShowsTheFaceAndSavesAccessoryAndJersey () {
		// A first run has no record to edit: no face, the top bar of the chosen gender, nothing thrown.
		PlayerPrefs.SetInt("Player Gender", 2);
		Load("Edit Scene");
		Host.Run(1.5f);
		Assert.Equal(new string[6], Face("co "));
		Assert.Equal("topbar cewek", Sprite("Topbar"));
		Assert.DoesNotContain("Exception", log.ToString());

		PlayerPrefs.SetString("PlayerCharEditTemp", "1$Budi Santoso$e$c$0$0");
		PlayerPrefs.SetInt("PlayerSlotEditTemp", 3);
		Load("Edit Scene");
		Host.Run(1);
		Assert.Equal(budiFace, Face("co "));
		Assert.Equal("46", Text("Meter"));
		Assert.Equal("topbar cowok", Sprite("Topbar"));
		Assert.Equal("BUDI SANTOSO", Text("Nama"));

		Click("JerRight");
		Click("JerRight");
		Click("AksRight");
		Host.Frame();
		// The holiday packs have their own names but the same numbering.
		Assert.EndsWith(" 2", Sprite("Jersey"));
		Assert.Equal("eye 1", Sprite("Aksesoris"));

		Click("BTN_SAVE");
		Assert.Equal("1$Budi Santoso$e$c$1$2", PlayerPrefs.GetString("PlayerCharEditTemp"));
		Assert.Equal("1$Budi Santoso$e$c$1$2", PlayerPrefs.GetString("Player3CharTemp"));
		Assert.Equal("Save Scene", Level);
	}

	[Fact]
	public void Back_FromTheSlotsGoesToTheResultOfTheGender () {
		PlayerPrefs.SetInt("Player Gender", 2);
		Load("Save Scene");
		Click("BTN_BACK");
		Assert.Equal("Result Cewek", Level);
		// On a first run there is no name yet: the result shows nothing and throws nothing.
		Host.Run(5);
		Assert.DoesNotContain("Exception", log.ToString());
	}

	[Fact]
	public void Ads_InterstitialIsLoadedAndReloadedAfterShowing () {
		Load("Title Scene");
		Assert.True(AdManager.Instance.IsAdsLoaded());
		AdManager.Instance.ShowInterstitial();
		Assert.Contains("interstitial YOUR_INTERSTITIAL_AD_UNIT_ID shown", log.ToString());
		Assert.True(AdManager.Instance.IsAdsLoaded());
	}

	[Fact]
	public void Analytics_LogsTheTitleScreenAndThePlayClick () {
		Load("Title Scene");
		Assert.Contains("queued screen Title Scene", log.ToString());
		Click("BTN_PLAY");
		Assert.Contains("queued event Title Scene / Play / Click / 1", log.ToString());
	}

	[Fact]
	public void DebugKey_DeletesEveryPref () {
		PlayerPrefs.SetString("Player1CharTemp", "1$Budi$e$c$0$0");
		PlayerPrefs.SetInt("SlotSatuIsi", 1);
		Load("Input Scene");
		Host.Press(KeyCode.Semicolon);
		Assert.Equal("", PlayerPrefs.GetString("Player1CharTemp"));
		Assert.Equal(0, PlayerPrefs.GetInt("SlotSatuIsi"));
	}

	static void Environment (string platform) {
		System.Environment.SetEnvironmentVariable("UNITY_PLATFORM", platform);
	}
}
