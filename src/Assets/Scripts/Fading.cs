using UnityEngine;

//SKRYPT ODPOWIEDZIALNY ZA PLYWNE PRZEJSCIE PRZY ZMIANIE SCENY

public class Fading : MonoBehaviour {

	public Texture2D fadeOutTexture; //CZARNA TEKSTURA POKRYWAJACA CALY EKRAN
	public float fadeSpeed = 0.8f; //0.8 - SZYBKOSC PRZECHODZENIA EKRANU
	
	private int drawDepth = -1000; //WARSTWA RYSOWANIA (DOMYSLNIE -1000 AB MIEC MOZNOSC ZATRZYMANIA IMG NA WARSTWIE WYZSZEJ)
	private float alpha = 1.0f; //NATEZENIE KANALU ALFA
	private int fadeDir = -1; //KIERUNEK ODCZYTU	
    void OnGUI()
	{	
		// With fadeDir -1 alpha falls and the black texture fades out; with +1 it fades in. At
		// fadeSpeed 0.8 a full fade takes 1.25 s.
		alpha += fadeDir * fadeSpeed * Time.deltaTime;	//FUNKCJA ROZJASNIANIA	
		alpha = Mathf.Clamp01(alpha);	//WATROSCI KANALU ALFA (0-1) 	
		GUI.color = new Color(GUI.color.r,GUI.color.g,GUI.color.b,alpha);	//KOLOR ALFA
		GUI.depth = drawDepth;
		GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),fadeOutTexture);

	}
	
	/// <summary>
	/// Returns fadeSpeed; a full fade lasts 1/fadeSpeed seconds.
	/// </summary>
	public float BeginFade (int direction)	//KONTROLA NAD STANEM ROZJASNIANIA
	{
		fadeDir = direction;
		return(fadeSpeed);
	}

	void OnLevelWasLoaded ()	//KONTROLA POZIOMU ZALADOWANIA
	{
		// Every newly loaded level starts by fading the cover out from its current alpha.
		BeginFade(-1);
	}
}
