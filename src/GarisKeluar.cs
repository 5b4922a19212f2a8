using UnityEngine;

public class GarisKeluar : MonoBehaviour
{
	
	public Character karakterUser;
	public Character karakterNpc;
	
	public Transform outPrefab;
	
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{

	}
	
	/// <summary>
	/// Only the Player tag triggers a reset; both fighters return to their start positions.
	/// </summary>
	public void OnCollisionEnter2D(Collision2D coll)
	{
		if(coll.transform.tag == "Player")
		{
			BuatTandaOut();
			karakterUser.posisiKembaliKeAwal();
			karakterNpc.posisiKembaliKeAwal();
		}
	}
	
	public void BuatTandaOut()
	{
		Instantiate(outPrefab);
	}
}
