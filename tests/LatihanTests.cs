/*
 * Drives the training scene frame by frame through the host, kicking robots and blocking a flying
 * object as they come near. It then checks the score, the coins they drop, and whether the player
 * or a passing robot takes each coin, against the saved coin count.
 */
using UnityEngine;
using Xunit;

/// <summary>The training scene as the start builds it.</summary>
public class LatihanTests : Uji
{
	// jalankan frame sampai objek itu kurang dari jarak di depan user
	static GameObject TungguDekat(string nama, float jarak)
	{
		// Gives up after 600 frames, which is 20 seconds at 1/30 s each, so a missing object fails
		// the test instead of stepping forever.
		for (int i = 0; i < 600; i++)
		{
			GameObject go = Pemain.Cari(nama);
			if (go != null && go.transform.position.x - Obj("User").transform.position.x < jarak) return go;
			Host.Step();
		}
		throw new Xunit.Sdk.XunitException(nama + " never came near");
	}

	static void HancurkanRobot()
	{
		GameObject robot = TungguDekat("Robot(Clone)", 1.8f);
		Lakukan("tap User tendang");
		Tunggu(0.4f);
		// The second kick waits until the robot is near again, and only after both kicks must the
		// first clone be gone from the scene.
		TungguDekat("Robot(Clone)", 1.8f);
		Lakukan("tap User tendang");
		Tunggu(0.4f);
		Assert.DoesNotContain(robot, Host.Objects);
	}

	[Fact]
	public void RobotHancurJadiKoinYangDiambilAtauDiinjakRobot()
	{
		Buka("latihan");
		HancurkanRobot();
		Assert.Equal(4, Dari<Nilai>("NilaiUser").nilai);
		GameObject duit = Pemain.Cari("Duit(Clone)");
		Assert.NotNull(duit);
		Assert.Equal(0, GlobalStatus.GetKoin());
		while (Pemain.Cari("Duit(Clone)") != null) Lakukan("tap User maju");
		Assert.Equal(1, GlobalStatus.GetKoin());
		Tunggu(0.1f);
		Assert.Equal("1", Teks("Koin"));

		// koin berikutnya dibiarkan: robot yang lewat menghapusnya
		Tunggu(1);
		HancurkanRobot();
		Assert.NotNull(Pemain.Cari("Duit(Clone)"));
		Tunggu(8);
		Assert.Null(Pemain.Cari("Duit(Clone)"));
		Assert.Equal(1, GlobalStatus.GetKoin());
	}

	[Fact]
	public void TangkisanPadaBendaTerbangMenjatuhkanKoin()
	{
		Buka("latihan");
		GameObject benda = TungguDekat("Benda(Clone)", 1.2f);
		Lakukan("tap User bertahan");
		Tunggu(0.4f);
		Assert.DoesNotContain(benda, Host.Objects);
		GameObject duit = Pemain.Cari("Duit(Clone)");
		Assert.NotNull(duit);
		Assert.Equal(0f, duit.transform.position.y);
	}
}
