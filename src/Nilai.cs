using UnityEngine;

/// <summary>
/// Score display with animation and sound. The text refreshes every frame, and the sound setting is
/// reread every frame from PlayerPrefs.
/// </summary>
public class Nilai : MonoBehaviour {

	//asumsi
	public bool npc;

	//score
	public int nilai;

	private Animator animNilai;
	private AudioSource audioNilai;
	
	private string sound;

	/// <summary>
	/// Points for a kick and a punch, added by tambahNilaiTendangan and tambahNilaiPukulan.
	/// </summary>
	public int nilaiTendangan = 2;
	public int nilaiPukulan = 1;

	void Start () {
	
		//ngambil animator biar bisa dipanggil aanimasi tambah skornya
		animNilai = transform.GetComponent<Animator>();
		
		//ngambil audio biar bisa dimainkan sound tambah skornya
		audioNilai = transform.GetComponent<AudioSource>();

	}
	
	// Update is called once per frame
	void Update () {
	
		//untuk ngeload skor yg terhitung
		gameObject.GetComponent<TextMesh>().text = "Score: "+nilai;
	
		// Sound plays unless the setting holds something other than "on"; it defaults to "on".
		sound = PlayerPrefs.GetString ("settingSound", "on");

	}

	//dipanggil sama mekanik gerakan pukul dan tendang
	public void tambahNilai(int nilaiTambah){
		//script ini dipanggil pas player/user pukul atau tendang
		//kalo npc cetak karakter npc kontak dengan karakter user
		
		//animasi mainin animasi nambahin score
		animNilai.SetTrigger ("tambah_nilai");

		if (sound.Equals ("on")) {
		
			//mainin sound nambahin score
			audioNilai.PlayOneShot (audio.clip);
		}

		//nilai nambah
		nilai = nilai + nilaiTambah;	
	
	}

	public void tambahNilaiTendangan(){
		//script ini dipanggil pas player/user pukul atau tendang
		//kalo npc cetak karakter npc kontak dengan karakter user
		
		//animasi mainin animasi nambahin score
		animNilai.SetTrigger ("tambah_nilai");
		
		if (sound.Equals ("on")) {
			
			//mainin sound nambahin score
			audioNilai.PlayOneShot (audio.clip);
		}
		
		//nilai nambah
		nilai = nilai + nilaiTendangan;	
		
	}

	public void tambahNilaiPukulan(){
		//script ini dipanggil pas player/user pukul atau tendang
		//kalo npc cetak karakter npc kontak dengan karakter user
		
		//animasi mainin animasi nambahin score
		animNilai.SetTrigger ("tambah_nilai");
		
		if (sound.Equals ("on")) {
			
			//mainin sound nambahin score
			audioNilai.PlayOneShot (audio.clip);
		}
		
		//nilai nambah
		nilai = nilai + nilaiPukulan;	
		
	}
	
}
