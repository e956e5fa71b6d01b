/*
 * Checks the rules behind the flows: each test loads a level through the GameTest helpers, acts on
 * named objects, and asserts on the sprites, texts, prefs and current level that result. Prefs a
 * test needs are written before Load, and each test starts from GameTest's fresh folder, so an
 * unwritten record is a first run.
 */
using UnityEngine;
using Xunit;

/// <summary>The rules, branches and error paths that the flows of FlowTests rest on.</summary>
public class RuleTests : GameTest {

	/// <summary>
	/// One case for each refusal: an empty name, a name with a digit, a 21-letter name, and a valid
	/// name with no gender chosen. Only the last case skips the gender button.
	/// </summary>
	[Theory]
	[InlineData("", true, "Nama belum diisi cuy!")]
	[InlineData("Ana 1", true, "Jangan 4l@y yaa")]
	[InlineData("Abcdefghijklmnopqrstu", true, "Jangan 4l@y yaa")]
	[InlineData("Ana", false, "Gendernya isi sob")]
	public void InputForm_RefusesWithItsOwnMessage (string name, bool chooseGender, string message) {
		Load("Input Scene");
		if (chooseGender) {
			Click("CowoBtn");
		}
		Find("Nama").GetComponent<tk2dUITextInput>().Text = name;
		Click("BTN_GENERATE");
		// One frame after the click, the form is still open and the message is on screen.
		Host.Frame();

		Assert.Equal(message, Text("Exception"));
		Assert.True(Find("Exception").renderer.enabled);
		Assert.Equal("Input Scene", Level);
		// The message is shown for 0.8 s.
		Host.Run(0.8f);
		Assert.False(Find("Exception").renderer.enabled);
	}

	[Fact]
	public void Lists_WrapAtBothEnds () {
		Load("Save Scene");
		Click("ArrowLeft");
		Host.Frame();
		// Slot 3 centres the second box object, Box3.
		Assert.True(Find("ListCharBox").GetComponent<ListCharBox>().box3Choosen);
		Assert.Equal(0f, Find("Box3").transform.position.x);

		PlayerPrefs.SetString("PlayerCharEditTemp", "1$Budi$e$c$0$0");
		Load("Edit Scene");
		Click("AksLeft");
		Click("JerLeft");
		Host.Frame();
		// The last item is the slot count of the day (16 accessories and 10 jerseys, more on holidays).
		AksesorisList akses = Find("AksesorisList").GetComponent<AksesorisList>();
		Assert.True(akses.aksesSlot >= 16);
		Assert.Equal(akses.aksesSlot, akses.aksesListNumber);
		JerseyList jerseys = Find("JerseyList").GetComponent<JerseyList>();
		Assert.True(jerseys.jerseySlot >= 5);
		Assert.Equal(jerseys.jerseySlot, jerseys.listJerseyNumber);
		Assert.EndsWith(" " + jerseys.jerseySlot, Sprite("Jersey"));
	}

	[Fact]
	public void Genders_DrawTheirOwnPartsAndBody () {
		PlayerPrefs.SetString("Player1CharTemp", "2$Ana Lestari$d$e$0$0");
		Load("Save Scene");
		// A sprite left on the boy's hair in slot 1 must be gone after the next frame, because the
		// slot holds a girl's record (gender 2).
		Find("Slot1 co rambut").GetComponent<SpriteRenderer>().sprite = new Sprite("left over");
		Host.Frame();
		// ANA LESTARIDE, as in the slot-two flow: 25, 8, 2, 18, 21, 9.
		Assert.Equal(new[] {"rambut 25", "kepala 8", "mulut 2", "mata 18", "hidung 21", "alis 9"}, Face("Slot1 ce "));
		Assert.Equal(new string[6], Face("Slot1 co "));

		// A record with gender 0 leaves the body renderer off.
		PlayerPrefs.SetString("PlayerCharEditTemp", "0$Budi$e$c$0$0");
		Load("Edit Scene");
		Assert.False(Find("Tubuh").renderer.enabled);
	}

	[Fact]
	public void Slots_RefuseEmptyAndBlankRecords () {
		// With no prefs written, slot 1 is empty, so a click on Edit neither leaves the level nor
		// picks a slot.
		Load("Save Scene");
		Assert.False(Find("BTN_EDIT").renderer.enabled);
		Assert.False(Clickable("BTN_EDIT"));
		Click("BTN_EDIT");
		Assert.Equal("Save Scene", Level);
		Assert.Equal(0, PlayerPrefs.GetInt("PlayerSlotEditTemp"));

		// When the filled flag is set but the record is blank, Edit becomes clickable, yet
		// clicking it stays on the slots.
		PlayerPrefs.SetString("Player1CharTemp", "0$00000$0$0");
		PlayerPrefs.SetInt("SlotSatuIsi", 1);
		Load("Save Scene");
		Host.Frame();
		Assert.True(Clickable("BTN_EDIT"));
		Click("BTN_EDIT");
		Host.Frame();
		Assert.Equal("Save Scene", Level);

		// Gender 0: the title is the way back.
		Host.Press(KeyCode.Escape);
		Assert.Equal("Title Scene", Level);
	}
}
