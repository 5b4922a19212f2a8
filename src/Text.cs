using UnityEngine;

public class Text : MonoBehaviour {
	
	public int sortinglayer = 4;
	
	// Use this for initialization
	void Start () {
		// renderer is used directly here, so this object needs a Renderer.
		renderer.sortingOrder = sortinglayer;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnDrawGizmos(){
		// Also set in the editor so the sorting order shows without running.
		renderer.sortingOrder = sortinglayer;
	}
}
