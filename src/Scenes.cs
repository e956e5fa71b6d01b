/*
 * Builds every level's objects in code instead of loading scene files. Register maps each level
 * name to a builder in Host.Levels, and Host runs that builder when a load takes effect. Each
 * builder makes its objects with small helpers: Part adds a SpriteRenderer, Clickable and
 * TitleButton add a collider, and Sounding adds an AudioSource. The builder then sets the game
 * scripts' fields right after AddComponent. Host's LoadNow calls AwakePending only after the
 * builder returns.
 */
using UnityEngine;

/// <summary>
/// The layout of every level, as the scene files would set it: each object with its components
/// and Inspector fields. Art and sound are blank placeholders named after what they show.
/// </summary>
public static class Scenes {

	/// <summary>
	/// The order of this array is the order of every face array. Face("co ")[0] is "co rambut", and
	/// its pack runs from "rambut 0" to "rambut 25".
	/// </summary>
	static readonly string[] parts = {"rambut", "kepala", "mulut", "mata", "hidung", "alis"};
	/// <summary>
	/// Each kind here gets three accessory sprites, numbered 1 to 3, in Edit's accessory pack.
	/// </summary>
	static readonly string[] aksesKinds = {"eye", "hat", "glasses", "nose", "mustache", "peci", "syal"};

	public static void Register () {
		// These keys must match the names passed to Application.LoadLevel. A name missing from
		// this table makes Host.Load log an error, and the current level stays.
		Host.Levels["Splash Scene"] = Splash;
		Host.Levels["Title Scene"] = Title;
		Host.Levels["Input Scene"] = InputForm;
		// Both result levels share one builder. The name passed in only reaches ExitHard as its
		// current scene.
		Host.Levels["Result Cowok"] = () => Result("Result Cowok");
		Host.Levels["Result Cewek"] = () => Result("Result Cewek");
		Host.Levels["Save Scene"] = Save;
		Host.Levels["Edit Scene"] = Edit;
	}

	/// <summary>
	/// Splash is the only level without FadingIn. Its transition instead gets intro, outro, a scene
	/// duration of 3 and Title Scene as the next scene.
	/// </summary>
	static void Splash () {
		Background();
		TransitionEffect transition = Transition();
		transition.intro = true;
		transition.outro = true;
		transition.sceneDuration = 3;
		transition.nextScene = "Title Scene";
	}

	static void Title () {
		BackgroundAndFadeIn();
		// The MainCamera tag lets Camera.main find this camera through FindGameObjectWithTag.
		// Title is the only level that makes one.
		new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();
		TextMesh debugText = Text("DebugText").GetComponent<TextMesh>();
		InputManager input = new GameObject("InputManager").AddComponent<InputManager>();
		input.buttonSfx = new AudioClip("button sfx");
		input.debugText = debugText;
		// These buttons get only a sprite and a 3D collider, so `click` reaches them but no script
		// is added here.
		foreach (string name in new[] {"BTN_WEB", "BTN_TWITTER", "BTN_FB", "BTN_LIKE", "BTN_MORE", "BTN_LEADERBOARD", "CheatOn", "CheatOff"}) {
			TitleButton(name);
		}

		// BTN_PLAY moves to Input Scene like BTN_SLOT does, and also carries an AnalyticButton
		// that names its screen, button and action.
		GameObject play = TitleButton("BTN_PLAY");
		MoveScene(play, "Input Scene");
		AnalyticButton analyticButton = play.AddComponent<AnalyticButton>();
		analyticButton.namaScene = "Title Scene";
		analyticButton.namaButton = "Play";
		analyticButton.namaAction = "Click";
		MoveScene(TitleButton("BTN_SLOT"), "Save Scene");

		// Exit gets its own AudioSource and Button instead of going through MoveScene.
		GameObject exitBtn = TitleButton("BTN_EXIT");
		exitBtn.AddComponent<AudioSource>();
		exitBtn.AddComponent<Button>();
		Exit exit = exitBtn.AddComponent<Exit>();
		exit.buttonClick = new AudioClip("button click");
		exit.currentScene = "Title Scene";

		// Title and Save pass a null back scene to ExitHard. Every other level names one.
		ExitHard("Title Scene", null);
		new GameObject("AdMob").AddComponent<admobInit>();
		Analytics("Title Scene");
	}

	static void InputForm () {
		BackgroundAndFadeIn();
		// Gender also tags each button with its own name, CowoBtn or CeweBtn.
		Gender("CowoBtn", true);
		Gender("CeweBtn", false);
		// The console reaches these by name: "select Umur 3" sets the age menu's index, and "type
		// Nama ..." fills the name field.
		GameObject umur = new GameObject("Umur");
		umur.AddComponent<tk2dUIDropDownMenu>();
		umur.AddComponent<UmurSelected>();
		GameObject asal = new GameObject("Asal");
		asal.AddComponent<tk2dUIDropDownMenu>();
		GameObject nama = new GameObject("Nama");
		nama.AddComponent<tk2dUITextInput>();
		InputGUI inputGUI = new GameObject("InputGUI").AddComponent<InputGUI>();
		inputGUI.DropDownUmur = umur;
		inputGUI.DropDownAsal = asal;
		inputGUI.InputText = nama;
		GameObject exception = Text("Exception");
		// A TextMesh alone has no renderer. The added Renderer gives the exception text an enabled
		// flag to switch, and `show` reports it as hidden when that flag is off.
		exception.AddComponent<Renderer>();

		GameObject generate = Sounding("BTN_GENERATE");
		generate.AddComponent<Button>();
		// ResultSceneBtn receives the name field and the InputGUI object, which itself holds both
		// menus and the name field.
		ResultSceneBtn resultSceneBtn = generate.AddComponent<ResultSceneBtn>();
		resultSceneBtn.buttonClick = new AudioClip("button click");
		resultSceneBtn.errorSound = new AudioClip("error");
		resultSceneBtn.exceptionTextObject = exception;
		resultSceneBtn.InputText = nama;
		resultSceneBtn.inputGUIObj = inputGUI.gameObject;

		Analytics("Input Scene");
		ExitHard("Input Scene", "Title Scene");
	}

	static void Result (string level) {
		BackgroundAndFadeIn();
		GameObject result = new GameObject("Result");
		result.AddComponent<AudioSource>();
		ResultScript script = result.AddComponent<ResultScript>();
		script.resultSound = new AudioClip("result");

		// The fire effect is just an object holding a ParticleEmitter, with no sprite.
		script.fireParticle = new GameObject("Fire");
		script.fireParticle.AddComponent<ParticleEmitter>();
		script.animKepalaObject = Text("AnimKepala");
		// Like the exception text, this text gets a Renderer so it can be hidden.
		script.animKepalaObject.AddComponent<Renderer>();
		script.animKepalaObject.AddComponent<animmeter>();
		script.animRambutObject = Part("AnimRambut");
		script.TopbarObject = Part("Topbar");
		SetSortingLayer sorting = script.TopbarObject.AddComponent<SetSortingLayer>();
		sorting.layer = "UI";
		sorting.depth = 10;
		script.tubuhObject = Part("Tubuh");
		script.shareBtn = Share();
		script.saveBtn = Clickable("BTN_SAVE");
		MoveScene(script.saveBtn, "Save Scene");
		script.lagiBtn = Clickable("BTN_LAGI");
		MoveScene(script.lagiBtn, "Input Scene");
		script.meterText = Text("Meter");
		// An empty prefix leaves the face parts with their bare names, such as "rambut" and
		// "kepala".
		script.wajah = Face("");

		NamaResult namaResult = new GameObject("NamaResult").AddComponent<NamaResult>();
		namaResult.namaText = Text("Nama");
		// NamaResult gets a waktu of 4, while Edit's NamaShare gets 1.
		namaResult.waktu = 4;
		ExitHard(level, "Input Scene");
	}

	static void Save () {
		BackgroundAndFadeIn();
		GameObject box1 = Part("Box1");
		GameObject box2 = Part("Box2");
		GameObject box3 = Part("Box3");
		GameObject listBox = new GameObject("ListCharBox");
		listBox.AddComponent<ListCharBox>().listBoxObject = new[] {box1, box3, box2};
		foreach (string name in new[] {"ArrowLeft", "ArrowRight"}) {
			GameObject arrowBtn = Sounding(name);
			ArrowBtn arrow = arrowBtn.AddComponent<ArrowBtn>();
			// Each arrow has exactly one of its two flags set, and both arrows share the one
			// ListCharBox object.
			arrow.isLeftArrow = name == "ArrowLeft";
			arrow.isRightArrow = name == "ArrowRight";
			arrow.buttonClick = new AudioClip("button click");
			arrow.ListCharBoxObject = listBox;
		}

		GameObject edit = Sounding("BTN_EDIT");
		LoadCharBtn load = edit.AddComponent<LoadCharBtn>();
		load.ListCharBoxObject = listBox;
		load.buttonClick = new AudioClip("button click");

		GameObject save = Sounding("BTN_SAVE");
		SaveCharBtn saveChar = save.AddComponent<SaveCharBtn>();
		saveChar.ListCharBoxObject = listBox;
		saveChar.editBtn = edit;
		// Unlike editBtn, lagiBtn here is a sprite named "lagi", not an object.
		saveChar.lagiBtn = new Sprite("lagi");
		saveChar.buttonClick = new AudioClip("button click");

		CharSlotRenderer slots = new GameObject("CharSlots").AddComponent<CharSlotRenderer>();
		// The 36 entries are 3 slots of 12. Slot index s holds its "co" face at s*12 to s*12+5 and
		// its "ce" face at s*12+6 to s*12+11. For example, "Slot2 co " fills entries 12 to 17 and
		// "Slot2 ce " fills 18 to 23.
		slots.wajah = new GameObject[36];
		for (int slot = 0; slot < 3; slot++) {
			Face("Slot" + (slot + 1) + " co ").CopyTo(slots.wajah, slot * 12);
			Face("Slot" + (slot + 1) + " ce ").CopyTo(slots.wajah, slot * 12 + 6);
		}

		// BTN_BACK has a Button and BackFromSaveScene but no AudioSource.
		GameObject back = Clickable("BTN_BACK");
		back.AddComponent<Button>();
		back.AddComponent<BackFromSaveScene>();
		ExitHard("Save Scene", null);
	}

	static void Edit () {
		BackgroundAndFadeIn();
		EditCharRenderer editChar = new GameObject("EditChar").AddComponent<EditCharRenderer>();
		// Edit's 12 entries use the same layout as one save slot: "co " parts at 0 to 5 and "ce "
		// parts at 6 to 11.
		editChar.wajah = new GameObject[12];
		Face("co ").CopyTo(editChar.wajah, 0);
		Face("ce ").CopyTo(editChar.wajah, 6);
		editChar.meterText = Text("Meter");
		editChar.tubuh = Part("Tubuh");

		AksesorisList aksesList = new GameObject("AksesorisList").AddComponent<AksesorisList>();
		aksesList.aksesoris = Part("Aksesoris");
		// The pack has 1 + 7 * 3 = 22 entries, and index 0 stays null. Entry i + 1 holds kind i /
		// 3 with number i % 3 + 1. For example, i = 4 fills index 5 with "hat 2".
		aksesList.aksesorisPack = new Sprite[1 + aksesKinds.Length * 3];
		for (int i = 0; i < aksesKinds.Length * 3; i++) {
			aksesList.aksesorisPack[i + 1] = new Sprite(aksesKinds[i / 3] + " " + (i % 3 + 1));
		}
		foreach (string name in new[] {"AksLeft", "AksRight"}) {
			GameObject arrowBtn = Sounding(name);
			AksEditArrowBtn arrow = arrowBtn.AddComponent<AksEditArrowBtn>();
			arrow.isLeftArrow = name == "AksLeft";
			arrow.isRightArrow = name == "AksRight";
			arrow.buttonClick = new AudioClip("button click");
			arrow.aksesListObject = aksesList.gameObject;
		}

		JerseyList jerseyList = new GameObject("JerseyList").AddComponent<JerseyList>();
		jerseyList.jersey = Part("Jersey");
		// The three jersey packs hold 11, 6 and 9 sprites, numbered from 0.
		jerseyList.jerseyPack = Pack("jersey", 11);
		jerseyList.lebaranPack = Pack("jersey lebaran", 6);
		jerseyList.agustusanPack = Pack("jersey agustusan", 9);
		foreach (string name in new[] {"JerLeft", "JerRight"}) {
			GameObject arrowBtn = Sounding(name);
			JerEditArrowBtn arrow = arrowBtn.AddComponent<JerEditArrowBtn>();
			arrow.isLeftArrow = name == "JerLeft";
			arrow.isRightArrow = name == "JerRight";
			arrow.buttonClick = new AudioClip("button click");
			arrow.jerseyEditObject = jerseyList.gameObject;
		}

		GameObject save = Sounding("BTN_SAVE");
		EditSaveBtn editSave = save.AddComponent<EditSaveBtn>();
		editSave.sceneName = "Save Scene";
		editSave.buttonClick = new AudioClip("button click");
		editSave.aksesListObject = aksesList.gameObject;
		editSave.jerseyEditObject = jerseyList.gameObject;

		GameObject topbar = Part("Topbar");
		TopBarRenderer topBar = new GameObject("TopBar").AddComponent<TopBarRenderer>();
		// Index 0 of the sprite pair is the boy's top bar and index 1 is the girl's.
		topBar.topBarSprite = new[] {new Sprite("topbar cowok"), new Sprite("topbar cewek")};
		topBar.topBarObject = topbar;
		NamaShare namaShare = new GameObject("NamaShare").AddComponent<NamaShare>();
		namaShare.namaText = Text("Nama");
		namaShare.waktu = 1;
		// The share button is made for the screen. Its returned object isn't kept because no
		// script here is given it.
		Share();
		ExitHard("Edit Scene", "Save Scene");
	}

	static void Background () {
		GameObject background = Part("Background");
		BackgroundRenderer backgroundRenderer = background.AddComponent<BackgroundRenderer>();
		// The renderer is pointed at its own object, with three sprites in each of the three
		// packs.
		backgroundRenderer.background = background;
		backgroundRenderer.normalPack = Pack("background", 3);
		backgroundRenderer.lebaranPack = Pack("background lebaran", 3);
		backgroundRenderer.agustusanPack = Pack("background agustusan", 3);
	}

	/// <summary>What every level but the splash has: the background and a transition that fades in.</summary>
	static void BackgroundAndFadeIn () {
		Background();
		// TransitionEffect, with its 0.5 fade duration, and FadingIn sit on the same Transition
		// object.
		Transition().gameObject.AddComponent<FadingIn>();
	}

	static TransitionEffect Transition () {
		TransitionEffect transition = Part("Transition").AddComponent<TransitionEffect>();
		transition.fadeDuration = 0.5f;
		return transition;
	}

	static void Analytics (string screenName) {
		GameObject manager = new GameObject("AnalyticManager");
		// The three components share one object and one GoogleAnalyticsV3. Both AnalyticManager
		// and ScreenLogger are handed that same instance.
		GoogleAnalyticsV3 googleAnalytic = manager.AddComponent<GoogleAnalyticsV3>();
		manager.AddComponent<AnalyticManager>().googleAnalytic = googleAnalytic;
		ScreenLogger logger = manager.AddComponent<ScreenLogger>();
		logger.googleAnalytic = googleAnalytic;
		logger.screenName = screenName;
	}

	static void ExitHard (string currentScene, string backScene) {
		ExitHard exitHard = new GameObject("ExitHard").AddComponent<ExitHard>();
		exitHard.currentScene = currentScene;
		exitHard.backScene = backScene;
	}

	static void Gender (string name, bool cowo) {
		GameObject button = Sounding(name);
		button.tag = name;
		GenderBtn gender = button.AddComponent<GenderBtn>();
		gender.cowoBtn = cowo;
		gender.ceweBtn = !cowo;
		gender.btnspriteco = new Sprite("cowok");
		gender.btnspriteChoosenco = new Sprite("cowok chosen");
		gender.btnspritece = new Sprite("cewek");
		gender.btnspriteChoosence = new Sprite("cewek chosen");
		gender.buttonClick = new AudioClip("button click");
	}

	static void MoveScene (GameObject button, string sceneName) {
		// MoveScene adds no collider, so the button must already have one. Its callers pass
		// TitleButton objects with 3D colliders or Clickable ones with 2D colliders.
		button.AddComponent<AudioSource>();
		button.AddComponent<Button>();
		MoveSceneBtn move = button.AddComponent<MoveSceneBtn>();
		move.sceneName = sceneName;
		move.buttonClick = new AudioClip("button click");
	}

	static GameObject Share () {
		GameObject share = Clickable("BTN_SHARE");
		share.AddComponent<Screenshot>();
		share.AddComponent<ShareBtn>();
		return share;
	}

	/// <summary>The six face parts in the order the scripts index them, each with its 26 sprites.</summary>
	static GameObject[] Face (string prefix) {
		// Each part gets a FacePack of 26 sprites named after the bare part, so every prefix
		// shares the same sprite names.
		GameObject[] face = new GameObject[parts.Length];
		for (int i = 0; i < parts.Length; i++) {
			face[i] = Part(prefix + parts[i]);
			face[i].AddComponent<FacePack>().facepack = Pack(parts[i], 26);
		}
		return face;
	}

	static Sprite[] Pack (string name, int count) {
		Sprite[] pack = new Sprite[count];
		for (int i = 0; i < count; i++) {
			// Sprites are numbered from 0, so Pack("jersey", 11) runs from "jersey 0" to "jersey
			// 10".
			pack[i] = new Sprite(name + " " + i);
		}
		return pack;
	}

	static GameObject Part (string name) {
		GameObject part = new GameObject(name);
		// The SpriteRenderer gives `show` a sprite name to print, and a renderer that can be
		// hidden.
		part.AddComponent<SpriteRenderer>();
		return part;
	}

	static GameObject Text (string name) {
		GameObject text = new GameObject(name);
		text.AddComponent<TextMesh>();
		return text;
	}

	/// <summary>A button that takes clicks through a 2D collider.</summary>
	static GameObject Clickable (string name) {
		GameObject button = Part(name);
		// A new collider starts enabled, so Host.Clickable accepts the button straight away.
		button.AddComponent<BoxCollider2D>();
		return button;
	}

	/// <summary>A button whose script plays its click sound.</summary>
	static GameObject Sounding (string name) {
		GameObject button = Clickable(name);
		button.AddComponent<AudioSource>();
		return button;
	}

	/// <summary>A title button: InputManager raycasts it, so its collider is 3D.</summary>
	static GameObject TitleButton (string name) {
		GameObject button = Part(name);
		// Host.Clickable accepts either collider kind, but Physics.Raycast looks only at a 3D
		// Collider on the pressed object.
		button.AddComponent<Collider>();
		return button;
	}
}
