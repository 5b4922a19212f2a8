/*
 * Turns touch gestures into camera moves. A touch counts as a swipe if it ends less than 0.5
 * seconds after it began and travels over 50 pixels; its dominant axis then picks a direction.
 * Depending on kananKiri, only horizontal or only vertical swipes are used. Each calls a
 * MainCamera move only while that camera's two flags for the axis are both false.
 */
using UnityEngine;

public class Swipe : MonoBehaviour {
	/// <summary>
	/// The start time and position are single fields shared by every touch, so with several fingers
	/// a later Began overwrites an earlier one's.
	/// </summary>
	Vector2 fingerStartPos = Vector2.zero;
	float fingerStartTime;
	float minSwipeDist  = 50.0f; 
	float maxSwipeTime = 0.5f;
	bool isSwipe;
	
	public MainCamera mainCamera;
	
	// kanan kiri atau atas bawah
	public bool kananKiri = true;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.touchCount > 0)
		{
			foreach(Touch touch in Input.touches)
			{
				switch (touch.phase)
				{
				case TouchPhase.Began:
					isSwipe = true;
					fingerStartTime = Time.time;
					fingerStartPos = touch.position;
					break;
				case TouchPhase.Canceled:
					isSwipe = false;
					break;
				case TouchPhase.Ended:
					
					float gestureTime = Time.time - fingerStartTime;
					float gestureDist = (touch.position - fingerStartPos).magnitude;
					
					if (isSwipe && gestureTime < maxSwipeTime && gestureDist > minSwipeDist){
						Vector2 tempSwipe = touch.position - fingerStartPos;
						Vector2 swipeDirection = Vector2.zero;
						
						
						// Ties go vertical: a delta of (60, 60) fails this test and counts as an
						// upward swipe.
						if( Mathf.Abs(tempSwipe.x) > Mathf.Abs(tempSwipe.y) ){
							// Horizontal swipe
							swipeDirection = Vector2.right * Mathf.Sign(tempSwipe.x);
						} else {
							// Vertical swipe
							swipeDirection = Vector2.up * Mathf.Sign(tempSwipe.y);
						}
							
						
						if (kananKiri == true) {
							if (swipeDirection.x != 0.0f) {
								// The mapping is inverted: a rightward swipe calls GeserKiri, a
								// leftward one GeserKanan, and likewise an upward swipe calls
								// GeserBawah.
								if (swipeDirection.x > 0.0f){
									if ((mainCamera.kiri == false) && (mainCamera.kanan == false)) {
										mainCamera.GeserKiri();
									}
								} else {
									if ((mainCamera.kanan == false) && (mainCamera.kiri == false)) {
										mainCamera.GeserKanan();
									}
								}
							}
						} else {
							if (swipeDirection.y != 0.0f) {
								if (swipeDirection.y > 0.0f){
									if ((mainCamera.atas == false) && (mainCamera.bawah == false)) {
										mainCamera.GeserBawah();
									}
								} else {
									if ((mainCamera.atas == false) && (mainCamera.bawah == false)) {
										mainCamera.GeserAtas();
									}
								}
							}
						}
					}
					break;
				}
			}
		}

	}
}
