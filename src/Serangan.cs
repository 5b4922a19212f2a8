using UnityEngine;

public class Serangan : MonoBehaviour {
	
	// kecepatan serangan
	public float speed;
	
	// menentukan ke kanan atau kiri
	public bool kanan;
	
	// apakah random atau tidak
	public bool random;
	
	public float x;
	
	public float y;
	
	public float v;
	
	// Use this for initialization
	void Start () {
		// Random mode shifts the start by up to x and y and adds up to v to speed, so x, y and v
		// set the spread.
		if (random) {
			float geserX = Random.Range (0f, x);
			float geserY = Random.Range (0f, y);
			float tambahKecepatan = Random.Range (0f, v);
			transform.position = new Vector2 (transform.position.x + geserX, transform.position.y + geserY);
			speed = speed + tambahKecepatan;
		}
	}
	
	// Update is called once per frame
	void Update () {
		
		// untuk bergerak
		if (kanan) {
			// Speed is applied per frame and not scaled by Time.deltaTime, so the movement rate
			// follows the frame rate.
			transform.position = new Vector2 (transform.position.x + speed, transform.position.y);
		} else {
			transform.position = new Vector2 (transform.position.x - speed, transform.position.y);
		}
	}
	
	void OnCollisionEnter2D(Collision2D coll) {
		// Only hitting a "Pertahanan" object removes the attack; other hits leave it moving.
		if (coll.gameObject.tag == "Pertahanan") {
			Destroy(gameObject);
		}
	}
}
