/*
 * Builds every scene of the game in code. Daftarkan pairs each scene name with a builder action in
 * Host.Scenes, and the ten level and scene names all share the Arena builder. Each builder creates
 * GameObjects through the small helpers (Obj, Komponen, Panel, Tulisan, Teks3D, Tombol) and then
 * fills the public fields of the game's behaviours, often with objects built a few lines earlier.
 * Most scenes share MenuDanPanel for their panels and Back-key handling. Templates for spawned
 * objects are built as ordinary objects and passed through Host.Prefab, and their Transforms are
 * stored in prefab fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UIText = UnityEngine.UI.Text;

/// <summary>
/// The build settings and the scenes, as the Unity editor would hold them: each scene is built from
/// the game's own classes, every field wired as its Inspector would be. Art and sound are blank
/// placeholders.
/// </summary>
public static class Scenes
{
	public static void Daftarkan()
	{
		// A fresh list on every call, so calling Daftarkan again replaces all earlier
		// registrations rather than adding to them.
		Host.Scenes = new List<KeyValuePair<string, Action>>();
		Tambah("splash", Pembuka);
		Tambah("main", Utama);
		Tambah("karakter", PilihKarakter);
		Tambah("pilihlevel", PilihLevel);
		Tambah("loading", Memuat);
		// Arena takes no argument, so level1 to level5 and scene1 to scene5 all build the same
		// content and differ only by scene name.
		for (int i = 1; i <= 5; i++) Tambah("level" + i, Arena);
		for (int i = 1; i <= 5; i++) Tambah("scene" + i, Arena);
		Tambah("latihan", Latihan);
		Tambah("award", Penghargaan);
		Tambah("petunjuk", Bantuan);
		Tambah("credit", Kredit);
		// The quiz scene is registered but builds no objects.
		Tambah("kuis", () => { });
	}

	static void Tambah(string nama, Action bangun)
	{
		Host.Scenes.Add(new KeyValuePair<string, Action>(nama, bangun));
	}

	//===============pembantu===========
	static GameObject Obj(string nama, float x = 0, float y = 0, GameObject induk = null)
	{
		GameObject go = new GameObject(nama);
		// The parent is set before localPosition, so x and y are relative to induk. For example,
		// LabelKoin at (0, -1.5) under Koin sits 1.5 units below the coin.
		if (induk != null) go.transform.parent = induk.transform;
		go.transform.localPosition = new Vector3(x, y, 0);
		return go;
	}

	static T Komponen<T>(string nama, float x = 0, float y = 0, GameObject induk = null) where T : Component, new()
	{
		// Every call makes a separate GameObject holding just a Transform and the one component T.
		return Obj(nama, x, y, induk).AddComponent<T>();
	}

	static GameObject Panel(string nama, GameObject induk = null)
	{
		GameObject panel = Obj(nama, 0, 0, induk);
		panel.AddComponent<Image>();
		// Panels start hidden. Their children report activeInHierarchy false until the panel is
		// shown, so Lihat and Pemain's taps ignore them.
		panel.SetActive(false);
		return panel;
	}

	static UIText Tulisan(string nama, string isi, GameObject induk = null, float x = 0, float y = 0)
	{
		UIText t = Komponen<UIText>(nama, x, y, induk);
		t.text = isi;
		return t;
	}

	// tulisan di dunia game, diurutkan oleh Text
	static TextMesh Teks3D(string nama, string isi, float x = 0, float y = 0, GameObject induk = null)
	{
		TextMesh t = Komponen<TextMesh>(nama, x, y, induk);
		t.text = isi;
		t.gameObject.AddComponent<MeshRenderer>();
		t.gameObject.AddComponent<Text>();
		return t;
	}

	static GameObject Tombol(string nama, string label, GameObject induk = null)
	{
		GameObject tombol = Obj(nama, 0, 0, induk);
		tombol.AddComponent<Image>();
		tombol.AddComponent<Button>();
		tombol.AddComponent<Animator>();
		// The label is a child named after the button plus "Teks", and it is hidden together with
		// its button.
		Tulisan(nama + "Teks", label, tombol);
		return tombol;
	}

	static BoxCollider2D Kotak(GameObject go, float lebar, float tinggi)
	{
		BoxCollider2D box = go.AddComponent<BoxCollider2D>();
		box.size = new Vector2(lebar, tinggi);
		return box;
	}

	static AudioSource Suara(GameObject go)
	{
		AudioSource a = go.AddComponent<AudioSource>();
		// The clip holds no sound data and only carries the object's name. Program reports plays
		// by counting, not by clip.
		a.clip = new AudioClip { name = go.name };
		return a;
	}

	static Splash Hilang(GameObject go, float lama)
	{
		Splash s = go.AddComponent<Splash>();
		// The lama argument is stored in the Splash's speed field.
		s.speed = lama;
		return s;
	}

	static Transform Prefab(GameObject go)
	{
		return Host.Prefab(go).transform;
	}

	/// <summary>Menu with its panels (setting, help, pause, exit, global) and the Back key.</summary>
	static Menu MenuDanPanel(string kembaliKe, bool quit, bool pause)
	{
		Menu menu = Komponen<Menu>("Menu");
		// Menu and EventHandler are given the same panel objects, so a panel that one shows or
		// hides is the same one the other sees.
		menu.button = Tombol("TombolPause", "II").GetComponent<Button>();
		menu.pause_panel = Panel("PanelPause");
		Tulisan("TulisanPause", "Pause", menu.pause_panel);
		menu.help_panel = Panel("PanelHelp");
		Tulisan("TulisanHelp", "Pukul dan tendang lawan, tangkis serangannya.", menu.help_panel);
		menu.exit_panel = Panel("PanelKeluar");
		Tulisan("TulisanKeluar", "Keluar dari permainan?", menu.exit_panel);
		menu.global_panel = Panel("PanelGlobal");
		Tulisan("TulisanGlobal", "Pencak Silat", menu.global_panel);
		menu.setting_panel = Panel("PanelSetting");
		// Setting lives inside the setting panel, so it is inactive in the hierarchy whenever that
		// panel is hidden.
		Setting setting = Komponen<Setting>("Setting", 0, 0, menu.setting_panel);
		setting.buttonTime = Tombol("TombolWaktu", "", menu.setting_panel).transform;
		setting.buttonSound = Tombol("TombolSound", "", menu.setting_panel).transform;
		setting.buttonMusic = Tombol("TombolMusic", "", menu.setting_panel).transform;

		EventHandler kembali = Komponen<EventHandler>("EventHandler");
		// kembaliKe, quit and pause are passed through unchanged. The main menu sets quit, the
		// arena sets pause, and every other scene passes "main", false, false.
		kembali.scene = kembaliKe;
		kembali.quit = quit;
		kembali.pause = pause;
		kembali.menu_exit = menu.exit_panel;
		kembali.pause_panel = menu.pause_panel;
		kembali.setting_panel = menu.setting_panel;
		kembali.help_panel = menu.help_panel;
		return menu;
	}

	static GlobalStatus Status()
	{
		GlobalStatus status = Komponen<GlobalStatus>("GlobalStatus");
		// Coin and life texts are top-level objects at fixed points (300, 230) and (300, 200), not
		// children of any panel.
		status.tulisanKoin = Tulisan("Koin", "", null, 300, 230).gameObject;
		status.tulisanNyawa = Tulisan("Nyawa", "", null, 300, 200).gameObject;
		return status;
	}

	static MainCamera Kamera(float geser, int banyakHalaman)
	{
		MainCamera kamera = Komponen<MainCamera>("MainCamera");
		kamera.gameObject.AddComponent<Camera>();
		kamera.geser = geser;
		// Only geser and the page count vary per scene. The move time of 0.1 and the 0.5 shift are
		// the same everywhere.
		kamera.lama = 0.1f;
		kamera.banyakPergeseran = 0.5f;
		kamera.banyakLevel = banyakHalaman;
		return kamera;
	}

	//===============scene menu===========
	static void Pembuka()
	{
		Teks3D("Logo", "Pencak Silat");
		SplashScreen splash = Komponen<SplashScreen>("SplashScreen");
		splash.lama = 2;
		// The splash goes on to the main menu after lama seconds.
		splash.scene = "main";
	}

	static void Utama()
	{
		Teks3D("Judul", "Pencak Silat");
		MenuDanPanel("main", true, false);
		Tombol("TombolSetting", "Setting");
		Tombol("TombolHelp", "Help");
		Tombol("TombolAward", "Award");
		Status();
		Komponen<Save>("Save");
	}

	static void PilihKarakter()
	{
		KarakterController pilih = Komponen<KarakterController>("PilihKarakter", 10, 0);
		pilih.banyakPilihan = 3;
		// Portraits sit at x -3, 0 and 3 under the picker at x 10, which gives world x 7, 10 and
		// 13. With (i - 1) * 3, i = 0 yields -3.
		for (int i = 0; i < 3; i++) Komponen<Image>("Potret" + (i + 1), (i - 1) * 3, 0, pilih.gameObject);
		ShowCharacter geser = pilih.gameObject.AddComponent<ShowCharacter>();
		geser.jarakMasuk = 10;
		geser.jarakKeluar = 10;
		MenuDanPanel("main", false, false);
	}

	static void PilihLevel()
	{
		// A shift of 10 over 5 pages matches jarakAntarKoin 10 and jumlahLevel 5, giving one coin
		// per camera page.
		MainCamera kamera = Kamera(10, 5);
		kamera.pilihLevel = true;

		GameObject panel = Panel("PanelLevel");
		PanelLevel panelLevel = panel.AddComponent<PanelLevel>();
		Tombol("TombolGo", "Go", panel);
		Tulisan("JudulLevel", "", panel);
		Tulisan("DeskripsiLevel", "", panel);

		// The coin template has a sprite, a KoinMelati, a 2 by 2 box and a label. It becomes a
		// prefab for LevelController.
		GameObject koin = Obj("Koin");
		koin.AddComponent<SpriteRenderer>();
		koin.AddComponent<KoinMelati>();
		Kotak(koin, 2, 2);
		Teks3D("LabelKoin", "", 0, -1.5f, koin);

		LevelController level = Komponen<LevelController>("LevelController");
		level.panelDesc = panelLevel;
		level.koinPrefab = Prefab(koin);
		level.mainCamera = kamera;
		level.jumlahLevel = 5;
		level.jarakAntarKoin = 10;
		// Five descriptions, one for each of the five levels.
		level.deskripsi = new[] {
			"Babak pertama: kenali gerakan lawan.",
			"Lawan mulai menyerang balik.",
			"Jaga energi, tangkis tendangan.",
			"Lawan cepat dan berani.",
			"Pertarungan penentuan." };

		// The swipe handler drives the same camera that LevelController holds.
		Komponen<Swipe>("Swipe").mainCamera = kamera;
		MenuDanPanel("main", false, false);
	}

	static void Memuat()
	{
		Teks3D("TulisanLoading", "Loading...");
		LoadingController loading = Komponen<LoadingController>("LoadingController");
		// The tips text starts empty. LoadingController gets the file name "tips" and a duration
		// of 3.
		loading.isiLoading = Tulisan("Tips", "").gameObject;
		loading.lamaLoading = 3;
		loading.namaFile = "tips";
	}

	static void Penghargaan()
	{
		MainCamera kamera = Kamera(10, 3);
		kamera.pilihAward = true;
		string[] award = { "Pendekar Muda", "Pendekar Tangguh", "Pendekar Utama" };
		// Award texts are stacked 10 units apart at y 0, -10 and -20. The camera's shift of 10
		// over 3 pages and kananKiri false match this vertical layout.
		for (int i = 0; i < award.Length; i++) Teks3D("Award" + (i + 1), award[i], 0, -10 * i);
		Swipe swipe = Komponen<Swipe>("Swipe");
		swipe.mainCamera = kamera;
		swipe.kananKiri = false;
		MenuDanPanel("main", false, false);
	}

	static void Bantuan()
	{
		string[] isi = {
			"Geser joystick ke kiri dan kanan untuk berjalan, ke atas untuk melompat.",
			"Tombol pukul dan tendang menyerang lawan; serangan yang masuk menambah skor.",
			"Tombol bertahan menangkis serangan lawan tanpa energi.",
			"Skor tertinggi saat waktu habis memenangkan babak." };
		GameObject selanjutnya = null;
		// Pages are built last to first so each can point to the page after it. For four pages,
		// Halaman4 is built first with no successor, so it gets terakhir true and otomatis false.
		// Halaman1 to Halaman3 get otomatis true, and only Halaman1 starts shown.
		for (int i = isi.Length - 1; i >= 0; i--)
		{
			Petunjuk halaman = Komponen<Petunjuk>("Halaman" + (i + 1));
			Tulisan("IsiHalaman" + (i + 1), isi[i], halaman.gameObject);
			halaman.waktuExist = 4;
			halaman.selanjutnya = selanjutnya;
			halaman.terakhir = selanjutnya == null;
			halaman.otomatis = selanjutnya != null;
			halaman.gameObject.SetActive(i == 0);
			selanjutnya = halaman.gameObject;
		}
		MenuDanPanel("main", false, false);
	}

	static void Kredit()
	{
		CreditContent kredit = Komponen<CreditContent>("Kredit");
		Tulisan("IsiKredit", "", kredit.gameObject);
		// Four credit lines with lamaTampil 2.
		kredit.konten = new[] { "Programmer", "Desain Karakter", "Musik dan Suara", "Terima Kasih" };
		kredit.lamaTampil = 2;
		MenuDanPanel("main", false, false);
	}

	//===============pertarungan===========
	class Prefabs
	{
		/// <summary>
		/// One set of templates is built per arena and shared by both fighters.
		/// </summary>
		public Transform pukulan, tendangan, bertahan, namaGerakan, efek1, efek2;
	}

	static Transform BuatSerangan(string nama, string tag, float tinggi)
	{
		GameObject go = Obj(nama);
		go.tag = tag;
		go.AddComponent<SpriteRenderer>();
		// The box is 0.3 wide and tinggi high. The punch and kick both pass 0.3, so the two differ
		// only by name and tag.
		Kotak(go, 0.3f, tinggi);
		go.AddComponent<Serangan>().speed = 0.1f;
		Hilang(go, 0.3f);
		return Prefab(go);
	}

	static Prefabs BuatPrefabs()
	{
		Prefabs p = new Prefabs();
		p.pukulan = BuatSerangan("Pukulan", "Pukulan", 0.3f);
		p.tendangan = BuatSerangan("Tendangan", "Tendangan", 0.3f);
		GameObject tahan = Obj("Pertahanan");
		tahan.tag = "Pertahanan";
		tahan.AddComponent<SpriteRenderer>();
		tahan.AddComponent<Pertahanan>();
		Kotak(tahan, 0.3f, 2);
		Hilang(tahan, 0.3f);
		p.bertahan = Prefab(tahan);
		TextMesh nama = Teks3D("NamaGerakan", "");
		nama.gameObject.AddComponent<NamaGerakan>().speed = 0.02f;
		Hilang(nama.gameObject, 1);
		p.namaGerakan = Prefab(nama.gameObject);
		// Hilang returns the Splash it added, so .gameObject leads back to the effect object
		// before it is turned into a prefab.
		p.efek1 = Prefab(Hilang(Komponen<SpriteRenderer>("Efek1").gameObject, 0.3f).gameObject);
		p.efek2 = Prefab(Hilang(Komponen<SpriteRenderer>("Efek2").gameObject, 0.3f).gameObject);
		return p;
	}

	/// <summary>A fighter with its energy bar, score, move names and attack prefabs.</summary>
	static Character Petarung(string nama, float x, Prefabs p, BabakController babak, MainCamera kamera, bool npc)
	{
		GameObject go = Obj(nama, x, 0);
		go.AddComponent<SpriteRenderer>();
		go.AddComponent<Animator>();
		go.AddComponent<BoxCollider2D>();
		Suara(go);
		Character c = go.AddComponent<Character>();
		c.pukulanPrefab = p.pukulan;
		c.tendanganPrefab = p.tendangan;
		c.bertahanPrefab = p.bertahan;
		c.efekSeranganPrefab = new[] { p.efek1, p.efek2 };
		c.yTendang = 0.5f;
		c.yBertahan = 0.5f;
		c.efekSeranganY = 0.5f;
		c.jumlahComboMaksimal = 5;
		c.mainCamera = kamera;

		// The move-name controller is a child 2.5 units above the fighter, so it follows the
		// fighter's position.
		NamaGerakanController namaGerakan = Komponen<NamaGerakanController>("NamaGerakan" + nama, 0, 2.5f, go);
		namaGerakan.namaGerakanPrefab = p.namaGerakan;
		c.namaGerakanController = namaGerakan;

		// sisi puts the user's HUD on the left (x -4) and the NPC's on the right (x 4). The energy
		// bar is at y 4, the score at 3.5 and the status text at -3.
		float sisi = npc ? 1 : -1;
		Energi energi = Komponen<Energi>("Energi" + nama, 4 * sisi, 4);
		energi.gameObject.AddComponent<Animator>();
		energi.scale = 2;
		energi.start = babak;
		energi.namaGerakanController = namaGerakan;
		c.energi = energi;

		TextMesh skor = Teks3D("Nilai" + nama, "", 4 * sisi, 3.5f);
		skor.gameObject.AddComponent<Animator>();
		Suara(skor.gameObject);
		// The score logic sits on the score text object, which also carries its own sound and
		// Animator.
		c.nilaiController = skor.gameObject.AddComponent<Nilai>();
		c.nilaiController.npc = npc;

		TextMesh status = Teks3D("Status" + nama, "", 4 * sisi, -3);
		status.gameObject.AddComponent<StatusSerangan>().karakter = c;
		return c;
	}

	static GarisKeluar Garis(string nama, float x, Character user, Character npc)
	{
		GarisKeluar garis = Komponen<GarisKeluar>(nama, x, 0);
		// Each boundary line is tagged "Out" and has a 0.2 by 4 box and its own "OUT!" template.
		garis.tag = "Out";
		Kotak(garis.gameObject, 0.2f, 4);
		garis.karakterUser = user;
		garis.karakterNpc = npc;
		garis.outPrefab = Prefab(Teks3D("Out", "OUT!").gameObject);
		Hilang(garis.outPrefab.gameObject, 1);
		return garis;
	}

	static VirtualJoystick Joystick(Character user, BabakController babak)
	{
		VirtualJoystick joystick = Komponen<Image>("Joystick", 50, 50).gameObject.AddComponent<VirtualJoystick>();
		// The joystick area is 200 by 200 at (50, 50), with an 80 by 80 knob, Tuas, as its child.
		joystick.gameObject.AddComponent<RectTransform>().sizeDelta = new Vector2(200, 200);
		Komponen<Image>("Tuas", 0, 0, joystick.gameObject).gameObject.AddComponent<RectTransform>().sizeDelta = new Vector2(80, 80);
		joystick.karakterUser = user;
		joystick.babakController = babak;
		joystick.kecepatanGerak = 0.2f;
		joystick.kecepatanLompat = 0.5f;
		joystick.batasKananKiri = 0.3f;
		joystick.batasAtas = 0.5f;
		joystick.batasBawah = 0.5f;
		return joystick;
	}

	static void Arena()
	{
		// The arena is the only scene whose Back handling is built with pause set.
		MenuDanPanel("main", false, true);
		MainCamera kamera = Kamera(0.2f, 1);
		BabakController babak = Komponen<BabakController>("Babak");
		Prefabs p = BuatPrefabs();
		Character user = Petarung("User", -2, p, babak, kamera, false);
		user.tag = "Player";
		Character npc = Petarung("Npc", 2, p, babak, kamera, true);
		// The fighters point at each other and share the same two lines at x -6 and 6, and each
		// line refers back to both of them.
		user.musuh = npc;
		npc.musuh = user;
		user.garisKiri = npc.garisKiri = Garis("GarisKiri", -6, user, npc);
		user.garisKanan = npc.garisKanan = Garis("GarisKanan", 6, user, npc);

		Waktu waktu = Komponen<Waktu>("Waktu");
		TextMesh jam = Teks3D("Jam", "", 0, 4);
		Suara(jam.gameObject);
		jam.gameObject.AddComponent<Animator>();
		waktu.waktu = jam.gameObject;
		waktu.start = babak;
		TextMesh timesUp = Teks3D("TimesUp", "Time's Up!", 0, 1);
		Hilang(timesUp.gameObject, 2);
		waktu.timesupPrefab = Prefab(timesUp.gameObject);

		JuriController juri = Komponen<JuriController>("Juri");
		juri.nilaiUser = user.nilaiController;
		juri.nilaiNpc = npc.nilaiController;
		juri.user = user;
		juri.npc = npc;
		juri.babakController = babak;
		// The judges' panels come from Panel, so evaluation, win and lose screens all start
		// hidden.
		juri.evaluasiMenu = Panel("Evaluasi");
		Tulisan("EvaluasiUser", "", juri.evaluasiMenu, -150, 0);
		Tulisan("EvaluasiNpc", "", juri.evaluasiMenu, 150, 0);
		juri.tulisanWin = Panel("TulisanWin");
		Tulisan("TeksWin", "", juri.tulisanWin);
		juri.menuMenang = Panel("MenuMenang");
		Tulisan("TulisanMenang", "You Win!", juri.menuMenang);
		Tombol("TombolLanjut", "Next Level", juri.menuMenang);
		juri.menuKalah = Panel("MenuKalah");
		Tulisan("TulisanKalah", "You Lose", juri.menuKalah);
		Tombol("TombolUlang", "Replay", juri.menuKalah);

		// BabakController's Update calls waktu.BuatTimesUp and juriController.Evaluasi, and
		// restartBabak resets both fighters and waktu, so all four fields are wired here.
		babak.waktu = waktu;
		babak.juriController = juri;
		babak.user = user;
		babak.npc = npc;

		NPCController ai = Komponen<NPCController>("NPC");
		ai.npc = npc;
		ai.start = babak;
		ai.nama_file = "keputusan";
		ai.banyakAtribut = 4;
		ai.panjangData = 80;
		// Four attribute names, matching banyakAtribut 4.
		ai.namaAtribut = new[] { "gerak_user", "jarak_user", "energi_npc", "hasil" };
		ai.FILE_NAME = "ujicoba.txt";

		KarakterController karakter = Komponen<KarakterController>("PilihKarakter");
		karakter.inStage = true;
		karakter.banyakPilihan = 3;
		karakter.karakterUser = user;
		karakter.karakterNpc = npc;
		// Three placeholder animators and three sprites per facing side, named Karakter1 to
		// Karakter3.
		karakter.animatorKarakter = Enumerable.Range(1, 3).Select(i => new RuntimeAnimatorController { name = "Karakter" + i }).ToArray();
		karakter.spriteKarakterKanan = Enumerable.Range(1, 3).Select(i => new Sprite { name = "Karakter" + i + "Kanan" }).ToArray();
		karakter.spriteKarakterKiri = Enumerable.Range(1, 3).Select(i => new Sprite { name = "Karakter" + i + "Kiri" }).ToArray();

		Joystick(user, babak);
		Splash mulai = Hilang(Teks3D("SplashMulai", "Ready... Fight!", 0, 1).gameObject, 0.5f);
		// The "Ready... Fight!" text is given the round through mulai and has nungguStart set.
		mulai.nungguStart = true;
		mulai.mulai = babak;
	}

	//===============latihan===========
	static void Latihan()
	{
		MenuDanPanel("main", false, false);
		MainCamera kamera = Kamera(0.2f, 1);
		BabakController babak = Komponen<BabakController>("Babak");
		// Practice sets the wait to 1 second instead of BabakController's default of 3.
		babak.lamaMenunggu = 1;
		Prefabs p = BuatPrefabs();
		Character user = Petarung("User", 0, p, babak, kamera, false);
		user.tag = "Player";
		// sasaran berdiri jauh di kanan, tanpa NPCController
		Character sasaran = Obj("Sasaran", 30, 0).AddComponent<Character>();
		sasaran.gameObject.AddComponent<Animator>();
		sasaran.gameObject.AddComponent<SpriteRenderer>();
		sasaran.gameObject.AddComponent<BoxCollider2D>();
		user.musuh = sasaran;
		sasaran.musuh = user;
		Status();

		GameObject duit = Obj("Duit");
		duit.AddComponent<SpriteRenderer>();
		duit.AddComponent<Duit>();
		Kotak(duit, 0.5f, 0.5f);
		// One money template is shared by both producers.
		Transform duitPrefab = Prefab(duit);

		GameObject robot = Obj("Robot");
		robot.tag = "Robot";
		robot.AddComponent<SpriteRenderer>();
		robot.AddComponent<Robot>();
		robot.AddComponent<PenghasilDuit>();
		robot.AddComponent<Serangan>().speed = 0.05f;
		Kotak(robot, 1, 2);
		Produksi pabrikRobot = Komponen<Produksi>("ProduksiRobot", 6, 0);
		pabrikRobot.objekPrefab = Prefab(robot);
		// Robots come at a constant 6-second interval from x 6 and feed the user's score.
		pabrikRobot.konstan = true;
		pabrikRobot.waktu = 6;
		pabrikRobot.produksiRobot = true;
		pabrikRobot.nilaiUser = user.nilaiController;
		pabrikRobot.duitPrefab = duitPrefab;

		GameObject benda = Obj("Benda");
		benda.AddComponent<SpriteRenderer>();
		benda.AddComponent<PenghasilDuit>();
		Serangan terbang = benda.AddComponent<Serangan>();
		terbang.random = true;
		terbang.speed = 0.05f;
		terbang.y = 1;
		terbang.v = 0.05f;
		Kotak(benda, 0.5f, 0.5f);
		Produksi pabrikBenda = Komponen<Produksi>("ProduksiBenda", 8, 0.3f);
		// Flying objects start from (8, 0.3). waktu starts at 3, with waktuMin 3 and waktuMaks 8,
		// and each object carries a Serangan with random set, y 1 and v 0.05.
		pabrikBenda.objekPrefab = Prefab(benda);
		pabrikBenda.waktu = 3;
		pabrikBenda.waktuMin = 3;
		pabrikBenda.waktuMaks = 8;
		pabrikBenda.duitPrefab = duitPrefab;
	}
}
