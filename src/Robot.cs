using UnityEngine;

public class Robot : MonoBehaviour {
	
	public Nilai nilaiUser;
	
	// nyawa dari si robot
	public int health = 30;
	
	// efek dari pukulan
	public int kurangKarenaPukulan = 10;
	
	// efek dari tendangan
	public int kurangKarenaTendangan = 15;
	
	// lompat ke kanan saat terserang
	public float jarakTerserang = 1;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		CekHealth ();
	}
	
	// tabrakan dengan player
	// jika pukulan maka health robot berkurang
	void OnCollisionEnter2D(Collision2D coll) {
		// Both branches knock the robot back, destroy the hitting object, score and take health; a
		// kick costs 15 against a punch's 10 by default.
		if (coll.gameObject.tag == "Pukulan") {
			EfekTerserang(coll);
			nilaiUser.tambahNilaiPukulan();
			// berkurang health
			health -= kurangKarenaPukulan;
		} else if (coll.gameObject.tag == "Tendangan") {
			EfekTerserang(coll);
			nilaiUser.tambahNilaiTendangan ();
			// berkurang health
			health -= kurangKarenaTendangan;
		}
	}
	
	// cek health nya robot, apakah perlu destroy atau tidak
	void CekHealth() {
		// Checked every frame, so health at or below zero from any hit ends the robot on the next
		// Update.
		if (health <= 0) {
			// hancur semua
			Destroy(gameObject);
			// Destroy takes effect at the end of the frame, so the component is still there for
			// BuatDuit to drop money.
			gameObject.GetComponent<PenghasilDuit>().BuatDuit();
		}
	}
	
	void EfekTerserang(Collision2D coll) {
		// lompat sedikit ke kanan
		transform.position = new Vector2 (transform.position.x + jarakTerserang, transform.position.y);
		// hapus yang mengenai robot
		Destroy(coll.gameObject);
	}
}
