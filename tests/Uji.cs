using System;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the player afresh with the start's scene table, plays through Pemain as the
/// start does, and fails when a script threw.
/// </summary>
public abstract class Uji : IDisposable
{
	protected Uji()
	{
		Host.Reset();
		Scenes.Daftarkan();
		UnityEngine.Random.seed = 3;
	}

	public void Dispose()
	{
		Assert.Empty(Host.Errors);
	}

	protected static void Buka(string scene) { Host.Load(scene); }
	protected static void Tunggu(float detik) { Host.Seconds(detik); }

	protected static void Lakukan(string perintah)
	{
		Assert.Null(Pemain.Jalankan(perintah));
	}

	protected static GameObject Obj(string nama) { return Pemain.Cari(nama, true); }
	protected static T Dari<T>(string nama) where T : class { return Obj(nama).GetComponent<T>(); }
	protected static bool Tampil(string nama) { return Pemain.Cari(nama) != null; }
	protected static string Teks(string nama)
	{
		TextMesh t = Dari<TextMesh>(nama);
		return t != null ? t.text : Dari<UnityEngine.UI.Text>(nama).text;
	}

	protected static object Pribadi(object o, string field)
	{
		return o.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
	}
}
