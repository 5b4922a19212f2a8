/*
 * Keeps three player settings in PlayerPrefs under fixed keys: a play length in seconds and
 * "on"/"off" strings for sound and music. A getter falls back to the public default when its key
 * is unset. Start writes the stored values into each button's first child Text. The button
 * handlers flip or cycle a stored value, save it, then relabel the button they were given.
 */
using UnityEngine;
using UnityEngine.UI;

public class Setting : MonoBehaviour {
	public Transform buttonTime;
	public Transform buttonSound;
	public Transform buttonMusic;
	
	/// <summary>
	/// These are used only while PlayerPrefs has no value yet; once a setter has run, the stored
	/// value wins.
	/// </summary>
	public int defaultLamaMain = 30;
	public string defaultMusic = "on";
	public string defaultSound = "on";
	// Use this for initialization
	void Start () {
		buttonSound.GetChild (0).gameObject.GetComponent<UnityEngine.UI.Text> ().text = GetSound();
		buttonTime.GetChild (0).gameObject.GetComponent<UnityEngine.UI.Text> ().text = GetLamaMain() + " seconds";
		buttonMusic.GetChild (0).gameObject.GetComponent<UnityEngine.UI.Text> ().text = GetMusic();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	// memunculkan lama play song
	public int GetLamaMain()
	{
		// lama bermain pertama kali akan ditampilkan 30 detik
		return PlayerPrefs.GetInt ("settingLamaMain", defaultLamaMain);
	}
	
	public void SetLamaMain(int lamaMain)
	{
		PlayerPrefs.SetInt ("settingLamaMain", lamaMain);
	}
	
	public string GetSound()
	{
		return PlayerPrefs.GetString ("settingSound", defaultSound);
	}
	
	public void SetSound(string aktif)
	{
		PlayerPrefs.SetString ("settingSound", aktif);
	}
	
	public string GetMusic()
	{
		return PlayerPrefs.GetString ("settingMusic", defaultMusic);
	}
	
	public void SetMusic(string aktif)
	{
		PlayerPrefs.SetString ("settingMusic", aktif);
	}
	
	public void ButtonSound(Transform button) {
		string status = string.Empty;
		// The toggle reads the stored value, not the label. If it is neither "on" nor "off",
		// nothing is saved and the label becomes the empty string.
		if (GetSound() == "on") {
			status = "off";
			SetSound(status);
		} else if (GetSound() == "off") {
			status = "on";
			SetSound(status);
		}
		button.GetChild (0).gameObject.GetComponent<UnityEngine.UI.Text> ().text = status;
	}
	
	public void ButtonMusic(Transform button) {
		string status = string.Empty;
		if (GetMusic() == "on") {
			status = "off";
			SetMusic(status);
		} else if (GetMusic() == "off") {
			status = "on";
			SetMusic(status);
		}
		button.GetChild (0).gameObject.GetComponent<UnityEngine.UI.Text> ().text = status;
	}
	
	public void ButtonLamaWaktu(Transform button) {
		int lamaMain = 0;
		// The length steps from 30 to 60 to 90 and back to 30. Any other stored length, such as a
		// default set to 45, saves nothing and labels the button "0 seconds".
		if (GetLamaMain() == 30) {
			lamaMain = 60;
			SetLamaMain(lamaMain);
		} else if (GetLamaMain() == 60) {
			lamaMain = 90;
			SetLamaMain(lamaMain);
		} else if (GetLamaMain() == 90) {
			lamaMain = 30;
			SetLamaMain(lamaMain);
		}
		button.GetChild (0).gameObject.GetComponent<UnityEngine.UI.Text> ().text = lamaMain + " seconds";
	}
}
