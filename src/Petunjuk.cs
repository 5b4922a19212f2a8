/*
 * Chains hint pages: after waktuExist seconds when otomatis is set, or on MunculkanSelanjutnya, a
 * page activates selanjutnya and hides itself; a last page with terakhir set loads main instead.
 */
using UnityEngine;
using System.Collections;

public class Petunjuk : MonoBehaviour {

	public float waktuExist;

	public GameObject selanjutnya;

	public bool terakhir;

	public bool otomatis = true;

	// Use this for initialization
	void Start () {
		if (otomatis) {
			
			StartCoroutine("Exist");
		
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	IEnumerator Exist(){
		
		yield return new WaitForSeconds (waktuExist);
		
		TampilkanSelanjutnya ();
		
	}

	private void TampilkanSelanjutnya(){

		if (selanjutnya != null) {
		
			selanjutnya.SetActive (true);
			gameObject.SetActive(false);

		} else {
			
			// halaman terakhir kembali ke main, seperti MunculkanSelanjutnya
			if(terakhir){
				Application.LoadLevel("main");
			}
			
			// Hides in either case, so a page with no successor and no terakhir simply disappears.
			gameObject.SetActive(false);
		
		}
	}

	public void MunculkanSelanjutnya(){

		if (selanjutnya != null) {
			
			selanjutnya.SetActive (true);
			gameObject.SetActive(false);
			
		} else {

			if(terakhir){
					Application.LoadLevel("main");
			}
			
			gameObject.SetActive(false);
			
		}

	}


}
