/*
 * Drives a computer-controlled fighter from a decision tree built out of a '|'-separated text
 * resource whose last column is the action. Start reads the table twice, keeping data for
 * shrinking and dataAbadi untouched, then TentukanAtributPadaTree ranks the attribute columns by
 * weighted entropy into urutanAtribut. Once the round controller allows play, Update schedules
 * DecisionTree to repeat. Each call reads the current game state as attribute values, filters
 * dataAbadi rows column by column in the ranked order, and maps the first surviving row's action
 * to movement or attack calls, many of which reroll with the peluang weights. With UjiCoba set,
 * each state and chosen action is appended to FILE_NAME in the same layout.
 */
using UnityEngine;
using System;
using System.IO;

public class NPCController : MonoBehaviour {

	//NPC
	public Character npc;
	/// <summary>
	/// Opponent, taken from the NPC character's musuh field in Start.
	/// </summary>
	private Character karakterUser;
	
	private Energi energiNpc;

	private Character karakterNpc;

	/// <summary>
	/// Horizontal gap above which jarakJauh reports the user as far, giving jarak_user the value
	/// jauh.
	/// </summary>
	public float jarakDekat = 3;
	/// <summary>
	/// Within this gap of a boundary line, the step helpers walk the opposite way instead.
	/// </summary>
	public float jarakGarisDekat = .5f;
	private float jarakKarakter;
	private float jarakGarisKanan;
	private float jarakGarisKiri;
	/// <summary>
	/// Guards Update so DecisionTree is scheduled only once.
	/// </summary>
	private bool flag = true;
	public float kecepatanGerak = 1;


	/// <summary>
	/// Weights, not probabilities: each helper draws from 1 to the sum of the weights it uses, so a
	/// weight's chance is its share of that sum.
	/// </summary>
	public int peluangMaju = 1;
	public int peluangMundur = 1;
	public int peluangDiam = 1;
	public int peluangPukul = 1;
	public int peluangTendang = 1;
	public int peluangBertahan = 1;
	public int peluangTahanSerangan = 1;

	public BabakController start;

	public string nama_file;
	
	//atribut yang ada di file txt
	public int banyakAtribut;
	
	//banyak entitas dari file txt
	public int panjangData;

	//array buat nyimpan jenis/nama atribut
	public string[] namaAtribut;
	
	//diisi user
	public string[] nilaiInputan;
	

	/// <summary>
	/// Original column count, including the result column; banyakAtribut itself counts down to 1
	/// while the tree order is built, so later code reads this one.
	/// </summary>
	private int banyakAtributAbadi;
	
	//tempat data di file txt
	private string[,] data;
	/// <summary>
	/// Untouched copy of the table; data loses one column per ranking pass.
	/// </summary>
	private string[,] dataAbadi;
	/// <summary>
	/// Original column indices of the non-result attributes, lowest weighted entropy first.
	/// </summary>
	private int[] urutanAtribut;
	
	private float[] entropiAtribut;
	
	//entropi terkecil
	private float entropiMin = 999;
	private int indeksTerkecil;
	
	public string FILE_NAME;
	
	public bool UjiCoba;
	
	// Use this for initialization
	void Start () {
		
		karakterNpc = npc.gameObject.GetComponent<Character>();
		karakterUser = karakterNpc.musuh;
		// Must be saved before TentukanAtributPadaTree changes banyakAtribut.
		banyakAtributAbadi = banyakAtribut;
		
		data = ReadFile(nama_file);
		// This read allocates with the panjangData set by the first read, so it holds just the
		// data rows.
		dataAbadi = ReadFile(nama_file);
		
		urutanAtribut = new int [banyakAtribut-1];
		
		TentukanAtributPadaTree();
	}
	
	private void RouletteWheel(){
		int value = 0;

		print (value);

		if (value > 0 && value <= peluangMaju) {

			print("maju");

		}else if (value > peluangMaju && value <= peluangMaju + peluangMundur){

			print("mundur");

		}else if (value > peluangMaju + peluangMundur && value <= peluangMaju + peluangMundur + peluangDiam){

			print("diam");

		}else if (value > peluangMaju + peluangMundur + peluangDiam && value <= peluangMaju + peluangMundur + peluangDiam + peluangPukul){

			print("pukul");

		}else if (value > peluangMaju + peluangMundur + peluangDiam + peluangPukul && value <= peluangMaju 
			          + peluangMundur + peluangDiam + peluangPukul + peluangTendang){

			print("tendang");

		}
	}
	
	// Update is called once per frame
	void Update () {
		// Nothing runs until the round controller sets bolehMulai.
		if (start.bolehMulai) {

			//get energi
			energiNpc = karakterNpc.energi;

			if(flag){
		
				// First call comes after one second, then every kecepatanGerak seconds; energiNpc
				// is refreshed each frame above, so DecisionTree reads current energy.
				InvokeRepeating ("DecisionTree", 1f, kecepatanGerak);

				flag = false;

			}

		}

		
	}
	
	private float hitungJarakKarakter(){
		// Only the x axis counts.
		jarakKarakter = Mathf.Abs (npc.gameObject.transform.position.x - karakterUser.gameObject.transform.position.x);
		return jarakKarakter;
	}
	
	
	
	private bool jarakJauh(){
		
		if (hitungJarakKarakter () > jarakDekat) {
			return true;
		}
		
		return false;
	}
	
	private float hitungJarakGarisKanan(){
		
		jarakGarisKanan = Mathf.Abs (npc.gameObject.transform.position.x - karakterNpc.garisKanan.gameObject.transform.position.x);
		
		return jarakGarisKanan;
	}
	
	private bool jarakGarisKananJauh(){
		
		if (hitungJarakGarisKanan () > jarakGarisDekat) {
			return true;
		}
		
		return false;
	}
	
	
	private float hitungJarakGarisKiri(){
		
		jarakGarisKiri = Mathf.Abs (npc.gameObject.transform.position.x - karakterNpc.garisKiri.gameObject.transform.position.x);
		
		return jarakGarisKiri;
	}
	
	
	private bool jarakGarisKiriJauh(){
		
		if (hitungJarakGarisKiri () > jarakGarisDekat) {
			return true;
		}
		
		return false;
	}
	
	private void gerakKeKiri(){
		
		// Near the left line the NPC steps right instead, so it keeps off the boundary.
		if (jarakGarisKiriJauh()) {
			
			npc.keKiri ();
			
		} else {
			
			npc.keKanan ();
			
		}
		
	}
	
	private void gerakKeKanan(){
		
		
		
		if (jarakGarisKananJauh()) {
			
			npc.keKanan ();
			
		} else {
			
			npc.keKiri ();
			
		}
		
		
		
	}

	private void gerakMaju(){
		//fungsi buat maju
		int pilih = UnityEngine.Random.Range(1, peluangDiam+peluangMaju+1);
			
		// With peluangDiam 1 and peluangMaju 3, pilih is 1 to 4: 1 stands still, 2 to 4 step
		// toward the user.
		if (pilih > 0 && pilih <= peluangDiam) {
				
			npc.diam ();
				
		}else if (pilih > peluangDiam && pilih <= peluangDiam+peluangMaju) {
			if(karakterUser.transform.position.x > npc.transform.position.x){
				gerakKeKanan();
			}else{
				gerakKeKiri();
			}
		}

	}

	private void gerakMundur(){
		//fungsi buat mundur
		int pilih = UnityEngine.Random.Range(1, peluangDiam+peluangMundur+1);
			
		if (pilih > 0 && pilih <= peluangDiam) {
				
			npc.diam ();
				
		}else if (pilih > peluangDiam && pilih <= peluangDiam+peluangMundur) {

			// Steps away from the user, the mirror of gerakMaju.
			if(karakterUser.transform.position.x > npc.transform.position.x){
				gerakKeKiri();
			}else{
				gerakKeKanan();
			}

		}
		
	}

	private void gerakSerang(){
		//fungsi buat serang
		int pilih = UnityEngine.Random.Range(1, peluangTahanSerangan+peluangPukul+peluangTendang+1);
			
		// The draw covers hold, punch and kick shares in that order.
		if (pilih > 0 && pilih <= peluangTahanSerangan) {
				
			npc.diam ();
				
		}else if(pilih > peluangTahanSerangan && pilih <= peluangTahanSerangan + peluangPukul){

			npc.pukul();

		}else if(pilih > peluangTahanSerangan+ peluangPukul && pilih <= peluangTahanSerangan+peluangPukul+peluangTendang) {

			npc.tendang();

		}

	}

	private void gerakSerang1(){
		//fungsi buat serang
		int pilih = UnityEngine.Random.Range(1, peluangTahanSerangan+peluangPukul+peluangTendang+1);
		
		if (pilih > 0 && pilih <= peluangTahanSerangan) {
			
			npc.diam ();
			
		}else if(pilih > peluangTahanSerangan && pilih <= peluangTahanSerangan + peluangPukul){

			// The punch branch splits evenly between pukul1 and pukul.
			int rand2 = UnityEngine.Random.Range(0,2);

			if(rand2 == 0){
				npc.pukul1();
			}else{
				npc.pukul();
			}

		}else if(pilih > peluangTahanSerangan+ peluangPukul && pilih <= peluangTahanSerangan+peluangPukul+peluangTendang) {

			npc.tendang();
			
		}
		
	}

	private void gerakSerang2(){
		//fungsi buat serang
		int pilih = UnityEngine.Random.Range(1, peluangTahanSerangan+peluangPukul+peluangTendang+1);
		
		if (pilih > 0 && pilih <= peluangTahanSerangan) {
			
			npc.diam ();
			
		}else if(pilih > peluangTahanSerangan && pilih <= peluangTahanSerangan + peluangPukul){
			
			int rand2 = UnityEngine.Random.Range(0,2);
			
			if(rand2 == 0){
				npc.pukul1();
			}else{
				npc.pukul();
			}
			
		}else if(pilih > peluangTahanSerangan+ peluangPukul && pilih <= peluangTahanSerangan+peluangPukul+peluangTendang) {
			
			// The kick branch also splits evenly, between tendang and tendang1.
			int rand2 = UnityEngine.Random.Range(0,2);
			
			if(rand2 == 0){
				npc.tendang();
			}else{
				npc.tendang1();
			}
		}
		
	}


	private void gerakPukul(){
		//fungsi buat pukul

		int pilih = UnityEngine.Random.Range(1, peluangTahanSerangan+peluangPukul+1);
			
		if (pilih > 0 && pilih <= peluangTahanSerangan) {
				
			npc.diam ();
				
		}else if(pilih > peluangTahanSerangan && pilih <= peluangTahanSerangan + peluangPukul){
				
			// Only 0 and 1 call an attack, so in this branch half the draws do nothing.
			int rand = UnityEngine.Random.Range(0,4);
				
			if(rand == 0){
				npc.pukul();
			}else if(rand == 1){
				npc.pukul1();
			}
				
		}

	}

	private void gerakTendang(){
		//fungsi buat tendang

		int pilih = UnityEngine.Random.Range(1, peluangTahanSerangan+peluangTendang+1);
			
		if (pilih > 0 && pilih <= peluangTahanSerangan) {
				
			npc.diam ();
				
		}else if(pilih > peluangTahanSerangan && pilih <= peluangTahanSerangan+peluangTendang){
				
			int rand = UnityEngine.Random.Range(0,4);
				
			if(rand == 0){
				npc.tendang();
			}else if(rand == 1){
				npc.tendang1();
			}
				
		}

	}

	private void gerakBertahan(){
		//fungsi buat bertahan
		int pilih = UnityEngine.Random.Range(1, peluangDiam+peluangBertahan+1);
		
		if (pilih > 0 && pilih <= peluangDiam) {
			
			npc.diam ();
			
		}else if (pilih > peluangDiam && pilih <= peluangDiam+peluangBertahan) {
			
			// Evenly picks stepping back or guarding.
			int arah = UnityEngine.Random.Range(0,2);
			
			switch(arah) {
			
			case 0:

				npc.mundur();
				
				break;
				
			case 1:

				npc.bertahan();

				break;
			}
		}
	}

	private void gerakBertahan1(){
		
		int pilih = UnityEngine.Random.Range(1, peluangDiam+peluangBertahan+1);
		
		if (pilih > 0 && pilih <= peluangDiam) {
			
			npc.diam ();
			
		}else if (pilih > peluangDiam && pilih <= peluangDiam+peluangBertahan) {
			
			int arah = UnityEngine.Random.Range(0,2);
			
			switch(arah) {
			
			case 0:
				
				npc.mundur();
				
				break;
				
			case 1:
				
				npc.bertahan1();
				
				break;
			}

		}

	}

	private void gerakBertahan2(){
		//fungsi buat bertahan
		int pilih = UnityEngine.Random.Range(1, peluangDiam+peluangBertahan+1);
		
		if (pilih > 0 && pilih <= peluangDiam) {
			
			npc.diam ();
			
		}else if (pilih > peluangDiam && pilih <= peluangDiam+peluangBertahan) {
			
			// Three-way even pick: step back, bertahan or bertahan1.
			int arah = UnityEngine.Random.Range(0,3);
			
			switch(arah) {
			
			case 0:
				
				npc.mundur();
				
				break;
				
			case 1:
				
				npc.bertahan();
				
				break;

			case 2:
				
				npc.bertahan1();
				
				break;

			}
			
		}
		
	}
	
	/// <summary>
	/// Gives one value per non-result column in the order of atributNama, which must follow the
	/// file's column order because DecisionTreeEvaluation looks values up by original column index.
	/// </summary>
	public string[] TentukanNilaiInputan(string[] atributNama){
		
		string[] nilai = new string[banyakAtributAbadi-1];
		
		//looping banyak data dari jumlah atribut dikurang 1 karena 1 ada di hasil akhir
		for(int a = 0; a < banyakAtributAbadi-1; a++){
			
			nilai[a] = TentukanNilai(atributNama[a]);
			
		}
		
		return nilai;
	}
	
	public string TentukanNilai(string atribut){
		
		if(atribut.Equals("gerak_user")){
			
			// The user's state string is used as is, so it must match the spelling in the table.
			return karakterUser.state;
			
		}else if(atribut.Equals("jarak_user")){
		
			return jarakJauh () ? "jauh" : "dekat";

		}else if(atribut.Equals("energi_npc")){
		
			// Checks run from the highest tier down; with maxEnergi 100, energiTendangan 30,
			// energiPukulan 10 and currEnergi 50 the value is n>=tendangan.
			if (energiNpc.currEnergi == energiNpc.maxEnergi) {
				return "n=full";
			} 

			if (energiNpc.currEnergi >= energiNpc.energiTendangan) {
				return "n>=tendangan";
			} 

			if(energiNpc.currEnergi >= energiNpc.energiPukulan){
				return "n>=pukulan";
			}else{
				return "n=0";
			}

		}
		
		// Unknown attribute names yield an empty value.
		return string.Empty;
	}


	public void DecisionTree(){
		// Re-checked on each call, since the repeat keeps firing once scheduled.
		if (start.bolehMulai) {
			//hasil didapat dari ini
			string hasil = DecisionTreeEvaluation (TentukanNilaiInputan (namaAtribut), urutanAtribut, dataAbadi);
		
			//fungsi untuk masukkin data inputan baru ke txt file
			if (UjiCoba)
				MasukkanData (TentukanNilaiInputan (namaAtribut), hasil);

			// A result matching none of these names triggers no action.
			if (hasil.Equals ("diam")) {
		
				npc.diam ();
		
			} else if (hasil.Equals ("maju")) {
		
				gerakMaju();
		
			} else if (hasil.Equals ("mundur")) {
		
				gerakMundur();
		
			} else if (hasil.Equals ("pukul")) {
		
				npc.pukul ();
		
			} else if (hasil.Equals ("tendang")) {
		
				npc.tendang ();
		
			} else if (hasil.Equals ("serang")) {
		
				gerakSerang();
		
			} else if (hasil.Equals ("pukul1")) {
		
				npc.pukul1 ();
		
			} else if (hasil.Equals ("tendang1")) {
		
				npc.tendang1 ();
		
			} else if (hasil.Equals ("serang1")) {
		
				gerakSerang1();
		
			} else if (hasil.Equals ("pukul2")) {
		
				gerakPukul ();
		
			} else if (hasil.Equals ("tendang2")) {
		
				gerakTendang ();
		
			} else if (hasil.Equals ("serang2")) {
		
				gerakSerang2();
		
			} else if (hasil.Equals ("bertahan")) {
		
				gerakBertahan();
		
			} else if (hasil.Equals ("bertahan1")) {
		
				gerakBertahan1();
		
			}
		}
	}
	
	/// <summary>
	/// Every line must have at least banyakAtribut fields separated by '|', and the file must hold
	/// no more than panjangData lines, empty lines aside, or indexing fails; panjangData then
	/// becomes the number of lines read.
	/// </summary>
	public string[,] ReadFile(string file_path){
		
		TextAsset asetTeks = Resources.Load(file_path) as TextAsset;
		
		// panjangData from the inspector is only the row capacity here.
		string[,] returnValue = new string[panjangData, banyakAtribut];
		
		string[] lines = asetTeks.text.Split("\n"[0]);
		
		//jumlah data
		int countData = 0;
		
		foreach(string line in lines){
			
			//baris kosong (misal di akhir file) dilewati
			if(line.Trim().Length == 0){
				continue;
			}
			
			//pisahin berdasarkan tanda |
			string[] value = line.Split(new Char [] {'|'});
			
			for(int x = 0; x < banyakAtribut; x++){
				
				// Fields past banyakAtribut are ignored, such as the empty one after the trailing
				// '|' that MasukkanData writes.
				returnValue[countData, x] = value[x];
				
			}
			
			countData++;
		}
		
		//baris yang tidak terisi tidak ikut dihitung
		panjangData = countData;
		
		return returnValue;
		
	}	
	
	public void TentukanAtributPadaTree(){
		int hitung = 0;
		// One pass per non-result column: each pass ranks the remaining ones, records the winner's
		// original index and removes its column, until only the result column is left.
		while(banyakAtribut>1){
			
			entropiAtribut = new float[banyakAtribut];
			
			//reset nilai variabel entropi minimal
			entropiMin = 999;
			
			for(int x = 0; x < banyakAtribut-1; x++){
				
				//cek semua entitas
				string[]entitasPada1Atribut = TentukanEntitasPadaAtribut(data, x);
				
				//hitung entropi, x as kolom
				float entr = 0;
				
				//ngitung entropi akhir
				for(int a = 0; a < entitasPada1Atribut.Length; a++){
					
					float banyakEntitas = HitungBanyakEntitasPadaAtribut(entitasPada1Atribut[a], data, x);
					
					float entrVal = HitungEntropi(data, entitasPada1Atribut[a], x);
					
					// Weighted entropy: a value on 4 of 10 rows whose results split 2 and 2 adds
					// 0.4 times 1.0; a value whose rows all share one result adds 0.
					entr += (banyakEntitas / panjangData) * entrVal;
					
				}
				
				entropiAtribut[x] = entr;
				
				
				//cari yg terkecil
				if(entropiAtribut[x] < entropiMin){
					entropiMin = entropiAtribut[x];
					indeksTerkecil = x;
				}
			}
			
			
			// Column positions shift as columns are removed, so the original index is found by
			// matching column contents.
			urutanAtribut[hitung] = CariIndeksAtribut(indeksTerkecil, data, dataAbadi);
			
			
			//mau dihapus atributnya
			//buat array 2 dimensi pura-pura
			string[,] dataPura = new string[panjangData, banyakAtribut-1];
			
			
			//ini looping buat masukkin nilai-nilai dari array 2d ke 2d tapi gak termasuk yg di tentukan
			for(int c = 0; c < panjangData; c++){
				int b = 0;
				// Copies every column except the chosen one; the result column stays last, since
				// the chosen index comes only from the columns before it.
				for(int d = 0; d < banyakAtribut; d++){
					if(d!=indeksTerkecil){
						dataPura[c, b] = data[c, d];
						b++;
					}
				}
				
			}
			
			//data diganti dengan yang atributnya sudah dihapus
			data = dataPura;
			
			//banyak atribut dikurang satu
			banyakAtribut = banyakAtribut -1;
			
			//increment biar sesuai sama urutan dari entropi
			hitung++;
			
		}
		
	}
	
	
	//cari entitas yang ada pada atributnya
	public string[] TentukanEntitasPadaAtribut(string[,] data, int atributKe){
		
		// Distinct values of one column in first-appearance order; for a column holding a, a, b, a
		// it returns a, b.
		string[] entitas = new string[panjangData];
		
		int hitung = 0;
		
		//ngitung banyaknya data
		for(int a = 0; a < panjangData; a++){
			if(hitung == 0){
				entitas[hitung] = data[a, atributKe];
				hitung++;
			}else if(hitung > 0 && TidakAda(data[a, atributKe], entitas, hitung)){
				entitas[hitung] = data[a, atributKe];
				hitung++;
			}
		}
		
		//nyimpan data biar gak ada atribut gak bernilai
		string[] atribut = new string[hitung];
		
		for(int a = 0; a < hitung; a++){
			atribut[a] = entitas[a];
		}
		
		return atribut;
		
	}
	
	//ngitung ada berapa entitas per atribut
	public int HitungBanyakEntitasPadaAtribut(string nilai, string[,]data, int atributKe){
		
		int hitung = 0;
		
		for(int x = 0; x < panjangData; x++){
			if(data[x, atributKe].Equals(nilai)){
				hitung++;
			}
		}
		
		return hitung;
		
	}
	
	//ngitung entropi
	public float HitungEntropi(string[,] data, string entitas, int atributKe){
		
		//entitas yang ada di kolom hasil akhir
		string[] atribut = TentukanEntitasPadaAtribut(data, banyakAtribut-1);
		
		// Counts, per result value, the rows where column atributKe holds entitas; the result
		// column is the last remaining one, banyakAtribut-1.
		float[] cek = new float[atribut.Length];
		
		float total = 0;
		float entr = 0;
		
		
		
		for(int x = 0; x < atribut.Length; x++){
			cek[x] = 0;
			for(int a = 0; a < panjangData; a++){
				
				//kalo data di atribut sama dengan entitas dan hasilnya sama, di cek
				if(data[a, atributKe].Equals(entitas) && data[a, banyakAtribut-1].Equals(atribut[x])){
					cek[x]++;
				}
			}
		}
		
		
		//ngitung banyaknya entitas didalam entropi, termasuk hasilnya
		
		for(int a = 0; a < atribut.Length; a++){
			total += cek[a];
		}
		
		//ngitung entropi per atribut
		for(int a = 0; a < atribut.Length; a++){
			
			float entropi = 0;
			
			// Zero counts are skipped because log2 of 0 is undefined; for counts 2 and 1 the sum
			// is about 0.918.
			if(cek[a] > 0){
				
				//rumus
				
				entropi =  (-(cek[a]/total)) * Mathf.Log((cek[a]/total),2);
				
				entr += entropi;
				
			}
			
		}
		
		return entr;
		
	}
	
	//cari indeks atributnya dimana
	public int CariIndeksAtribut(int indeks, string[,] dataBaru, string[,] dataLama){
		
		int indeksnya = 0;
		
		for(int y = 0; y < banyakAtributAbadi; y++){
			
			int value = 0;
			
			for(int x = 0; x < panjangData; x++){
				
				//ini ngecek datanya diatas ada gak di arraynya?
				if((dataBaru[x, indeks]).Equals(dataLama[x, y])){
					value++;
				}
				
			}
			
			// A column matches only if every row agrees; when several match the last one wins, and
			// with none the index stays 0.
			if(value == panjangData){
				indeksnya = y;
			}
			
		}
		
		return indeksnya;
		
	}
	
	
	//ngecek atribut atau entitas yang ada diatasnya
	//atribut mana yg sudah ada
	public bool TidakAda(string nilai, string[] data, int indeks){
		
		// True when nilai is absent from the first indeks entries.
		bool ada = true;
		
		for(int a = 0; a < indeks; a++){
			
			//ngecek didalemnnya ada gak nilai2 yg datanya numpuk?
			if(data[a].Equals(nilai)){
				
				//kalo ada gabisa di kopy, stop!
				ada = false;
				
				break;
				
			}
			
		}
		
		return ada;
		
	}
	
	public string DecisionTreeEvaluation(string[] nilai, int[] urutan, string[,] data){
		
		// Narrows row indices column by column in urutan order, keeping rows whose cell equals the
		// current input value, and answers with the result of the first row left.
		int panjangAwal = panjangData;
		
		int[] reading = new int[panjangAwal];
		
		
		int c = 0;
		
		for(int a = 0; a < urutan.Length; a++){
			
			c = 0;
			
			for(int b = 0; b < panjangAwal; b++){
				
				// Zero marks an unfilled slot, so a slot reading 0 is set to its own position
				// before the test.
				if(reading[b] == 0){
					reading[b] = b;
				}
				
				if(nilai[urutan[a]].Equals(data[reading[b],urutan[a]])){
					// Matches are packed to the front in place; c trails b, so slots not yet read
					// are never overwritten.
					reading[c] = reading[b];
					c++;
				}
			}
			
			// Later columns only scan the rows that survived.
			panjangAwal = c;
		}
		
		// If a column matches nothing, later steps scan no rows and reading[0] keeps the row it
		// held before.
		return data[reading[0], banyakAtributAbadi-1];
		
	}	
	
	private void Bergerak(){
		
		if (start.bolehMulai) {
		
			// Range(0,4) yields 0 to 3, one move each.
			int pilih = UnityEngine.Random.Range(0,4);
				
			if(pilih == 0){
		
				gerakKeKiri ();
			
			} else if (pilih == 1) {
		
				gerakKeKanan ();
			
			} else if (pilih == 2) {
		
				npc.diam ();
		
			} else if (pilih == 3) {
				
				npc.lompat();
				
			}
		
			// At close range a second action follows in the same call.
			bool jaraknya = jarakJauh ();
		
			//jika tidak jarak jauh
			if (jaraknya == false) {
			
				int pilihan = UnityEngine.Random.Range (0, 5);
				
				switch (pilihan) {
			
				case 0:
				
					npc.pukul ();
				
					break;
				
				case 1:
				
					npc.tendang ();
				
					break;
				
				case 2:
				
					npc.bertahan();
				
					break;
				
				case 3:
				
					npc.keKiri ();
				
					break;
				
				case 4:
				
					npc.keKanan ();
				
					break;
				case 5:
				
					npc.bertahan1 ();
				
					break;
			
				}
			}	
		}		
	}

	private void MasukkanData(string[] atribut, string hasil){
		
		for(int i = 0; i<atribut.Length; i++){
			// Writes the same '|'-separated layout ReadFile parses, result last, one line per
			// decision.
			File.AppendAllText(FILE_NAME, atribut[i] + "|");
		}
		
		File.AppendAllText(FILE_NAME, hasil + "|" + Environment.NewLine);
	}
	
	
}
