/*
 * Drives one fighter in a two-fighter match. Public action methods set a state string and choose a
 * side by comparing the opponent's x with this fighter's x. They then fire an Animator trigger,
 * and for strikes they spend energy and spawn a hitbox prefab. Each action starts the AbisGerak
 * coroutine, which calls diam after nunggugerak seconds. Update advances any jump, keeps the
 * standing collider unless crouching, and re-applies the idle trigger while idle. When a Pukulan
 * or Tendangan object hits this fighter, the opponent's landed counters and score rise and a hit
 * effect is spawned.
 */
using UnityEngine;
using System.Collections;

public class Character : MonoBehaviour
{
	/// <summary>
	/// Distance of one step, applied along the fighter's own x axis by keKanan and keKiri.
	/// </summary>
	public float jarakMajuMundur		     = 0.5f;
	/// <summary>
	/// With jarakLompat 0.3 per frame, a jump rises for 12 frames before falling, since 0.3*12 =
	/// 3.6 is the first total at or above this 3.5 ceiling.
	/// </summary>
	public float jarakLompatMaks		 = 3.5f;
	public float jarakLompat		 	 = 0.3f;
	/// <summary>
	/// True while rising. gerakLompat clears it at the peak and sets it back to true on landing, so
	/// the next jump starts upward.
	/// </summary>
	private bool flagLompat 			 = true;
	
	/// <summary>
	/// Offset from the fighter's position where punch hitboxes spawn. The left-side methods negate
	/// the x value.
	/// </summary>
	public float xPukul	 	 		 	 = 0.5f;
	public float yPukul 		 	 	 = 1f;
	
	public float xPukul1	 	 	 	 = 0.5f;
	public float yPukul1 		 		 = 1f;
	
	public float xTendang	 		 	 = 0.5f;
	public float xTendang1	 		 	 = 0.5f;
	
	public float yTendang1	 		 	 = 0.6f;
	
	public float xBertahan	 		 	 = 0.4f;
	public float xBertahan1	 		 	 = 0.4f;
	
	public float yBertahan1	 		 	 = 0.1f;
	
	/// <summary>
	/// Seconds the opening salute lasts before lagiSalam switches to idle.
	/// </summary>
	public float lamaSalam			 	 = 1f;			
	/// <summary>
	/// Delay that AbisGerak waits after each action before calling diam.
	/// </summary>
	public float nunggugerak			 = 0.3f;
	
	//nilai untuk collider
	public float xBerdiriSize			 = 0.2457241f;
	public float yBerdiriSize			 = 2.045328f;
	public float xMenundukSize			 = 0.2692277f;
	public float yMenundukSize			 = 1.760837f;

	/// <summary>
	/// Center offsets applied together with the sizes above by ColliderBerdiri and
	/// ColliderMenunduk. The crouch center sits much lower on y.
	/// </summary>
	public float xBerdiriCenter			 = 0.0384059f;
	public float yBerdiriCenter			 = 0.05337416f;
	public float xMenundukCenter		 = 0.04581689f;
	public float yMenundukCenter		 = -1.946843f;
	
	/// <summary>
	/// Captured once in Start and restored by posisiKembaliKeAwal.
	/// </summary>
	private Vector3 posisiAwal;
	/// <summary>
	/// Height gained in the current jump, tracked apart from the transform so the descent ends
	/// where the jump began.
	/// </summary>
	private float posisiLompat;
	private bool sedangLompat = false;
	
	/// <summary>
	/// Must be assigned, because every direction choice reads its x position.
	/// </summary>
	public Character musuh;
	private Animator gerakan;
	/// <summary>
	/// Action name read by Update: menunduk keeps the crouch collider, and diam re-triggers idle
	/// each frame.
	/// </summary>
	public string state;
	
	/// <summary>
	/// Kept between 0 and jumlahComboMaksimal by TambahJumlahCombo and KurangJumlahCombo.
	/// </summary>
	public int jumlahCombo;
	public int jumlahComboMaksimal;
	public Energi energi;
	
	public GarisKeluar garisKanan;
	public GarisKeluar garisKiri;
	
	public Transform pukulanPrefab;
	public Transform tendanganPrefab;
	public Transform bertahanPrefab;
	
	/// <summary>
	/// Pool that buatEfekSerangan picks from at random, so it must hold at least one prefab.
	/// </summary>
	public Transform[] efekSeranganPrefab;
	public float yTendang;
	public float yBertahan;
	/// <summary>
	/// Offsets for the hit effect. The y value is added to the height of the object that struck.
	/// </summary>
	public float efekSeranganX;
	public float efekSeranganY;
	
	public Nilai nilaiController;
	public NamaGerakanController namaGerakanController; 
	public MainCamera mainCamera;
	private AudioSource audioTerserang;
	
	//nilai pemukulan
	public int jumlahPukulan;
	/// <summary>
	/// The thrown counters rise in this fighter's own attack methods. The Masuk counters are raised
	/// by the struck fighter through its musuh reference.
	/// </summary>
	public int jumlahPukulanMasuk;
	public int jumlahTendangan;
	public int jumlahTendanganMasuk;
	
	// Use this for initialization
	void Start ()
	{
		// The start position is saved before any movement, and the Animator and AudioSource are
		// cached before salam uses the Animator.
		posisiAwal = this.gameObject.transform.position;
		gerakan = gameObject.GetComponent<Animator>();
		audioTerserang = GetComponent<AudioSource>();
		salam();
		// Started by name, so the salute holds for lamaSalam seconds before idle.
		StartCoroutine("lagiSalam");
	}
	
	// Update is called once per frame
	void Update ()
	{
		gerakLompat();
		// collider menunduk bertahan sampai gerakan menunduk selesai
		if(!state.Equals("menunduk"))
		{
			ColliderBerdiri();
		}
		// Calling diam on every idle frame re-sets the facing trigger, so the fighter turns as
		// soon as the opponent crosses to its other side.
		if(state.Equals("diam"))
		{
			diam();
		}
	}
	
	//method untuk salam
	public void salam()
	{
		ColliderBerdiri();
		// Play jumps straight to the idle state facing the opponent, and the salute trigger set
		// below then plays from that pose.
		if(musuh.transform.position.x > this.transform.position.x)
		{
			gerakan.Play("diam_kanan");
		}
		else
		{
			gerakan.Play("diam_kiri");
		}
		string trigger;
		if(musuh.transform.position.x > this.transform.position.x)
		{
			trigger = "salam_kanan";
		}
		else
		{
			trigger = "salam_kiri";
		}
		
		state = "salam";
		gerakan.SetTrigger(trigger);
	}
	
	//method untuk lagi salam
	IEnumerator lagiSalam()
	{
		yield return new WaitForSeconds(lamaSalam);
		diam();
	}
	
	//method untuk diam
	public void diam()
	{
		// Restores the full-height box, so ending a crouch through diam also ends the crouch
		// collider.
		ColliderBerdiri();
		string trigger;
		if(musuh.transform.position.x > this.transform.position.x)
		{
			trigger = "diam_kanan";
		}
		else
		{
			trigger = "diam_kiri";
		}
		
		state = "diam";
		gerakan.SetTrigger(trigger);
	}	
	
	//method untuk abis gerakan selesai
	IEnumerator AbisGerak()
	{
		yield return new WaitForSeconds(nunggugerak);
		diam();
	}
	
	//method untuk maju
	public void maju()
	{
		state = "maju";
		//cek apakah di kanan 
		if(musuh.transform.position.x > this.transform.position.x)
		{
			// Advancing means moving toward the opponent: right when they are to the right,
			// otherwise left. mundur below does the reverse.
			keKanan();
		}
		else
		{
			keKiri();
		}
		StartCoroutine("AbisGerak");
	}
	
	//method untuk mundur
	public void mundur()
	{
		//mundur
		state = "mundur";
		//cek di kanan
		if(musuh.transform.position.x > this.transform.position.x)
		{
			keKiri();
		}
		else
		{
			keKanan();
		}
		StartCoroutine("AbisGerak");
	}
	
	//method untuk ke kanan
	public void keKanan()
	{
		//ke kanan
		
		string trigger;
		// A step right is an advance when the opponent is to the right, and otherwise a retreat
		// while facing left, hence the two trigger names.
		if(musuh.transform.position.x > this.transform.position.x)
		{
			trigger = "maju_kanan";
		}
		else
		{
			trigger = "mundur_kiri";
		}
		
		gerakan.SetTrigger(trigger);
		// Translate uses the object's own space by default, so any rotation of the fighter changes
		// this direction.
		this.gameObject.transform.Translate(new Vector3(jarakMajuMundur,0,0));
		StartCoroutine("AbisGerak");
	}
	
	//method untuk ke kiri
	public void keKiri()
	{
		//ke kiri
		string trigger;
		// Mirror of keKanan: a step left is a retreat when the opponent is on the right.
		if(musuh.transform.position.x > this.transform.position.x)
		{
			trigger = "mundur_kanan";
		}
		else
		{
			trigger = "maju_kiri";
		}
		
		gerakan.SetTrigger(trigger);
		this.gameObject.transform.Translate(new Vector3(-jarakMajuMundur,0,0));
		StartCoroutine("AbisGerak");
	}
	
	//method untuk menunduk
	public void menunduk()
	{
		// The crouch box is set first, and Update leaves it in place until AbisGerak's diam call
		// sets state back to diam.
		ColliderMenunduk();
		if(musuh.transform.position.x > this.transform.position.x)
		{
			menundukKanan();
		}
		else
		{
			menundukKiri();
		}
		StartCoroutine("AbisGerak");
	}
	
	//method untuk menunduk kanan
	public void menundukKanan()
	{
		string trigger = "menunduk_kanan";
		// Crouching reports "menunduk" until AbisGerak returns the fighter to idle.
		state = "menunduk";
		gerakan.SetTrigger(trigger);
		StartCoroutine("AbisGerak");
	}
	
	//method untuk menunduk kiri
	public void menundukKiri()
	{
		string trigger = "menunduk_kiri";
		state = "menunduk";
		gerakan.SetTrigger(trigger);
		StartCoroutine("AbisGerak");
	}
	
	public void lompat()
	{
		state = "lompat";
		// Setting this flag is what starts the movement; gerakLompat moves the fighter on later
		// frames.
		sedangLompat = true;
		diam();
	}
	
	/// <summary>
	/// Moves jarakLompat per frame, so jump speed follows the frame rate. Rising stops once
	/// posisiLompat reaches jarakLompatMaks, and falling stops at zero or below, where both flags
	/// reset.
	/// </summary>
	public void gerakLompat()
	{
		//jika lompat
		if(sedangLompat)
		{
			//naik
			if(flagLompat)
			{
				posisiLompat += jarakLompat;
				this.gameObject.transform.Translate(new Vector3(0,jarakLompat,0));
				if(posisiLompat >= jarakLompatMaks)
				{
					flagLompat = false;
				}
			}
			//turun
			else
			{
				posisiLompat -= jarakLompat;
				this.gameObject.transform.Translate(new Vector3(0,-jarakLompat,0));
				if(posisiLompat <= 0 )
				{
					flagLompat = true;
					sedangLompat = false;
				}
			}
		}
	}
	
	//method untuk pukul
	public void pukul()
	{
		// If energy is too low, pukulKanan or pukulKiri calls diam, which overwrites this state at
		// once.
		state = "pukul";
		//cek apakah di kanan 
		if(musuh.transform.position.x > this.transform.position.x)
		{
			pukulKanan();
		}
		else
		{
			pukulKiri();
		}	
		StartCoroutine("AbisGerak");			
	}
	
	//method untuk pukul1
	public void pukul1()
	{
		state = "pukul1";
		//cek apakah di kanan 
		if(musuh.transform.position.x > this.transform.position.x)
		{
			pukul1Kanan();
		}
		else
		{
			pukul1Kiri();
		}	
		StartCoroutine("AbisGerak");			
	}
	
	//method untuk tendang
	public void tendang()
	{
		state = "tendang";
		//cek apakah di kanan 
		if(musuh.transform.position.x > this.transform.position.x)
		{
			tendangKanan();
		}
		else
		{
			tendangKiri();
		}	
		StartCoroutine("AbisGerak");			
	}
	
	//method untuk tendang1
	public void tendang1()
	{
		state = "tendang1";
		//cek apakah di kanan 
		if(musuh.transform.position.x > this.transform.position.x)
		{
			tendang1Kanan();
		}
		else
		{
			tendang1Kiri();
		}	
		StartCoroutine("AbisGerak");			
	}
	
	//method untuk bertahan
	public void bertahan()
	{
		state = "bertahan";
		//cek apakah di kanan 
		if(musuh.transform.position.x > this.transform.position.x)
		{
			bertahanKanan();
		}
		else
		{
			bertahanKiri();
		}		
		StartCoroutine("AbisGerak");
	}
	
	//method untuk bertahan1
	public void bertahan1()
	{
		state = "bertahan1";
		//cek apakah di kanan 
		if(musuh.transform.position.x > this.transform.position.x)
		{
			bertahan1Kanan();
		}
		else
		{
			bertahan1Kiri();
		}		
		StartCoroutine("AbisGerak");
	}
	
	//method untuk pukul ke kanan
	public void pukulKanan()
	{
		// cekEnergi passes when current energy is at least the cost. On success the punch is
		// counted, named, spawned and animated, and only then is the cost subtracted. Example:
		// with 15 energy and cost 10 it succeeds and leaves 5; the next attempt fails and shows
		// the not-enough message.
		string trigger = "pukul_kanan";
		string namaGerakan = "Katak Melempar Tubuh";
		if(energi.cekEnergi(energi.energiPukulan))
		{
			jumlahPukulan++;
			namaGerakanController.tulisNamaGerakan(namaGerakan);
			buatPukulan(true,xPukul,yPukul);
			gerakan.SetTrigger(trigger);
			energi.kurangEnergi(energi.energiPukulan);
		}
		else
		{
			diam();
			energi.belumCukupEnergi();
		}
	}
	//method untuk pukul1 ke kanan
	public void pukul1Kanan()
	{
		string trigger = "pukul1_kanan";
		string namaGerakan = "Naga Terbang Dalam";
		if(energi.cekEnergi(energi.energiPukulan))
		{
			jumlahPukulan++;
			namaGerakanController.tulisNamaGerakan(namaGerakan);
			buatPukulan(true,xPukul1,yPukul1);
			gerakan.SetTrigger(trigger);	
			energi.kurangEnergi(energi.energiPukulan);
		}	
		else
		{
			diam();
			energi.belumCukupEnergi();
		}	
	}
	//method untuk tendang ke kanan
	public void tendangKanan()
	{
		// Kicks use the energiTendangan cost and the kick prefab. Their y offset yTendang has no
		// default value.
		string trigger = "tendang_kanan";
		string namaGerakan = "Harimau Membuka Jalan";
		if(energi.cekEnergi(energi.energiTendangan))
		{
			jumlahTendangan++;
			namaGerakanController.tulisNamaGerakan(namaGerakan);
			buatTendangan(true,xTendang,yTendang);
			gerakan.SetTrigger(trigger);	
			energi.kurangEnergi(energi.energiTendangan);
		}	
		else
		{
			diam();
			energi.belumCukupEnergi();
		}	
	}
	
	//method untuk tendang1 ke kanan
	public void tendang1Kanan()
	{
		string trigger = "tendang1_kanan";
		string namaGerakan = "Ikan Terbang Menjulang ke Angkasa";
		if(energi.cekEnergi(energi.energiTendangan))
		{
			jumlahTendangan++;
			namaGerakanController.tulisNamaGerakan(namaGerakan);
			buatTendangan(true,xTendang1,yTendang1);
			gerakan.SetTrigger(trigger);	
			energi.kurangEnergi(energi.energiTendangan);
		}	
		else
		{
			diam();
			energi.belumCukupEnergi();
		}	
	}
	
	//method untuk pukul ke kiri
	public void pukulKiri()
	{
		string trigger = "pukul_kiri";
		string namaGerakan = "Katak Melempar Tubuh";
		if(energi.cekEnergi(energi.energiPukulan))
		{
			jumlahPukulan++;
			namaGerakanController.tulisNamaGerakan(namaGerakan);
			// Left-side attacks negate the x offset and pass false for the direction: at x 2 with
			// xPukul 0.5, the hitbox spawns at 1.5 instead of 2.5.
			buatPukulan(false,-xPukul,yPukul);
			gerakan.SetTrigger(trigger);	
			energi.kurangEnergi(energi.energiPukulan);
		}	
		else
		{
			diam();
			energi.belumCukupEnergi();
		}			
	}
	//method untuk pukul1 ke kiri
	public void pukul1Kiri()
	{
		string trigger = "pukul1_kiri";
		string namaGerakan = "Naga Terbang Dalam";
		if(energi.cekEnergi(energi.energiPukulan))
		{
			jumlahPukulan++;
			namaGerakanController.tulisNamaGerakan(namaGerakan);
			buatPukulan(false,-xPukul1,yPukul1);
			gerakan.SetTrigger(trigger);	
			energi.kurangEnergi(energi.energiPukulan);
		}	
		else
		{
			diam();
			energi.belumCukupEnergi();
		}	
	}	
	
	//method untuk tendang ke kiri
	public void tendangKiri()
	{
		string trigger = "tendang_kiri";
		string namaGerakan = "Harimau Membuka Jalan";
		if(energi.cekEnergi(energi.energiTendangan))
		{
			jumlahTendangan++;
			namaGerakanController.tulisNamaGerakan(namaGerakan);
			buatTendangan(false,-xTendang,yTendang);
			gerakan.SetTrigger(trigger);	
			energi.kurangEnergi(energi.energiTendangan);
		}	
		else
		{
			diam();
			energi.belumCukupEnergi();
		}			
	}
	//method untuk tendang1 ke kiri
	public void tendang1Kiri()
	{
		string trigger = "tendang1_kiri";
		string namaGerakan = "Ikan Terbang Menjulang ke Angkasa";
		if(energi.cekEnergi(energi.energiTendangan))
		{
			jumlahTendangan++;
			namaGerakanController.tulisNamaGerakan(namaGerakan);
			buatTendangan(false,-xTendang1,yTendang1);
			gerakan.SetTrigger(trigger);	
			energi.kurangEnergi(energi.energiTendangan);
		}	
		else
		{
			diam();
			energi.belumCukupEnergi();
		}	
	}	
	
	//method untuk bertahan ke kanan
	public void bertahanKanan()
	{
		// Blocks cost no energy and add to no counter. They only show the move name, spawn a
		// defence object and trigger the animation.
		string trigger = "bertahan_kanan";
		string namaGerakan = "Mawar Layu";	
		namaGerakanController.tulisNamaGerakan(namaGerakan);
		buatPertahanan(xBertahan,yBertahan);
		gerakan.SetTrigger(trigger);	
	}
	
	//method untuk bertahan ke kiri
	public void bertahanKiri()
	{
		string trigger = "bertahan_kiri";
		string namaGerakan = "Mawar Layu";	
		namaGerakanController.tulisNamaGerakan(namaGerakan);
		buatPertahanan(-xBertahan,yBertahan);
		gerakan.SetTrigger(trigger);	
	}
	
	//method untuk bertahan1 ke kanan
	public void bertahan1Kanan()
	{
		string trigger = "bertahan1_kanan";
		string namaGerakan = "Rajawali Membuka Sayap";	
		namaGerakanController.tulisNamaGerakan(namaGerakan);
		buatPertahanan(xBertahan1,yBertahan1);
		gerakan.SetTrigger(trigger);	
	}
	
	//method untuk bertahan1 ke kiri
	public void bertahan1Kiri()
	{
		string trigger = "bertahan1_kiri";
		string namaGerakan = "Rajawali Membuka Sayap";
		namaGerakanController.tulisNamaGerakan(namaGerakan);
		buatPertahanan(-xBertahan1,yBertahan1);
		gerakan.SetTrigger(trigger);	
	}
	
	/// <summary>
	/// Places the punch hitbox at this fighter's position plus the offsets, and sets the kanan
	/// field of its Serangan component to the direction. The prefab must carry that component.
	/// </summary>
	public void buatPukulan(bool kanan, float xtambahan, float ytambahan)
	{	
		Transform mainPukulan = Instantiate(pukulanPrefab)as Transform;
		
		float x = this.transform.position.x + xtambahan;
		float y = this.transform.position.y + ytambahan;
		
		mainPukulan.position = new Vector2(x,y);
		mainPukulan.GetComponent<Serangan>().kanan = kanan;
	}
	
	/// <summary>
	/// Same as buatPukulan, but with the kick prefab.
	/// </summary>
	public void buatTendangan(bool kanan, float xtambahan, float ytambahan)
	{	
		Transform mainTendangan = Instantiate(tendanganPrefab)as Transform;
		
		float x;
		float y;
		
		x = this.transform.position.x + xtambahan;
		y = this.transform.position.y + ytambahan;
				
		mainTendangan.position = new Vector2(x,y);
		mainTendangan.GetComponent<Serangan>().kanan = kanan;
	}
	
	/// <summary>
	/// The defence object receives only a position and no direction flag.
	/// </summary>
	public void buatPertahanan(float xtambahan, float ytambahan)
	{	
		Transform mainBertahan= Instantiate(bertahanPrefab)as Transform;
		
		float x = this.transform.position.x + xtambahan;
		float y = this.transform.position.y + ytambahan;
		
		mainBertahan.position = new Vector2(x,y);
	}
	
	/// <summary>
	/// Random.Range with int bounds excludes the upper bound, so any index from 0 to Length-1 can
	/// be chosen.
	/// </summary>
	public void buatEfekSerangan(float xtambahan, float ytambahan)
	{
		//random efek
		int indeksRandom = Random.Range(0,efekSeranganPrefab.Length);
		
		Transform efekSerangan = Instantiate(efekSeranganPrefab[indeksRandom])as Transform;
	
		float x = this.transform.position.x + xtambahan;
		float y = this.transform.position.y + ytambahan;
		
		efekSerangan.position = new Vector2(x,y);
	}
	
	/// <summary>
	/// A Pukulan or Tendangan hit credits the opponent with a landed strike and score, then
	/// efekTerkenaSerangan destroys the hitting object. Out and any other tag change nothing.
	/// </summary>
	void OnCollisionEnter2D(Collision2D coll)
	{
		if(coll.gameObject.tag == "Pukulan")
		{
			musuh.jumlahPukulanMasuk += 1;
			efekTerkenaSerangan(coll);
			
			musuh.nilaiController.tambahNilaiPukulan();
		}
		else if(coll.gameObject.tag == "Tendangan" )
		{
			musuh.jumlahTendanganMasuk += 1;
			efekTerkenaSerangan(coll);
			
			musuh.nilaiController.tambahNilaiTendangan();
		}
		else if(coll.gameObject.tag == "Out")
		{
		}
	}
	
	private void efekTerkenaSerangan(Collision2D coll)
	{
		mainCamera.goyangKanan();
		//play sound		
		string setting = PlayerPrefs.GetString("settingSound","on");
		if(setting.Equals("on"))
		{
			audioTerserang.PlayOneShot(this.audio.clip);
		}
		
		// The y offset is made relative to this fighter because buatEfekSerangan adds this
		// fighter's y back. With this y at 0, hit y 1.2 and efekSeranganY 0.1, the effect lands at
		// 1.3.
		buatEfekSerangan(efekSeranganX,coll.transform.position.y-this.transform.position.y+efekSeranganY);
		// Destroying the hitbox keeps one strike from scoring again on later collisions.
		Destroy(coll.gameObject);		
	}
	
	//method untuk kembalikan posisi ke awal
	public void posisiKembaliKeAwal()
	{
		this.transform.position = posisiAwal;
	}
	
	//method untuk tambah jumlah combo
	public void TambahJumlahCombo()
	{
		// Capped at jumlahComboMaksimal, and calls beyond the cap change nothing.
		if(jumlahCombo < jumlahComboMaksimal)
		{
			jumlahCombo++;
		}
	}
	
	//method untuk kurang jumlah combo
	public void KurangJumlahCombo()
	{
		// Never drops below zero.
		if(jumlahCombo > 0)
		{
			jumlahCombo--;
		}
	}
	
	//method untuk collider ketika berdiri
	public void ColliderBerdiri()
	{
		// Looks up the BoxCollider2D on each call, so the fighter must have one.
		BoxCollider2D boxColl = this.gameObject.GetComponent<BoxCollider2D>();
		boxColl.size =  new Vector2(xBerdiriSize,yBerdiriSize);
		boxColl.center = new Vector2(xBerdiriCenter,yBerdiriCenter);
	}
	
	//method untuk collider ketika menunduk
	public void ColliderMenunduk()
	{
		BoxCollider2D boxColl = this.gameObject.GetComponent<BoxCollider2D>();
		boxColl.size =  new Vector2(xMenundukSize,yMenundukSize);
		boxColl.center = new Vector2(xMenundukCenter,yMenundukCenter);
	}
}
