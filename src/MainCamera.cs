using UnityEngine;
using System.Collections;

/// <summary>
/// Slides the camera one page of width geser per request, in small steps of banyakPergeseran each
/// frame, stopping at the first or last level page.
/// </summary>
public class MainCamera : MonoBehaviour {

	//lama durasi animasi / goyangan
	public float lama;

	//berapa geser ke kanan atau ke kiri
	public float geser;

	public float banyakPergeseran = 0.1f;

	public bool kanan, kiri, atas, bawah;

	public int banyakLevel;

	public bool pilihLevel;

	public bool pilihAward;

	/// <summary>
	/// Static, so the progress of a slide is shared by every MainCamera instance and survives scene
	/// loads.
	/// </summary>
	private static float pergeseran = 0;
	
	// Use this for initialization
	void Start () {
		if (pilihLevel) {
			lompatKeLevel();
		}
	}
	
	// Update is called once per frame
	void Update () {
		Bergeser ();
	}

	public void goyangKanan(){

		//goyang kanan dulu
		transform.position = new Vector3 (transform.position.x + geser, transform.position.y, transform.position.z);

		//durasi kemudian 
		StartCoroutine (balikKiri ());
		
	}


	/// <summary>
	/// Undoes the offset of goyangKanan after lama seconds; the two must use the same geser or the
	/// camera drifts.
	/// </summary>
	IEnumerator balikKiri(){

		yield return new WaitForSeconds (lama);
		transform.position = new Vector3 (transform.position.x - geser, transform.position.y, transform.position.z);
	}

	//cek kalo udah mentok kanan gak usah digeser
	public void GeserKanan(){
		if (!CekKanan ()) {
			kanan = true;
		}
	}

	//cek kalo udah mentok kiri gak usah digeser

	public void GeserKiri(){
		if (!CekKiri ()) {
			kiri = true;
		}
	}

	public void GeserAtas(){
		if (!CekAtas ()) {
			atas = true;
		}
	}

	public void GeserBawah(){
		if (!CekBawah ()) {
			bawah = true;
		}
	}

	/// <summary>
	/// Each flag moves the camera banyakPergeseran per frame until the accumulated amount reaches
	/// geser. With geser 1 and step 0.1 that is about ten frames; float rounding can overshoot
	/// slightly, so the camera is then set on the page, a whole multiple of geser.
	/// </summary>
	public void Bergeser(){
		//kalo boolean geser kanan di panggil
		if(kanan && !CekKanan()){

			//geser ke kanan
			transform.position = new Vector3 (transform.position.x + banyakPergeseran, transform.position.y, transform.position.z);
		
			//tambahin banyaknya geser di variabel pergeseran
			pergeseran += banyakPergeseran;
		
			if(pergeseran >= geser){
			
				//matikan boolean biar gak geser lagi
				kanan = false;

				//pas di halaman, tanpa sisa pembulatan float
				transform.position = new Vector3 (Mathf.Round(transform.position.x / geser) * geser, transform.position.y, transform.position.z);
			
				//ngeset variabel pergeseran ke  nilai awal
				pergeseran = 0;
			
			}
		
		}
	
		//kalo boolean geser kiri di panggil
		if(kiri && !CekKiri()){
		
			//geser ke kiri
			transform.position = new Vector3 (transform.position.x - banyakPergeseran, transform.position.y, transform.position.z);
		
			//tambahin banyaknya geser di varibale pergeserran
			pergeseran += banyakPergeseran;
		
			if(pergeseran >= geser){
			
				//matikan boolean biar gak geser lagi
				kiri = false;

				//pas di halaman, tanpa sisa pembulatan float
				transform.position = new Vector3 (Mathf.Round(transform.position.x / geser) * geser, transform.position.y, transform.position.z);
			
				//ngeset variabel pergeseran ke nilai awal
				pergeseran = 0;
			
			}
		
		}

		//kalo boolean geser atas di panggil
		if(atas && !CekAtas()){
			
			//geser ke atas
			transform.position = new Vector3 (transform.position.x, transform.position.y + banyakPergeseran, transform.position.z);
			
			//tambahin banyaknya geser di varibale pergeserran
			pergeseran += banyakPergeseran;
			
			if(pergeseran >= geser){
				
				//matikan boolean biar gak geser lagi
				atas = false;

				//pas di halaman, tanpa sisa pembulatan float
				transform.position = new Vector3 (transform.position.x, Mathf.Round(transform.position.y / geser) * geser, transform.position.z);
				
				//ngeset variabel pergeseran ke nilai awal
				pergeseran = 0;
				
			}
			
		}

		//kalo boolean geser bawah di panggil
		if(bawah && !CekBawah()){
			
			//geser ke bawah
			transform.position = new Vector3 (transform.position.x, transform.position.y - banyakPergeseran, transform.position.z);
			
			//tambahin banyaknya geser di variabel pergeseran
			pergeseran += banyakPergeseran;
			
			if(pergeseran >= geser){
				
				//matikan boolean biar gak geser lagi
				bawah = false;

				//pas di halaman, tanpa sisa pembulatan float
				transform.position = new Vector3 (transform.position.x, Mathf.Round(transform.position.y / geser) * geser, transform.position.z);
				
				//ngeset variabel pergeseran ke  nilai awal
				pergeseran = 0;
				
			}
			
		}
		
	}
	
	
	public bool CekKiri(){
		// Exact float comparison: Bergeser ends every slide exactly on a page, so 0 is the first.
		if (transform.position.x == 0) {
			return true;
		} 
		
		return false;
	}
	
	public bool CekKanan(){
		// The right edge is the last level page, (banyakLevel-1) * geser; with 5 levels and geser
		// 10 that is x = 40.
		if (transform.position.x == (banyakLevel-1) * geser) {
			return true;
		}
		
		return false;
	}
	
	public bool CekAtas(){
		if (transform.position.y == 0) {
			return true;
		}
		
		return false;
	}
	
	public bool CekBawah(){
		// The bottom edge is the mirror of the right edge on the negative y axis.
		if (transform.position.y == -((banyakLevel - 1) * geser)) {
			return true;
		}
		
		return false;
	}

	public void lompatKeLevel(){
		int level = PlayerPrefs.GetInt ("leveldipilih", 1);

		// Level 1 leaves the camera in place; level n shifts it by (n-1) pages from its start
		// position.
		transform.position = new Vector3 (transform.position.x + ((level - 1) * geser), transform.position.y, transform.position.z);

	}
}
