using UnityEngine;

/// <summary>
/// Moves the text up by speed every frame, so the speed depends on the frame rate.
/// </summary>
public class NamaGerakan : MonoBehaviour {

	//kecepatan text berjalan
	public float speed;



	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		transform.position = new Vector2 (transform.position.x, transform.position.y + speed);

	
	}
}
