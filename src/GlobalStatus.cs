/*
 * Keeps coin and life counts in PlayerPrefs under koin_global and nyawa_global, so they persist
 * across scenes and sessions. Each change reads the stored value, adjusts it and writes it back,
 * and no bound is applied, so counts can fall below zero. Update refreshes only the coin text each
 * frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class GlobalStatus : MonoBehaviour {
	
	public static int koin;
	public static int nyawa;
	
	public GameObject tulisanKoin;
	public GameObject tulisanNyawa;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		UpdateTulisanKoin();
	}
	
	//===============Koin===========
	public void UpdateTulisanKoin()
	{
		tulisanKoin.GetComponent<UnityEngine.UI.Text>().text = GetKoin()+string.Empty;
	}
	
	//===============Nyawa===========
	public void UpdateTulisanNyawa()
	{
		// Not called from Update here, so the lives text changes only when this method is invoked.
		tulisanNyawa.GetComponent<UnityEngine.UI.Text>().text = GetNyawa()+string.Empty;
	}
	
	//koin
	public static void SetKoin(int jumlahKoin)
	{
		PlayerPrefs.SetInt("koin_global",jumlahKoin);
	}
	
	public static int GetKoin()
	{
		// A missing key yields 0 coins.
		return PlayerPrefs.GetInt("koin_global",0);
	}
	
	public static void TambahKoin(int jumlahKoin)
	{
		int jmlHadiah = GetKoin();
		SetKoin(jmlHadiah + jumlahKoin);
	}
	
	public static void KurangKoin(int jumlahKoin)
	{
		int jmlHadiah = GetKoin();
		SetKoin(jmlHadiah - jumlahKoin);
	}
	
	public static void InkremenKoin()
	{
		int jmlHadiah = GetKoin();
		SetKoin(jmlHadiah + 1);
	}
	
	public static void DekremenKoin()
	{
		int jmlHadiah = GetKoin();
		SetKoin(jmlHadiah - 1);
	}
	
	public void CobaTambahKoin(int jumlahKoin)
	{
		TambahKoin(jumlahKoin);
	}
	
	//Nyawa
	public static void SetNyawa(int jumlahNyawa)
	{
		PlayerPrefs.SetInt("nyawa_global",jumlahNyawa);
	}
	
	public static int GetNyawa()
	{
		// With no saved value, the player starts with 5 lives.
		return PlayerPrefs.GetInt("nyawa_global",5);
	}
	
	public static void TambahNyawa(int jumlahNyawa)
	{
		int jmlHadiah = GetNyawa();
		SetNyawa(jmlHadiah + jumlahNyawa);
	}
	
	public static void KurangNyawa(int jumlahNyawa)
	{
		int jmlHadiah = GetNyawa();
		SetNyawa(jmlHadiah - jumlahNyawa);
	}
	
	public static void InkremenNyawa()
	{
		int jmlHadiah = GetNyawa();
		SetNyawa(jmlHadiah + 1);
	}
	
	public static void DekremenNyawa()
	{
		int jmlHadiah = GetNyawa();
		SetNyawa(jmlHadiah - 1);
	}

}
