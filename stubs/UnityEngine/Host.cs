// Stand-in for the Unity engine (not Unity's code): the player loop that the host (the start or a
// test) drives. It builds scenes from the table the host hands in, runs fixed frames of 1/30 s,
// sends the engine's messages by name, runs coroutines and invokes on scaled time, and reports
// 2D box contacts.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		/// <summary>
		/// Each frame moves the clock by this fixed step times Time.timeScale, so 30 frames make
		/// one scaled second, whereas Unity's frame time follows the real frame rate.
		/// </summary>
		public const float FrameTime = 1f / 30f;

		// the build settings: scene name -> the code that builds it, in build-index order
		public static List<KeyValuePair<string, Action>> Scenes = new List<KeyValuePair<string, Action>>();
		public static string SceneName = "";
		public static int Frame;
		public static bool QuitRequested;
		public static readonly List<string> Errors = new List<string>();
		// called after every frame, for a host that watches the screen
		public static Action AfterFrame;

		// input for the next frame only
		public static readonly HashSet<KeyCode> Keys = new HashSet<KeyCode>();
		public static Touch[] Touches = new Touch[0];
		public static readonly Dictionary<string, float> Axes = new Dictionary<string, float>();

		internal static List<GameObject> objects = new List<GameObject>();
		internal static bool building;
		internal static double now;
		static string pendingScene;
		static readonly List<Routine> routines = new List<Routine>();
		static readonly List<Repeat> repeats = new List<Repeat>();
		static readonly List<Object> doomed = new List<Object>();
		static HashSet<(GameObject, GameObject)> touching = new HashSet<(GameObject, GameObject)>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		class Routine { public MonoBehaviour owner; public IEnumerator body; public double time; public int frame; }
		class Repeat { public MonoBehaviour owner; public string method; public double next; public float rate; }

		/// <summary>Forgets the scene, time, input, errors and settings: a fresh start of the player.</summary>
		public static void Reset()
		{
			Clear();
			SceneName = "";
			pendingScene = null;
			Frame = 0;
			now = 0;
			Time.timeScale = 1;
			QuitRequested = false;
			Errors.Clear();
			AfterFrame = null;
			PlayerPrefs.Open(null);
		}

		public static IEnumerable<GameObject> Objects { get { return objects.Where(o => !o.destroyed); } }

		/// <summary>The first object of the scene with that name, shown or hidden.</summary>
		public static GameObject Find(string name) { return Objects.FirstOrDefault(o => o.name == name); }

		/// <summary>Takes an object and its children out of the scene, to serve as a prefab.</summary>
		public static GameObject Prefab(GameObject go)
		{
			objects.Remove(go);
			foreach (Transform child in go.transform.children) Prefab(child.gameObject);
			return go;
		}

		public static bool HasScene(string name) { return Scenes.Any(s => s.Key == name); }

		/// <summary>Replaces the scene at once with the one built under that name.</summary>
		public static void Load(string name)
		{
			Action build = Scenes.First(s => s.Key == name).Value;
			Clear();
			SceneName = name;
			building = true;
			try { build(); }
			finally { building = false; }
			foreach (MonoBehaviour b in Live()) Awaken(b);
		}

		internal static void RequestLoad(string name)
		{
			if (HasScene(name)) pendingScene = name;
			else Log("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings.");
		}

		internal static void RequestLoad(int index)
		{
			if (index >= 0 && index < Scenes.Count) pendingScene = Scenes[index].Key;
			else Log("Scene with build index " + index + " couldn't be loaded because it has not been added to the build settings.");
		}

		static void Clear()
		{
			foreach (GameObject o in objects) o.destroyed = true;
			objects = new List<GameObject>();
			routines.Clear();
			repeats.Clear();
			doomed.Clear();
			touching.Clear();
			Keys.Clear();
			Touches = new Touch[0];
			Axes.Clear();
		}

		public static void Frames(int count)
		{
			for (int i = 0; i < count && !QuitRequested; i++) Step();
		}

		public static void Seconds(float seconds) { Frames((int)Math.Round(seconds / FrameTime)); }

		/// <summary>One frame: Start, contacts, Update, invokes and coroutines, then destroys and a scene change.</summary>
		public static void Step()
		{
			Frame++;
			now += FrameTime * Time.timeScale;
			foreach (MonoBehaviour b in Live())
			{
				Awaken(b);
				if (!b.started && b.enabled)
				{
					b.started = true;
					Send(b, "Start");
				}
			}
			// fisika berhenti saat timeScale 0
			if (Time.timeScale > 0) Contacts();
			foreach (MonoBehaviour b in Live())
				if (b.started && b.enabled && b.gameObject.activeInHierarchy) Send(b, "Update");
			RunRepeats();
			RunRoutines();
			Keys.Clear();
			Touches = new Touch[0];
			Axes.Clear();
			foreach (Object o in doomed.ToList()) Remove(o);
			doomed.Clear();
			if (pendingScene != null)
			{
				string next = pendingScene;
				pendingScene = null;
				Load(next);
			}
			if (AfterFrame != null) AfterFrame();
		}

		static List<MonoBehaviour> Live()
		{
			return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
		}

		internal static void Awaken(MonoBehaviour b)
		{
			if (b == null || b.awoken) return;
			b.awoken = true;
			Send(b, "Awake");
		}

		static MethodInfo Method(Type type, string name)
		{
			MethodInfo m;
			if (methods.TryGetValue((type, name), out m)) return m;
			for (Type t = type; t != null && m == null; t = t.BaseType)
				m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(x => x.Name == name && x.GetParameters().Length <= 1);
			return methods[(type, name)] = m;
		}

		/// <summary>Sends a message by name, as the engine does; an exception is logged and the frame goes on.</summary>
		public static void Send(Component target, string message, object argument = null)
		{
			MethodInfo m = Method(target.GetType(), message);
			if (m == null) return;
			Invoke(target, m, m.GetParameters().Length == 0 ? null : new[] { argument });
		}

		internal static object Call(MonoBehaviour target, string method)
		{
			MethodInfo m = Method(target.GetType(), method);
			if (m == null) Log("Trying to call or start '" + method + "' on " + target.GetType().Name + ", which has no such method.");
			return m == null ? null : Invoke(target, m, null);
		}

		/// <summary>Calls a method of a script, as a button or the engine does; an exception is logged.</summary>
		public static object Invoke(Component target, MethodInfo m, object[] args)
		{
			try { return m.Invoke(target, args); }
			catch (TargetInvocationException e) { LogException(e.InnerException); }
			return null;
		}

		static void LogException(Exception e)
		{
			Log(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
		}

		static void Log(string error)
		{
			Errors.Add(error);
			Console.Error.WriteLine(error);
		}

		internal static Coroutine StartRoutine(MonoBehaviour owner, IEnumerator body)
		{
			if (body == null) return null;
			Routine r = new Routine { owner = owner, body = body };
			routines.Add(r);
			Advance(r);
			return new Coroutine();
		}

		// jalankan sampai yield berikutnya
		static void Advance(Routine r)
		{
			bool more;
			try { more = r.body.MoveNext(); }
			catch (Exception e) { LogException(e); more = false; }
			if (!more)
			{
				routines.Remove(r);
				return;
			}
			WaitForSeconds wait = r.body.Current as WaitForSeconds;
			r.frame = Frame + 1;
			r.time = now + (wait == null ? 0 : wait.seconds);
		}

		static void RunRoutines()
		{
			foreach (Routine r in routines.ToList())
			{
				if (!routines.Contains(r)) continue;
				if (!r.owner.gameObject.activeInHierarchy) routines.Remove(r);
				else if (Frame >= r.frame && now >= r.time - 1e-6) Advance(r);
			}
		}

		internal static void AddInvoke(MonoBehaviour owner, string method, float time, float rate)
		{
			repeats.Add(new Repeat { owner = owner, method = method, next = now + time, rate = rate });
		}

		static void RunRepeats()
		{
			foreach (Repeat r in repeats.ToList())
			{
				while (repeats.Contains(r) && now >= r.next - 1e-6)
				{
					if (r.owner.gameObject.destroyed)
					{
						repeats.Remove(r);
						break;
					}
					if (r.rate <= 0) repeats.Remove(r);
					else r.next += r.rate;
					Call(r.owner, r.method);
				}
			}
		}

		/// <summary>
		/// Any two active objects with a BoxCollider2D get OnCollisionEnter2D once, when their
		/// boxes start to overlap. No Rigidbody2D is needed, and OnCollisionStay2D and
		/// OnCollisionExit2D are never sent. Unity, unlike this stub, sends 2D collision messages
		/// only when a Rigidbody2D takes part, and it also sends stay and exit.
		/// </summary>
		static void Contacts()
		{
			var boxes = objects.Where(o => o.activeInHierarchy && o.GetComponent<BoxCollider2D>() != null).ToList();
			var current = new HashSet<(GameObject, GameObject)>();
			for (int i = 0; i < boxes.Count; i++)
				for (int j = i + 1; j < boxes.Count; j++)
				{
					GameObject a = boxes[i], b = boxes[j];
					if (!Overlap(a, b)) continue;
					current.Add((a, b));
					if (touching.Contains((a, b))) continue;
					SendAll(a, "OnCollisionEnter2D", new Collision2D(b));
					SendAll(b, "OnCollisionEnter2D", new Collision2D(a));
				}
			touching = current;
		}

		/// <summary>
		/// Boxes are compared by position plus center with the raw collider size, so the object's
		/// scale never changes the box, whereas Unity scales a BoxCollider2D with its transform.
		/// </summary>
		static bool Overlap(GameObject a, GameObject b)
		{
			BoxCollider2D ca = a.GetComponent<BoxCollider2D>(), cb = b.GetComponent<BoxCollider2D>();
			Vector3 pa = a.transform.position, pb = b.transform.position;
			return Math.Abs(pa.x + ca.center.x - pb.x - cb.center.x) < (ca.size.x + cb.size.x) / 2
				&& Math.Abs(pa.y + ca.center.y - pb.y - cb.center.y) < (ca.size.y + cb.size.y) / 2;
		}

		/// <summary>A tap on a world object: its behaviours get OnMouseDown.</summary>
		public static void Tap(GameObject go) { SendAll(go, "OnMouseDown"); }

		static void SendAll(GameObject go, string message, object argument = null)
		{
			foreach (MonoBehaviour m in go.components.OfType<MonoBehaviour>().ToList()) Send(m, message, argument);
		}

		internal static Object Instantiate(Object original)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			GameObject copy = Copy(source, null);
			copy.name = source.name + "(Clone)";
			foreach (MonoBehaviour b in copy.GetComponents<MonoBehaviour>().Concat(Descendants(copy)))
				if (b.gameObject.activeInHierarchy) Awaken(b);
			if (original is GameObject) return copy;
			return copy.components[source.components.IndexOf((Component)original)];
		}

		static IEnumerable<MonoBehaviour> Descendants(GameObject go)
		{
			return go.transform.children.SelectMany(c => c.gameObject.GetComponents<MonoBehaviour>().Concat(Descendants(c.gameObject)));
		}

		static GameObject Copy(GameObject source, Transform parent)
		{
			GameObject copy = new GameObject(source.name, true) { tag = source.tag, active = source.active };
			copy.transform.parent = parent;
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localScale = source.transform.localScale;
			foreach (Component c in source.components.Skip(1))
			{
				Component clone = (Component)c.CloneShallow();
				MonoBehaviour b = clone as MonoBehaviour;
				if (b != null) b.awoken = b.started = false;
				copy.Attach(clone);
			}
			foreach (Transform child in source.transform.children) Copy(child.gameObject, copy.transform);
			return copy;
		}

		internal static void Destroy(Object obj)
		{
			if (obj != null) doomed.Add(obj);
		}

		static void Remove(Object obj)
		{
			GameObject go = obj as GameObject;
			if (go == null)
			{
				Component c = (Component)obj;
				c.gameObject.components.Remove(c);
				return;
			}
			if (go.destroyed) return;
			foreach (Transform child in go.transform.children.ToList()) Remove(child.gameObject);
			go.destroyed = true;
			go.transform.parent = null;
			objects.Remove(go);
			routines.RemoveAll(r => r.owner.gameObject == go);
		}
	}
}
