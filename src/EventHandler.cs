/*
 * Handles Escape each frame. It closes the first open panel among pause, setting and help;
 * otherwise it shows the exit menu, toggles pause, or loads the scene named in scene, in that
 * order of checks.
 */
using UnityEngine;

public class EventHandler : MonoBehaviour {

	public string scene;
	public bool quit;
	public bool pause;
	
	public GameObject menu_exit;
	public GameObject pause_panel;
	public GameObject setting_panel;
	public GameObject help_panel;
	
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		BackButtonPressed();
	}
	
	void BackButtonPressed()
	{
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			if(pause_panel.activeSelf)
			{
				pause_panel.SetActive(false);
			}
			else if(setting_panel.activeSelf)
			{
				setting_panel.SetActive(false);
			}
			else if(help_panel.activeSelf)
			{
				help_panel.SetActive(false);
			}
			else if(quit)
			{
				menu_exit.SetActive(true);
			}
			else if(pause)
			{
				Pause();
			}
			else
			{
				Application.LoadLevel(scene);
			}
				
		}
	}
	
	/// <summary>
	/// Time.timeScale exactly 1 opens the panel and freezes time at 0. Any other value closes the
	/// panel and restores 1.
	/// </summary>
	public void Pause()
	{
		if(Time.timeScale==1)
		{
				pause_panel.SetActive(true);
				Time.timeScale = 0;
		}
		else
		{
			pause_panel.SetActive(false);
			Time.timeScale = 1;
		}
	}
}
