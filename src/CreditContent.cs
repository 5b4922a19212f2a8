/*
 * Shows one konten string at a time in the first child's Text, advancing every lamaTampil seconds
 * after a one-second delay and wrapping back to the first.
 */
using UnityEngine;
using UnityEngine.UI;

public class CreditContent : MonoBehaviour {

	public string[] konten;
	public float lamaTampil;
	
	public int indeks;
	
	// Use this for initialization
	void Start () {
		InvokeRepeating("Ganti",1f,lamaTampil);
	}
	
	// Update is called once per frame
	void Update () {
		Tampil();
	}
	
	private void Tampil()
	{
		gameObject.transform.GetChild(0).GetComponent<UnityEngine.UI.Text>().text = konten[indeks];
	}
	
	private void Ganti()
	{
		if(indeks < konten.Length-1)
		{
			indeks++;
		}
		else
		{
			indeks = 0;
		}
	}
}
