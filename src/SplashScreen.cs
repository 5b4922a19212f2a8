using UnityEngine;
using System.Collections;

public class SplashScreen : MonoBehaviour {
	
	public float lama;
	public string scene;
	
	// Use this for initialization
	void Start () {
		StartCoroutine("KeSceneSelanjutnya");
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	IEnumerator KeSceneSelanjutnya()
	{
		yield return new WaitForSeconds(lama);
		// scene must be a level in the build, or loading fails after lama seconds.
		Application.LoadLevel (scene);
	}
}
