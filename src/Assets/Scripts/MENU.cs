using UnityEngine;
using UnityEngine.UI;
public class MENU : MonoBehaviour {
	public reklamy rk;
	public Canvas canvas_zasady;
    public Text rekord_txt;
	

	// Use this for initialization
	void Start ()
	{
		//tlumaczenie polskie
		if (Application.loadedLevelName=="MENU")
		{
			//wyswietlamy najlepszy wynik
			rekord_txt.text = "REKORD:"+ PlayerPrefs.GetInt("rekord");
		}
		if (Application.loadedLevelName=="MENU_ENG")
		{
			//wyswietlamy najlepszy wynik
			rekord_txt.text = "RECORD:"+ PlayerPrefs.GetInt("rekord");
		}
	}
	
	/// <summary>
	/// Always loads the "GAME" scene.
	/// </summary>
	public void graj()
	{
		//odpalamy gre
		
     
        Application.LoadLevel("GAME");
	}
	public void zmien (string name)
    {
		Application.LoadLevel(name);
	}
	public void koniec()
	{
		//wychodzimy do pulpitu

		Application.Quit();
	}
	public void cofnij_do_ekranu()
    {
		// Shows the interstitial that zasady started loading.
		rk.pokaz_ekranowa();
		GetComponent<Canvas>().enabled = true;
		canvas_zasady.enabled = false;
	}
	public void zasady()
    {
		// Starts loading an interstitial so one can be shown on leaving the rules screen.
		rk.wczytaj_ekranowa();
        GetComponent<Canvas>().enabled = false;
        canvas_zasady.enabled = true;
	}
	// Update is called once per frame
	void Update ()
	{
		 
	}
}
