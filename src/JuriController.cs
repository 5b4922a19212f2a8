using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class JuriController : MonoBehaviour
{
	//nilai untuk menentukan
	public Nilai nilaiUser;
	public Nilai nilaiNpc;
	
	public GameObject tulisanWin;
	public GameObject evaluasiMenu;
	
	public Character user;
	public Character npc;
	
	public GameObject menuMenang;
	public GameObject menuKalah;
	
	public BabakController babakController;
	
	public float lamaMenunggu = 2;
	
	//-1 default untuk beda
	public int hasilMenang = -1;

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{

	}
	
	/// <summary>
	/// Shows both fighters' stats, then after lamaMenunggu announces the winner, and after another
	/// lamaMenunggu opens the result menu.
	/// </summary>
	public void Evaluasi()
	{
		string evaUser = string.Empty;
		string evaNpc = string.Empty;
		
		//evaluasi untuk user
		evaUser += "Hit = "+user.jumlahPukulan+"\n";
		evaUser += "Hit Points = "+user.jumlahPukulanMasuk+"\n";
		evaUser += "Kick = "+user.jumlahTendangan+"\n";
		evaUser += "Kick Points = "+user.jumlahTendanganMasuk+"\n";
		evaUser += "Score = "+user.nilaiController.nilai;

		//evaluasi untuk npc
		evaNpc += "Hit = "+npc.jumlahPukulan+"\n";
		evaNpc += "Hit Points = "+npc.jumlahPukulanMasuk+"\n";
		evaNpc += "Kick = "+npc.jumlahTendangan+"\n";
		evaNpc += "Kick Points = "+npc.jumlahTendanganMasuk+"\n";
		evaNpc += "Score = "+npc.nilaiController.nilai;
		
		//untuk evaliasi user
		evaluasiMenu.transform.GetChild(0).GetComponent<UnityEngine.UI.Text>().text = evaUser;
		//untuk evaluasi npc		
		evaluasiMenu.transform.GetChild(1).GetComponent<UnityEngine.UI.Text>().text = evaNpc;
		
		evaluasiMenu.SetActive(true);
		
		StartCoroutine(Cek());
	}
	
	IEnumerator Cek()
	{
		yield return new WaitForSeconds(lamaMenunggu);
		hasilMenang = cekUserMenang();
	}
	
	public int cekUserMenang()
	{
		//untuk cek user menang atau npc menang
		int compare = nilaiUser.nilai.CompareTo(nilaiNpc.nilai);
		
		string siapaMenang = string.Empty ;
		switch(compare)
		{
			//user menang
			case 1 : 
				siapaMenang = "User Won";
				break;
			
			//seri
			case 0 : 
				siapaMenang = "Draw";
				break;
			
			//npc menang
			case -1 : 
				siapaMenang = "NPC Won";
				break;
		}
		
		tulisanWin.gameObject.transform.GetChild(0).GetComponent<UnityEngine.UI.Text>().text = siapaMenang;

		tulisanWin.SetActive(true);
		
		StartCoroutine(Selesai());

		//kembalikan hasil compare
		return compare;
	}
	
	IEnumerator Selesai()
	{
		yield return new WaitForSeconds(lamaMenunggu);
		SelesaiPenjurian();
	}
	
	public void SelesaiPenjurian()
	{
		tulisanWin.SetActive(false);
		evaluasiMenu.SetActive(false);
		
		//kalau menang
		if(hasilMenang == 1)
		{
			menuMenang.SetActive(true);
		}
		
		//kalau kalah
		else if(hasilMenang == -1)
		{
			menuKalah.SetActive(true);
		}
		
		//kalau seri
		else if(hasilMenang == 0)
		{
			// A draw restarts the round instead of showing a menu.
			TambahSatuBabak();
		}
	}
	
	//ketika seri restart babak dan nambah satu babak
	public void TambahSatuBabak()
	{
		evaluasiMenu.SetActive(false);
		babakController.restartBabak();
	}
}
