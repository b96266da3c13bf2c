// Each test plays from INTRO through player/'s scenes, as a player types; then the branches that the game rests on.
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Plays the game through Player as typed input. Every test starts from INTRO through Start or
/// Graj. Klik presses labels and fails on any refusal, and Los and Zakrec fix the wheel segment by
/// seeding the generator. Expected amounts are computed from the hidden phrase in g.element, so
/// each test holds whichever phrase is drawn. Log redirects console output so that ad calls can be
/// counted.
/// </summary>
public class GraTests
{
	/// <summary>
	/// Czekaj runs until at least 2 s have passed and no Invoke is pending, so the 3 s intro has
	/// already handed over to MENU when this returns.
	/// </summary>
	static string Start()
	{
		Player.Uruchom();
		Player.Czekaj();
		return Player.Ekran();
	}

	/// <summary>
	/// Kliknij returns a refusal message rather than a screen when a label is missing or inactive,
	/// so the prefix check catches it. With no labels the result is null.
	/// </summary>
	static string Klik(params string[] etykiety)
	{
		string ekran = null;
		foreach (string etykieta in etykiety)
		{
			ekran = Player.Kliknij(etykieta);
			Assert.StartsWith("== ", ekran); //klikniety, nie odmowiony
		}
		return ekran;
	}

	static GAME Graj(bool eng = false)
	{
		// The record is kept between tests, so it is zeroed here to stop a record from another
		// test from showing.
		PlayerPrefs.SetInt("rekord", 0);
		Start();
		Klik(eng ? new[] { "ENGLISH", "PLAY" } : new[] { "GRAJ" });
		return (GAME)Object.FindObjectOfType(typeof(GAME));
	}

	//nastepne Random.Range(0, 22) da ten segment kola
	static void Los(int segment)
	{
		// The search ends only for segments 0–21. Call it just before the click that spins, so no
		// other draw uses up the value.
		int ziarno = 0;
		while (new System.Random(ziarno).Next(0, 22) != segment)
		{
			ziarno++;
		}
		Random.InitState(ziarno);
	}

	static string Zakrec(int segment)
	{
		// KREC opens the wheel canvas whose ZAKREC button spins.
		Klik("KREC");
		Los(segment);
		return Klik("ZAKREC");
	}

	/// <summary>
	/// A space becomes the space key label for the language in use.
	/// </summary>
	static void Wpisz(string tekst, string spacja = "SPACJA")
	{
		foreach (char c in tekst)
		{
			Klik(c == ' ' ? spacja : c.ToString());
		}
	}

	//spolgloski hasla, najczestsza pierwsza
	static string[] Spolgloski(GAME g)
	{
		// Ties keep their order of first appearance; every listed phrase has at least one
		// consonant, so [0] exists.
		return g.element.text.Where(c => c != ' ' && !"AEIOUY".Contains(c)).GroupBy(c => c).OrderByDescending(x => x.Count()).Select(x => x.Key.ToString()).ToArray();
	}

	static int Ile(GAME g, string litera) { return g.element.text.Count(c => c.ToString() == litera); }

	/// <summary>
	/// This counts the letters without spaces, which is the count the bonus pays for.
	/// </summary>
	static int Litery(GAME g) { return g.element.text.Count(c => c != ' '); }

	static StringWriter Log()
	{
		StringWriter log = new StringWriter();
		System.Console.SetOut(log);
		return log;
	}

	/// <summary>
	/// Splitting on the line gives one more piece than there are occurrences; "a x a" split on "a"
	/// gives 3 pieces, so 2.
	/// </summary>
	static int Razy(StringWriter log, string linia) { return log.ToString().Split(linia).Length - 1; }

	[Fact]
	public void Intro_otwiera_menu_po_czasie()
	{
		Player.Uruchom();
		// 140 frames of 0.02 s is 2.8 s, less than the intro's 3 s.
		for (int i = 0; i < 140; i++)
		{
			Engine.Frame(Player.Krok);
		}
		Assert.Equal("INTRO", Application.loadedLevelName);
		Player.Czekaj();
		Assert.Equal("MENU", Application.loadedLevelName);
	}

	[Fact]
	public void Scena_rozjasnia_sie_z_czerni()
	{
		Start(); //MENU wczytane klatke temu
		Assert.True(GUI.color.a > 0.9f);
		Player.Czekaj();
		Assert.Equal(0f, GUI.color.a);
	}

	[Fact]
	public void Jeden_obiekt_reklam_przez_sceny()
	{
		Start();
		reklamy rk = (reklamy)Object.FindObjectOfType(typeof(reklamy));
		// The menu is loaded twice more before the game starts.
		Klik("ENGLISH", "POLSKI", "GRAJ");
		Assert.Single(Engine.objects, o => o && o.GetComponent<reklamy>() != null);
		Assert.Same(rk, ((GAME)Object.FindObjectOfType(typeof(GAME))).rk);
	}

	[Fact]
	public void Menu_rekord_graj_jezyk_koniec()
	{
		PlayerPrefs.SetInt("rekord", 1234);
		Assert.Contains("REKORD:1234", Start());
		Assert.Contains("RECORD:1234", Klik("ENGLISH"));
		Klik("PLAY");
		Assert.Equal("GAME_ENG", Application.loadedLevelName);
		Start();
		Klik("GRAJ");
		Assert.Equal("GAME", Application.loadedLevelName);
		Start();
		Klik("KONIEC");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void Zasady_i_powrot_z_reklama()
	{
		Start();
		StringWriter log = Log();
		string ekran = Klik("ZASADY");
		Assert.Contains("ZASADY: ", ekran);
		Assert.DoesNotContain("[GRAJ]", ekran);
		// Opening the rules loads the interstitial; it is shown only on WROC.
		Assert.Equal(1, Razy(log, "HandleInterstitialLoaded"));
		Assert.Contains("[GRAJ]", Klik("WROC"));
		Assert.Equal(1, Razy(log, "(ad) show ca-app-pub-0000000000000000/1111111111"));
	}

	[Fact]
	public void Nowa_runda_haslo_na_srodku_tablicy()
	{
		GAME g = Graj();
		string haslo = g.element.text;
		Assert.Contains(haslo, g.lista_kategori.Single(k => k.nazwa == g.kategoria_txt.text).elementy);
		// For KROKODYL, (16 − 8) / 2 = 4, so cells 4–11 show "_". For BOCIAN BIALY the start is 2
		// and the space cell stays blank.
		int start = (16 - haslo.Length) / 2;
		string tablica = string.Concat(Enumerable.Range(0, 16).Select(i => i < start || i >= start + haslo.Length || haslo[i - start] == ' ' ? " " : "_"));
		Assert.Contains("TABLICA: |" + tablica + "|", Player.Ekran());
	}

	[Fact]
	public void Kolo_klawiatura_cwierc_stop_bankrut()
	{
		GAME g = Graj();
		Assert.Contains("KLAWIATURA: ", Zakrec(9)); //500
		string c = Spolgloski(g)[0];
		Klik(c);
		int kasa = 500 * Ile(g, c);
		// A quarter is removed with integer division: 500 becomes 500 − 125 = 375.
		Assert.Contains("ZAROBEK:" + (kasa - kasa / 4), Zakrec(11)); //-1/4
		Assert.True(g.canvas_haslo.enabled);
		Assert.Contains("KOLO: [ZAKREC]", Zakrec(2)); //STOP: krecimy jeszcze raz
		Los(0);
		// The wheel is still shown after STOP, so the spin is clicked without KREC.
		string ekran = Klik("ZAKREC"); //BANKRUT
		Assert.Contains("ZAROBEK:0", ekran);
		Assert.Contains("WYNIK KOLA: BANKRUT", ekran);
		Assert.NotNull(g.buzka.played);
		Assert.True(g.canvas_haslo.enabled);
	}

	[Fact]
	public void Spolgloska_odkrywa_placi_za_kazde_trafienie()
	{
		GAME g = Graj();
		Zakrec(9);
		string c = Spolgloski(g)[0];
		Button klawisz = g.przyciski_klawiatury.Single(b => b.name == c);
		Assert.Contains("ZAROBEK:" + 500 * Ile(g, c), Klik(c));
		Assert.Equal(2 * Ile(g, c), g.litery_hasla.Count(p => p.GetComponent<Text>().text == c)); //oba rzedy
		Assert.Equal(Color.green, klawisz.colors.disabledColor);
		Assert.False(klawisz.interactable);
		Assert.True(g.canvas_haslo.enabled);
		Zakrec(9);
		// No Polish phrase contains Q, so this is a miss and the balance stays the same.
		Assert.Contains("ZAROBEK:" + 500 * Ile(g, c), Klik("Q")); //pudlo nic nie placi
		Assert.NotEqual(Color.green, g.przyciski_klawiatury.Single(b => b.name == "Q").colors.disabledColor);
	}

	[Fact]
	public void Samogloska_kosztuje_300_gdy_stac()
	{
		GAME g = Graj();
		Zakrec(9);
		string v = "AEIOUY".First(x => !g.element.text.Contains(x)).ToString();
		// The balance is 0, so the vowel is refused and its key stays active.
		Assert.Contains("NIESTAC: ", Klik(v)); //0 na koncie
		Assert.True(g.przyciski_klawiatury.Single(b => b.name == v).interactable);
		Assert.Contains("KLAWIATURA: ", Klik("OK"));
		string c = Spolgloski(g)[0];
		Klik(c);
		Zakrec(6);
		// The vowel costs 300 whatever the segment (here 100) and is not in the phrase, so it pays
		// nothing: two hits at 500 give 1000 − 300 = 700.
		Assert.Contains("ZAROBEK:" + (500 * Ile(g, c) - 300), Klik(v));
		string w = "AEIOUY".First(x => g.element.text.Contains(x)).ToString();
		Zakrec(17); //250 z drugiej polowy kola
		Assert.Contains("ZAROBEK:" + (500 * Ile(g, c) - 600 + 250 * Ile(g, w)), Klik(w));
	}

	[Fact]
	public void Odgadniete_haslo_z_bonusem()
	{
		GAME g = Graj();
		// On the trip segment, hits count as trips and pay no money.
		Zakrec(4); //WYCIECZKA
		string c = Spolgloski(g)[0];
		Klik(c);
		int trafienia = Ile(g, c);
		Klik("HASLO");
		// An extra Q is typed and then deleted, which checks that USUN removes the last letter.
		Wpisz(g.element.text + "Q");
		Klik("USUN", "OK");
		// The bonus is 1000 for each letter still hidden plus 100 for each revealed one: 8 letters
		// with 2 revealed gives 6000 + 200 = 6200.
		int bonus = 1000 * (Litery(g) - trafienia) + 100 * trafienia;
		Assert.True(g.canvas_wygrana.enabled);
		Assert.Equal("BONUS:" + bonus, g.wyg_bonus.text);
		Assert.Equal("WYGRANA:" + bonus, g.wyg_calosc.text);
		Assert.Equal("ZAROBEK:0", g.wyg_zarobek.text);
		Assert.Equal("WYCIECZKI:" + trafienia, g.wyg_wycieczki.text);
		Assert.Equal("NAGRODY:0", g.wyg_nagrody.text);
	}

	[Fact]
	public void Bledne_haslo_i_usun_na_pustym()
	{
		GAME g = Graj();
		Klik("HASLO", "USUN");
		Assert.Equal("", g.haslo_input.text);
		Assert.Contains("OVER: KONIEC GRY", Klik("Q", "OK"));
		Assert.Equal("zle", g.AS.played);
	}

	[Fact]
	public void Dalej_od_nowa_wyjscie_i_menu()
	{
		GAME g = Graj();
		Klik("HASLO");
		Wpisz(g.element.text);
		Klik("OK");
		// No letter was revealed, so the whole phrase pays 1000 per letter, and DALEJ keeps that
		// money.
		int kasa = 1000 * Litery(g);
		string ekran = Klik("DALEJ"); //pieniadze zostaja
		Assert.Contains("ZAROBEK:" + kasa, ekran);
		Assert.Contains("HASLO: [KREC]", ekran);
		Klik("HASLO", "Q", "OK");
		Assert.Contains("ZAROBEK:0", Klik("OD NOWA"));
		Assert.NotSame(g, Object.FindObjectOfType(typeof(GAME)));
		Assert.Contains("WYJSCIE: WYJSC Z GRY?", Klik("WYJSCIE"));
		Assert.Contains("HASLO: [KREC]", Klik("NIE"));
		Klik("WYJSCIE", "TAK");
		Assert.Equal("MENU", Application.loadedLevelName);
		Klik("GRAJ", "HASLO", "Q", "OK", "MENU");
		Assert.Equal("MENU", Application.loadedLevelName);
	}

	[Fact]
	public void Zapis_rekordu()
	{
		GAME g = Graj();
		Klik("HASLO");
		Wpisz(g.element.text);
		string ekran = Klik("OK", "ZAPISZ");
		Assert.Equal("MENU", Application.loadedLevelName);
		Assert.Contains("REKORD:" + 1000 * Litery(g), ekran);
		g = Graj();
		// The record is set after Graj because Graj zeroes it. The longest phrase has 12 letters,
		// so the most a game can win is 12000.
		PlayerPrefs.SetInt("rekord", 20000);
		Klik("HASLO");
		Wpisz(g.element.text);
		Assert.Contains("REKORD:20000", Klik("OK", "ZAPISZ")); //nizszy wynik nie nadpisuje rekordu
	}

	[Fact]
	public void Pasek_zarobek_wycieczki_nagrody()
	{
		GAME g = Graj();
		Assert.Contains("HUD: " + g.kategoria_txt.text + "  ZAROBEK:0  WYCIECZKI:0  NAGRODY:0", Player.Ekran());
		Zakrec(5); //NAGRODA
		string c = Spolgloski(g)[0];
		Assert.Contains("ZAROBEK:0  WYCIECZKI:0  NAGRODY:" + Ile(g, c) + "  NAGRODA", Klik(c));
	}

	[Fact]
	public void Angielskie_napisy()
	{
		GAME g = Graj(true);
		Assert.Contains("PRIZE:0  TRIPS:0  AWARDS:0", Player.Ekran());
		Klik("SPIN");
		// Segment 4 is the trip field, shown as TRIP in English.
		Los(4);
		Klik("GO");
		string c = Spolgloski(g)[0];
		Assert.Contains("TRIPS:" + Ile(g, c) + "  AWARDS:0  TRIP", Klik(c));
		Klik("SOLVE");
		Wpisz(g.element.text, "SPACE");
		Klik("OK");
		int bonus = 1000 * (Litery(g) - Ile(g, c)) + 100 * Ile(g, c);
		Assert.Equal("PRIZE:" + bonus, g.wyg_calosc.text);
		Assert.Equal("FINAL PRIZE:0", g.wyg_zarobek.text);
		Assert.Equal("TRIPS:" + Ile(g, c), g.wyg_wycieczki.text);
		Assert.Equal("AWARDS:0", g.wyg_nagrody.text);
		Assert.Contains("RECORD:" + bonus, Klik("SAVE"));
		Assert.Equal("MENU_ENG", Application.loadedLevelName);
	}

	[Fact]
	public void Reklamy_baner_i_pelnoekranowa_po_ruchach()
	{
		Start();
		StringWriter log = Log();
		reklamy rk = (reklamy)Object.FindObjectOfType(typeof(reklamy));
		// Each call is expected to log one line for the banner id.
		rk.usunBanner();
		rk.dodajBanner();
		Assert.Equal(1, Razy(log, "(ad) hide ca-app-pub-0000000000000000/0000000000"));
		Assert.Equal(1, Razy(log, "(ad) show ca-app-pub-0000000000000000/0000000000"));
		Klik("GRAJ", "KREC"); //GAME.Start wczytuje pelnoekranowa
		for (int ruch = 1; ruch <= 8; ruch++) //licznik liczy tez wczytanie po 5 ruchach: 9 po 8 ruchach
		{
			Los(2); //STOP: kazdy obrot to ruch
			Klik("ZAKREC");
			Assert.Equal(ruch < 5 ? 1 : 2, Razy(log, "HandleInterstitialLoaded"));
			Assert.Equal(ruch < 8 ? 0 : 1, Razy(log, "(ad) show ca-app-pub-0000000000000000/1111111111"));
		}
	}
}
