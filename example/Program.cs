/*
 * Runs the game from a terminal. Main registers the scenes, loads the scene named by the first
 * argument or "splash", then feeds each line of standard input to Pemain.Jalankan, except "show",
 * which lists every active object. Lihat is hooked into Host.AfterFrame. After each frame it
 * builds a one-line appearance for every active object through Tampak, compares it with the
 * previous frame's layar, and prints only what was added, removed or changed, with a time stamp.
 * It also prints any AudioSource whose played count rose since the last frame.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UIText = UnityEngine.UI.Text;

/// <summary>
/// The start: plays the Unity player's part. It opens a scene (splash by default), reads the
/// player's commands from standard input and, frame by frame, prints what the screen shows that
/// changed: a scene loaded, texts that appeared or changed, objects shown or hidden, sounds played.
/// </summary>
public static class Program
{
	/// <summary>
	/// The appearance of each object as of the last Lihat. It is replaced wholesale every frame,
	/// and it is cleared on a scene change so that every object of the new scene prints as "+".
	/// </summary>
	static Dictionary<GameObject, string> layar = new Dictionary<GameObject, string>();
	/// <summary>
	/// Each AudioSource's played count as last seen. A source missing from it counts from 0, so a
	/// new source that has already played once prints a sound line.
	/// </summary>
	static Dictionary<AudioSource, int> bunyi = new Dictionary<AudioSource, int>();
	static string scene = "";

	public static int Main(string[] args)
	{
		// Makes the invariant culture the default for threads, so that printed numbers do not
		// follow the machine's locale.
		CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
		Host.Reset();
		PlayerPrefs.Open(Path.Combine(Environment.CurrentDirectory, "game.prefs"));
		Scenes.Daftarkan();
		string awal = args.Length > 0 ? args[0] : "splash";
		// An unknown start scene ends the program with exit code 1 before anything is loaded.
		if (!Host.HasScene(awal))
		{
			Console.Error.WriteLine("no scene " + awal);
			return 1;
		}
		Host.AfterFrame = Lihat;
		Host.Load(awal);
		// Prints the first picture of the scene before any command is read. If AfterFrame already
		// ran for this state, layar matches it and nothing is repeated.
		Lihat();
		string baris;
		// Stops either at end of input or as soon as a command such as "quit" makes
		// Host.QuitRequested true.
		while (!Host.QuitRequested && (baris = Console.ReadLine()) != null)
		{
			if (baris.Trim() == "show") Tampilkan();
			else
			{
				string salah = Pemain.Jalankan(baris);
				if (salah != null) Console.WriteLine("? " + salah);
			}
		}
		Console.WriteLine("bye");
		return 0;
	}

	// yang tampak dari sebuah objek: tulisan, bar energi, pose petarung, gambar UI, pandangan kamera
	static string Tampak(GameObject go)
	{
		SpriteRenderer sprite = go.GetComponent<SpriteRenderer>();
		Character c = go.GetComponent<Character>();
		// The first component that matches decides the line, so a fighter is always described by
		// its state and position. For example, position (1.456, 0) gives "at x 1.46": the y part
		// appears only when y is not 0.
		if (c != null) return c.state + " at x " + go.transform.position.x.ToString("0.##") + (go.transform.position.y != 0 ? " y " + go.transform.position.y.ToString("0.##") : "") + (sprite.sprite != null ? " as " + sprite.sprite : "") + Warna(sprite.color);
		if (go.GetComponent<Camera>() != null) return "view at " + (Vector2)go.transform.position;
		if (go.GetComponent<Energi>() != null) return "bar " + go.transform.localScale.x.ToString("0.##");
		TextMesh t = go.GetComponent<TextMesh>();
		// Trailing newlines are dropped and inner ones become " / ", so "A\nB\n" shows as 'A / B'.
		if (t != null) return "'" + t.text.TrimEnd('\n').Replace("\n", " / ") + "'" + Warna(t.color);
		UIText u = go.GetComponent<UIText>();
		if (u != null) return "'" + u.text.TrimEnd('\n').Replace("\n", " / ") + "'";
		UnityEngine.UI.Image image = go.GetComponent<UnityEngine.UI.Image>();
		if (image != null) return "at " + (Vector2)go.transform.position + Warna(image.color);
		// Returns null for an object with nothing visible, and Lihat then leaves it out of layar
		// entirely.
		return sprite != null ? Warna(sprite.color) : null;
	}

	static string Warna(Color warna)
	{
		return warna.Equals(Color.white) ? "" : " in " + warna;
	}

	static void Lihat()
	{
		// Game time is frames times frame length. For example, frame 90 at 1/30 s prints "[3.00s]
		// ".
		string waktu = "[" + (Host.Frame * Host.FrameTime).ToString("0.00") + "s] ";
		if (Host.SceneName != scene)
		{
			scene = Host.SceneName;
			layar.Clear();
			Console.WriteLine(waktu + "== scene " + scene + " ==");
		}
		var sekarang = new Dictionary<GameObject, string>();
		foreach (GameObject go in Host.Objects.Where(o => o.activeInHierarchy))
		{
			string tampak = Tampak(go);
			if (tampak != null) sekarang[go] = tampak;
		}
		// Covers objects that were hidden or destroyed, and also those whose appearance turned
		// into null.
		foreach (var lama in layar.Where(l => !sekarang.ContainsKey(l.Key)))
			Console.WriteLine(waktu + "- " + lama.Key.name);
		foreach (var baru in sekarang)
		{
			string lama;
			// Text and bare-sprite appearances carry no position of their own, so the position is
			// added when they first appear.
			if (!layar.TryGetValue(baru.Key, out lama))
				Console.WriteLine(waktu + "+ " + baru.Key.name + " " + baru.Value + (baru.Value.StartsWith("'") || baru.Value == "" ? " at " + (Vector2)baru.Key.transform.position : ""));
			else if (lama != baru.Value)
				Console.WriteLine(waktu + baru.Key.name + ": " + baru.Value);
		}
		layar = sekarang;
		// suara yang dimainkan di frame ini
		var diputar = new Dictionary<AudioSource, int>();
		// Walks all objects, shown or not, so a sound played by a hidden object is still reported.
		// Several plays in one frame give one line.
		foreach (GameObject go in Host.Objects)
			foreach (AudioSource a in go.GetComponents<AudioSource>())
			{
				int lama;
				bunyi.TryGetValue(a, out lama);
				if (a.played > lama) Console.WriteLine(waktu + "sound " + go.name);
				diputar[a] = a.played;
			}
		bunyi = diputar;
	}

	static void Tampilkan()
	{
		// Lists the current state without touching layar, so the next frame's diff is unaffected.
		Console.WriteLine("scene " + Host.SceneName + ", time scale " + Time.timeScale);
		foreach (GameObject go in Host.Objects.Where(o => o.activeInHierarchy))
			Console.WriteLine("  " + go.name + " at " + go.transform.position + " scale " + go.transform.localScale + " " + (Tampak(go) ?? ""));
	}
}
