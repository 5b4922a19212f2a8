using UnityEngine;

/// <summary>
/// Moves the object sideways by a fixed step on each call, so repeated calls keep shifting it.
/// </summary>
public class ShowCharacter : MonoBehaviour {
	
	public float jarakMasuk;
	public float jarakKeluar;
	public bool lagiMasuk;
	
	// dari kanan apa tidak
	public bool dariKanan = true;
	
	// ke kanan apa tidak
	public bool keKanan = true;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public void Masuk() {
		if (dariKanan) {
			// Coming from the right means moving left by jarakMasuk; otherwise it moves right.
			gameObject.transform.position = new Vector2 (transform.position.x - jarakMasuk, transform.position.y);
		} else {
			gameObject.transform.position = new Vector2 (transform.position.x + jarakMasuk, transform.position.y);
		}

	}
	
	public void Keluar() {
		if (keKanan) {
			// keKanan sends it right by jarakKeluar; otherwise it goes left.
			gameObject.transform.position = new Vector2 (transform.position.x + jarakKeluar, transform.position.y);
		} else {
			gameObject.transform.position = new Vector2 (transform.position.x - jarakKeluar, transform.position.y);
		}

	}
	

}
