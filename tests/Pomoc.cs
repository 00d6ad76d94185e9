// Runs the game as the example joins it: the example's scene, launched anew, driven by the example's commands.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Pomoc {
	// A new launch keeps only PlayerPrefs: the scripts' static flags are as a new process has them.
	public static void Zaladuj() {
		Menu.start = Menu.Resetuj = Menu.Wczytaj = Menu.Wygrales = Menu.Przegrales = false;
		PlayerLoop.Load(Scena.Zbuduj);
		Scena.Wykonaj("");
	}

	public static void Uruchom(params (string klucz, int wartosc)[] ustawienia) {
		// Only the in-memory values go. The file stays as it was until Save.
		PlayerPrefs.DeleteAll();
		foreach ((string klucz, int wartosc) in ustawienia) PlayerPrefs.SetInt(klucz, wartosc);
		Zaladuj();
	}

	// Continues a saved game with every die as tlo (pips, then colour letter: "1r") but those named ("00:6b"); all players alive.
	public static void Zapisana(int tura, int gracze, string tlo, params string[] kostki) {
		List<(string, int)> zapis = new List<(string, int)> { ("MapaDoOdczytu", 1), ("Tura", tura), ("Ilosc Graczy", gracze) };
		// Names run row then column: n = 13 gives "14", so rows are 0 to 5 and columns 0 to 8.
		for (int n = 0; n < 54; n++) {
			string nazwa = n / 9 + "" + n % 9;
			// Substring(3) drops the "00:" prefix. A die not named takes tlo.
			string kostka = kostki.FirstOrDefault(k => k.StartsWith(nazwa + ":"))?.Substring(3) ?? tlo;
			// The pips are the digit's value: '6' - '0' gives 6.
			zapis.Add(("o" + nazwa, kostka[0] - '0'));
			// The colour is stored as the letter's position in Scena.Litery, or -1 for a letter
			// not there.
			zapis.Add(("k" + nazwa, Scena.Litery.IndexOf(kostka[1])));
		}
		// All eight are marked alive, whatever gracze is.
		for (int n = 1; n <= 8; n++) zapis.Add((n + "Zyje", 1));
		Uruchom(zapis.ToArray());
		Scena.Wykonaj("click Continue");
	}

	// One frame with a click on the object, whatever the example's screen shows.
	public static void Klik(string nazwa) => PlayerLoop.Frame(true, GameObject.Find(nazwa));

	public static bool Widac(string nazwa) => Scena.NaEkranie(GameObject.Find(nazwa));
	/// <summary>
	/// The tick is the option's first child.
	/// </summary>
	public static bool Ptaszek(string opcja) => Scena.NaEkranie(GameObject.Find(opcja).transform.GetChild(0).gameObject);
	public static string Obrazek(string nazwa) => GameObject.Find(nazwa).GetComponent<SpriteRenderer>().sprite.name;
	public static Kostka K(string nazwa) => GameObject.Find(nazwa).GetComponent<Kostka>();
	public static IEnumerable<Kostka> Kostki() => Mapa.kostka.Cast<Kostka>();
	public static string Plansza() => string.Join(" ", Kostki().Select(k => k.oczka + "" + Scena.Litery[k.kolor]));
	public static Gracz Gracz(int n) => GameObject.Find(n.ToString()).GetComponent<Gracz>();
}
