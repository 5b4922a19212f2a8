/*
 * Button handlers for menus and in-game panels: scene changes, pausing, and showing or hiding
 * panels through SetActive. Every scene change except MulaiKuis and Award first restores
 * Time.timeScale to 1 if it is 0. Loading hands its target to LoadingController before opening the
 * loading scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class Menu : MonoBehaviour {

	public Button button;

	public GameObject pause_panel;
	public GameObject help_panel;
	public GameObject setting_panel;
	public GameObject exit_panel;
	public GameObject global_panel;

	public void NextLevel(int level){
		//memastikan time scale normal
		if (Time.timeScale == 0) {
			Time.timeScale = 1;
		}

		//move to level
		Application.LoadLevel("scene"+level);
	}

	public void PindahScene(string level){
		//memastikan time scale normal
		if (Time.timeScale == 0) {
			Time.timeScale = 1;
		}
		
		//move to level
		Application.LoadLevel(level);
	}

	public void PindahSceneGlobal(string namaScene){
		//memastikan time scale normal
		if (Time.timeScale == 0) {
			Time.timeScale = 1;
		}

		//move to level
		Application.LoadLevel(namaScene);
	}

	public void Quit(){
		Application.Quit ();
	}

	public void MulaiKuis(){
		Application.LoadLevel ("kuis");
	}

	public void cetak(){
		print ("masuk");
	}

	/// <summary>
	/// This overload loads by build index, not by name.
	/// </summary>
	public void PindahScene(int level){

		//memastikan time scale normal
		if (Time.timeScale == 0) {
			Time.timeScale = 1;
		}

		//move to level
		Application.LoadLevel(level);
	}

	public void Pause(){
		// Only an exact 1 counts as running; any other scale is treated as paused, so the panel
		// hides and the scale returns to 1.
		if (Time.timeScale == 1) {
			pause_panel.SetActive(true);
			Time.timeScale = 0;
		} else {
			pause_panel.SetActive(false);
			Time.timeScale = 1;
		}
	}

	public void Setting(GameObject panel_setting){
		panel_setting.SetActive (true);
	}

	public void SettingInMenu(GameObject button_setting){
		setting_panel.SetActive (true);
		button_setting.GetComponent<Animator> ().SetTrigger ("setting");
	}

	public void Award(GameObject button_award){
		button_award.GetComponent<Animator> ().SetTrigger ("setting");
		Application.LoadLevel("award");
	}

	public void Help(GameObject button_help){
		help_panel.SetActive (true);
		button_help.GetComponent<Animator> ().SetTrigger ("help");
	}

	public void CancelQuit(){
		exit_panel.SetActive (false);
	}

	public void OpenPanel(){
		global_panel.SetActive (true);
	}

	public void OpenPanel(GameObject panel){
		panel.SetActive (true);
	}

	public void ClosePanel(){
		global_panel.SetActive (false);
	}

	public void Close(GameObject panel){
		panel.SetActive (false);
	}

	public void Replay(){
		//memastikan time scale normal
		if (Time.timeScale == 0) {
			Time.timeScale = 1;
		}

		// Reloads the current scene by name.
		Application.LoadLevel (Application.loadedLevelName);
	}

	public void Loading(string scene){
		//memastikan time scale normal
		if (Time.timeScale == 0) {
			Time.timeScale = 1;
		}

		// The loading scene reads this back through GetScene and loads it after its delay.
		LoadingController.SetScene(scene);
		
		Application.LoadLevel("loading");

	}
}
