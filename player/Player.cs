// The start: does Unity's part and no more. Registers the scenes, loads INTRO and runs frames; each typed line
// clicks the button with that label on screen, game time runs on, and the screen is printed as text.
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public static class Player
{
	public const float Krok = 0.02f; //jedna klatka czasu gry

	public static void Uruchom()
	{
		Sceny.Rejestruj();
		Engine.Start("INTRO");
	}

	//czas gry plynie bez czekania, az nic nie czeka na Invoke i minely co najmniej 2 s
	public static void Czekaj()
	{
		for (float t = 0; (t < 2f || Engine.Waiting > 0) && !Engine.quit; t += Krok)
		{
			Engine.Frame(Krok);
		}
	}

	static IEnumerable<GameObject> Plotna()
	{
		return Engine.objects.Where(o => o && o.GetComponent<Canvas>() is Canvas plotno && plotno.enabled);
	}

	public static string Kliknij(string linia)
	{
		string etykieta = linia.Trim().ToUpper();
		Button przycisk = Plotna().SelectMany(o => o.children).Select(o => o.GetComponent<Button>())
			.FirstOrDefault(b => b != null && b.GetComponent<Text>().text == etykieta);
		if (przycisk == null)
		{
			return "no button " + etykieta + " on screen";
		}
		if (!przycisk.interactable)
		{
			return etykieta + " is not active";
		}
		przycisk.onClick();
		Czekaj();
		return Ekran();
	}

	//ekran jako tekst: scena, wlaczone plotna z napisami i przyciskami, 16 pol hasla, ostatni klip kola
	public static string Ekran()
	{
		StringBuilder ekran = new StringBuilder("== " + Application.loadedLevelName + " ==\n");
		foreach (GameObject plotno in Plotna())
		{
			ekran.AppendLine(plotno.name + ": " + string.Join("  ", plotno.children.Select(Opis).Where(t => t != "")));
		}
		if (Object.FindObjectOfType(typeof(GAME)) is GAME g)
		{
			ekran.AppendLine("TABLICA: |" + string.Concat(g.litery_hasla.Take(16).Select(p => p.GetComponent<Text>().text.PadRight(1))) + "|");
			ekran.AppendLine("WYNIK KOLA: " + g.kolo.GetComponent<Animation>().played);
		}
		return ekran.ToString();
	}

	static string Opis(GameObject o)
	{
		string tekst = o.GetComponent<Text>()?.text ?? (o.GetComponent<InputField>() is InputField pole ? "> " + pole.text : "");
		Button przycisk = o.GetComponent<Button>();
		return przycisk == null ? tekst : przycisk.interactable ? "[" + tekst + "]" : "(" + tekst + ")";
	}

	static void Main(string[] args)
	{
		if (args.Length > 0)
		{
			Random.InitState(int.Parse(args[0]));
		}
		Uruchom();
		Czekaj();
		System.Console.WriteLine(Ekran());
		string linia;
		while (!Engine.quit && (linia = System.Console.ReadLine()) != null)
		{
			System.Console.WriteLine(Kliknij(linia));
		}
	}
}
