/*
 * Drives the player character from an on-screen joystick. Drag events turn the pointer's spot in
 * the background image into a direction vector clamped to length 1. Once babakController allows
 * play, Update reads that vector to move or jump the character. Two repeating timers set boleh and
 * bolehLompat, so Update acts at most once per tick of each. Releasing the pointer recentres the
 * knob and makes the character stand still.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class VirtualJoystick : MonoBehaviour, IDragHandler, IPointerDownHandler, IPointerUpHandler
{
	private Image bgImg;
	private Image joystickImg;
	private Vector3 inputVector;
	
	public Character karakterUser;
	public BabakController babakController;
	
	public float kecepatanGerak;
	public float kecepatanLompat;
	
	private bool boleh;
	private bool bolehLompat;
	
	public float batasKananKiri;
	public float batasAtas;
	public float batasBawah;

	// Use this for initialization
	void Start () {
		bgImg = gameObject.GetComponent<Image> ();
		joystickImg = transform.GetChild (0).GetComponent<Image> ();
		
		// Both timers first fire after one second. kecepatanGerak and kecepatanLompat are
		// intervals in seconds, so larger values mean slower repeats.
		InvokeRepeating ("BolehGerak", 1f, kecepatanGerak);
		InvokeRepeating ("BolehLompat", 1f, kecepatanLompat);
	}
	
	// Update is called once per frame
	void Update () {
		if (babakController.bolehMulai == true) {
			if (boleh == true) {
				// The flag clears whether or not the stick is past a threshold. A move therefore
				// needs both a timer tick and the stick held past batasKananKiri at that moment.
				boleh = false;
				if (inputVector.x < -batasKananKiri) {
					karakterUser.keKiri();
				} else if (inputVector.x > batasKananKiri) {
					karakterUser.keKanan();
				} else if (inputVector.z < -batasBawah) {
				}
			}
			if (bolehLompat == true) {
				bolehLompat = false;
				if (inputVector.z > batasAtas) {
					karakterUser.lompat();
				}
			}
		}
	}
	
	void BolehGerak() {
		boleh = true;
	}
	
	void BolehLompat() {
		bolehLompat = true;
	}

	public virtual void OnPointerDown(PointerEventData ped)
	{
		OnDrag (ped);
	}
	
	public virtual void OnPointerUp(PointerEventData ped)
	{
		inputVector = Vector3.zero;
		joystickImg.rectTransform.anchoredPosition = Vector3.zero;
		karakterUser.diam ();
	}
	
	public virtual void OnDrag(PointerEventData ped)
	{
		Vector2 pos;
		
		if (RectTransformUtility.ScreenPointToLocalPointInRectangle(bgImg.rectTransform, ped.position, ped.pressEventCamera, out pos))
		{
			// Dividing by the image size gives a fraction across the image, which is then mapped
			// to -1..1. For a 200-wide image, a local x of 150 gives 0.75 and then 0.5; screen y
			// goes into z.
			pos.x = (pos.x / bgImg.rectTransform.sizeDelta.x);
			pos.y = (pos.y / bgImg.rectTransform.sizeDelta.y);
			
			inputVector = new Vector3(pos.x * 2 - 1, 0, pos.y * 2 - 1);
			// Only the length is clamped: a diagonal (0.9, 0.9) becomes about (0.71, 0.71), while
			// a point inside the unit circle passes unchanged.
			inputVector = (inputVector.magnitude > 1.0f) ? inputVector.normalized : inputVector;
			
			// Move the stick
			float x = inputVector.x * (bgImg.rectTransform.sizeDelta.x / 5);
			float y = inputVector.z * (bgImg.rectTransform.sizeDelta.y / 5);
			
			joystickImg.rectTransform.anchoredPosition = new Vector3(x, y);
		}
	}
	
	/// <summary>
	/// Falls back to the Input axis whenever the stick reads exactly zero, as it does after
	/// release.
	/// </summary>
	public float Horizontal()
	{
		if (inputVector.x != 0)
			return inputVector.x;
		else
			return Input.GetAxis("Horizontal");
	}
	
	public float Vertical()
	{
		if (inputVector.z != 0)
			return inputVector.z;
		else
			return Input.GetAxis("Vertical");
	}
}
