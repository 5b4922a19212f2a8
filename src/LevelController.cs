/*
 * On Start, spawns one coin per level in a horizontal row. Each coin's KoinMelati gets its 1-based
 * level, its description and the shared panel, and the camera is then told the level count.
 */
using UnityEngine;

public class LevelController : MonoBehaviour
{

	public PanelLevel panelDesc;
	public Transform koinPrefab;
	
	public MainCamera mainCamera;
	
	public int jumlahLevel;
	
	public string[] deskripsi;
	
	public float jarakAntarKoin;
	public float xKoin;
	public float yKoin;
		
	// Use this for initialization
	void Start ()
	{
		for(int i=0; i<jumlahLevel; i++)
		{
			BuatKoinMelati(i);
		}
		mainCamera.banyakLevel = jumlahLevel;
	}
	
	// Update is called once per frame
	void Update ()
	{

	}
	
	void BuatKoinMelati(int level)
	{
		Transform koin = Instantiate(koinPrefab)as Transform;
		
		// Coin i sits at xKoin + i*jarakAntarKoin. deskripsi needs at least jumlahLevel entries.
		koin.transform.position = new Vector2(xKoin+level*jarakAntarKoin,yKoin);
		
		koin.GetComponent<KoinMelati>().level = level+1;
		koin.GetComponent<KoinMelati>().deskripsi = deskripsi[level];
		koin.GetComponent<KoinMelati>().panelDesc = panelDesc;
	}
}
