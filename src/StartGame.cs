using UnityEngine;
using System.Collections;

public class StartGame : MonoBehaviour {
	public bool bolehMulai;
	public float lamaMenunggu = 3f;
	// Use this for initialization
	void Start () {
		
	}
	
	IEnumerator KillOnAnimationEnd()
	{
		yield return new WaitForSeconds(lamaMenunggu);
		bolehMulai = true;
		gameObject.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
		// kalo udah keluar, hapus object
		StartCoroutine(KillOnAnimationEnd());
	}
}
