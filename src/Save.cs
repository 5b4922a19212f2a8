using UnityEngine;

/// <summary>
/// Scores and locks are stored per stage under the keys "score" or "lock" followed by the stage
/// number, e.g. stage 2 is "score2".
/// </summary>
public class Save : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	// score berurutan
	public int GetScore(int stage)
	{
		// A stage with no saved score reads as 0.
		int defaultScore = 0;
		return PlayerPrefs.GetInt("score" + stage, defaultScore);
	}
	
	public void SetScore(int stage, int score)
	{
		PlayerPrefs.SetInt("score" + stage, score);
	}
	
	// lock
	public int GetLock(int stage)
	{
		// A stage with no saved lock value reads as 0.
		int defaultLock = 0;
		return PlayerPrefs.GetInt("lock" + stage, defaultLock);
	}
	
	public void SetLock(int stage, int locked)
	{
		PlayerPrefs.SetInt("lock" + stage, locked);
	}
}
