using UnityEngine;

/// <summary>
/// Spawns a floating move-name label at this object's position; the prefab must carry a TextMesh.
/// </summary>
public class NamaGerakanController : MonoBehaviour {
	
	public Transform namaGerakanPrefab;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	//kalo nama gerakan di panggil
	public void tulisNamaGerakan(string nama){
		
		//directive biar namanya ke copy, di panggil pas tendang dan pukul
		Transform clone = Instantiate (namaGerakanPrefab) as Transform;
		
		//set posisi tulisannya dimana , di tengah atas char yg nyerang
		clone.position = new Vector2(transform.position.x, transform.position.y);
		
		//ngeset namanya
		clone.GetComponent<TextMesh> ().text = nama;
		
	}

}
