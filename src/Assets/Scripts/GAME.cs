using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.UI;

namespace GoogleMobileAds.Api
{
	/// <summary>
	/// Handlers for both banner and interstitial read Message from this type.
	/// </summary>
	public class AdFailedToLoadEventArgs : System.EventArgs
	{
		public string Message { get; set;}
	}
}
/// <summary>
/// One round shows one phrase centred on 16 board slots. litery_hasla holds two rows, i and 16+i,
/// which always get the same text, so it needs at least 32 entries.
/// </summary>
public class GAME : MonoBehaviour {
	
	public reklamy rk = null;
	public int licznik;
	public InputField haslo_input;
	private string haslo=null;
	public Canvas canvas_klawiatura;
	public Canvas canvas_haslo;
	public Canvas canvas_kolo;
	public Canvas canvas_wpisz;
	public Canvas canvas_wygrana;		
	public Canvas canvas_wyjscie;	
	public Canvas canvas_over;
	public Canvas canvas_animacja_bankrut;
	public Canvas canvas_niestac;
	public Text kategoria_txt;      //tekst zawierajacy wylosowana kategorie
	public Text element;            //tekst zawierajacy wylosowany element
	public Text KASA;               //tekst zawierajacy aktualny stan konta gracza
	public Text wycieczki;          //tekst zawierajacy aktualny stan wycieczek gracza
	public Text nagrody;            //tekst zawierajacy aktualny stan nagrod gracza
	public Text informacja_txt;     
	public KATEGORIA [] lista_kategori; //Tablica zawierajaca referencje do kategorii
	private int liczba_kategorii;   //ukryta (Global); zawiera liczbe kategorii w "lista_kategori"
	private int liczba_gier;
	private int najlepszy_wynik;
	private int wylosowana_kategoria; //zawiera indeks wylosowanej kategorii z "lista_kategori"
	private int wylosowany_element; //zawiera indeks wylosowanego elementu z wylosowanej kategorii
	private int dlugosc_hasla; //zawiera dlugosc hasla
	private int pozycja_startowa; //zawiera ile polee nalezy przesunnac hasla so srodka aby umiescic je z centre 
	public GameObject kolo;
    public GameObject[] litery_hasla;
	private bool zakrecono; //zapobiega kilkum naraz kliknieciom
	private Animation anim_kolo;
    public Animation buzka;
    public Animation informacja;
    public AnimationClip[] klipy;	
	public AudioSource AS;
	public AudioClip dobrze;        //CLIP PO CZYM ROZPOZNAJEMY PRAWIDLOWE ZGADNIECIE LITORY W HALSIE
	public AudioClip zle;			//CLIP PO CZYM ROZPOZNAJEMY BRAK LITORY W HASLE
	public AudioClip odpowiedz;     //CLIP PO CZYM ROZPOZNAJEMY DOBRZE WPISANA HASLE
	/// <summary>
	/// Slot i holds one character of the phrase or an empty string. Guessed letters are matched
	/// against these slots.
	/// </summary>
	private string[] plansza = new string[16]; //umieszymy tu litery hasla (w samym centre)
	private GRACZ gracz; //ukryta (Global); zawiera klasu przypisana do gracz i zawierajaca najwazniejsze dane np. stan konta, etc...
	private bool odgadnieto;
	private bool klawka; //ukryta (Global); zapobiega wcisnieciu kilku znakow na raz

	private int losowa; 	//ukryta (Global); odwzorowanie ktory efekt zostal wylosowany
	private int ilebonusu; //ukryta (Global); dodatkowy bonus w zaleznosci od ilosci uzyskanychwyeczek i nagorod
	public Text wyg_zarobek; //tekst uzykanej wygranej bez bonusow
	public Text wyg_bonus; //tekst uzyskanego bonusu
	public Text wyg_wycieczki; //tekst ile sie uzyksalo wycieczek
	public Text wyg_nagrody; //tekst ile sie uzyskalo nagrof
	public Text wyg_calosc; //teks ile sie uzyskalo wygranej
	public Button[] przyciski_klawiatury; //tablica zawierajaca referecje do przyckjsow na ekranie
    public void zapisz_wynik()
    {
		// GetInt returns 0 when no record exists yet, so the first positive kasa is stored.
		if(gracz.kasa > PlayerPrefs.GetInt("rekord")) //rekord tylko wyzszy
		{
			PlayerPrefs.SetInt("rekord",(gracz.kasa));	//UTWORZENIE ZMIENNEJ (TOWARZYSZY FUNKCJI LOCAL STORAGE)
		}
        // The scene name picks the menu language. Any other scene name leaves the scene loaded.
        if (Application.loadedLevelName=="GAME") {
			Application.LoadLevel("MENU");//ZMIANA POZIOMU
		}
		if (Application.loadedLevelName=="GAME_ENG") {
			Application.LoadLevel("MENU_ENG");//ZMIANA POZIOMU
		}
    }
	public void odgadnij_haslo_button() //powazna funkcja wykonujaca po kliknieciu na przycisk HASLO z klawiatury
	{
		// Exact, case-sensitive match with the drawn phrase, spaces included.
		if(haslo_input.text==haslo)
		{					
			// Assumes at least 16 keyboard buttons.
			for(int i=0; i<16; i++)
			{
				var colors = przyciski_klawiatury[i].colors;
				colors.disabledColor = Color.black; 
				przyciski_klawiatury[i].colors =colors;				
			}			
			// Each slot still showing "_" is an unrevealed letter worth 1000. Spaces and unused
			// slots are blanked in nowa_runda, so they never count. Example: 2 hidden letters, 3
			// trips, 1 award gives 2000+300+100 = 2400.
			for(int i=0; i<dlugosc_hasla; i++)
			{			
				if(litery_hasla[pozycja_startowa + i].GetComponentInChildren<Text>().text=="_")
				{
					ilebonusu += 1000;
				}
			}
			ilebonusu += gracz.wycieczki*100;
			ilebonusu += gracz.nagrody*100;
			wyg_bonus.text = "BONUS:" + ilebonusu.ToString();
			// The bonus is added before the texts are set, so the earnings shown below are kasa
			// minus the bonus.
			gracz.dodaj(ilebonusu,"kasa");
			//tlumaczenie polskie
			if(Application.loadedLevelName=="GAME")
			{
				wyg_calosc.text = "WYGRANA:" + gracz.kasa.ToString();
				wyg_nagrody.text = "NAGRODY:" + gracz.zwroc("nagrody").ToString();
				wyg_wycieczki.text = "WYCIECZKI:" + gracz.zwroc("wycieczki").ToString();
				wyg_zarobek.text = "ZAROBEK:" + (gracz.kasa-ilebonusu);
			}
			if(Application.loadedLevelName=="GAME_ENG")
			{
				wyg_calosc.text = "PRIZE:" + gracz.kasa.ToString();
				wyg_nagrody.text = "AWARDS:" + gracz.zwroc("nagrody").ToString();
				wyg_wycieczki.text = "TRIPS:" + gracz.zwroc("wycieczki").ToString();
				wyg_zarobek.text = "FINAL PRIZE:" + (gracz.kasa-ilebonusu);
			}			
			canvas_wygrana.enabled = true;
			canvas_wpisz.enabled = false;
			AS.PlayOneShot(odpowiedz);					
		}
		else
		{
			AS.PlayOneShot(zle);		
			canvas_wpisz.enabled = false;		
			canvas_over.enabled = true;
		}
	}
	/// <summary>
	/// Reloading the current scene rebuilds all state, including a new GRACZ.
	/// </summary>
	public void restart() //uzywamy przy restartowaniu ekranu - ktory sie zreszta wczyta lepiej od nowa
	{	
		Application.LoadLevel(Application.loadedLevelName);
	}
	public void changelevel (string name) //zmienamy level - ktory sie zreset czyli wczyta od nowa
	{	
		Application.LoadLevel(name);
	}
	public void nowa_runda (int wynik) //PODSTAWOWA STRUKTURA RESTARTU HASEL - POPRZEZ TA METODE BD. MOZNA WYWOLAC KOLEJNE
                                    //HASLO - WYWOLUJEMY JA PO WPISANIU HASLA PRAWIDLOWEGO. (KLIKAJAC NA PRZYCISK
                                    //HASLO)
	{
		// Returns the disabled colour of the first 16 keys to black, in case earlier hits had
		// turned them green.
		for(int i=0; i<16; i++)
		{
			var colors = przyciski_klawiatury[i].colors;
			colors.disabledColor = Color.black; 
			przyciski_klawiatury[i].colors =colors;
		}
		haslo_input.text = string.Empty;
		ilebonusu = 0;
		//resetuje wyniktny
		//czyci tablice hasla
		for(int i = 0; i <16; i++)
		{			
			// Every slot in both rows is reset to "_" on white before the new layout. Slots
			// outside the phrase are cleared again below.
			litery_hasla[i].GetComponentInChildren<Text>().text = "_";
			litery_hasla[16+i].GetComponentInChildren<Text>().text = "_";
			litery_hasla[i].GetComponent<Image>().color = Color.white;
			litery_hasla[16+i].GetComponent<Image>().color = Color.white;
		}
		//odblokowuje klawiature
		for(int i=0; i<przyciski_klawiatury.Length; i++)
		{			
			przyciski_klawiatury[i].interactable = true;
		}		
		canvas_wygrana.enabled = false;
		canvas_haslo.enabled = true;

		for(int i=0; i< 16; i++)
		{
			plansza[i]= string.Empty;
		}
		// Random.Range with ints excludes the maximum, so the index is 0..count-1. This needs at
		// least one category, and the chosen category needs at least one element.
		wylosowana_kategoria =Random.Range(0, liczba_kategorii);
		kategoria_txt.text = lista_kategori[wylosowana_kategoria].nazwa;
		wylosowany_element = Random.Range(0, lista_kategori[wylosowana_kategoria].elementy.Length);
		element.text = lista_kategori[wylosowana_kategoria].elementy[wylosowany_element];
		dlugosc_hasla = lista_kategori[wylosowana_kategoria].elementy[wylosowany_element].Length;
		canvas_haslo.enabled = false;
		haslo = lista_kategori[wylosowana_kategoria].elementy[wylosowany_element];
		// Centres the phrase. Example: length 5 gives (16-5)/2 = 5, so slots 5..9 are used. An odd
		// remainder leaves the extra blank on the right. This assumes at most 16 characters.
		pozycja_startowa = (16 - dlugosc_hasla)/2;
		for(int i=0; i < dlugosc_hasla; i++)
		{
			plansza[i + pozycja_startowa] = lista_kategori[wylosowana_kategoria].elementy[wylosowany_element][i].ToString();
		}
		for(int i =0; i < pozycja_startowa; i++)
		{
			litery_hasla[i].GetComponentInChildren<Text>().text = string.Empty;
			litery_hasla[16+i].GetComponentInChildren<Text>().text= string.Empty;
		}
		for(int i=dlugosc_hasla + pozycja_startowa; i<16; i++)
		{
			litery_hasla[i].GetComponentInChildren<Text>().text = string.Empty;
			litery_hasla[16+i].GetComponentInChildren<Text>().text= string.Empty;
		}
		for(int i=0; i<16; i++)
		{
			// Spaces and unused slots become empty and transparent. Then they never show "_" and
			// never match a guessed letter.
			if(plansza[i]==string.Empty || plansza[i]==" ")
			{
				litery_hasla[i].GetComponentInChildren<Text>().text = string.Empty;
				litery_hasla[16+i].GetComponentInChildren<Text>().text= string.Empty;
				litery_hasla[i].GetComponent<Image>().color = Color.clear;
				litery_hasla[16+i].GetComponent<Image>().color = Color.clear;
			}
		}
		// The phrase canvas is hidden during layout and only shown again once the board is
		// complete.
		canvas_haslo.enabled = true;
	}
	//oblusga klawiatury - proca taka back space
	public void wpisz_litere (string litera)
	{
		haslo_input.text += litera;
	}
	public void usun_litere (string litera)
	{
		// Remove(Length-1) would throw on an empty string.
		if(haslo_input.text.Length > 0)
		{
			haslo_input.text = haslo_input.text.Remove(haslo_input.text.Length -1); 
		}
	}
	public void change_level (string name) //uzywamy do zmiany poziomu w ramach ekranu gry
	{
		Application.LoadLevel(name);
	}
	public void change_level_warning (string name) //uzywamy przycisku wyjscie do ostrzegania gracza przed wyjsciem z gry
	{
		
		canvas_haslo.enabled = false;
		canvas_wyjscie.enabled = true;
	}
	
	/// <summary>
	/// klawka blocks any further letter until pokaz_haslo clears it 2 s later. licznik counts
	/// actions for the ad timing in Update.
	/// </summary>
	public void odgaduj_spolgloske(GameObject button)
	{	
		if(!klawka)
		{
			licznik++;		
		//pobieramy litere z tekstu kliknietego obiektu
		string litera  = button.GetComponentInChildren<Text>().text;
		//czyscimy klikniety obiekt (wylaczamy button) 
		button.GetComponent<Button>().interactable = false;
		//odpalamy animacje
		button.GetComponent<Animation>().Play();		
		// The first position holding the letter triggers the inner loop. That loop reveals every
		// matching slot and pays the wheel prize once per slot. Example: a letter in 3 slots on
		// segment 6 gives +300. The break stops later positions of the same letter from paying
		// again.
		for(int i=0; i<dlugosc_hasla; i++)
		{
			//jezeli litera jest w hasle do w odpowiednie miejsce w tablicy
			if(element.text[i].ToString() == litera)
				{
					AS.PlayOneShot(dobrze) ;//odpalamy efekt odgadnienia
					//ustawiamy odpowiednie znaczki w tablicy hasla
					for(int j=0; j<16; j++)
					{
						//dodajemy odpowiednie watrosci za odpowiednie kategorie
						if(plansza[j]==litera)
						{
							var colors = button.GetComponent<Button>().colors;
							colors.disabledColor = Color.green; 
							button.GetComponent<Button>().colors =colors;

							// losowa is the wheel segment drawn in klawiatura. Only segments above
							// 3, other than 11, open the keyboard. Segments 4 and 5 add a trip or
							// an award; the other pairs map to fixed cash amounts.
							if(losowa ==4)
							{
								gracz.dodaj(1,"wycieczki");
								if (Application.loadedLevelName=="GAME") {
									informacja_txt.text = "WYCIECZKA";
                                }
								if (Application.loadedLevelName=="GAME_ENG") {
									informacja_txt.text = "TRIP";
                                }
							}
							if(losowa==5)
							{
								gracz.dodaj(1,"nagrody");
								if (Application.loadedLevelName=="GAME") {
									informacja_txt.text = "NAGRODA";
                                }
								if (Application.loadedLevelName=="GAME_ENG") {
									informacja_txt.text = "AWARD";
                                }
							}
							if(losowa==6)
							{
								gracz.dodaj(100,"kasa");
								informacja_txt.text = "+100";
							}
							if(losowa==7 || losowa==21)
							{
								gracz.dodaj(150,"kasa");
								informacja_txt.text = "+150";
								// For 150 the info animation runs at both 2 s and 3 s.
								Invoke("animacja_info",3);
							}
							if(losowa==8 || losowa==20)
							{
								gracz.dodaj(200,"kasa");
								informacja_txt.text = "+200";
							}
							if(losowa==9 || losowa==19)
							{
								gracz.dodaj(500,"kasa");
								informacja_txt.text = "+500";
							}
							if(losowa==10)
							{
								gracz.dodaj(1500,"kasa");
								informacja_txt.text = "+1500";
							}
							if(losowa==12 || losowa==18)
							{
								gracz.dodaj(600,"kasa");
								informacja_txt.text = "+600";
							}
							if(losowa==13 || losowa==17)
							{
								gracz.dodaj(250,"kasa");
								informacja_txt.text = "+250";
							}
							if(losowa==14 || losowa==16)
							{
								gracz.dodaj(2000,"kasa");
								informacja_txt.text = "+2000";
							}
							if(losowa==15)
							{
								gracz.dodaj(350,"kasa");
								informacja_txt.text = "+350";
							}

							litery_hasla[j].GetComponentInChildren<Text>().text = litera;
                            //odpalamy animacje
							litery_hasla[j].GetComponentInChildren<Animation>().Play();
							litery_hasla[16+j].GetComponentInChildren<Animation>().Play();
							litery_hasla[16+j].GetComponentInChildren<Text>().text = litera;	
							Invoke("animacja_info",2);				
						}
					}
					break; //litera odkryta na wszystkich polach - placimy raz za kazde trafienie
				}
		}
		klawka=true;
		Invoke("pokaz_haslo",2);
		}
	}	

	/// <summary>
	/// A vowel costs 300 and needs kasa of at least 300. The cost is taken before the phrase is
	/// checked, so a miss still costs 300.
	/// </summary>
	public void odgaduj_samogloske(GameObject button)
	{
		if(!klawka && gracz.kasa>299)
		{
			licznik++;
		gracz.odejmij(300,"kasa");
		//pobieramy litere z tekstu kliknietego obiektu
		string litera  = button.GetComponentInChildren<Text>().text;
		//czyscimy klikniety obiekt (wylaczamy button) 
		button.GetComponent<Button>().interactable = false;
		//odpalamy animacje
		button.GetComponent<Animation>().Play();		
		for(int i=0; i<dlugosc_hasla; i++)
		{
			//jezeli litera jest w hasle do w odpowiednie miejsce w tablicy
			if(element.text[i].ToString() == litera)
				{
					AS.PlayOneShot(dobrze) ;//odpalamy efekt odgadnienia
					//ustawiamy odpowiednie znaczki w tablicy hasla
					for(int j=0; j<16; j++)
					{
						//dodajemy odpowiednie watrosci za odpowiednie kategorie
						if(plansza[j]==litera)
						{
							var colors = button.GetComponent<Button>().colors;
							colors.disabledColor = Color.green; 
							button.GetComponent<Button>().colors =colors;
							if(losowa ==4)
							{
								gracz.dodaj(1,"wycieczki");
								if (Application.loadedLevelName=="GAME") {
									informacja_txt.text = "WYCIECZKA";
                                }
								if (Application.loadedLevelName=="GAME_ENG") {
									informacja_txt.text = "TRIP";
                                }
							}
							if(losowa==5)
							{
								gracz.dodaj(1,"nagrody");
								if (Application.loadedLevelName=="GAME") {
									informacja_txt.text = "NAGRODA";
                                }
								if (Application.loadedLevelName=="GAME_ENG") {
									informacja_txt.text = "AWARD";
                                }
							}
							if(losowa==6)
							{
								gracz.dodaj(100,"kasa");
								informacja_txt.text = "+100";
							}
							if(losowa==7 || losowa==21)
							{
								gracz.dodaj(150,"kasa");
								informacja_txt.text = "+150";
								Invoke("animacja_info",3);
							}
							if(losowa==8 || losowa==20)
							{
								gracz.dodaj(200,"kasa");
								informacja_txt.text = "+200";
							}
							if(losowa==9 || losowa==19)
							{
								gracz.dodaj(500,"kasa");
								informacja_txt.text = "+500";
							}
							if(losowa==10)
							{
								gracz.dodaj(1500,"kasa");
								informacja_txt.text = "+1500";
							}
							if(losowa==12 || losowa==18)
							{
								gracz.dodaj(600,"kasa");
								informacja_txt.text = "+600";
							}
							if(losowa==13 || losowa==17)
							{
								gracz.dodaj(250,"kasa");
								informacja_txt.text = "+250";
							}
							if(losowa==14 || losowa==16)
							{
								gracz.dodaj(2000,"kasa");
								informacja_txt.text = "+2000";
							}
							if(losowa==15)
							{
								gracz.dodaj(350,"kasa");
								informacja_txt.text = "+350";
							}

							litery_hasla[j].GetComponentInChildren<Text>().text = litera;
                            //odpalamy animacje
							litery_hasla[j].GetComponentInChildren<Animation>().Play();
							litery_hasla[16+j].GetComponentInChildren<Animation>().Play();
							litery_hasla[16+j].GetComponentInChildren<Text>().text = litera;	
							Invoke("animacja_info",2);				
						}
					}
					break; //litera odkryta na wszystkich polach - placimy raz za kazde trafienie
				}
		}
		klawka = true;
		Invoke("pokaz_haslo",2);
		}
		else
		{
			// This also opens whenever klawka is still set.
			canvas_niestac.enabled = true;
		}
	}	
/// <summary>
/// Ends a turn. It returns to the phrase view and releases both the letter lock and the spin lock.
/// </summary>
void pokaz_haslo()
{
	canvas_animacja_bankrut.enabled = false;
	klawka = false;
	zakrecono = false;
	canvas_kolo.enabled = false;
	canvas_klawiatura.enabled = false;
	canvas_haslo.enabled = true;
}

//KONIEC DZIALANIA FUNKCJONUJACEJ PO KLIKNIECIU LITERY NA KLAWIATURZE
	//OGOLNA LOGIKA CO I JAK NA STARCIE PLANSZY
	void Start () 
	{
		//wczytujemy banerki i reklamy na start
		rk = FindObjectOfType(typeof(reklamy)) as reklamy;
		// Needs a reklamy object in the scene. The interstitial starts loading here so it can be
		// ready for the first show in Update.
		rk.wczytaj_ekranowa();
        gracz = new GRACZ();      
        anim_kolo = kolo.GetComponent<Animation>();
        // Must be set before nowa_runda, which draws the category index from it.
        liczba_kategorii = lista_kategori.Length;
        nowa_runda(0);
    }
	public void wpisz_haslo()
	{
		canvas_haslo.enabled = false;
		canvas_wpisz.enabled = true;
	}
	public void krec_kolem ()
	{
		canvas_kolo.enabled = true;
		canvas_klawiatura.enabled = false;
		canvas_haslo.enabled=false;
	}
	public void cofnij_do_haslo ()
	{
		canvas_klawiatura.enabled = false;
		canvas_haslo.enabled = true;
		canvas_wpisz.enabled = false;
		canvas_wyjscie.enabled = false;
	}
	/// <summary>
	/// zakrecono stops a second spin until the outcome has been handled.
	/// </summary>
	public void klawiatura ()
	{
		if(!zakrecono)
		{
			licznik++;
			zakrecono = true;
			// The index picks both the wheel animation clip and the outcome below.
			losowa = Random.Range(0, klipy.Length);	
			anim_kolo.Play(klipy[losowa].name);					
			if(losowa == 0 || losowa==1)
			{
				// The text is built before zeruj, so it shows the amount lost. zeruj also clears
				// trips and awards.
				informacja_txt.text = "-" + gracz.kasa.ToString();
				gracz.zeruj();
				Invoke("animacja_info",5);
				Invoke("animacja_bankrut",3);

			}
			if(losowa==2 || losowa == 3)
			{
				// Segments 2 and 3 change nothing and allow another spin at once.
				zakrecono =false;
			}
			if(losowa==11)
			{
				// Integer quarter: kasa 1000 loses 250, and kasa 3 loses 0. The text is built
				// before the subtraction.
				informacja_txt.text = "-"+(gracz.kasa/4).ToString();
				Invoke("animacja_info",3);
				gracz.odejmij((gracz.kasa/4),"kasa");
				Invoke("pokaz_haslo",3);
			}
			if(losowa>3 && losowa!=11)
			{
				//odpaleniem klawiatury
				Invoke("pokaz_klawiature",3);

			}
		}
	}
	/// <summary>
	/// Called through Invoke by name, so renaming breaks those calls.
	/// </summary>
	public void animacja_info()
	{
			informacja.Play();
	}
	public void animacja_bankrut()
	{
		AS.PlayOneShot(zle);
		buzka.Play();
		canvas_kolo.enabled = false;
		canvas_animacja_bankrut.enabled = true;
		Invoke("pokaz_haslo",2);
	}
	public void pokaz_klawiature()
	{
		canvas_niestac.enabled = false;
		zakrecono =false;
		canvas_kolo.enabled = false;
		canvas_klawiatura.enabled = true;
		canvas_haslo.enabled = false;
	}
	void Update ()
	{
		
		// licznik counts spins and guesses. At 5 a new interstitial is requested and licznik moves
		// to 6, so the request runs once. At 9 the ad is shown and the count restarts. Exceptions
		// are swallowed so the score texts below still update every frame.
		try{
		if(licznik==5)
		{
			rk.wczytaj_ekranowa();
			licznik++;
		}
		if(licznik == 9)
		{
			rk.pokaz_ekranowa();		
			licznik=0;
		}
	} catch(System.Exception){}
	//tlumaczenie polskie
	if (Application.loadedLevelName=="GAME")
		{
		KASA.text = "ZAROBEK:"+gracz.zwroc("kasa");
		wycieczki.text = "WYCIECZKI:"+gracz.zwroc("wycieczki");
		nagrody.text = "NAGRODY:"+gracz.zwroc("nagrody");
		}
	if (Application.loadedLevelName=="GAME_ENG")
		{
		KASA.text = "PRIZE:"+gracz.zwroc("kasa");
		wycieczki.text = "TRIPS:"+gracz.zwroc("wycieczki");
		nagrody.text = "AWARDS:"+gracz.zwroc("nagrody");
		}
	}
	
	
}


/// <summary>
/// Holds one banner and one interstitial. Each request replaces the stored object with a new one
/// that has its own handlers.
/// </summary>
public class reklamy: MonoBehaviour

{

    private BannerView bannerView;
    private InterstitialAd interstitial;

	// Use this for initialization
	void Start ()
	{
        this.RequestInterstitial();
        this.RequestBanner();
	}

   public void usunBanner()
    {
		// bannerView exists only after Start has run RequestBanner.
		bannerView.Hide();
	}
	public void dodajBanner()
    {
		bannerView.Show();
	}
	//	wczytanie reklamy
	public void wczytaj_ekranowa()
    {
		// Each call builds and loads a fresh InterstitialAd and drops the previous one.
		RequestInterstitial();
	}

    public void pokaz_ekranowa()
    {
		interstitial.Show();
	}
	private void RequestBanner()

    {
        string adUnitId = "ca-app-pub-0000000000000000/0000000000";

        // Create a smart banner at the bottom of the screen.
       bannerView = new BannerView(adUnitId, AdSize.SmartBanner, AdPosition.Bottom);
			// Register for ad events.
			bannerView.AdLoaded += HandleAdLoaded;
			bannerView.AdFailedToLoad += HandleAdFailedToLoad;
			bannerView.AdOpened += HandleAdOpened;
			bannerView.AdClosing += HandleAdClosing;
			bannerView.AdClosed += HandleAdClosed;
			bannerView.AdLeftApplication += HandleAdLeftApplication;
			// Load a banner ad.
			bannerView.LoadAd(createAdRequest());
    }

    private void RequestInterstitial()

    {
        string adUnitId = "ca-app-pub-0000000000000000/1111111111";

        // Create an interstitial.
        interstitial = new InterstitialAd(adUnitId); 
		  // Register for ad events.
			interstitial.AdLoaded += HandleInterstitialLoaded;
			interstitial.AdFailedToLoad += HandleInterstitialFailedToLoad;
			interstitial.AdOpened += HandleInterstitialOpened;
			interstitial.AdClosing += HandleInterstitialClosing;
			interstitial.AdClosed += HandleInterstitialClosed;
			interstitial.AdLeftApplication += HandleInterstitialLeftApplication;
			// Load an interstitial ad.
			interstitial.LoadAd(createAdRequest());
		
    }
	private AdRequest createAdRequest()
    {
			// A default request with no extra targeting.
			return new AdRequest.Builder().Build();
	}
	private void ShowInterstitial()
    {
        // Show is called only once the ad has finished loading.
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
        }
        else
        {
            print("Interstitial is not ready yet.");
        }
    }
    //obsluga zdarzen
    #region Banner callback handlers
		public void HandleAdLoaded(object sender, System.EventArgs args)
		{
			print("HandleAdLoaded event received.");
		}

		public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
		{
			print("HandleFailedToReceiveAd event received with message: " + args.Message);
		}

		public void HandleAdOpened(object sender, System.EventArgs args)
		{
			print("HandleAdOpened event received");
		}

		void HandleAdClosing(object sender, System.EventArgs args)
		{
			print("HandleAdClosing event received");
		}

		public void HandleAdClosed(object sender, System.EventArgs args)
		{
			print("HandleAdClosed event received");
		}

		public void HandleAdLeftApplication(object sender, System.EventArgs args)
		{
			print("HandleAdLeftApplication event received");
		}
	#endregion

  	#region Interstitial callback handlers
		public void HandleInterstitialLoaded(object sender, System.EventArgs args)
		{
			print("HandleInterstitialLoaded event received.");
		}

		public void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
		{
			print("HandleInterstitialFailedToLoad event received with message: " + args.Message);
		}

		public void HandleInterstitialOpened(object sender, System.EventArgs args)
		{
			print("HandleInterstitialOpened event received");
		}

		void HandleInterstitialClosing(object sender, System.EventArgs args)
		{
			print("HandleInterstitialClosing event received");
		}

		public void HandleInterstitialClosed(object sender, System.EventArgs args)
		{
			print("HandleInterstitialClosed event received");
		}

		public void HandleInterstitialLeftApplication(object sender, System.EventArgs args)
		{
			print("HandleInterstitialLeftApplication event received");
		}
	#endregion
}
