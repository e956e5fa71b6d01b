/*
 * Draws up to three character faces from saved strings. For each of three slots it reads a
 * PlayerPrefs entry, turns its letters into six sprite indexes, and shows the chosen sprites on
 * one of two six-part renderer sets. Awake pulls the SpriteRenderer and FacePack components off
 * the 36 wajah objects into per-slot arrays. GenerateMuka then picks sprites from each FacePack's
 * facepack list and writes them into the matching renderer, with TabelOperasi supplying each
 * letter's value. GenerateMuka runs once after the first frame ends and again on every Update, so
 * the faces follow whatever is stored.
 */
using UnityEngine;
using System.Collections;

public class CharSlotRenderer : MonoBehaviour
{
	static SpriteRenderer rambut1co;
	static SpriteRenderer kepala1co;
	static SpriteRenderer alis1co;
	static SpriteRenderer mata1co;
	static SpriteRenderer hidung1co;
	static SpriteRenderer mulut1co;
	static SpriteRenderer rambut2co;
	static SpriteRenderer kepala2co;
	static SpriteRenderer alis2co;
	static SpriteRenderer mata2co;
	static SpriteRenderer hidung2co;
	static SpriteRenderer mulut2co;
	static SpriteRenderer rambut3co;
	static SpriteRenderer kepala3co;
	static SpriteRenderer alis3co;
	static SpriteRenderer mata3co;
	static SpriteRenderer hidung3co;
	static SpriteRenderer mulut3co;
	/// <summary>
	/// Each array holds six part slots in the fixed order rambut, kepala, mulut, mata, hidung,
	/// alis. Index k here must match index k in the FacePack arrays and the wajah offsets used in
	/// Awake. The entries start as the statics' default null and are filled in Awake.
	/// </summary>
	private SpriteRenderer[] spriteRenderer1co = {rambut1co, kepala1co, mulut1co, mata1co, hidung1co, alis1co};
	private SpriteRenderer[] spriteRenderer2co = {rambut2co, kepala2co, mulut2co, mata2co, hidung2co, alis2co};
	private SpriteRenderer[] spriteRenderer3co = {rambut3co, kepala3co, mulut3co, mata3co, hidung3co, alis3co};
	
	static SpriteRenderer rambut1ce;
	static SpriteRenderer kepala1ce;
	static SpriteRenderer alis1ce;
	static SpriteRenderer mata1ce;
	static SpriteRenderer hidung1ce;
	static SpriteRenderer mulut1ce;
	static SpriteRenderer rambut2ce;
	static SpriteRenderer kepala2ce;
	static SpriteRenderer alis2ce;
	static SpriteRenderer mata2ce;
	static SpriteRenderer hidung2ce;
	static SpriteRenderer mulut2ce;
	static SpriteRenderer rambut3ce;
	static SpriteRenderer kepala3ce;
	static SpriteRenderer alis3ce;
	static SpriteRenderer mata3ce;
	static SpriteRenderer hidung3ce;
	static SpriteRenderer mulut3ce;
	/// <summary>
	/// Same six-slot order as the co arrays, for the ce set of each character slot.
	/// </summary>
	private SpriteRenderer[] spriteRenderer1ce = {rambut1ce, kepala1ce, mulut1ce, mata1ce, hidung1ce, alis1ce};
	private SpriteRenderer[] spriteRenderer2ce = {rambut2ce, kepala2ce, mulut2ce, mata2ce, hidung2ce, alis2ce};
	private SpriteRenderer[] spriteRenderer3ce = {rambut3ce, kepala3ce, mulut3ce, mata3ce, hidung3ce, alis3ce};
	
	static FacePack rambutFP1co;
	static FacePack kepalaFP1co;
	static FacePack alisFP1co;
	static FacePack mataFP1co;
	static FacePack hidungFP1co;
	static FacePack mulutFP1co;
	static FacePack rambutFP2co;
	static FacePack kepalaFP2co;
	static FacePack alisFP2co;
	static FacePack mataFP2co;
	static FacePack hidungFP2co;
	static FacePack mulutFP2co;
	static FacePack rambutFP3co;
	static FacePack kepalaFP3co;
	static FacePack alisFP3co;
	static FacePack mataFP3co;
	static FacePack hidungFP3co;
	static FacePack mulutFP3co;
	/// <summary>
	/// The FacePack arrays match the renderer arrays index for index: facePack1co[k] supplies the
	/// sprites shown by spriteRenderer1co[k], and both come from the same wajah object.
	/// </summary>
	private FacePack[] facePack1co = {rambutFP1co, kepalaFP1co, mulutFP1co, mataFP1co, hidungFP1co, alisFP1co};
	private FacePack[] facePack2co = {rambutFP2co, kepalaFP2co, mulutFP2co, mataFP2co, hidungFP2co, alisFP2co};
	private FacePack[] facePack3co = {rambutFP3co, kepalaFP3co, mulutFP3co, mataFP3co, hidungFP3co, alisFP3co};
	
	static FacePack rambutFP1ce;
	static FacePack kepalaFP1ce;
	static FacePack alisFP1ce;
	static FacePack mataFP1ce;
	static FacePack hidungFP1ce;
	static FacePack mulutFP1ce;
	static FacePack rambutFP2ce;
	static FacePack kepalaFP2ce;
	static FacePack alisFP2ce;
	static FacePack mataFP2ce;
	static FacePack hidungFP2ce;
	static FacePack mulutFP2ce;
	static FacePack rambutFP3ce;
	static FacePack kepalaFP3ce;
	static FacePack alisFP3ce;
	static FacePack mataFP3ce;
	static FacePack hidungFP3ce;
	static FacePack mulutFP3ce;
	private FacePack[] facePack1ce = {rambutFP1ce, kepalaFP1ce, mulutFP1ce, mataFP1ce, hidungFP1ce, alisFP1ce};
	private FacePack[] facePack2ce = {rambutFP2ce, kepalaFP2ce, mulutFP2ce, mataFP2ce, hidungFP2ce, alisFP2ce};
	private FacePack[] facePack3ce = {rambutFP3ce, kepalaFP3ce, mulutFP3ce, mataFP3ce, hidungFP3ce, alisFP3ce};
	
	/// <summary>
	/// Holds each slot's uppercased joined string; index 0, 1 and 2 belong to Player1CharTemp,
	/// Player2CharTemp and Player3CharTemp.
	/// </summary>
	private string[] nama = new string[3]; 
	/// <summary>
	/// Split results of the stored strings: field 0 selects the mode, and fields 1 to 3 are joined
	/// into the letters.
	/// </summary>
	private string[] savedName1;
	private string[] savedName2;
	private string[] savedName3;
	/// <summary>
	/// Letters of nama[n], walked one per position to build that slot's six sprite indexes.
	/// </summary>
	private char[] hurufArray1;
	private char[] hurufArray2;
	private char[] hurufArray3;
	
	/// <summary>
	/// Needs 36 objects, each carrying both a SpriteRenderer and a FacePack, in blocks of six: 0-5
	/// slot 1 co, 6-11 slot 1 ce, 12-17 slot 2 co, 18-23 slot 2 ce, 24-29 slot 3 co, 30-35 slot 3
	/// ce.
	/// </summary>
	public GameObject[] wajah;
	
	/// <summary>
	/// Runs before Start, so every array is filled before GenerateMuka first reads it. Within each
	/// block, wajah[base+k] goes to index k of both the renderer array and the FacePack array.
	/// </summary>
	void Awake()
	{
		spriteRenderer1co[0] = wajah[0].GetComponent<SpriteRenderer>();
		spriteRenderer1co[1] = wajah[1].GetComponent<SpriteRenderer>();
		spriteRenderer1co[2] = wajah[2].GetComponent<SpriteRenderer>();
		spriteRenderer1co[3] = wajah[3].GetComponent<SpriteRenderer>();
		spriteRenderer1co[4] = wajah[4].GetComponent<SpriteRenderer>();
		spriteRenderer1co[5] = wajah[5].GetComponent<SpriteRenderer>();

		spriteRenderer1ce[0] = wajah[6].GetComponent<SpriteRenderer>();
		spriteRenderer1ce[1] = wajah[7].GetComponent<SpriteRenderer>();
		spriteRenderer1ce[2] = wajah[8].GetComponent<SpriteRenderer>();
		spriteRenderer1ce[3] = wajah[9].GetComponent<SpriteRenderer>();
		spriteRenderer1ce[4] = wajah[10].GetComponent<SpriteRenderer>();
		spriteRenderer1ce[5] = wajah[11].GetComponent<SpriteRenderer>();

		spriteRenderer2co[0] = wajah[12].GetComponent<SpriteRenderer>();
		spriteRenderer2co[1] = wajah[13].GetComponent<SpriteRenderer>();
		spriteRenderer2co[2] = wajah[14].GetComponent<SpriteRenderer>();
		spriteRenderer2co[3] = wajah[15].GetComponent<SpriteRenderer>();
		spriteRenderer2co[4] = wajah[16].GetComponent<SpriteRenderer>();
		spriteRenderer2co[5] = wajah[17].GetComponent<SpriteRenderer>();

		spriteRenderer2ce[0] = wajah[18].GetComponent<SpriteRenderer>();
		spriteRenderer2ce[1] = wajah[19].GetComponent<SpriteRenderer>();
		spriteRenderer2ce[2] = wajah[20].GetComponent<SpriteRenderer>();
		spriteRenderer2ce[3] = wajah[21].GetComponent<SpriteRenderer>();
		spriteRenderer2ce[4] = wajah[22].GetComponent<SpriteRenderer>();
		spriteRenderer2ce[5] = wajah[23].GetComponent<SpriteRenderer>();

		spriteRenderer3co[0] = wajah[24].GetComponent<SpriteRenderer>();
		spriteRenderer3co[1] = wajah[25].GetComponent<SpriteRenderer>();
		spriteRenderer3co[2] = wajah[26].GetComponent<SpriteRenderer>();
		spriteRenderer3co[3] = wajah[27].GetComponent<SpriteRenderer>();
		spriteRenderer3co[4] = wajah[28].GetComponent<SpriteRenderer>();
		spriteRenderer3co[5] = wajah[29].GetComponent<SpriteRenderer>();

		spriteRenderer3ce[0] = wajah[30].GetComponent<SpriteRenderer>();
		spriteRenderer3ce[1] = wajah[31].GetComponent<SpriteRenderer>();
		spriteRenderer3ce[2] = wajah[32].GetComponent<SpriteRenderer>();
		spriteRenderer3ce[3] = wajah[33].GetComponent<SpriteRenderer>();
		spriteRenderer3ce[4] = wajah[34].GetComponent<SpriteRenderer>();
		spriteRenderer3ce[5] = wajah[35].GetComponent<SpriteRenderer>();
		
		
		
		facePack1co[0] = wajah[0].GetComponent<FacePack>();
		facePack1co[1] = wajah[1].GetComponent<FacePack>();
		facePack1co[2] = wajah[2].GetComponent<FacePack>();
		facePack1co[3] = wajah[3].GetComponent<FacePack>();
		facePack1co[4] = wajah[4].GetComponent<FacePack>();
		facePack1co[5] = wajah[5].GetComponent<FacePack>();
		
		facePack1ce[0] = wajah[6].GetComponent<FacePack>();
		facePack1ce[1] = wajah[7].GetComponent<FacePack>();
		facePack1ce[2] = wajah[8].GetComponent<FacePack>();
		facePack1ce[3] = wajah[9].GetComponent<FacePack>();
		facePack1ce[4] = wajah[10].GetComponent<FacePack>();
		facePack1ce[5] = wajah[11].GetComponent<FacePack>();
		
		facePack2co[0] = wajah[12].GetComponent<FacePack>();
		facePack2co[1] = wajah[13].GetComponent<FacePack>();
		facePack2co[2] = wajah[14].GetComponent<FacePack>();
		facePack2co[3] = wajah[15].GetComponent<FacePack>();
		facePack2co[4] = wajah[16].GetComponent<FacePack>();
		facePack2co[5] = wajah[17].GetComponent<FacePack>();
		
		facePack2ce[0] = wajah[18].GetComponent<FacePack>();
		facePack2ce[1] = wajah[19].GetComponent<FacePack>();
		facePack2ce[2] = wajah[20].GetComponent<FacePack>();
		facePack2ce[3] = wajah[21].GetComponent<FacePack>();
		facePack2ce[4] = wajah[22].GetComponent<FacePack>();
		facePack2ce[5] = wajah[23].GetComponent<FacePack>();
		
		facePack3co[0] = wajah[24].GetComponent<FacePack>();
		facePack3co[1] = wajah[25].GetComponent<FacePack>();
		facePack3co[2] = wajah[26].GetComponent<FacePack>();
		facePack3co[3] = wajah[27].GetComponent<FacePack>();
		facePack3co[4] = wajah[28].GetComponent<FacePack>();
		facePack3co[5] = wajah[29].GetComponent<FacePack>();

		facePack3ce[0] = wajah[30].GetComponent<FacePack>();
		facePack3ce[1] = wajah[31].GetComponent<FacePack>();
		facePack3ce[2] = wajah[32].GetComponent<FacePack>();
		facePack3ce[3] = wajah[33].GetComponent<FacePack>();
		facePack3ce[4] = wajah[34].GetComponent<FacePack>();
		facePack3ce[5] = wajah[35].GetComponent<FacePack>();
	}
	
	/// <summary>
	/// Waits until the end of the first frame before drawing; Update also calls GenerateMuka every
	/// frame, so this is only the first of many redraws.
	/// </summary>
	IEnumerator Start()
	{
		yield return new WaitForEndOfFrame();
		GenerateMuka();
	}
	/// <summary>
	/// Rebuilds all three slots from PlayerPrefs. Each slot goes through the same steps on its own,
	/// using its own key, arrays and fields.
	/// </summary>
	void GenerateMuka()
	{
	
		// A missing key reads as an empty string, which has no $, so this slot's sprites are left
		// as they were.
		if(PlayerPrefs.GetString("Player1CharTemp").Contains("$"))
		{
			// Needs at least four $-separated fields: the mode, then three parts that are joined
			// into the letters.
			savedName1 = PlayerPrefs.GetString("Player1CharTemp").Split("$"[0]);
			if(savedName1[1]!=null && savedName1[2]!=null && savedName1[3]!=null)
			{
				nama[0] = savedName1[1] + savedName1[2] + savedName1[3];
				// Uppercasing matters because TabelOperasi scores only 'A' to 'Z'; a lowercase
				// letter would count 0.
				nama[0] = nama[0].ToUpper();
				hurufArray1 = nama[0].ToCharArray();
				// Mode "0" clears both sets, "1" clears the ce set and fills the co set, and "2"
				// clears the co set and fills the ce set; any other value changes nothing.
				switch(savedName1[0])
				{
				   case "0":		
							// Clears slot i%6 once per letter, so only as many slots as there are
							// letters, up to six, are emptied.
							for(int i=0;i<hurufArray1.Length;i++)
							{
								spriteRenderer1co[i%6].sprite = null;
								spriteRenderer1ce[i%6].sprite = null;
							}
							break;
				   case "1":
							for(int i=0;i<hurufArray1.Length;i++)
							{
								spriteRenderer1ce[i%6].sprite = null;
							}
							// Each of the six slots sums the values of every sixth letter, kept in
							// 0..25 by taking mod 26 after each addition. Example with letters
							// ZEBRAXY: Z=26 leaves slot 0 at 0, then Y=25 makes it 25; E, B, R, A,
							// X give slots 1-5 the values 5, 2, 18, 1, 24, so the indexes are 25,
							// 5, 2, 18, 1, 24.
							int[] indexerCo1 = {0,0,0,0,0,0};
							for(int i=0;i<hurufArray1.Length;i++)
							{
								int nilai = TabelOperasi(hurufArray1[i]);
								indexerCo1[i%6] += nilai;
								indexerCo1[i%6] %= 26;
							}
							// Sets all six slots even when there are fewer than six letters, in
							// which case a slot with no letter keeps index 0. Each FacePack's
							// facepack list must have an entry at every index 0..25 that the sum
							// can reach.
							for(int i=0;i<6;i++)
							{
								spriteRenderer1co[i].sprite = facePack1co[i].facepack[indexerCo1[i]];
							}	
							break;
					// Mirror of mode "1", with the roles of the co and ce sets swapped.
					case "2":	
							for(int i=0;i<hurufArray1.Length;i++)
							{
								spriteRenderer1co[i%6].sprite = null;
							}
							int[] indexerCe1 = {0,0,0,0,0,0};
							for(int i=0;i<hurufArray1.Length;i++)
							{
								int nilai = TabelOperasi(hurufArray1[i]);
								indexerCe1[i%6] += nilai;
								indexerCe1[i%6] %= 26;
							}
							for(int i=0;i<6;i++)
							{
								spriteRenderer1ce[i].sprite = facePack1ce[i].facepack[indexerCe1[i]];
							}
							break;
				} 
				
			}
		}
		// Slot 2 repeats the slot 1 steps with Player2CharTemp, nama[1] and the arrays built from
		// wajah 12-23.
		if(PlayerPrefs.GetString("Player2CharTemp").Contains("$"))
		{
			savedName2 = PlayerPrefs.GetString("Player2CharTemp").Split("$"[0]);
			if(savedName2[1]!=null && savedName2[2]!=null && savedName2[3]!=null)
			{
				nama[1] = savedName2[1] + savedName2[2] + savedName2[3];
				nama[1] = nama[1].ToUpper();
				hurufArray2 = nama[1].ToCharArray();

				switch(savedName2[0])
				{
				   case "0":		
							for(int i=0;i<hurufArray2.Length;i++)
							{
								spriteRenderer2co[i%6].sprite = null;
								spriteRenderer2ce[i%6].sprite = null;
							}
							break;
				   case "1":
							for(int i=0;i<hurufArray2.Length;i++)
							{
								spriteRenderer2ce[i%6].sprite = null;
							}
							int[] indexerCo2 = {0,0,0,0,0,0};
							for(int i=0;i<hurufArray2.Length;i++)
							{
								int nilai = TabelOperasi(hurufArray2[i]);
								indexerCo2[i%6] += nilai;
								indexerCo2[i%6] %= 26;
							}
							for(int i=0;i<6;i++)
							{
								spriteRenderer2co[i].sprite = facePack2co[i].facepack[indexerCo2[i]];
							}	
							break;
					case "2":	
							for(int i=0;i<hurufArray2.Length;i++)
							{
								spriteRenderer2co[i%6].sprite = null;
							}
							int[] indexerCe2 = {0,0,0,0,0,0};
							for(int i=0;i<hurufArray2.Length;i++)
							{
								int nilai = TabelOperasi(hurufArray2[i]);
								indexerCe2[i%6] += nilai;
								indexerCe2[i%6] %= 26;
							}
							for(int i=0;i<6;i++)
							{
								spriteRenderer2ce[i].sprite = facePack2ce[i].facepack[indexerCe2[i]];
							}
							break;
				} 
			}
		}
		// Slot 3 repeats the same steps with Player3CharTemp, nama[2] and the arrays built from
		// wajah 24-35.
		if(PlayerPrefs.GetString("Player3CharTemp").Contains("$"))
		{
			savedName3 = PlayerPrefs.GetString("Player3CharTemp").Split("$"[0]);
			if(savedName3[1]!=null && savedName3[2]!=null && savedName3[3]!=null)
			{
				nama[2] = savedName3[1] + savedName3[2] + savedName3[3];
				nama[2] = nama[2].ToUpper();
				hurufArray3 = nama[2].ToCharArray();

				switch(savedName3[0])
				{
				   case "0":		
							for(int i=0;i<hurufArray3.Length;i++)
							{
								spriteRenderer3co[i%6].sprite = null;
								spriteRenderer3ce[i%6].sprite = null;
							}
							break;
				   case "1":
							for(int i=0;i<hurufArray3.Length;i++)
							{
								spriteRenderer3ce[i%6].sprite = null;
							}
							int[] indexerCo3 = {0,0,0,0,0,0};
							for(int i=0;i<hurufArray3.Length;i++)
							{
								int nilai = TabelOperasi(hurufArray3[i]);
								indexerCo3[i%6] += nilai;
								indexerCo3[i%6] %= 26;
							}
							for(int i=0;i<6;i++)
							{
								spriteRenderer3co[i].sprite = facePack3co[i].facepack[indexerCo3[i]];
							}	
							break;
					case "2":	
							for(int i=0;i<hurufArray3.Length;i++)
							{
								spriteRenderer3co[i%6].sprite = null;
							}
							int[] indexerCe3 = {0,0,0,0,0,0};
							for(int i=0;i<hurufArray3.Length;i++)
							{
								int nilai = TabelOperasi(hurufArray3[i]);
								indexerCe3[i%6] += nilai;
								indexerCe3[i%6] %= 26;
							}
							for(int i=0;i<6;i++)
							{
								spriteRenderer3ce[i].sprite = facePack3ce[i].facepack[indexerCe3[i]];
							}
							break;
				} 
			}
		}
	}
	
	/// <summary>
	/// Gives 'A' to 'Z' the values 1 to 26, and 0 to any other character, including lowercase
	/// letters, digits and spaces. A character scoring 0 adds nothing but still uses its i%6
	/// position, so the next letter goes to the following slot. 'Z' adds 26, which is 0 after the
	/// mod 26 in the callers.
	/// </summary>
	int TabelOperasi(char huruf)
	{
		int nilai;
		switch(huruf)
		{
			case 'A':
					nilai = 1;
					break;
			case 'B':
					nilai = 2;
					break;
			case 'C':
					nilai = 3;
					break;
			case 'D':
					nilai = 4;
					break;
			case 'E':
					nilai = 5;
					break;
			case 'F':
					nilai = 6;
					break;
			case 'G':
					nilai = 7;
					break;
			case 'H':
					nilai = 8;
					break;
			case 'I':
					nilai = 9;
					break;
			case 'J':
					nilai = 10;
					break;
			case 'K':
					nilai = 11;
					break;
			case 'L':
					nilai = 12;
					break;
			case 'M':
					nilai = 13;
					break;
			case 'N':
					nilai = 14;
					break;
			case 'O':
					nilai = 15;
					break;
			case 'P':
					nilai = 16;
					break;
			case 'Q':
					nilai = 17;
					break;
			case 'R':
					nilai = 18;
					break;
			case 'S':
					nilai = 19;
					break;
			case 'T':
					nilai = 20;
					break;
			case 'U':
					nilai = 21;
					break;
			case 'V':
					nilai = 22;
					break;
			case 'W':
					nilai = 23;
					break;
			case 'X':
					nilai = 24;
					break;
			case 'Y':
					nilai = 25;
					break;
			case 'Z':
					nilai = 26;
				break;
			default:
					nilai = 0;
				break;
				
		}
		return nilai;
		
		
	}
	
	/// <summary>
	/// Redraws every frame, rereading and splitting all three PlayerPrefs strings each time, so a
	/// change to a stored string shows on the next frame.
	/// </summary>
	void Update()
	{
		GenerateMuka();
	}
}
