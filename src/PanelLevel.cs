/*
 * Labels its second and third children every frame; GoToLevel stores the level for the camera's
 * jump, then opens the loading scene aimed at that level's scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class PanelLevel : MonoBehaviour {

	public int level;
	public string deskripsi;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		transform.GetChild (1).GetComponent<UnityEngine.UI.Text> ().text = "Level " + level;
		transform.GetChild (2).GetComponent<UnityEngine.UI.Text> ().text = deskripsi;
	}

	public void GoToLevel(){
		PlayerPrefs.SetInt ("leveldipilih", level);
		LoadingController.SetScene ("level"+level);
		Application.LoadLevel ("loading");
	}
}
