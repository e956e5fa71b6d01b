/*
 * Shows a single character being edited. It reads the PlayerCharEditTemp string from PlayerPrefs,
 * draws a face from its letters on one of two six-part renderer sets, toggles the body sprite, and
 * writes a score from the same letters into a TextMesh. Awake splits the stored string and gathers
 * the components. Start checks the split, builds the uppercased letters, and runs GenerateMuka
 * before GantengMeter, which depends on the hurufArray that GenerateMuka sets. Sprite indexes use
 * TabelOperasi with a sum-mod-26 rule, while the score uses the separate NilaiHuruf table.
 */
using UnityEngine;
using System.Collections;

public class EditCharRenderer : MonoBehaviour
{
	static SpriteRenderer rambutco;
	static SpriteRenderer kepalaco;
	static SpriteRenderer alisco;
	static SpriteRenderer mataco;
	static SpriteRenderer hidungco;
	static SpriteRenderer mulutco;
	/// <summary>
	/// Six part slots in the order rambut, kepala, mulut, mata, hidung, alis; Awake fills this set
	/// from wajah 0-5 and the ce set from wajah 6-11.
	/// </summary>
	private SpriteRenderer[] spriteRendererCo = {rambutco, kepalaco, mulutco, mataco, hidungco, alisco};
	
	
	static SpriteRenderer rambutce;
	static SpriteRenderer kepalace;
	static SpriteRenderer alisce;
	static SpriteRenderer matace;
	static SpriteRenderer hidungce;
	static SpriteRenderer mulutce;
	private SpriteRenderer[] spriteRendererCe = {rambutce, kepalace, mulutce, matace, hidungce, alisce};
	
	static FacePack rambutFPco;
	static FacePack kepalaFPco;
	static FacePack alisFPco;
	static FacePack mataFPco;
	static FacePack hidungFPco;
	static FacePack mulutFPco;
	/// <summary>
	/// The FacePack arrays match the renderer arrays index for index and come from the same wajah
	/// objects.
	/// </summary>
	private FacePack[] facePackco = {rambutFPco, kepalaFPco, mulutFPco, mataFPco, hidungFPco, alisFPco};
	
	static FacePack rambutFPce;
	static FacePack kepalaFPce;
	static FacePack alisFPce;
	static FacePack mataFPce;
	static FacePack hidungFPce;
	static FacePack mulutFPce;
	private FacePack[] facePackce = {rambutFPce, kepalaFPce, mulutFPce, mataFPce, hidungFPce, alisFPce};
	
	private string[] savedName;
	private string nama;
	private char[] hurufArray;
	
	public GameObject meterText;
	private TextMesh meterhasil;
	
	/// <summary>
	/// Needs 12 objects, each carrying both a SpriteRenderer and a FacePack: 0-5 for the co set and
	/// 6-11 for the ce set.
	/// </summary>
	public GameObject[] wajah;
	public GameObject tubuh;
	
	private SpriteRenderer tubuhrenderer;
	
	
	void Awake()
	{
		Debug.Log(PlayerPrefs.GetString("PlayerCharEditTemp"));
		// Split here in Awake so that Start can test the result; field 0 is the mode, and fields
		// 1-3 are joined into the letters.
		savedName = PlayerPrefs.GetString("PlayerCharEditTemp").Split("$"[0]);
		
		spriteRendererCo[0] = wajah[0].GetComponent<SpriteRenderer>();
		spriteRendererCo[1] = wajah[1].GetComponent<SpriteRenderer>();
		spriteRendererCo[2] = wajah[2].GetComponent<SpriteRenderer>();
		spriteRendererCo[3] = wajah[3].GetComponent<SpriteRenderer>();
		spriteRendererCo[4] = wajah[4].GetComponent<SpriteRenderer>();
		spriteRendererCo[5] = wajah[5].GetComponent<SpriteRenderer>();

		spriteRendererCe[0] = wajah[6].GetComponent<SpriteRenderer>();
		spriteRendererCe[1] = wajah[7].GetComponent<SpriteRenderer>();
		spriteRendererCe[2] = wajah[8].GetComponent<SpriteRenderer>();
		spriteRendererCe[3] = wajah[9].GetComponent<SpriteRenderer>();
		spriteRendererCe[4] = wajah[10].GetComponent<SpriteRenderer>();
		spriteRendererCe[5] = wajah[11].GetComponent<SpriteRenderer>();

		facePackco[0] = wajah[0].GetComponent<FacePack>();
		facePackco[1] = wajah[1].GetComponent<FacePack>();
		facePackco[2] = wajah[2].GetComponent<FacePack>();
		facePackco[3] = wajah[3].GetComponent<FacePack>();
		facePackco[4] = wajah[4].GetComponent<FacePack>();
		facePackco[5] = wajah[5].GetComponent<FacePack>();
		
		facePackce[0] = wajah[6].GetComponent<FacePack>();
		facePackce[1] = wajah[7].GetComponent<FacePack>();
		facePackce[2] = wajah[8].GetComponent<FacePack>();
		facePackce[3] = wajah[9].GetComponent<FacePack>();
		facePackce[4] = wajah[10].GetComponent<FacePack>();
		facePackce[5] = wajah[11].GetComponent<FacePack>();
		
		tubuhrenderer = tubuh.GetComponent<SpriteRenderer>();
		
		meterhasil = meterText.GetComponent<TextMesh>();
	}
	
	void Start()
	{
		// Split always yields at least one field, so this check guards the four fields used below.
		// With fewer, the face and the score are left untouched.
		if(savedName!=null && savedName.Length > 3)
		{
			nama = savedName[1] + savedName[2] + savedName[3];
			nama = nama.ToUpper();
			Debug.Log(nama);
			// StartCoroutine runs GenerateMuka up to its yield at once, so hurufArray is set
			// before GantengMeter reads it. Swapping these two calls would leave hurufArray null.
			StartCoroutine(GenerateMuka());
			GantengMeter();
		}
	}
	
	IEnumerator GenerateMuka()
	{
		
		hurufArray = nama.ToCharArray();
		
			// Mode "0" clears the co sprites and hides the body, "1" shows the body and fills the
			// co set, and "2" shows the body and fills the ce set. Neither filling mode clears the
			// other set.
			switch(savedName[0])
			{
			   case "0":		
					// The body is hidden inside the letter loop, so with no letters it stays as it
					// was.
					for(int i=0;i<hurufArray.Length;i++)
					{
						spriteRendererCo[i%6].sprite = null;
						tubuhrenderer.enabled = false;
					}
					break;
			   case "1":
					// Each slot sums the TabelOperasi values of every sixth letter, mod 26. For
					// the letters AB, slots 0 and 1 get 1 and 2, and the other four slots stay 0.
					int[] indexerCo = {0,0,0,0,0,0};
					tubuhrenderer.enabled = true;
					for(int i=0;i<hurufArray.Length;i++)
					{
						int nilai = TabelOperasi(hurufArray[i]);
						indexerCo[i%6] += nilai;
						indexerCo[i%6] %= 26;
					}
					for(int i=0;i<6;i++)
					{
						spriteRendererCo[i].sprite = facePackco[i].facepack[indexerCo[i]];
					}					
					break;
			case "2":	
					int[] indexerCe = {0,0,0,0,0,0};
					tubuhrenderer.enabled = true;
					for(int i=0;i<hurufArray.Length;i++)
					{
						int nilai = TabelOperasi(hurufArray[i]);
						indexerCe[i%6] += nilai;
						indexerCe[i%6] %= 26;
					}
					for(int i=0;i<6;i++)
					{
						spriteRendererCe[i].sprite = facePackce[i].facepack[indexerCe[i]];
					}
					break;
			} 
		yield return new WaitForEndOfFrame();
	}
	
	/// <summary>
	/// Averages the NilaiHuruf scores over all characters, multiplies by 10 and truncates to an
	/// int. Example: ABD scores 5+3+6 = 14, and 14/3 = 4.67, which times 10 is 46.67, shown as 46.
	/// With no characters the total is 0 and the division is skipped, giving 0.
	/// </summary>
	void GantengMeter()
	{
		int total = 0;
		float tengah;
		int gantengmeter;
		
		for(int i=0;i<hurufArray.Length;i++)
		{
			int nilai = NilaiHuruf(hurufArray[i]);
			
			total += nilai;
		}
		
		Debug.Log(total);
		tengah = total;
		if(hurufArray.Length > 0)
			tengah /= hurufArray.Length;
		tengah *= 10;
		gantengmeter = (int)tengah;
		
		Debug.Log(gantengmeter);
		meterhasil.text = gantengmeter.ToString();
	}
	
	/// <summary>
	/// Maps 'A'..'Z' to 1..26 and anything else to 0, the same table that CharSlotRenderer uses.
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
	/// Score table for GantengMeter: each uppercase letter scores from 3 to 10 and anything else 0.
	/// A 0 still counts in the length, so it lowers the average.
	/// </summary>
	int NilaiHuruf(char huruf)
	{
		int nilai;
		switch(huruf)
		{
			case 'B':
			case 'N':
			case 'W':
					nilai = 3;
					break;
			case 'C':
			case 'I':
			case 'U':
					nilai = 4;
					break;
			case 'A':
			case 'K':
			case 'O':
					nilai = 5;
					break;
			case 'D':
			case 'E':
			case 'G':
			case 'P':
			case 'S':
					nilai = 6;
					break;
			case 'H':
			case 'M':
			case 'R':
					nilai = 7;
					break;
			case 'F':
			case 'J':
			case 'T':
			case 'Y':
					nilai = 8;
					break;
			case 'L':
					nilai = 9;
					break;
			case 'Q':
			case 'V':
			case 'X':
			case 'Z':
					nilai = 10;
					break;
			default:
					nilai = 0;
				break;
				
		}
		return nilai;	
	}
	
	void Update()
	{
		
	}
}
