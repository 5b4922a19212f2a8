/*
 * Drives the level1 scene through the Uji helpers: Buka loads it, Host.Step advances the host,
 * Lakukan sends a command string to Pemain and fails on any non-null reply, and Tunggu advances
 * game seconds. Each test starts from a freshly reset host. MulaiTanpaNpc and Mendekat set up a
 * round where only the test acts and the two fighters stand close. The tests then check the NPC's
 * entropy-ordered decision table, scoring, dodging, blocking, energy cost, the out line, the
 * joystick, pause and the end-of-round judging.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The fight stage as the start builds it (pause, the round, the judging) and the NPC's rules.</summary>
public class PertarunganTests : Uji
{
	// babak dimulai, NPC diam supaya hasilnya pasti
	static void MulaiTanpaNpc()
	{
		// One Host.Step runs between loading and disabling the NPC, and the 3.5-second wait must
		// be long enough for bolehMulai to be true.
		Buka("level1");
		Host.Step();
		Lakukan("set NPC enabled false");
		Tunggu(3.5f);
		Assert.True(Dari<BabakController>("Babak").bolehMulai);
	}

	static void Mendekat()
	{
		for (int i = 0; i < 5; i++) Lakukan("tap User maju");
		// The expected x of 0.5 sits 2.5 from the -2 start asserted after a round reset, so each
		// tap covers 0.5.
		Assert.Equal(0.5f, Obj("User").transform.position.x, 3);
	}

	[Fact]
	public void EntropiNilaiBerbedaDanUrutanKolom()
	{
		NPCController npc = new GameObject("NPC").AddComponent<NPCController>();
		npc.panjangData = 4;
		npc.banyakAtribut = 2;
		string[,] data = { { "a", "x" }, { "a", "y" }, { "b", "x" }, { "b", "x" } };
		// Distinct values come back in order of first appearance, so column 0 (a, a, b, b) gives a
		// then b, and b is counted twice.
		Assert.Equal(new[] { "a", "b" }, npc.TentukanEntitasPadaAtribut(data, 0));
		Assert.Equal(2, npc.HitungBanyakEntitasPadaAtribut("b", data, 0));
		// The a rows carry x and y in the other column, one of each, which gives entropy 1; the b
		// rows carry x twice, which gives 0.
		Assert.Equal(1f, npc.HitungEntropi(data, "a", 0), 4);
		Assert.Equal(0f, npc.HitungEntropi(data, "b", 0), 4);
		// The last argument limits how many array entries are searched: with 2, a is found; with
		// 1, only b is checked.
		Assert.False(npc.TidakAda("a", new[] { "b", "a" }, 2));
		Assert.True(npc.TidakAda("a", new[] { "b", "a" }, 1));

		// tabel di stage: energi_npc paling kecil entropinya, lalu gerak_user, lalu jarak_user
		Buka("level1");
		Host.Step();
		NPCController ai = Dari<NPCController>("NPC");
		// Pribadi reads private instance fields by reflection, so these names must match the
		// fields exactly.
		Assert.Equal(new[] { 2, 0, 1 }, (int[])Pribadi(ai, "urutanAtribut"));
		string[,] tabel = (string[,])Pribadi(ai, "dataAbadi");
		int[] urutan = (int[])Pribadi(ai, "urutanAtribut");
		Assert.Equal("serang2", ai.DecisionTreeEvaluation(new[] { "diam", "dekat", "n=full" }, urutan, tabel));
		Assert.Equal("bertahan", ai.DecisionTreeEvaluation(new[] { "maju", "jauh", "n>=pukulan" }, urutan, tabel));
		Assert.Equal("diam", ai.DecisionTreeEvaluation(new[] { "bertahan1", "dekat", "n=0" }, urutan, tabel));

		// baris yang gagal di kolom pertama tidak ikut dipilih
		ai.panjangData = 3;
		string[,] sebagian = { { "diam", "jauh", "n=0", "mundur" }, { "maju", "dekat", "n=full", "serang" }, { "maju", "jauh", "n=full", "maju" } };
		// Column 2 is examined first, and only row 0 holds n=0 there, so mundur wins although that
		// row's column 0 is diam rather than maju.
		Assert.Equal("mundur", ai.DecisionTreeEvaluation(new[] { "maju", "dekat", "n=0" }, urutan, sebagian));
		// kolom asli di luar jumlah kolom yang tersisa tetap dicari
		ai.panjangData = 2;
		// The reduced table's single column holds p then q, which matches column 2 of the
		// four-column table row by row, so the result is 2.
		Assert.Equal(2, ai.CariIndeksAtribut(0, new[,] { { "p" }, { "q" } }, new[,] { { "a", "b", "p", "r" }, { "c", "d", "q", "s" } }));

		// panjangData lebih dari baris di file (yang diakhiri baris baru): baris kosong tidak dihitung
		Buka("level1");
		Lakukan("set NPC panjangData 100");
		Host.Step();
		ai = Dari<NPCController>("NPC");
		// The set runs before Host.Step, yet afterwards panjangData has dropped from 100 to 80
		// while the attribute order stays 2, 0, 1.
		Assert.Equal(80, ai.panjangData);
		Assert.Equal(new[] { 2, 0, 1 }, (int[])Pribadi(ai, "urutanAtribut"));
	}

	[Fact]
	public void NpcBergerakSesuaiBarisTabel()
	{
		// The temporary file receives the NPC's logged decision once UjiCoba and FILE_NAME are
		// set.
		string catatan = Path.GetTempFileName();
		Buka("level1");
		// satu keputusan otomatis (jauh, energi penuh: maju), lalu keputusan dari tombol
		Lakukan("set NPC kecepatanGerak 1000");
		Tunggu(4.5f);
		Mendekat();
		Lakukan("set NPC UjiCoba true");
		Lakukan("set NPC FILE_NAME " + catatan);
		Lakukan("tap User maju");
		Lakukan("set EnergiNpc currEnergi 15");
		Character npc = Dari<Character>("Npc");
		Assert.Equal(0, npc.jumlahPukulan);
		// user maju, dekat, energi cukup untuk pukulan: baris "pukul"
		Lakukan("tap NPC DecisionTree");
		Assert.Equal("pukul", npc.state);
		Assert.Equal(1, npc.jumlahPukulan);
		// The log line joins the three inputs and the chosen action, each followed by a bar;
		// energy 15 is logged as n>=pukulan.
		Assert.Equal("maju|dekat|n>=pukulan|pukul|", File.ReadAllText(catatan).Trim());
	}

	[Fact]
	public void PukulanDanTendanganMasukMenambahNilai()
	{
		MulaiTanpaNpc();
		Mendekat();
		Lakukan("tap User pukul");
		Tunggu(0.5f);
		Character user = Dari<Character>("User");
		// A landed punch adds 1 to the score and a landed kick adds 2, giving 1 then 3.
		Assert.Equal(1, user.nilaiController.nilai);
		Assert.Equal(1, user.jumlahPukulanMasuk);
		Assert.Contains("Jumlah pukulan masuk: 1", Teks("StatusUser"));
		Assert.Equal(1, Dari<AudioSource>("Npc").played);
		Lakukan("tap User tendang");
		Tunggu(0.5f);
		Assert.Equal(3, user.nilaiController.nilai);
		Assert.Equal(1, user.jumlahTendanganMasuk);
		Assert.Equal("Score: 3", Teks("NilaiUser"));
	}

	[Fact]
	public void MenundukMenghindariPukulan()
	{
		MulaiTanpaNpc();
		Mendekat();
		Tunggu(0.5f);
		Lakukan("set User nunggugerak 1");
		Lakukan("tap User menunduk");
		Lakukan("tap Npc pukul");
		Tunggu(0.5f);
		Assert.Equal("menunduk", Dari<Character>("User").state);
		Assert.Equal(0, Dari<Nilai>("NilaiNpc").nilai);
		Tunggu(1);
		Assert.Equal("diam", Dari<Character>("User").state);
		// After the crouch ends, the collider height must return to its standing value.
		Assert.Equal(2.045328f, Dari<BoxCollider2D>("User").size.y);
	}

	[Fact]
	public void TangkisanMenghentikanSerangan()
	{
		MulaiTanpaNpc();
		Mendekat();
		Lakukan("tap Npc bertahan");
		Lakukan("tap User pukul");
		Tunggu(0.5f);
		Assert.Equal(0, Dari<Nilai>("NilaiUser").nilai);
		Assert.DoesNotContain(Host.Objects, o => o.name == "Pukulan(Clone)");
	}

	[Fact]
	public void EnergiKurangTidakMenyerang()
	{
		MulaiTanpaNpc();
		Lakukan("set EnergiUser currEnergi 15");
		Lakukan("tap User tendang");
		Assert.Equal(0, Dari<Character>("User").jumlahTendangan);
		// The quotes make any stray whitespace in the message fail the comparison.
		Assert.Equal("'Energy Not Enough'", "'" + Teks("NamaGerakan(Clone)") + "'");
		Assert.Null(Pemain.Cari("Tendangan(Clone)"));
		// A refused kick leaves the energy at 15, so nothing is charged.
		Assert.Equal(15f, Dari<Energi>("EnergiUser").currEnergi);
	}

	[Fact]
	public void GarisKeluarMengembalikanKeduanya()
	{
		MulaiTanpaNpc();
		Lakukan("tap Npc maju");
		Lakukan("drag Joystick 60 150");
		Tunggu(2);
		Lakukan("release Joystick");
		Assert.True(Tampil("Out(Clone)"));
		Assert.True(Obj("User").transform.position.x > -5);
		// After the out, Out(Clone) is shown, the NPC is back at x 2 and the user is right of -5.
		Assert.Equal(2f, Obj("Npc").transform.position.x, 3);
	}

	[Fact]
	public void JoystickBerjalanDanMelompat()
	{
		MulaiTanpaNpc();
		Lakukan("drag Joystick 240 150");
		Tunggu(0.5f);
		Assert.True(Obj("User").transform.position.x > -2);
		Lakukan("drag Joystick 150 250");
		Tunggu(0.7f);
		Assert.True(Obj("User").transform.position.y > 0);
		Lakukan("release Joystick");
		Tunggu(1);
		Assert.Equal(0f, Obj("User").transform.position.y, 1);
		Assert.Equal("diam", Dari<Character>("User").state);
	}

	[Fact]
	public void PauseMenahanJamEnergiDanNpc()
	{
		Buka("level1");
		Tunggu(6);
		Lakukan("set EnergiUser currEnergi 50");
		Lakukan("tap Menu Pause");
		string jam = Teks("Jam");
		Assert.True(Tampil("PanelPause"));
		Tunggu(3);
		Assert.Equal(jam, Teks("Jam"));
		Assert.Equal(50f, Dari<Energi>("EnergiUser").currEnergi);
		Lakukan("key escape");
		// Escape hides the panel, but the time scale stays 0 until the Pause button is tapped
		// again.
		Assert.False(Tampil("PanelPause"));
		Assert.Equal(0f, Time.timeScale);
		Lakukan("tap Menu Pause");
		Assert.Equal(1f, Time.timeScale);
		Tunggu(2);
		Assert.NotEqual(jam, Teks("Jam"));
		Assert.True(Dari<Energi>("EnergiUser").currEnergi > 50);
	}

	[Theory]
	[InlineData("User", "EvaluasiUser", "User Won", "MenuMenang", "MenuKalah")]
	[InlineData("Npc", "EvaluasiNpc", "NPC Won", "MenuKalah", "MenuMenang")]
	public void WaktuHabisLaluJuriMemutuskan(string penyerang, string evaluasi, string pemenang, string menu, string bukanMenu)
	{
		MulaiTanpaNpc();
		Mendekat();
		Lakukan("tap " + penyerang + " pukul");
		Tunggu(28);
		// The clock turns red by 28 seconds and TimesUp shows by 32; each attacker's single hit
		// appears as Hit Points = 1 and Score = 1 in its own evaluation.
		Assert.Equal(Color.red, Dari<TextMesh>("Jam").color);
		Tunggu(4);
		Assert.True(Tampil("TimesUp(Clone)"));
		Assert.True(Tampil("Evaluasi"));
		Assert.Contains("Hit Points = 1", Teks(evaluasi));
		Assert.Contains("Score = 1", Teks(evaluasi));
		Tunggu(2);
		Assert.Equal(pemenang, Teks("TeksWin"));
		Tunggu(2);
		Assert.True(Tampil(menu));
		Assert.False(Tampil("Evaluasi"));
		Assert.False(Tampil(bukanMenu));
	}

	[Fact]
	public void SeriMenambahSatuBabak()
	{
		MulaiTanpaNpc();
		Lakukan("tap User maju");
		Tunggu(33.5f);
		// With no hits landed, the round ends as a draw.
		Assert.Equal("Draw", Teks("TeksWin"));
		Lakukan("set EnergiUser currEnergi 20");
		Tunggu(2.1f);
		BabakController babak = Dari<BabakController>("Babak");
		Assert.Equal(2, babak.babak);
		Assert.False(Tampil("MenuMenang") || Tampil("MenuKalah"));
		Assert.Equal(-2f, Obj("User").transform.position.x, 3);
		// The new round restores energy from 20 to 100 and the clock to 120, and bolehMulai only
		// turns true after a further 3 seconds.
		Assert.Equal(100f, Dari<Energi>("EnergiUser").currEnergi);
		Assert.Equal(120, Dari<Waktu>("Waktu").lamaWaktu);
		Tunggu(3);
		Assert.True(babak.bolehMulai);
		Tunggu(2);
		Assert.True(Dari<Waktu>("Waktu").lamaWaktu < 120);
	}
}
