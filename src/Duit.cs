using UnityEngine;
 
/// <summary>
/// Coin pickup: a player touch adds one saved coin; a robot touch only removes it.
/// </summary>
public class Duit : MonoBehaviour
{
	// Use this for initialization
	void Start (){	
	}
	// Update is called once per frame
	void Update (){
	}
	
	void OnCollisionEnter2D (Collision2D coll)
	{	
		if(coll.gameObject.tag=="Player")
		{
			GlobalStatus.InkremenKoin();
			Destroy(gameObject);		
		}
		else if(coll.gameObject.tag == "Robot")
		{
			Destroy(gameObject);
		}
	}
}
