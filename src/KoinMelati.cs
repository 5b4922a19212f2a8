using UnityEngine;

public class KoinMelati : MonoBehaviour
{
	public int level;
	public string deskripsi;
	
	public PanelLevel panelDesc;

	// Use this for initialization
	void Start ()
	{
		// Labels are 1-based; LevelController passes index+1.
		transform.GetChild(0).GetComponent<TextMesh>().text = "Level "+level;
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
	
	void OnMouseDown()
	{
		panelDesc.gameObject.SetActive(true);
		panelDesc.level = level;
		panelDesc.deskripsi = deskripsi;
	}
}
