using UnityEngine;
using System.Collections;

public class Splash : MonoBehaviour {
	
	// lama animasi
	public float speed;
	
	// apakah nunggu start
	public bool nungguStart;
	
	// skrip start di scene yang bersangkutan
	public BabakController mulai;
	
	// apakah nunggu trigger
	public bool nungguTrigger;
	
	// kalo ditrigeer, meledak
	public bool trigger;
	
	// Use this for initialization
	void Start () {
		
	}
	
	IEnumerator KillOnAnimationEnd()
	{
		yield return new WaitForSeconds(speed);
		Destroy(gameObject);
	}
	
	// Update is called once per frame
	void Update () {
		// Update runs every frame while the condition holds, so a new KillOnAnimationEnd starts
		// each frame; the first to finish destroys the object.
		if (nungguStart == true) {
			if (mulai.bolehMulai == true) {
				StartCoroutine(KillOnAnimationEnd());
			}
		} else {
			if (nungguTrigger == true) {
				if (trigger == true) {
					StartCoroutine (KillOnAnimationEnd ());
				}
			} else {
				// With neither wait set, the object is destroyed speed seconds after its first
				// frame.
				StartCoroutine (KillOnAnimationEnd ());
			}
		}
	}
}
