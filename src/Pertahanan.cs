using UnityEngine;

/// <summary>
/// Empty behaviour; it adds no logic of its own.
/// </summary>
public class Pertahanan : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
