using UnityEngine;

/// <summary>
/// Energy bar: the x scale tracks currEnergi/maxEnergi, for example 50/100 with scale 2 gives 1.
/// </summary>
public class Energi : MonoBehaviour
{
	//tentukan maksimal x
	public float maxEnergi = 100;
	
	//tentukan jumlah energi yang nambah tiap detik
	public float tambahEnergi = 5;
	
	//posisi x
	public float x;
	public float y;

	//tentukan scale di x
	public float scale;
	
	//untuk curr energi
	public float currEnergi = 100;
	
	//kalau sudah dilakukan pertama kali karakter kemudian true
	private bool flag = true;
	
	public float energiTendangan = 20;
	public float energiPukulan = 10;
	public BabakController start;
	public NamaGerakanController namaGerakanController;
	
	void Start ()
	{
		energiKeAwal();
	}
	
	void Update ()
	{
		//jika pertama kali nambah tiap detik
		if(flag && start.bolehMulai)
		{
			// Regeneration starts only once the round allows play, and flag ensures it is
			// scheduled once.
			InvokeRepeating("TambahEnergi",1,1);	
			flag = false;
		}
		//x dikali persen energi
		transform.localScale = new Vector3(scale*currEnergi/maxEnergi,0.5f,1);
	}
	
	//method untuk menambah energi
	void TambahEnergi()
	{
		if(start.bolehMulai)
		{
			//jika masih kurang dari maksimal nambah bisa
			if(currEnergi < maxEnergi)
			{
				// The check happens before adding, so energy can exceed maxEnergi, e.g. 98 + 5 =
				// 103.
				currEnergi += tambahEnergi;
			}
		}
		else
		{
			start.bolehMulai = false;
		}
	}
	
	//tentukan jumlah energi yang dikurangi
	public void kurangEnergi(float kurang)
	{
		// A cost larger than the current energy is ignored rather than clamping to zero.
		if(currEnergi - kurang >= 0)
		{
			currEnergi -= kurang;
		}
	}
	
	//cek energi apakah sudah melebihi kebutuhan
	public bool cekEnergi(float energi)
	{
		if(currEnergi >= energi)
		{
			return true;
		}
		return false;
	}

	public void energiKeAwal()
	{
		currEnergi = maxEnergi;
	}
	
	public void belumCukupEnergi()
	{
		//animatornya
		gameObject.GetComponent<Animator>().SetTrigger("belumcukupenergi");
		//tampilkan tulisannya
		namaGerakanController.tulisNamaGerakan("Energy Not Enough");
		
	}
	
}
