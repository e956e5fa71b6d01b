/*
 * Shows the generated face and score on the result screen, built from the name, age code and town
 * code stored as one '$'-joined preference. Start runs as a timed coroutine: it hides the buttons,
 * plays the result sound, starts the fire effect, then shows the buttons and removes the
 * placeholder head and hair animations. It then picks six face parts and a score from the
 * uppercase letters and logs the age and town choices in one analytics session. The session is
 * ended and cleared at the end of Start, so OnApplicationQuit only ends it if the app quits while
 * it is still open.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ResultScript : MonoBehaviour{
	public GameObject fireParticle;
	private string nama;
	private string[] tempName;
	private int[] charnum;
	public AudioClip resultSound;
	private int nilaiHurufOp;
	private char[] hurufArray;
	private char[] identifier;

	public GameObject animKepalaObject;
	public GameObject animRambutObject; //karena rambut dianimasi

	public GameObject TopbarObject;
	private SpriteRenderer topbarRenderer;

	public GameObject tubuhObject;
	private SpriteRenderer tubuhRenderer;

	public GameObject shareBtn;
	private SpriteRenderer shareBtnRenderer;
	private BoxCollider2D shareBtnCollider;

	public GameObject saveBtn;
	private SpriteRenderer saveBtnRenderer;
	private BoxCollider2D saveBtnCollider;

	public GameObject lagiBtn;
	private SpriteRenderer lagiBtnRenderer;
	private BoxCollider2D lagiBtnCollider;

	private string asal;
	private string umur;

	private int panjangArray;

	private FlurryAgent _FlurryAgent;

	public GameObject meterText;
	private TextMesh meterhasil;

	public GameObject[] wajah;

	private static SpriteRenderer rambut = null;
	private static SpriteRenderer kepala = null;
	private static SpriteRenderer alis = null;
	private static SpriteRenderer mata = null;
	private static SpriteRenderer kumis = null;
	private static SpriteRenderer jenggot = null;
	private static SpriteRenderer hidung = null;
	private static SpriteRenderer mulut = null;

	private static FacePack rambutFP;
	private static FacePack kepalaFP;
	private static FacePack alisFP;
	private static FacePack mataFP;
	private static FacePack kumisFP;
	private static FacePack jenggotFP;
	private static FacePack hidungFP;
	private static FacePack mulutFP;

	/// <summary>
	/// Awake overwrites the first six slots with components from wajah, and GenerateMuka reads only
	/// those six.
	/// </summary>
	private SpriteRenderer[] spriteRenderer = new SpriteRenderer[] {rambut, kepala, mulut, mata, hidung, alis, kumis, jenggot};
	/// <summary>
	/// Kept parallel to spriteRenderer: the same slot index pairs a renderer with the pack that
	/// supplies its sprites.
	/// </summary>
	private FacePack[] facePack = new FacePack[] {rambutFP, kepalaFP, mulutFP, mataFP, hidungFP, alisFP, kumisFP, jenggotFP};
	private Dictionary<string, string> umurParam = new Dictionary<string, string>();
	private Dictionary<string, string> asalParam = new Dictionary<string, string>();

	private float seconds = 5;
	private bool animJalan=true;

	void Awake(){
		// Read in Awake, so Start can leave early on a first run before any name has been stored.
		tempName = PlayerPrefs.GetString("TempName").Split('$');
		tubuhRenderer = tubuhObject.GetComponent<SpriteRenderer>();

		shareBtnRenderer = shareBtn.GetComponent<SpriteRenderer>();
		shareBtnCollider = shareBtn.GetComponent<BoxCollider2D>();

		saveBtnRenderer = saveBtn.GetComponent<SpriteRenderer>();
		saveBtnCollider = saveBtn.GetComponent<BoxCollider2D>();

		lagiBtnRenderer = lagiBtn.GetComponent<SpriteRenderer>();
		lagiBtnCollider = lagiBtn.GetComponent<BoxCollider2D>();

		topbarRenderer = TopbarObject.GetComponent<SpriteRenderer>();

		spriteRenderer[0] = wajah[0].GetComponent<SpriteRenderer>();
		spriteRenderer[1] = wajah[1].GetComponent<SpriteRenderer>();
		spriteRenderer[2] = wajah[2].GetComponent<SpriteRenderer>();
		spriteRenderer[3] = wajah[3].GetComponent<SpriteRenderer>();
		spriteRenderer[4] = wajah[4].GetComponent<SpriteRenderer>();
		spriteRenderer[5] = wajah[5].GetComponent<SpriteRenderer>();

		facePack[0] = wajah[0].GetComponent<FacePack>();
		facePack[1] = wajah[1].GetComponent<FacePack>();
		facePack[2] = wajah[2].GetComponent<FacePack>();
		facePack[3] = wajah[3].GetComponent<FacePack>();
		facePack[4] = wajah[4].GetComponent<FacePack>();
		facePack[5] = wajah[5].GetComponent<FacePack>();
		meterhasil = meterText.GetComponent<TextMesh>();
	}


	IEnumerator Start(){
		// TempName is name$age$town; a first run has none, so there is no result to show.
		if (tempName.Length < 3)
			yield break;
		// The age and town codes are joined onto the name, so they also change the face and the
		// score; for example "ANI", "b" and "a" give "ANIBA".
		nama = tempName[0] + tempName[1] + tempName[2];
		nama = nama.ToUpper();
		hurufArray = nama.ToCharArray();
		panjangArray = hurufArray.Length;

		audio.clip = resultSound;
		audio.loop = true;

		// Buttons stay hidden and unclickable through the four-second reveal, so the player can't
		// leave or share before the result is shown.
		BtnDisable();
		yield return new WaitForSeconds(2);
		audio.Play();

		yield return new WaitForSeconds (2);

		fireParticle.particleEmitter.emit = true;

		BtnEnable();

		// The face parts are filled in only after the placeholder animation objects are gone.
		Destroy (animKepalaObject);
		Destroy (animRambutObject);

		tubuhRenderer.color = Color.white;
		_FlurryAgent = new FlurryAgent ();
		_FlurryAgent.onStartSession("YOUR_FLURRY_API_KEY");

		_FlurryAgent.logEvent("Generated User");
		GenerateMuka();
		// Runs after GenerateMuka, and both read the hurufArray and panjangArray set at the top of
		// Start.
		GantengMeter();
		yield return new WaitForSeconds(1);
		fireParticle.particleEmitter.emit = false;
		TabelPembandingAnalytics();
		_FlurryAgent.onEndSession ();
		// Cleared so OnApplicationQuit does not end the same session a second time.
		_FlurryAgent = null;
	}

	private void TabelPembandingAnalytics()
	{
		// Index 2 holds the town code and index 1 the age code, matching the order stored in
		// TempName.
		string huruf = tempName[2];
		string usia = tempName[1];

		switch (usia)
		{
		case "a":
			umur = "TK";
			break;
		case "b":
			umur = "SD";
			break;
		case "c":
			umur = "Age of Alay";
			break;
		case "d":
			umur = "Calon Mahasiswa";
			break;
		case "e":
			umur = "Mahasiswa Muda";
			break;
		case "f":
			umur = "Mahasiswa Tua";
			break;
		case "g":
			umur = "Dosen Muda";
			break;
		case "h":
			umur = "Dosen Senior";
			break;
		case "i":
			umur = "Rektor";
			break;
		case "j":
			umur = "Professor";
			break;
		}

		switch(huruf)
		{
		case "a":
			asal = "Bandung";
			break;
		case "b":
			asal = "Jakarta";
			break;
		case "c":
			asal = "Semarang";
			break;
		case "d":
			asal = "Surabaya";
			break;
		case "e":
			asal = "Yogyakarta";
			break;
		}

		// A code that matches no case leaves the field null, and that null is what gets logged.
		umurParam.Add("Umur", umur);
		asalParam.Add("Asal", asal);

		_FlurryAgent.logEvent("Umur User", umurParam);
		_FlurryAgent.logEvent("Asal User", asalParam);
	}


	//Variabel renderer dan collider yag dipanggil disini adalah variabel paling atas di script ini
	private void BtnDisable()
	{
		topbarRenderer.enabled = false;

		shareBtnCollider.enabled = false;
		shareBtnRenderer.enabled = false;
		
		saveBtnCollider.enabled = false;
		saveBtnRenderer.enabled = false;
		
		lagiBtnCollider.enabled = false;
		lagiBtnRenderer.enabled = false;
	}
	
	private void BtnEnable(){
		topbarRenderer.enabled = true;

		shareBtnCollider.enabled = true;
		shareBtnRenderer.enabled = true;
		
		saveBtnCollider.enabled = true;
		saveBtnRenderer.enabled = true;
		
		lagiBtnCollider.enabled = true;
		lagiBtnRenderer.enabled = true;

	}

	void GenerateMuka(){
		int[] indexer = new int[]{0, 0, 0, 0, 0, 0};

		// Letters are dealt round-robin into six totals; "ABCDEFG" gives 1..6 to slots 0..5, then
		// G adds 7 to slot 0 for 8.
		for(int i=0;i<panjangArray;i++){
			int op = TabelOperasi(hurufArray[i]);
			indexer[i%6] = indexer[i%6]+op;		//i % 6 selalu 0,1,2,3,4,5
			// The mod keeps every index in 0..25, so each face pack needs sprites up to index 25
			// for any name to work.
			indexer[i%6] = indexer[i%6]%26;
		}

		for(int i=0;i<6;i++){
			// Slot i uses pack i, so the order of wajah decides which total picks which feature.
			spriteRenderer[i].sprite = facePack[i].facepack[indexer[i]];
		}
	}

	void GantengMeter(){
		int totalnilaiHuruf=0;
		float konversi;
		int gantengmeter;
		for (int i=0;i<panjangArray;i++){
			totalnilaiHuruf = totalnilaiHuruf + NilaiHuruf(hurufArray[i]);
		}
		
		konversi = totalnilaiHuruf;
		// Characters that are not A to Z score zero but still count in the length, which lowers
		// the average.
		konversi = konversi / panjangArray;
		konversi = konversi * 10;

		// The mean letter value times ten, truncated; "ANI" gives (5+3+4)/3 = 4, shown as 40.
		gantengmeter = (int)konversi;
		meterhasil.text = gantengmeter.ToString();
	}

	private int TabelOperasi(char huruf)
	{
		// Maps A to Z onto 1..26 and anything else onto 0, which adds nothing to a face total.
		int op;
		switch(huruf)
		{
		case 'A':
			op = 1;
			break;
		case 'B':
			op = 2;
			break;
		case 'C':
			op = 3;
			break;
		case 'D':
			op = 4;
			break;
		case 'E':
			op = 5;
			break;
		case 'F':
			op = 6;
			break;
		case 'G':
			op = 7;
			break;
		case 'H':
			op = 8;
			break;
		case 'I':
			op = 9;
			break;
		case 'J':
			op = 10;
			break;
		case 'K':
			op = 11;
			break;
		case 'L':
			op = 12;
			break;
		case 'M':
			op = 13;
			break;
		case 'N':
			op = 14;
			break;
		case 'O':
			op = 15;
			break;
		case 'P':
			op = 16;
			break;
		case 'Q':
			op = 17;
			break;
		case 'R':
			op = 18;
			break;
		case 'S':
			op = 19;
			break;
		case 'T':
			op = 20;
			break;
		case 'U':
			op = 21;
			break;
		case 'V':
			op = 22;
			break;
		case 'W':
			op = 23;
			break;
		case 'X':
			op = 24;
			break;
		case 'Y':
			op = 25;
			break;
		case 'Z':
			op = 26;
			break;
		default:
			op = 0;
			break;
		}
		return op;
	}

	private int NilaiHuruf(char huruf)
	{
		// Gives each letter a fixed weight from 3 to 10, and anything else 0; GantengMeter
		// averages these weights.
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


	void Update(){
	}

	void OnApplicationQuit(){
		// The session only exists during Start, from its creation until it is ended.
		if (_FlurryAgent != null)
			_FlurryAgent.onEndSession ();
	}
}
