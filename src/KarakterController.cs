using UnityEngine;

/// <summary>
/// In a stage it assigns sprites and animators to both fighters; on the select screen it tracks and
/// highlights the chosen portrait.
/// </summary>
public class KarakterController : MonoBehaviour
{
	//jumlah karakter yang harus dipilih
	public int banyakPilihan;
	
	public RuntimeAnimatorController [] animatorKarakter;
	public Sprite[] spriteKarakterKanan;
	public Sprite[] spriteKarakterKiri;
	
	//karakter yang nantinya dimunculkan
	public Character karakterUser;
	public Character karakterNpc;
	
	//jika true ini karakter user dan npc di pertarungan
	//jika false ini karakter user
	public bool inStage;
	
	public int indeksUser;
	public int indeksNpc;
	
	void Awake()
	{
		if(inStage)
		{
			CreateCharacter();
		}
		else
		{
			// Resets the choice on the select screen so no portrait is highlighted until one is
			// picked.
			PlayerPrefs.SetInt("karakter",-1);
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(!inStage)
			YangKePilih(PlayerPrefs.GetInt("karakter",-1));
	}
	
	//method untuk membuat 2 buah karakter
	private void CreateCharacter()
	{
		SetIndeks();
		SetSpriteNpc();
		SetSpriteUser();
		SetAnimatorNpc();
		SetAnimatorUser();
		CekIndeks();
	}
	
	//method untuk menentukan indeks user dan indeks npc acak
	private void SetIndeks()
	{
		// Falls back to character 0 if none was saved or none was chosen (-1); the NPC is random
		// over 0..banyakPilihan-1, so banyakPilihan must not exceed the array lengths.
		indeksUser = PlayerPrefs.GetInt("karakter",0);
		if(indeksUser < 0)
		{
			indeksUser = 0;
		}
		indeksNpc = Random.Range(0,banyakPilihan);
	}
	
	//animator untuk user karakter
	private void SetAnimatorUser()
	{		
		Animator animaKarakter = karakterUser.GetComponent<Animator>();
		
		animaKarakter.runtimeAnimatorController = animatorKarakter[indeksUser];
	}
	
	//animator untuk npc karakter
	private void SetAnimatorNpc()
	{
		Animator animaKarakter = karakterNpc.GetComponent<Animator>();
		
		animaKarakter.runtimeAnimatorController = animatorKarakter[indeksNpc];
	}
	
	//method untuk mengatur sprite kanan dan kiri
	private void SetSpriteUser()
	{
		SpriteRenderer renderKarakter = karakterUser.GetComponent<SpriteRenderer>();
		
		// Both sprites go to the same renderer, so the left sprite overwrites the right one.
		renderKarakter.sprite = spriteKarakterKanan[indeksUser];
		
		renderKarakter = karakterUser.GetComponent<SpriteRenderer>();
		
		renderKarakter.sprite = spriteKarakterKiri[indeksUser];
	}
	
	//method untuk mengatur sprite kanan dan kiri
	private void SetSpriteNpc()
	{
		SpriteRenderer renderKarakter = karakterNpc.GetComponent<SpriteRenderer>();
		
		renderKarakter.sprite = spriteKarakterKanan[indeksNpc];
		
		renderKarakter = karakterNpc.GetComponent<SpriteRenderer>();
		
		renderKarakter.sprite = spriteKarakterKiri[indeksNpc];
	}
	
	//method untuk ngecek kalau indeksnpc dan user sama warna npc nya hilightkan
	private void CekIndeks()
	{
		// In a mirror match the NPC is tinted so the two fighters can be told apart.
		if(indeksNpc == indeksUser)
		{
			karakterNpc.GetComponent<SpriteRenderer>().color= new Color(0.9490196f,1f,0.42352942f);
		}
	}

	public void PilihKarakterYangIni(int indeksKarakter)
	{
		PlayerPrefs.SetInt("karakter",indeksKarakter);
	}
	
	private void YangKePilih(int indeks)
	{
		// -1 means nothing chosen and leaves all portraits unchanged; otherwise the choice turns
		// red and the rest white.
		if(indeks >= 0)
		{
			transform.GetChild(indeks).GetComponent<UnityEngine.UI.Image>().color = Color.red;
			
			for(int i=0; i<transform.childCount; i++)
			{
				if(i != indeks)
				{
					transform.GetChild(i).GetComponent<UnityEngine.UI.Image>().color = Color.white;
				}
			}
		}
	}

}
