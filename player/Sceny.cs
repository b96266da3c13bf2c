// What the scene files would hold: each scene's objects, their components, the public fields wired,
// each button's target and the category lists. No .unity files: a scene is built in code when it loads.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds every scene in code when the engine loads it. Rejestruj maps five scene names to
/// builders, and the language flag changes only labels and target scene names. Each builder creates
/// objects, adds components and fills the public fields that the game scripts read. Buttons are
/// text objects named after their label, with onClick set to the script method to call, so Player
/// can find them by what they say. Only the canvases seen first start enabled (MENU, then HUD and
/// HASLO in a game), and the scripts switch the rest on and off.
/// </summary>
public static class Sceny
{
	/// <summary>
	/// Both the keyboard and the input keys are built from this string in order, and each key's
	/// object is named after its letter.
	/// </summary>
	const string litery = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
	/// <summary>
	/// A key whose letter is in this string calls odgaduj_samogloske; every other key calls
	/// odgaduj_spolgloske.
	/// </summary>
	const string samogloski = "AEIOUY";

	public static void Rejestruj()
	{
		// Rejestruj has to run before Engine.Start, as Player.Uruchom does, so that INTRO has a
		// builder when it loads.
		Engine.Register("INTRO", Intro);
		Engine.Register("MENU", () => Menu(false));
		Engine.Register("MENU_ENG", () => Menu(true));
		Engine.Register("GAME", () => Gra(false));
		Engine.Register("GAME_ENG", () => Gra(true));
	}

	//kazda scena rozjasnia sie z czerni
	static void Zaciemnienie()
	{
		new GameObject("Fading").AddComponent<Fading>().fadeOutTexture = new Texture2D();
	}

	static Canvas Plotno(string nazwa, bool wlaczone)
	{
		Canvas plotno = new GameObject(nazwa).AddComponent<Canvas>();
		// Player lists and clicks only the children of enabled canvases, so a game script shows a
		// screen by enabling its canvas.
		plotno.enabled = wlaczone;
		return plotno;
	}

	static Text Napis(Canvas plotno, string tekst)
	{
		// The child object is named after its text, so a button's name is its label; an object
		// with empty text is left out of the screen text.
		Text napis = new GameObject(tekst, plotno.gameObject).AddComponent<Text>();
		napis.text = tekst;
		return napis;
	}

	static Button Przycisk(Canvas plotno, string etykieta, System.Action klik)
	{
		// A button is a text object with a Button added, and Player matches it by the label in
		// that Text.
		Button przycisk = Napis(plotno, etykieta).gameObject.AddComponent<Button>();
		przycisk.onClick = klik;
		return przycisk;
	}

	static void Intro()
	{
		Zaciemnienie();
		INTRO intro = new GameObject("INTRO").AddComponent<INTRO>();
		// The intro test still sees INTRO after 140 frames, which is 2.8 s of game time.
		intro.czas = 3;
		intro.level_name = "MENU";
	}

	static void Menu(bool eng)
	{
		Zaciemnienie();
		// The ad object sits outside the canvas. The tests expect only one reklamy object to
		// remain after the menu reloads, and GAME's rk to be that same one.
		GameObject ads = new GameObject("reklamy");
		ads.AddComponent<BLOKADA_USUWANIA>();
		Canvas ekran = Plotno("MENU", true);
		MENU menu = ekran.gameObject.AddComponent<MENU>();
		menu.rk = ads.AddComponent<reklamy>();
		menu.canvas_zasady = Plotno(eng ? "RULES" : "ZASADY", false);
		Napis(ekran, eng ? "WHEEL OF FORTUNE" : "KOLO FORTUNY");
		// It is empty at build time; MENU fills it with the saved record, which the tests see as
		// "REKORD:1234".
		menu.rekord_txt = Napis(ekran, "");
		if (eng)
		{
			// PLAY loads GAME_ENG directly through zmien, while GRAJ goes through graj, which the
			// tests see loading GAME.
			Przycisk(ekran, "PLAY", () => menu.zmien("GAME_ENG"));
			Przycisk(ekran, "RULES", menu.zasady);
			Przycisk(ekran, "POLSKI", () => menu.zmien("MENU"));
			Przycisk(ekran, "QUIT", menu.koniec);
		}
		else
		{
			Przycisk(ekran, "GRAJ", menu.graj);
			Przycisk(ekran, "ZASADY", menu.zasady);
			Przycisk(ekran, "ENGLISH", () => menu.zmien("MENU_ENG"));
			Przycisk(ekran, "KONIEC", menu.koniec);
		}
		Napis(menu.canvas_zasady, eng ? "SPIN THE WHEEL AND GUESS A CONSONANT FOR WHAT IT SHOWS. A VOWEL COSTS 300. SOLVE THE PHRASE TO WIN."
			: "ZAKREC KOLEM I ODGADNIJ SPOLGLOSKE ZA TO, CO WYPADLO. SAMOGLOSKA KOSZTUJE 300. ODGADNIJ HASLO, BY WYGRAC.");
		Przycisk(menu.canvas_zasady, eng ? "BACK" : "WROC", menu.cofnij_do_ekranu);
	}

	static void Gra(bool eng)
	{
		// Returns the label for this scene's language.
		string J(string pl, string en) { return eng ? en : pl; }
		string menu = J("MENU", "MENU_ENG");
		Zaciemnienie();
		GAME g = new GameObject("GAME").AddComponent<GAME>();
		Canvas hud = Plotno("HUD", true);
		g.kategoria_txt = Napis(hud, "");
		g.KASA = Napis(hud, "");
		g.wycieczki = Napis(hud, "");
		g.nagrody = Napis(hud, "");
		g.informacja_txt = Napis(hud, "");
		g.informacja = g.informacja_txt.gameObject.AddComponent<Animation>();
		// The phrase lives on an object outside every canvas, so it never shows in the screen
		// text; the tests read it from here.
		g.element = new GameObject("element").AddComponent<Text>(); //haslo - na zadnym ekranie
		// There are 32 fields, but the screen prints only the first 16; the tests expect each
		// revealed letter to appear in two fields.
		g.litery_hasla = new GameObject[32];
		for (int i = 0; i < g.litery_hasla.Length; i++)
		{
			g.litery_hasla[i] = new GameObject("pole" + i);
			g.litery_hasla[i].AddComponent<Text>();
			g.litery_hasla[i].AddComponent<Image>();
			g.litery_hasla[i].AddComponent<Animation>();
		}

		g.canvas_haslo = Plotno("HASLO", true);
		Przycisk(g.canvas_haslo, J("KREC", "SPIN"), g.krec_kolem);
		Przycisk(g.canvas_haslo, J("HASLO", "SOLVE"), g.wpisz_haslo);
		Przycisk(g.canvas_haslo, J("WYJSCIE", "EXIT"), () => g.change_level_warning(menu));

		g.canvas_kolo = Plotno("KOLO", false);
		g.kolo = new GameObject("kolo", g.canvas_kolo.gameObject);
		g.kolo.AddComponent<Animation>();
		// There are 22 clips: indices 0–5 are the named segments and 6–21 the amounts. The tests'
		// segment 9 is "500", 11 is "-1/4" and 17 is the second "250".
		g.klipy = (J("BANKRUT,BANKRUT,STOP,STOP,WYCIECZKA,NAGRODA", "BANKRUPT,BANKRUPT,STOP,STOP,TRIP,AWARD")
			+ ",100,150,200,500,1500,-1/4,600,250,2000,350,2000,250,600,500,200,150").Split(',').Select(n => new AnimationClip { name = n }).ToArray();
		// The tests seed the generator between KREC and this click and still get the segment they
		// chose, so the draw comes after this click.
		Przycisk(g.canvas_kolo, J("ZAKREC", "GO"), g.klawiatura);

		g.canvas_klawiatura = Plotno("KLAWIATURA", false);
		// The keys start with no target because each target needs the button itself, which the
		// loop below sets.
		g.przyciski_klawiatury = litery.Select(l => Przycisk(g.canvas_klawiatura, l.ToString(), null)).ToArray();
		foreach (Button b in g.przyciski_klawiatury)
		{
			b.gameObject.AddComponent<Animation>();
			// The lambda captures b from foreach, which is a fresh variable on each pass, so each
			// key passes its own object.
			b.onClick = samogloski.Contains(b.name) ? () => g.odgaduj_samogloske(b.gameObject) : () => g.odgaduj_spolgloske(b.gameObject);
		}

		g.canvas_niestac = Plotno("NIESTAC", false);
		Napis(g.canvas_niestac, J("NIE STAC CIE NA SAMOGLOSKE", "YOU CAN'T AFFORD A VOWEL"));
		Przycisk(g.canvas_niestac, "OK", g.pokaz_klawiature);

		g.canvas_wpisz = Plotno("WPISZ", false);
		g.haslo_input = new GameObject("haslo_input", g.canvas_wpisz.gameObject).AddComponent<InputField>();
		foreach (char l in litery)
		{
			// The same per-pass capture of l makes each letter button type its own letter.
			Przycisk(g.canvas_wpisz, l.ToString(), () => g.wpisz_litere(l.ToString()));
		}
		Przycisk(g.canvas_wpisz, J("SPACJA", "SPACE"), () => g.wpisz_litere(" "));
		Przycisk(g.canvas_wpisz, J("USUN", "DELETE"), () => g.usun_litere(""));
		Przycisk(g.canvas_wpisz, "OK", g.odgadnij_haslo_button);
		Przycisk(g.canvas_wpisz, J("WROC", "BACK"), g.cofnij_do_haslo);

		g.canvas_wygrana = Plotno("WYGRANA", false);
		g.wyg_zarobek = Napis(g.canvas_wygrana, "");
		g.wyg_bonus = Napis(g.canvas_wygrana, "");
		g.wyg_wycieczki = Napis(g.canvas_wygrana, "");
		g.wyg_nagrody = Napis(g.canvas_wygrana, "");
		g.wyg_calosc = Napis(g.canvas_wygrana, "");
		Przycisk(g.canvas_wygrana, J("DALEJ", "NEXT"), () => g.nowa_runda(0));
		Przycisk(g.canvas_wygrana, J("ZAPISZ", "SAVE"), g.zapisz_wynik);

		g.canvas_over = Plotno("OVER", false);
		Napis(g.canvas_over, J("KONIEC GRY", "GAME OVER"));
		Przycisk(g.canvas_over, J("OD NOWA", "AGAIN"), g.restart);
		Przycisk(g.canvas_over, "MENU", () => g.changelevel(menu));

		g.canvas_wyjscie = Plotno("WYJSCIE", false);
		Napis(g.canvas_wyjscie, J("WYJSC Z GRY?", "LEAVE THE GAME?"));
		Przycisk(g.canvas_wyjscie, J("TAK", "YES"), () => g.change_level(menu));
		Przycisk(g.canvas_wyjscie, J("NIE", "NO"), g.cofnij_do_haslo);

		g.canvas_animacja_bankrut = Plotno("BANKRUT", false);
		g.buzka = Napis(g.canvas_animacja_bankrut, J("BANKRUT!", "BANKRUPT!")).gameObject.AddComponent<Animation>();

		g.AS = new GameObject("AS").AddComponent<AudioSource>();
		g.dobrze = new AudioClip { name = "dobrze" };
		g.zle = new AudioClip { name = "zle" };
		g.odpowiedz = new AudioClip { name = "odpowiedz" };

		//kategorie: NAZWA:HASLO,HASLO;...
		g.lista_kategori = J("ZWIERZETA:KROKODYL,PAPUGA,SZCZUR,BOCIAN BIALY;MIASTA:WARSZAWA,KRAKOW,SOSNOWIEC,LUBLIN;JEDZENIE:KASZANKA,NALESNIKI,BARSZCZ,KOTLET",
			"ANIMALS:GIRAFFE,PARROT,POLAR BEAR,RABBIT;CITIES:LONDON,MADRID,TORONTO,SEATTLE;FOOD:PIZZA,APPLE PIE,SPAGHETTI,MUFFIN").Split(';').Select(Kategoria).ToArray();
	}

	static KATEGORIA Kategoria(string opis)
	{
		// For example, "MIASTA:WARSZAWA,KRAKOW" gives nazwa "MIASTA" and elementy WARSZAWA and
		// KRAKOW, and "BOCIAN BIALY" stays one phrase. A section without ':' has no czesci[1] and
		// throws IndexOutOfRangeException.
		string[] czesci = opis.Split(':');
		KATEGORIA kategoria = new GameObject(czesci[0]).AddComponent<KATEGORIA>();
		kategoria.nazwa = czesci[0];
		kategoria.elementy = czesci[1].Split(',');
		return kategoria;
	}
}
