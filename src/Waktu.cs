using UnityEngine;

public class Waktu : MonoBehaviour {
	public GameObject waktu;
	public BabakController start;
	
	// pop up
	public Transform timesupPrefab;
	
	public int lamaWaktuAwal = 120;
	public int lamaWaktu = 120;
	public int lamaWaktuAsli = 30;
	public int batasWaktu = 10;
	
	private bool flag = true;
	
	public float timeScale = 1f;
	// Use this for initialization
	void Start () {
		// di awal, lama waktunya adalah aslinya
		lamaWaktu = lamaWaktuAwal;
		// lama babak dari setting
		lamaWaktuAsli = PlayerPrefs.GetInt("settingLamaMain", lamaWaktuAsli);
		// babak mulai tanpa pause
		Time.timeScale = timeScale;
	}
	
	// Update is called once per frame
	void Update () {
		// ketika game dimulai, maka waktu berkurang satu-satu
		if (flag == true && start.bolehMulai == true) {
			// One tick lasts lamaWaktuAsli/lamaWaktu seconds, so 120 ticks with lamaWaktuAsli 30
			// run the count over 30 seconds, 0.25 seconds each.
			InvokeRepeating("CountDown", 1f, (float)lamaWaktuAsli/lamaWaktu);
			// The flag makes sure the countdown is scheduled only once.
			flag = false;
		}
		// Checked every frame, so the stop trigger keeps being set while the count rests at zero.
		if (lamaWaktu == 0) {
			selesai();
		}
	}
	
	void CountDown() {
		// jika waktu yang disuruh lebih besar dari 0 dan game udah dimulai 
		if (lamaWaktu >= 0 && start.bolehMulai == true) {
			// untuk text box
			waktu.gameObject.GetComponent<TextMesh>().text = string.Empty + lamaWaktu;
			// The shown number is the count before this decrement, so the text shows 1 on the tick
			// that leaves lamaWaktu at 0.
			lamaWaktu -= 1;
		} else {
			// brenti
			start.bolehMulai = false;
		}
		
		// waktu udah deket sama selesai
		if (lamaWaktu <= batasWaktu && lamaWaktu > 0) {
			// bunyi
			AudioSource audioSource = waktu.gameObject.GetComponent<AudioSource>();
			// The last batasWaktu ticks play the clip, turn the text red and fire the grow
			// animation.
			audioSource.PlayOneShot(audioSource.clip);
			
			// ganti warna
			gantiWarnaTulisan();
			
			// membuat membesar malah ga keliatan
			membesar();
		}
	}
	
	public void gantiWarnaTulisan(){
		waktu.gameObject.GetComponent<TextMesh>().color = Color.red;
	}
	
	public void membesar() {
		Animator anim = waktu.GetComponent<Animator>();
		anim.SetTrigger ("waktu_abis");
	}
	
	public void selesai() {
		Animator anim = waktu.GetComponent<Animator>();
		anim.SetTrigger ("waktu_berhenti");
	}
	
	public void BuatTimesUp() {
		Instantiate (timesupPrefab);
	}
}
