/*
 * Runs the menu-side scenes through the host: splash, main, settings, guide, credits, character
 * choice, level select, loading and awards. Each test opens a scene with Buka, acts through
 * Lakukan command strings and advances time with Tunggu or single Host.Step calls, all of which
 * are helpers of Uji. Settings written through PlayerPrefs carry over between scenes within one
 * test. The last-but-one test points PlayerPrefs at a temporary file and calls Host.Reset, which
 * reopens PlayerPrefs in memory. Reopening the file afterwards shows that coins, scores and locks
 * are read back from disk.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The menu-side scenes as the start builds them, with the saved coins, scores and sorting.</summary>
public class MenuTests : Uji
{
	[Fact]
	public void SplashKeMain()
	{
		Buka("splash");
		// The switch is checked on both sides of two seconds: still splash after 1.9 s, and main
		// by 2.1 s.
		Tunggu(1.9f);
		Assert.Equal("splash", Host.SceneName);
		Tunggu(0.2f);
		Assert.Equal("main", Host.SceneName);
	}

	[Fact]
	public void TombolMenuPindahScene()
	{
		Buka("main");
		Lakukan("tap Menu PindahScene 2");
		Assert.Equal("karakter", Host.SceneName);
		Lakukan("tap PilihKarakter PilihKarakterYangIni 0");
		Lakukan("tap Menu NextLevel 3");
		Assert.Equal("scene3", Host.SceneName);
		Lakukan("tap Menu Pause");
		Lakukan("tap Menu PindahSceneGlobal main");
		// Pause stops time (the escape check in the next test expects 0), so leaving through
		// PindahSceneGlobal must put the scale back to 1.
		Assert.Equal(1f, Time.timeScale);
		Lakukan("tap Menu SettingInMenu TombolSetting");
		Assert.True(Tampil("PanelSetting"));
		Assert.Contains("setting", Dari<Animator>("TombolSetting").triggers);
		Lakukan("tap Menu Close PanelSetting");
		Lakukan("tap Menu OpenPanel");
		Assert.True(Tampil("PanelGlobal"));
		Lakukan("tap Menu ClosePanel");
		Assert.False(Tampil("PanelGlobal"));
		Lakukan("tap Menu Replay");
		Assert.Equal("main", Host.SceneName);
		Lakukan("tap Menu MulaiKuis");
		Assert.Equal("kuis", Host.SceneName);
		// The quiz scene builds no objects, so an empty list confirms the load replaced
		// everything.
		Assert.Empty(Host.Objects);
		// dari panel pause: loading tetap berjalan, latihan yang diulang tidak beku
		Buka("level1");
		Host.Step();
		Lakukan("tap Menu Pause");
		Lakukan("tap Menu Loading main");
		// While timeScale is 0 the host's clock does not advance, so waits on scaled time never
		// end; reaching main still requires the loading path to cope with the pause.
		Tunggu(3.1f);
		Assert.Equal("main", Host.SceneName);
		Buka("latihan");
		Lakukan("tap Menu Pause");
		Lakukan("tap Menu Replay");
		Assert.Equal(1f, Time.timeScale);
		Buka("main");
		Lakukan("tap Menu Award TombolAward");
		Assert.Equal("award", Host.SceneName);
		Lakukan("tap Menu Quit");
		Assert.True(Host.QuitRequested);
	}

	[Fact]
	public void TombolKembaliBerurutan()
	{
		Buka("main");
		Lakukan("tap Menu Help TombolHelp");
		Lakukan("tap Menu Setting PanelSetting");
		Lakukan("key escape");
		Assert.False(Tampil("PanelSetting"));
		Assert.True(Tampil("PanelHelp"));
		Lakukan("key escape");
		Assert.False(Tampil("PanelHelp"));
		Lakukan("key escape");
		Assert.True(Tampil("PanelKeluar"));
		Lakukan("tap Menu CancelQuit");
		Assert.False(Tampil("PanelKeluar"));

		Buka("level1");
		Lakukan("key escape");
		Assert.True(Tampil("PanelPause"));
		Assert.Equal(0f, Time.timeScale);
		Lakukan("tap Menu Pause");

		Buka("credit");
		Lakukan("key escape");
		Assert.Equal("main", Host.SceneName);
	}

	[Fact]
	public void SettingBerputarDanSuaraMati()
	{
		Buka("main");
		Lakukan("tap Menu Setting PanelSetting");
		Host.Step();
		Assert.Equal("30 seconds", Teks("TombolWaktuTeks"));
		Assert.Equal("on", Teks("TombolSoundTeks"));
		Lakukan("tap Setting ButtonLamaWaktu TombolWaktu");
		Assert.Equal("60 seconds", Teks("TombolWaktuTeks"));
		Lakukan("tap Setting ButtonMusic TombolMusic");
		Assert.Equal("off", Teks("TombolMusicTeks"));
		Lakukan("tap Setting ButtonSound TombolSound");
		Assert.Equal("off", Teks("TombolSoundTeks"));

		// babak 60 detik: satu detik dua ketukan jam, bukan empat
		Buka("level1");
		Host.Step();
		Lakukan("set NPC enabled false");
		Tunggu(4.1f);
		Assert.Equal("120", Teks("Jam"));
		Tunggu(1);
		Assert.Equal("118", Teks("Jam"));
		for (int i = 0; i < 5; i++) Lakukan("tap User maju");
		Lakukan("tap User pukul");
		Tunggu(0.5f);
		Assert.Equal(1, Dari<Nilai>("NilaiUser").nilai);
		// With sound off, neither the score's nor the NPC's audio source may have played once.
		Assert.Equal(0, Dari<AudioSource>("NilaiUser").played);
		Assert.Equal(0, Dari<AudioSource>("Npc").played);

		Buka("main");
		Lakukan("tap Menu Setting PanelSetting");
		Lakukan("tap Setting ButtonLamaWaktu TombolWaktu");
		// Together with the earlier tap, two more taps bring the time back to 30 seconds, so it
		// cycles through three values. Music stays off because the setting outlives the scene
		// change.
		Lakukan("tap Setting ButtonLamaWaktu TombolWaktu");
		Assert.Equal("30 seconds", Teks("TombolWaktuTeks"));
		Assert.Equal("off", Teks("TombolMusicTeks"));
	}

	[Fact]
	public void PetunjukSampaiKeMain()
	{
		Buka("petunjuk");
		Tunggu(4.1f);
		Assert.False(Tampil("Halaman1"));
		Assert.True(Tampil("Halaman2"));
		Tunggu(8.1f);
		Assert.True(Tampil("Halaman4"));
		Tunggu(5);
		// Five more seconds leave the fourth page showing, so without otomatis the last page waits
		// for a tap.
		Assert.True(Tampil("Halaman4"));
		Lakukan("tap Halaman4 MunculkanSelanjutnya");
		Assert.Equal("main", Host.SceneName);

		// halaman terakhir yang otomatis juga kembali ke main
		Buka("petunjuk");
		Lakukan("set Halaman4 otomatis true");
		// 16.2 s is the 12.2 s that reached the last page above, plus 4 s for that page to move on
		// by itself.
		Tunggu(16.2f);
		Assert.Equal("main", Host.SceneName);
	}

	[Fact]
	public void KreditBerganti()
	{
		Buka("credit");
		Host.Step();
		Assert.Equal("Programmer", Teks("IsiKredit"));
		Tunggu(1.1f);
		Assert.Equal("Desain Karakter", Teks("IsiKredit"));
		Tunggu(6);
		// Six more seconds bring the first credit back, so the list wraps around.
		Assert.Equal("Programmer", Teks("IsiKredit"));
	}

	[Fact]
	public void KarakterTerpilihSampaiKeStage()
	{
		// tanpa memilih: karakter pertama
		Buka("karakter");
		Lakukan("tap Menu PindahScene level1");
		Assert.Equal("Karakter1Kiri", Dari<SpriteRenderer>("User").sprite.name);

		Buka("karakter");
		Lakukan("tap PilihKarakter Masuk");
		// Masuk moves the portraits in; the second one must end at x 0, compared to three
		// decimals.
		Assert.Equal(0f, Obj("Potret2").transform.position.x, 3);
		Lakukan("tap PilihKarakter PilihKarakterYangIni 1");
		Host.Step();
		Assert.Equal(Color.red, Dari<Image>("Potret2").color);
		Assert.Equal(Color.white, Dari<Image>("Potret1").color);
		Lakukan("tap Menu PindahScene level1");
		Assert.Equal("Karakter2Kiri", Dari<SpriteRenderer>("User").sprite.name);
		Assert.Equal("Karakter2", Dari<Animator>("User").runtimeAnimatorController.name);
		KarakterController pilih = Dari<KarakterController>("PilihKarakter");
		// The opponent is chosen by the scene, so the test reads its index. A tinted sprite is
		// expected only when that index equals the player's choice, 1.
		Assert.Equal("Karakter" + (pilih.indeksNpc + 1), Dari<Animator>("Npc").runtimeAnimatorController.name);
		Assert.Equal(pilih.indeksNpc == 1, !Dari<SpriteRenderer>("Npc").color.Equals(Color.white));
	}

	[Fact]
	public void PilihLevelLewatLoadingDanKembali()
	{
		Buka("pilihlevel");
		Tunggu(0.1f);
		// One coin clone per level is expected, five in all.
		Assert.Equal(5, Host.Objects.Count(o => o.name == "Koin(Clone)"));
		Assert.Equal("Level 2", Teks("LabelKoin#2"));
		Lakukan("click Koin(Clone)#2");
		Assert.Equal("Level 2", Teks("JudulLevel"));
		Assert.Equal("Lawan mulai menyerang balik.", Teks("DeskripsiLevel"));
		Lakukan("tap PanelLevel GoToLevel");
		Assert.Equal("loading", Host.SceneName);
		Host.Step();
		Assert.Contains(Teks("Tips"), File.ReadAllLines(Path.Combine(System.AppContext.BaseDirectory, "Resources", "tips.txt")));
		Tunggu(3.1f);
		Assert.Equal("level2", Host.SceneName);
		Buka("pilihlevel");
		Host.Step();
		// Pages lie 10 units apart (x 0 to 40 in the swipe test), so x 10 is the second page, the
		// one for the level 2 entered above.
		Assert.Equal(10f, Obj("MainCamera").transform.position.x);
	}

	[Fact]
	public void GeserBerhentiDiHalamanPertamaDanTerakhir()
	{
		Buka("pilihlevel");
		Lakukan("swipe 200 0");
		Tunggu(1);
		Assert.Equal(0f, Obj("MainCamera").transform.position.x);
		for (int i = 0; i < 5; i++)
		{
			Lakukan("swipe -200 0");
			Tunggu(1);
		}
		// Five left swipes from x 0 stop at 40: four steps of 10, and the fifth is held at the
		// last page.
		Assert.Equal(40f, Obj("MainCamera").transform.position.x);
		Lakukan("swipe 200 0");
		Tunggu(1);
		Assert.Equal(30f, Obj("MainCamera").transform.position.x);

		// langkah 0.1: berhenti tepat di halaman pertama
		Buka("pilihlevel");
		Lakukan("set MainCamera banyakPergeseran 0.1");
		Lakukan("swipe -200 0");
		Tunggu(4);
		Lakukan("swipe 200 0");
		Tunggu(4);
		Lakukan("swipe 200 0");
		Tunggu(4);
		Assert.Equal(0f, Obj("MainCamera").transform.position.x);

		Buka("award");
		Lakukan("swipe 0 -200");
		Tunggu(1);
		Assert.Equal(0f, Obj("MainCamera").transform.position.y);
		for (int i = 0; i < 3; i++)
		{
			Lakukan("swipe 0 200");
			Tunggu(1);
		}
		// Three upward swipes end at -20: two steps of 10, and the third is held at the last row.
		Assert.Equal(-20f, Obj("MainCamera").transform.position.y);
	}

	[Fact]
	public void LoadingTanpaTujuanKeMain()
	{
		Buka("loading");
		Host.Step();
		Assert.Contains(Teks("Tips"), File.ReadAllLines(Path.Combine(System.AppContext.BaseDirectory, "Resources", "tips.txt")));
		Tunggu(3.1f);
		Assert.Equal("main", Host.SceneName);
	}

	[Fact]
	public void KoinNyawaSkorDanKunciTersimpanAntarJalan()
	{
		// A real file is needed because Host.Reset reopens PlayerPrefs in memory only; reopening
		// this file after the reset reads the saved values back.
		string file = Path.GetTempFileName();
		PlayerPrefs.Open(file);
		Buka("main");
		Lakukan("tap GlobalStatus CobaTambahKoin 3");
		Assert.Equal("3", Teks("Koin"));
		Lakukan("tap GlobalStatus UpdateTulisanNyawa");
		Assert.Equal("5", Teks("Nyawa"));
		Lakukan("tap Save SetScore 2 15");
		Lakukan("tap Save SetLock 2 1");

		Host.Reset();
		PlayerPrefs.Open(file);
		Buka("main");
		Host.Step();
		Assert.Equal("3", Teks("Koin"));
		Save save = Dari<Save>("Save");
		Assert.Equal(15, save.GetScore(2));
		Assert.Equal(1, save.GetLock(2));
		// A level that never got a score reads the default, 0.
		Assert.Equal(0, save.GetScore(3));
	}

	[Fact]
	public void TulisanDiurutkan()
	{
		Buka("main");
		Host.Step();
		Assert.Equal(4, Dari<Renderer>("Judul").sortingOrder);
	}
}
