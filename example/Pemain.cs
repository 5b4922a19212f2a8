using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// What a player does on the phone, one command a line: taps on buttons and world objects, the Back
/// key, swipes, the joystick, and the Inspector's settings. Each command runs the game on.
/// </summary>
public static class Pemain
{
	static readonly HashSet<GameObject> ditekan = new HashSet<GameObject>();

	/// <summary>Runs one command; returns what went wrong, or null.</summary>
	public static string Jalankan(string baris)
	{
		string[] k = baris.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		if (k.Length == 0) return null;
		try
		{
			switch (k[0])
			{
				case "wait": Host.Seconds(Angka(k[1])); return null;
				case "tap": return Tap(k[1], k[2], k.Skip(3).ToArray());
				case "click": return Click(k[1]);
				case "key": return Key(k[1]);
				case "swipe": Swipe(Angka(k[1]), Angka(k[2])); return null;
				case "drag": return Drag(k[1], Angka(k[2]), Angka(k[3]));
				case "release": return Release(k[1]);
				case "set": return Set(k[1], k[2], k[3]);
				case "quit": Application.Quit(); return null;
			}
		}
		catch (IndexOutOfRangeException)
		{
			return "too few words for " + k[0];
		}
		catch (FormatException)
		{
			return "not a number in: " + baris;
		}
		return "unknown command: " + k[0];
	}

	static float Angka(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	/// <summary>An object by name, NAME#2 for the second of that name; only what is shown, unless tersembunyi.</summary>
	public static GameObject Cari(string nama, bool tersembunyi = false)
	{
		int ke = 1, pagar = nama.LastIndexOf('#');
		if (pagar > 0 && int.TryParse(nama.Substring(pagar + 1), out ke)) nama = nama.Substring(0, pagar);
		return Host.Objects.Where(o => o.name == nama && (tersembunyi || o.activeInHierarchy)).Skip(ke - 1).FirstOrDefault();
	}

	/// <summary>A button: calls the public method of the behaviour on the object that has it, as OnClick does.</summary>
	public static string Tap(string objek, string metode, params string[] arg)
	{
		GameObject go = Cari(objek);
		if (go == null) return "no " + objek + " on the screen";
		foreach (MonoBehaviour b in go.GetComponents<MonoBehaviour>())
		{
			// yang bertipe lebih ketat dicoba dulu, string paling akhir
			var calon = b.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance)
				.Where(m => m.Name == metode && m.GetParameters().Length == arg.Length)
				.OrderBy(m => m.GetParameters().Count(p => p.ParameterType == typeof(string)));
			foreach (MethodInfo m in calon)
			{
				object[] nilai = new object[arg.Length];
				bool cocok = true;
				for (int i = 0; i < arg.Length && cocok; i++) cocok = Ubah(arg[i], m.GetParameters()[i].ParameterType, out nilai[i]);
				if (!cocok) continue;
				Host.Invoke(b, m, nilai);
				Host.Step();
				return null;
			}
		}
		return objek + " has no " + metode + " taking " + string.Join(" ", arg);
	}

	static bool Ubah(string s, Type tipe, out object nilai)
	{
		nilai = null;
		if (tipe == typeof(string)) nilai = s;
		else if (tipe == typeof(int) && int.TryParse(s, out int i)) nilai = i;
		else if (tipe == typeof(float) && float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out float f)) nilai = f;
		else if (tipe == typeof(bool) && bool.TryParse(s, out bool b)) nilai = b;
		else if (tipe == typeof(GameObject)) nilai = Cari(s, true);
		else if (tipe == typeof(Transform)) nilai = Cari(s, true)?.transform;
		return nilai != null;
	}

	/// <summary>A tap on a world object.</summary>
	public static string Click(string objek)
	{
		GameObject go = Cari(objek);
		if (go == null) return "no " + objek + " on the screen";
		Host.Tap(go);
		Host.Step();
		return null;
	}

	public static string Key(string tombol)
	{
		if (tombol != "escape") return "no key " + tombol;
		Host.Keys.Add(KeyCode.Escape);
		Host.Step();
		return null;
	}

	/// <summary>One finger from the middle of the screen, moving DX, DY pixels in a tenth of a second.</summary>
	public static void Swipe(float dx, float dy)
	{
		Vector2 awal = new Vector2(400, 240);
		for (int i = 0; i <= 3; i++)
		{
			TouchPhase fase = i == 0 ? TouchPhase.Began : i == 3 ? TouchPhase.Ended : TouchPhase.Moved;
			Host.Touches = new[] { new Touch { position = awal + new Vector2(dx, dy) * (i / 3f), phase = fase } };
			Host.Step();
		}
	}

	/// <summary>A finger down, or moving, at screen point X, Y on a UI control.</summary>
	public static string Drag(string objek, float x, float y)
	{
		GameObject go = Cari(objek);
		if (go == null) return "no " + objek + " on the screen";
		PointerEventData data = new PointerEventData { position = new Vector2(x, y) };
		if (ditekan.Add(go))
			foreach (IPointerDownHandler h in go.GetComponents<IPointerDownHandler>()) Host.Invoke((Component)h, h.GetType().GetMethod("OnPointerDown"), new object[] { data });
		else
			foreach (IDragHandler h in go.GetComponents<IDragHandler>()) Host.Invoke((Component)h, h.GetType().GetMethod("OnDrag"), new object[] { data });
		Host.Step();
		return null;
	}

	public static string Release(string objek)
	{
		GameObject go = Cari(objek);
		if (go == null || !ditekan.Remove(go)) return objek + " is not held";
		foreach (IPointerUpHandler h in go.GetComponents<IPointerUpHandler>()) Host.Invoke((Component)h, h.GetType().GetMethod("OnPointerUp"), new object[] { new PointerEventData() });
		Host.Step();
		return null;
	}

	/// <summary>The Inspector: sets a public field of a behaviour of the object, shown or hidden.</summary>
	public static string Set(string objek, string field, string isi)
	{
		GameObject go = Cari(objek, true);
		if (go == null) return "no " + objek;
		foreach (MonoBehaviour b in go.GetComponents<MonoBehaviour>())
		{
			FieldInfo f = b.GetType().GetField(field, BindingFlags.Public | BindingFlags.Instance);
			if (f == null) continue;
			if (!Ubah(isi, f.FieldType, out object nilai)) return "not a " + f.FieldType.Name + ": " + isi;
			f.SetValue(b, nilai);
			return null;
		}
		return objek + " has no field " + field;
	}
}
