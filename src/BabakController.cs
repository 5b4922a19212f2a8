using UnityEngine;
using System.Collections;

/// <summary>
/// Round controller: play is allowed after lamaMenunggu seconds; when Waktu stops a round that ran,
/// it is handed to the times-up pop-up and the judges once. A draw restarts it as one more round.
/// </summary>
public class BabakController : MonoBehaviour {
	
	public bool bolehMulai;
	public float lamaMenunggu = 3;
	
	public Waktu waktu;
	public JuriController juriController;
	public Character user;
	public Character npc;
	
	// babak ke berapa
	public int babak = 1;
	
	// babak sedang berjalan
	private bool berjalan;
	
	// Use this for initialization
	void Start () {
		StartCoroutine("Menunggu");
	}
	
	IEnumerator Menunggu()
	{
		yield return new WaitForSeconds(lamaMenunggu);
		bolehMulai = true;
		berjalan = true;
	}
	
	// Update is called once per frame
	void Update () {
		// babak yang berjalan dihentikan Waktu, serahkan ke juri sekali
		if (berjalan && !bolehMulai) {
			berjalan = false;
			waktu.BuatTimesUp();
			juriController.Evaluasi();
		}
	}
	
	// dipanggil juri ketika seri
	public void restartBabak()
	{
		babak++;
		user.posisiKembaliKeAwal();
		npc.posisiKembaliKeAwal();
		user.energi.energiKeAwal();
		npc.energi.energiKeAwal();
		waktu.lamaWaktu = waktu.lamaWaktuAwal;
		StartCoroutine("Menunggu");
	}
}
