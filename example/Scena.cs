// Stands in for the game's Unity scene: lays out the objects the scripts look up, runs commands and prints the screen as text.
using System;
using System.Linq;
using System.Text;
using UnityEngine;

/// <summary>
/// Builds the scene, then runs it: each command becomes one input frame, followed by idle frames
/// covering Odcinek seconds of game time. The screen is printed as text from the objects that are
/// active and within 50 units of the origin.
/// </summary>
public static class Scena {
	const float Odcinek = 8f; // game time run after each command: every animation and computer turn ends in it
	/// <summary>
	/// Ekran turns a die's material colour back into a letter by its index here, so Kolory and
	/// Litery must keep the same length and order; a colour not in the list gives index -1.
	/// </summary>
	static readonly Color[] Kolory = {
		new Color(1f, 1f, 1f, 1f), new Color(0.3f, 0.3f, 1f, 1f), new Color(1f, 0.3f, 0.3f, 1f),
		new Color(0.3f, 1f, 0.3f, 1f), new Color(1f, 1f, 0.3f, 1f), new Color(0.3f, 1f, 1f, 1f),
		new Color(1f, 0.3f, 1f, 1f), new Color(1f, 0.4f, 0f, 1f), new Color(0.3f, 0.3f, 0.3f, 1f),
	};
	public const string Litery = "wbrgycmok"; // grey (white), blue (you), red, green, yellow, light blue, raspberry, orange, black

	/// <summary>
	/// All objects exist before PlayerLoop.Load sends Awake. The slides are deactivated here,
	/// before that, so they and their children get no Awake at load.
	/// </summary>
	public static void Zbuduj() {
		GameObject menuGO = Obiekt("Menu", null, 0, 0, null);
		Menu menu = menuGO.AddComponent<Menu>();
		GameObject tytul = Obiekt("Tytul", menuGO, 0, 2, "tytul Kostki");
		GameObject start = Obiekt("Start", menuGO, 0, 1, "przycisk Start");
		start.AddComponent<Start>();
		GameObject how = Obiekt("How", menuGO, 0, 0, "przycisk Jak grac");
		HowToPlay howToPlay = how.AddComponent<HowToPlay>();
		GameObject cont = Obiekt("Continue", menuGO, 0, 0, "przycisk Kontynuuj");
		cont.AddComponent<Continue>();
		Ustawienia ustawienia = Obiekt("Ustawienia", menuGO, 0, -2, "przycisk Ustawienia").AddComponent<Ustawienia>();
		(ustawienia.Tytul, ustawienia.start, ustawienia.How, ustawienia.Cont) = (tytul, start, how, cont);
		ustawienia.PokazSiatke = Opcja("PokazSiatke", menuGO, 1.5f);
		ustawienia.PokazSiatke.AddComponent<PokazSiatke>();
		ustawienia.SzybkiStart = Opcja("SzybkiStart", menuGO, 0.5f);
		ustawienia.SzybkiStart.AddComponent<SzybkiStart>();
		ustawienia.PoziomTrudnosci = Obiekt("PoziomTrudnosci", menuGO, 0, -0.5f, "opcja PoziomTrudnosci");
		GameObject ptc = Obiekt("PTC", ustawienia.PoziomTrudnosci, 1, 0, "");
		// Obrazki("poziom", 0, 3) gives sprites "poziom 0" to "poziom 2"; the next call gives
		// "cyfra 1" to "cyfra 8".
		ptc.AddComponent<PTC>().Cyferki = Obrazki("poziom", 0, 3);
		ustawienia.PoziomTrudnosci.AddComponent<PoziomTrudnosci>().C = ptc;
		ustawienia.IloscGraczy = Obiekt("IloscGraczy", menuGO, 0, -1.5f, "opcja IloscGraczy");
		GameObject ig = Obiekt("IG", ustawienia.IloscGraczy, 1, 0, "");
		ig.AddComponent<IG>().Cyferki = Obrazki("cyfra", 1, 8);
		ustawienia.IloscGraczy.AddComponent<IloscGraczy>().C = ig;

		menu.Gra = Obiekt("Gra", null, 0, 0, null);
		Gra gra = menu.Gra.AddComponent<Gra>();
		gra.Obrazkii = Obrazki("oczka", 0, 7);
		gra.Cien = Obiekt("Cien", menu.Gra, 2, -3, "cien");
		gra.Win = Obiekt("Win", menu.Gra, 2, -3, "napis Wygrales");
		gra.Lose = Obiekt("Lose", menu.Gra, 2, -3, "napis Przegrales");
		menu.Siatka = Obiekt("Siatka", menu.Gra, 2, -3, "siatka");
		menu.Siatka.SetActive(false);
		Obiekt("Mapa", menu.Gra, 0, 0, null).AddComponent<Mapa>();
		// Six columns by nine rows, named column digit then row digit: "35" is i=3, j=5 at local
		// (2.4, -4.0). Ekran rebuilds these names to read the grid back.
		for (int i = 0; i < 6; i++) {
			for (int j = 0; j < 9; j++) {
				GameObject kostka = Obiekt(i + "" + j, menu.Gra, i * 0.8f, j * -0.8f, "");
				kostka.AddComponent<Kostka>();
				Animation animacja = kostka.AddComponent<Animation>();
				animacja.AddClip(new AnimationClip { length = 0.3f }, "Zmiana");
				animacja.AddClip(new AnimationClip { length = 0.3f }, "Powrot");
			}
		}
		// The eight objects are named "1" to "8", single digits, so they never match a two-digit
		// die name in Find.
		for (int n = 1; n <= 8; n++) {
			Gracz gracz = Obiekt(n.ToString(), menu.Gra, 0, 0, null).AddComponent<Gracz>();
			gracz.kolor = n;
			gracz.komputer = n == 1 ? 0 : 1;
		}

		howToPlay.Slajdy = new[] { Obiekt("Slajd1", null, 0, 0, "slajd 1"), Obiekt("Slajd2", null, 0, 0, "slajd 2"), Obiekt("Slajd3", null, 0, 0, "slajd 3") };
		GameObject palec = Obiekt("Palec", howToPlay.Slajdy[0], 0, -1, "palec");
		palec.AddComponent<Palec>();
		palec.AddComponent<Animation>().AddClip(new AnimationClip { length = 1f }, "Palec");
		Obiekt("ZmieniajacaSieKostka", howToPlay.Slajdy[1], 0, -1, "oczka 0").AddComponent<ZmieniajacaSieKostka>().Obrazki = gra.Obrazkii;
		foreach (GameObject slajd in howToPlay.Slajdy) slajd.SetActive(false);
	}

	// "click NAME", "key NAME" or "pause", then the frames of Odcinek; returns what is on screen.
	public static string Wykonaj(string polecenie) {
		// Splitting at the first space only keeps names that contain spaces whole. Empty input
		// leaves slowa[0] as "", which matches no branch and only runs the idle frames; that is
		// how the first screen is shown.
		string[] slowa = polecenie.Trim().Split(' ', 2);
		string nazwa = slowa.Length > 1 ? slowa[1].Trim() : "";
		string odpowiedz = "";
		if (slowa[0] == "click") {
			GameObject klikniety = GameObject.Find(nazwa);
			// A click on a missing, inactive or far-off object is reported, but it still spends a
			// frame with the mouse down and nothing clicked.
			if (!NaEkranie(klikniety)) {
				odpowiedz = "nothing is there: " + nazwa + "\n";
				klikniety = null;
			}
			PlayerLoop.Frame(true, klikniety);
		} else if (slowa[0] == "key" && Enum.TryParse(nazwa, out KeyCode klawisz)) {
			PlayerLoop.Frame(key: klawisz);
		} else if (slowa[0] == "pause") {
			PlayerLoop.Pause();
		} else if (slowa[0] != "") {
			// A "key" command with a name that is not a KeyCode also ends here, and no frames run.
			return "commands: click NAME, key NAME (" + string.Join(", ", Enum.GetNames<KeyCode>()) + "), pause, quit\n";
		}
		// The number of frames depends on Time.deltaTime; the loop stops once Time.time reaches
		// the start time plus Odcinek.
		for (float koniec = Time.time + Odcinek; Time.time < koniec;) PlayerLoop.Frame();
		return odpowiedz + Ekran();
	}

	public static bool NaEkranie(GameObject g) {
		// A null object gets a default position, so nothing is dereferenced, and the check below
		// returns false.
		Vector3 p = g == null ? default : g.transform.position;
		return g != null && g.activeInHierarchy && Math.Abs(p.x) < 50 && Math.Abs(p.y) < 50 && Math.Abs(p.z) < 50;
	}

	static string Ekran() {
		StringBuilder ekran = new StringBuilder("----\n");
		// Find returns null for inactive roots, and Wypisz skips null, so only shown parts are
		// listed.
		foreach (string nazwa in new[] { "Menu", "Gra", "Slajd1", "Slajd2", "Slajd3" }) Wypisz(GameObject.Find(nazwa)?.transform, "", ekran);
		if (NaEkranie(GameObject.Find("00"))) {
			for (int j = 0; j < 9; j++) {
				ekran.AppendLine(string.Join(" ", Enumerable.Range(0, 6).Select(i => {
					SpriteRenderer r = GameObject.Find(i + "" + j).GetComponent<SpriteRenderer>();
					// Each cell is the last character of the sprite name plus a colour letter:
					// "oczka 3" on blue prints "3b".
					return r.sprite.name[^1] + "" + Litery[Array.IndexOf(Kolory, r.material.color)];
				})));
			}
		}
		return ekran.ToString();
	}

	// The objects on screen that show a sprite, but the dice, with the sprite each shows; children indented.
	static void Wypisz(Transform t, string wciecie, StringBuilder ekran) {
		// An object off screen hides its whole subtree. The test uses world position, so a child
		// follows its parent.
		if (t == null || !NaEkranie(t.gameObject)) return;
		SpriteRenderer r = t.GetComponent<SpriteRenderer>();
		if (r != null && t.GetComponent<Kostka>() == null) {
			ekran.AppendLine(wciecie + t.name + ": " + r.sprite?.name + (t.animation?.isPlaying == true ? " (playing)" : ""));
		}
		for (int i = 0; i < t.childCount; i++) Wypisz(t.GetChild(i), wciecie + "  ", ekran);
	}

	static GameObject Obiekt(string nazwa, GameObject rodzic, float x, float y, string obrazek) {
		GameObject g = new GameObject(nazwa);
		// x and y are local to the parent: ptc at (1, 0) under PoziomTrudnosci at (0, -0.5) sits
		// at (1, -0.5).
		g.transform.parent = rodzic?.transform;
		g.transform.localPosition = new Vector3(x, y, 0);
		// A null picture gives no renderer, so Wypisz prints nothing for the object but still
		// visits its children. An empty name gives a renderer whose sprite name is "".
		if (obrazek != null) g.AddComponent<SpriteRenderer>().sprite = new Sprite { name = obrazek };
		return g;
	}

	static GameObject Opcja(string nazwa, GameObject menu, float y) {
		GameObject opcja = Obiekt(nazwa, menu, 0, y, "opcja " + nazwa);
		// Each option gets a child "Zaznaczony" with sprite "ptaszek", one unit to its right.
		Obiekt("Zaznaczony", opcja, 1, 0, "ptaszek");
		return opcja;
	}

	/// <summary>
	/// Makes ile sprites named with consecutive numbers from pierwszy, e.g. "oczka 0" to "oczka 6".
	/// </summary>
	static Sprite[] Obrazki(string nazwa, int pierwszy, int ile) =>
		Enumerable.Range(pierwszy, ile).Select(n => new Sprite { name = nazwa + " " + n }).ToArray();
}
