/*
 * Shows a random line from a text resource as the loading description, then after lamaLoading
 * seconds loads the scene stored in PlayerPrefs under goto_level, or main if none was set.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class LoadingController : MonoBehaviour {

	public GameObject isiLoading;
	public float lamaLoading;

	private string[] isiDeskripsi;

	//path file txt
	public string namaFile;

	//banyak deskripsi di dalam file
	public int banyakDeskripsi = 10;

	// Use this for initialization
	void Start () {
		LoadDescription ();

		StartCoroutine ("NungguLoading");

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public static void SetScene(string scene){
		PlayerPrefs.SetString("goto_level", scene);
	}

	public static string GetScene(){
		return PlayerPrefs.GetString("goto_level", "main");
	}

	public void LoadScene(){
		Application.LoadLevel(GetScene());
	}

	public void SetDeskripsi(int indeks){
		isiLoading.GetComponent<UnityEngine.UI.Text>().text = isiDeskripsi [indeks];
	}

	IEnumerator NungguLoading(){

		yield return new WaitForSeconds (lamaLoading);

		LoadScene();

	}

	private void LoadDescription(){
		isiDeskripsi = ReadFile (namaFile);

		// Int Random.Range excludes its maximum, so indices run 0 to banyakDeskripsi-1 and the
		// resource needs at least that many lines.
		int indeks = Random.Range (0, banyakDeskripsi);

		SetDeskripsi (indeks);
	}
	
	public string[] ReadFile(string file_path){

		TextAsset asetTeks = Resources.Load(file_path) as TextAsset;
		// Splits on the newline character only, so lines keep any carriage return.
		string[] lines = asetTeks.text.Split("\n"[0]);
		
		return lines;
	}
}
