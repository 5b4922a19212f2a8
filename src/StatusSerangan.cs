using UnityEngine;

public class StatusSerangan : MonoBehaviour {
	
	public Character karakter;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// The text is rebuilt every frame from karakter's counters; this object needs a TextMesh.
		TulisStatus ();
	}
	
	// memunculkan status
	public void TulisStatus() {
		string pesan = string.Empty;
		pesan += "Jumlah pukulan: " + karakter.jumlahPukulan + "\n";
		pesan += "Jumlah pukulan masuk: " + karakter.jumlahPukulanMasuk + "\n";
		pesan += "Jumlah tendangan: " + karakter.jumlahTendangan + "\n";
		pesan += "Jumlah tendangan masuk: " + karakter.jumlahTendanganMasuk + "\n";
		gameObject.GetComponent<TextMesh> ().text = pesan;
	}
}
