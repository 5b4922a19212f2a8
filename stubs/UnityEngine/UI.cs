// Stand-in for the Unity engine's uGUI and event system (not Unity's code): UI elements keep
// their values, and the host hands pointer events to the handlers.
using UnityEngine.EventSystems;

namespace UnityEngine
{
	/// <summary>A UI element's box: its pivot stands at the object's position, on screen.</summary>
	public class RectTransform : Component
	{
		public Vector2 sizeDelta;
		public Vector2 anchoredPosition;
	}

	public static class RectTransformUtility
	{
		public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
		{
			localPoint = screenPoint - (Vector2)rect.transform.position;
			return true;
		}
	}
}

namespace UnityEngine.UI
{
	public class Graphic : Behaviour
	{
		public Color color = Color.white;
		public RectTransform rectTransform { get { return GetComponent<RectTransform>(); } }
	}

	public class Text : Graphic
	{
		public string text = "";
	}

	public class Image : Graphic { }

	public class Button : Behaviour { }
}

namespace UnityEngine.EventSystems
{
	public class PointerEventData
	{
		public Vector2 position;
		public Camera pressEventCamera;
	}

	public interface IPointerDownHandler { void OnPointerDown(PointerEventData eventData); }
	public interface IPointerUpHandler { void OnPointerUp(PointerEventData eventData); }
	public interface IDragHandler { void OnDrag(PointerEventData eventData); }
}
