using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The menu-side scenes as the start builds them: jobs 1-3, 5-11 and 16-18.</summary>
public class MenuTests : Uji
{
	[Fact]
	public void SplashKeMain()
	{
		Buka("splash");
		Tunggu(1.9f);
		Assert.Equal("splash", Host.SceneName);
		Tunggu(0.2f);
		Assert.Equal("main", Host.SceneName);
	}

	[Fact]
	public void TombolMenuPindahScene()
	{
		Buka("main");
		Main("tap Menu PindahScene 2");
		Assert.Equal("karakter", Host.SceneName);
		Main("tap PilihKarakter PilihKarakterYangIni 0");
		Main("tap Menu NextLevel 3");
		Assert.Equal("scene3", Host.SceneName);
		Main("tap Menu Pause");
		Main("tap Menu PindahSceneGlobal main");
		Assert.Equal(1f, Time.timeScale);
		Main("tap Menu SettingInMenu TombolSetting");
		Assert.True(Tampil("PanelSetting"));
		Assert.Contains("setting", Dari<Animator>("TombolSetting").triggers);
		Main("tap Menu Close PanelSetting");
		Main("tap Menu OpenPanel");
		Assert.True(Tampil("PanelGlobal"));
		Main("tap Menu ClosePanel");
		Assert.False(Tampil("PanelGlobal"));
		Main("tap Menu Replay");
		Assert.Equal("main", Host.SceneName);
		Main("tap Menu MulaiKuis");
		Assert.Equal("kuis", Host.SceneName);
		Assert.Empty(Host.Objects);
		Buka("main");
		Main("tap Menu Award TombolAward");
		Assert.Equal("award", Host.SceneName);
		Main("tap Menu Quit");
		Assert.True(Host.QuitRequested);
	}

	[Fact]
	public void TombolKembaliBerurutan()
	{
		Buka("main");
		Main("tap Menu Help TombolHelp");
		Main("tap Menu Setting PanelSetting");
		Main("key escape");
		Assert.False(Tampil("PanelSetting"));
		Assert.True(Tampil("PanelHelp"));
		Main("key escape");
		Assert.False(Tampil("PanelHelp"));
		Main("key escape");
		Assert.True(Tampil("PanelKeluar"));
		Main("tap Menu CancelQuit");
		Assert.False(Tampil("PanelKeluar"));

		Buka("level1");
		Main("key escape");
		Assert.True(Tampil("PanelPause"));
		Assert.Equal(0f, Time.timeScale);
		Main("tap Menu Pause");

		Buka("credit");
		Main("key escape");
		Assert.Equal("main", Host.SceneName);
	}

	[Fact]
	public void SettingBerputarDanSuaraMati()
	{
		Buka("main");
		Main("tap Menu Setting PanelSetting");
		Host.Step();
		Assert.Equal("30 seconds", Teks("TombolWaktuTeks"));
		Assert.Equal("on", Teks("TombolSoundTeks"));
		Main("tap Setting ButtonLamaWaktu TombolWaktu");
		Assert.Equal("60 seconds", Teks("TombolWaktuTeks"));
		Main("tap Setting ButtonMusic TombolMusic");
		Assert.Equal("off", Teks("TombolMusicTeks"));
		Main("tap Setting ButtonSound TombolSound");
		Assert.Equal("off", Teks("TombolSoundTeks"));

		// babak 60 detik: satu detik dua ketukan jam, bukan empat
		Buka("level1");
		Host.Step();
		Main("set NPC enabled false");
		Tunggu(4.1f);
		Assert.Equal("120", Teks("Jam"));
		Tunggu(1);
		Assert.Equal("118", Teks("Jam"));
		for (int i = 0; i < 5; i++) Main("tap User maju");
		Main("tap User pukul");
		Tunggu(0.5f);
		Assert.Equal(1, Dari<Nilai>("NilaiUser").nilai);
		Assert.Equal(0, Dari<AudioSource>("NilaiUser").played);
		Assert.Equal(0, Dari<AudioSource>("Npc").played);

		Buka("main");
		Main("tap Menu Setting PanelSetting");
		Main("tap Setting ButtonLamaWaktu TombolWaktu");
		Main("tap Setting ButtonLamaWaktu TombolWaktu");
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
		Assert.True(Tampil("Halaman4"));
		Main("tap Halaman4 MunculkanSelanjutnya");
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
		Assert.Equal("Programmer", Teks("IsiKredit"));
	}

	[Fact]
	public void KarakterTerpilihSampaiKeStage()
	{
		Buka("karakter");
		Main("tap PilihKarakter Masuk");
		Assert.Equal(0f, Obj("Potret2").transform.position.x, 3);
		Main("tap PilihKarakter PilihKarakterYangIni 1");
		Host.Step();
		Assert.Equal(Color.red, Dari<Image>("Potret2").color);
		Assert.Equal(Color.white, Dari<Image>("Potret1").color);
		Main("tap Menu PindahScene level1");
		Assert.Equal("Karakter2Kiri", Dari<SpriteRenderer>("User").sprite.name);
		Assert.Equal("Karakter2", Dari<Animator>("User").runtimeAnimatorController.name);
		KarakterController pilih = Dari<KarakterController>("PilihKarakter");
		Assert.Equal("Karakter" + (pilih.indeksNpc + 1), Dari<Animator>("Npc").runtimeAnimatorController.name);
		Assert.Equal(pilih.indeksNpc == 1, !Dari<SpriteRenderer>("Npc").color.Equals(Color.white));
	}

	[Fact]
	public void PilihLevelLewatLoadingDanKembali()
	{
		Buka("pilihlevel");
		Tunggu(0.1f);
		Assert.Equal(5, Host.Objects.Count(o => o.name == "Koin(Clone)"));
		Assert.Equal("Level 2", Teks("LabelKoin#2"));
		Main("click Koin(Clone)#2");
		Assert.Equal("Level 2", Teks("JudulLevel"));
		Assert.Equal("Lawan mulai menyerang balik.", Teks("DeskripsiLevel"));
		Main("tap PanelLevel GoToLevel");
		Assert.Equal("loading", Host.SceneName);
		Host.Step();
		Assert.Contains(Teks("Tips"), File.ReadAllLines(Path.Combine(System.AppContext.BaseDirectory, "Resources", "tips.txt")));
		Tunggu(3.1f);
		Assert.Equal("level2", Host.SceneName);
		Buka("pilihlevel");
		Host.Step();
		Assert.Equal(10f, Obj("MainCamera").transform.position.x);
	}

	[Fact]
	public void GeserBerhentiDiHalamanPertamaDanTerakhir()
	{
		Buka("pilihlevel");
		Main("swipe 200 0");
		Tunggu(1);
		Assert.Equal(0f, Obj("MainCamera").transform.position.x);
		for (int i = 0; i < 5; i++)
		{
			Main("swipe -200 0");
			Tunggu(1);
		}
		Assert.Equal(40f, Obj("MainCamera").transform.position.x);
		Main("swipe 200 0");
		Tunggu(1);
		Assert.Equal(30f, Obj("MainCamera").transform.position.x);

		Buka("award");
		Main("swipe 0 -200");
		Tunggu(1);
		Assert.Equal(0f, Obj("MainCamera").transform.position.y);
		for (int i = 0; i < 3; i++)
		{
			Main("swipe 0 200");
			Tunggu(1);
		}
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
		string file = Path.GetTempFileName();
		PlayerPrefs.Open(file);
		Buka("main");
		Main("tap GlobalStatus CobaTambahKoin 3");
		Assert.Equal("3", Teks("Koin"));
		Main("tap GlobalStatus UpdateTulisanNyawa");
		Assert.Equal("5", Teks("Nyawa"));
		Main("tap Save SetScore 2 15");
		Main("tap Save SetLock 2 1");

		Host.Reset();
		PlayerPrefs.Open(file);
		Buka("main");
		Host.Step();
		Assert.Equal("3", Teks("Koin"));
		Save save = Dari<Save>("Save");
		Assert.Equal(15, save.GetScore(2));
		Assert.Equal(1, save.GetLock(2));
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
