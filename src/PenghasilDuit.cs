/*
 * Spawns a copy of duitPrefab whenever this object collides with one tagged Pertahanan.
 */
using UnityEngine;

public class PenghasilDuit : MonoBehaviour {

    public Transform duitPrefab;
    public float y;
    bool flag = true;

	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
    void OnCollisionEnter2D(Collision2D coll)
    {
		if (coll.gameObject.tag == "Pertahanan")
        {
            BuatDuit();
        }
    }
    public void BuatDuit()
    {
        Transform duit = Instantiate(duitPrefab) as Transform;
        // Keeps this object's x but uses the y field, so x=3 and y=-2 place the copy at (3,-2).
        duit.transform.position = new Vector2(transform.position.x, y);
    }
}
