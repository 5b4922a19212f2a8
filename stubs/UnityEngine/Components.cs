// Stand-in for the Unity engine (not Unity's code): what the engine would draw, play and collide
// is recorded here, not rendered.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Sprite : Object { }
	public class AudioClip : Object { }
	public class RuntimeAnimatorController : Object { }
	public class Camera : Behaviour { }

	public class Renderer : Component
	{
		public int sortingOrder;
	}

	public class MeshRenderer : Renderer { }

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = Color.white;
	}

	public class TextMesh : Component
	{
		public string text = "";
		public Color color = Color.white;
	}

	/// <summary>Records the triggers set and the states played, in order.</summary>
	public class Animator : Behaviour
	{
		public RuntimeAnimatorController runtimeAnimatorController;
		public List<string> triggers = new List<string>();
		public string state;
		public void SetTrigger(string name) { triggers.Add(name); }
		public void Play(string stateName) { state = stateName; }
	}

	/// <summary>Counts the clips played.</summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public int played;
		public void PlayOneShot(AudioClip clip) { played++; }
	}

	public class BoxCollider2D : Behaviour
	{
		public Vector2 size = new Vector2(1, 1);
		public Vector2 center;
	}

	public class Collision2D
	{
		public Collision2D(GameObject other) { gameObject = other; }
		public GameObject gameObject { get; private set; }
		public Transform transform { get { return gameObject.transform; } }
	}
}
