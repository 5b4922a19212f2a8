using UnityEngine;
using System.Collections;

public class Produksi : MonoBehaviour {
	
	// membuat objek
	public Transform objekPrefab;
	public float waktu;
	
	// produksi konstan atau random
	public bool konstan;
	
	// menambahkan nilai dari pukulan yang didapatkan
	public Nilai nilaiUser;
	
	// apakah sedang produksi robot
	public bool produksiRobot;
	
	// tranform duit
	public Transform duitPrefab;
	
	// random range untuk membuat robot
	public float waktuMaks = 5;
	public float waktuMin = 1;
	
	// Use this for initialization
	void Start () {
		if (konstan == true) {
			// Spawns every waktu seconds after a one second delay; waktu must be above zero or
			// InvokeRepeating will not repeat.
			InvokeRepeating("ProduksiObjek", 1f, waktu);
		} else {
			// The first random delay uses waktu as its lower bound; later delays use waktuMin
			// instead.
			waktu = Random.Range(waktu, waktuMaks);
			StartCoroutine("NungguProduksi");
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	// untuk membuat objek
	public void ProduksiObjek()
	{
		Transform objek = Instantiate(objekPrefab) as Transform;
		objek.position = new Vector2(transform.position.x, transform.position.y);
		// apabila yang dibuat robot, maka
		if (produksiRobot == true) {
			// Robot and PenghasilDuit must both be on a robot prefab, or GetComponent returns null
			// and this line throws.
			objek.GetComponent<Robot> ().nilaiUser = nilaiUser;
			objek.GetComponent<PenghasilDuit> ().duitPrefab = duitPrefab;
		} else {
			// apabila bukan robot dan produksi tidak konstan
			if (konstan == false) {
				// Non-robot objects only get a money prefab in random mode; in constant mode any
				// PenghasilDuit on them keeps its prefab value.
				objek.GetComponent<PenghasilDuit> ().duitPrefab = duitPrefab;
			}
		}
	}
	
	/// <summary>
	/// Each run waits, spawns, picks a new delay in [waktuMin, waktuMaks) and restarts itself, so
	/// spawning goes on until the object is disabled or destroyed.
	/// </summary>
	IEnumerator NungguProduksi()
	{
		yield return new WaitForSeconds(waktu);
		ProduksiObjek ();
		waktu = Random.Range(waktuMin, waktuMaks);
		StartCoroutine("NungguProduksi");
	}
}
