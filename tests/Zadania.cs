// One test a job of the game, played through the example's commands.
using System.Diagnostics;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using static Pomoc;

public class Zadania {
	[Fact]
	public void Menu_czyta_ustawienia_i_pokazuje_Continue_tylko_z_zapisana_gra() {
		Uruchom(("Szybki Start", 1), ("Ilosc Graczy", 6), ("Pokaz Siatke", 1), ("Poziom Trudnosci", 2));
		Assert.Equal((1, 6, 1, 2), (Menu.SzybkiStart, Mapa.IloscGraczy, Menu.PokazSiatke, Menu.PoziomTrudnosci));
		Assert.Equal(new Vector3(88f, 88f, 88f), GameObject.Find("Gra").transform.position);
		Assert.True(Widac("Start"));
		// With no saved game, clicking Continue only prints that nothing is there. Uruchom then
		// clears the prefs again, so setting MapaDoOdczytu to 1 by itself must be enough to show
		// Continue.
		Assert.Contains("nothing is there: Continue", Scena.Wykonaj("click Continue"));
		Assert.False(Menu.MoznaGrac);
		Uruchom(("MapaDoOdczytu", 1));
		Assert.True(Widac("Continue"));
	}

	[Fact]
	public void Ustawienia_pokazuja_opcje_zamiast_menu_i_porzucaja_zapisana_gre() {
		Uruchom(("MapaDoOdczytu", 1));
		string[] opcje = { "PokazSiatke", "SzybkiStart", "PoziomTrudnosci", "IloscGraczy" }, menu = { "Tytul", "Start", "How", "Continue" };
		Scena.Wykonaj("click Ustawienia");
		// The expected lists follow the Concat order: the four options, then the four menu
		// entries. Entering Ustawienia also drops MapaDoOdczytu to 0, and Continue stays hidden
		// when the menu comes back.
		Assert.Equal(new[] { true, true, true, true, false, false, false, false }, opcje.Concat(menu).Select(Widac));
		Assert.Equal(0, PlayerPrefs.GetInt("MapaDoOdczytu"));
		Scena.Wykonaj("click Ustawienia");
		Assert.Equal(new[] { false, false, false, false, true, true, true, false }, opcje.Concat(menu).Select(Widac));
	}

	[Fact]
	public void IloscGraczy_idzie_od_2_do_8_w_kolko() {
		Uruchom(("Ilosc Graczy", 7));
		Scena.Wykonaj("click Ustawienia");
		Scena.Wykonaj("click IloscGraczy");
		// From 7, one click gives 8 and the next wraps to 2. The static count, the stored pref and
		// the sprite on IG must agree each time.
		Assert.Equal((8, 8, "cyfra 8"), (Mapa.IloscGraczy, PlayerPrefs.GetInt("Ilosc Graczy"), Obrazek("IG")));
		Scena.Wykonaj("click IloscGraczy");
		Assert.Equal((2, 2, "cyfra 2"), (Mapa.IloscGraczy, PlayerPrefs.GetInt("Ilosc Graczy"), Obrazek("IG")));
	}

	[Fact]
	public void PoziomTrudnosci_idzie_od_0_do_2_w_kolko_a_komputery_go_biora() {
		Uruchom(("Poziom Trudnosci", 1));
		Scena.Wykonaj("click Ustawienia");
		Scena.Wykonaj("click PoziomTrudnosci");
		// From 1, one click gives 2 and the next wraps to 0.
		Assert.Equal((2, 2, "poziom 2"), (Menu.PoziomTrudnosci, PlayerPrefs.GetInt("Poziom Trudnosci"), Obrazek("PTC")));
		Scena.Wykonaj("click PoziomTrudnosci");
		Assert.Equal((0, 0, "poziom 0"), (Menu.PoziomTrudnosci, PlayerPrefs.GetInt("Poziom Trudnosci"), Obrazek("PTC")));
		// Zaladuj keeps only PlayerPrefs and resets the static flags, so the 0 read back can only
		// come from the stored setting. Range(2, 3) checks players 2, 3 and 4.
		Zaladuj();
		Assert.Equal(0, Menu.PoziomTrudnosci);
		Scena.Wykonaj("click Ustawienia");
		Assert.Equal("poziom 0", Obrazek("PTC"));
		Scena.Wykonaj("click Ustawienia");
		Scena.Wykonaj("click Start");
		Assert.All(Enumerable.Range(2, 3), n => Assert.Equal(0, Gracz(n).ai));
	}

	[Fact]
	public void SzybkiStart_przelacza_sie_z_ptaszkiem() {
		Uruchom();
		Scena.Wykonaj("click Ustawienia");
		Scena.Wykonaj("click SzybkiStart");
		// Ptaszek looks at the first child of the option's object, so the tick must be child 0.
		Assert.Equal((1, 1, true), (Menu.SzybkiStart, PlayerPrefs.GetInt("Szybki Start"), Ptaszek("SzybkiStart")));
		Scena.Wykonaj("click SzybkiStart");
		Assert.Equal((0, 0, false), (Menu.SzybkiStart, PlayerPrefs.GetInt("Szybki Start"), Ptaszek("SzybkiStart")));
	}

	[Fact]
	public void PokazSiatke_przelacza_sie_z_ptaszkiem_a_siatka_jest_w_grze() {
		Uruchom();
		Scena.Wykonaj("click Ustawienia");
		Scena.Wykonaj("click PokazSiatke");
		Assert.Equal((1, 1, true), (Menu.PokazSiatke, PlayerPrefs.GetInt("Pokaz Siatke"), Ptaszek("PokazSiatke")));
		Scena.Wykonaj("click Ustawienia");
		Scena.Wykonaj("click Start");
		Assert.True(Widac("Siatka"));
		// In a game, key Space goes back to the menu, where Ustawienia can be opened again.
		Scena.Wykonaj("key Space");
		Scena.Wykonaj("click Ustawienia");
		Scena.Wykonaj("click PokazSiatke");
		Assert.Equal((0, 0, false), (Menu.PokazSiatke, PlayerPrefs.GetInt("Pokaz Siatke"), Ptaszek("PokazSiatke")));
		Scena.Wykonaj("click Ustawienia");
		Scena.Wykonaj("click Start");
		Assert.False(Widac("Siatka"));
	}

	[Fact]
	public void Nowa_gra_czysci_plansze_i_graczy_a_szybki_start_ja_wypelnia() {
		// In the save, every die is 3r except 00, which is 2b. Leaving and pressing Start must
		// wipe all 54 dice to colour 0 with 0 pips and bring all eight players back.
		Zapisana(1, 4, "3r", "00:2b");
		Scena.Wykonaj("key Space");
		Scena.Wykonaj("click Start");
		Assert.Equal((false, true), (Widac("Tytul"), Widac("00")));
		Assert.All(Kostki(), k => Assert.Equal((0, 0), (k.kolor, k.oczka)));
		Assert.All(Enumerable.Range(1, 8), n => Assert.Equal((true, Menu.PoziomTrudnosci), (Gracz(n).zyje, Gracz(n).ai)));
		Uruchom(("Szybki Start", 1));
		Scena.Wykonaj("click Start");
		// The 54 dice split 14 + 14 + 13 + 13 over the four colours, each die with one pip.
		Assert.Equal(new[] { 14, 14, 13, 13 }, Enumerable.Range(1, 4).Select(n => Kostki().Count(k => k.kolor == n && k.oczka == 1)));
		Assert.Equal((1, true), (Mapa.Tura, Mapa.KolejnaTura));
	}

	[Fact]
	public void Gracz_dodaje_oczko_a_tura_przechodzi_gdy_animacje_sie_skoncza() {
		// Klik runs exactly one frame, so the check comes before any later frames. The example's
		// empty command then lets play go on until the turn is back at 1 and colour 2 owns exactly
		// one die.
		Zapisana(1, 2, "0w", "00:2b");
		Klik("00");
		Assert.Equal((1, 3, 2, false), (K("00").kolor, K("00").oczka, Mapa.Tura, Mapa.KolejnaTura));
		Scena.Wykonaj("");
		Assert.Equal((1, true, 1), (Mapa.Tura, Mapa.KolejnaTura, Kostki().Count(k => k.kolor == 2)));
		Scena.Wykonaj("click 10");
		Assert.Equal((1, 1), (K("10").kolor, K("10").oczka));
	}

	[Fact]
	public void Komputery_ruszaja_sie_po_kolei_a_gracz_bez_ruchu_odpada() {
		// With three players in the save, one click must leave player 2 out, players 3 and 4
		// alive, and the turn back at 1.
		Zapisana(1, 3, "1g", "00:1b");
		Scena.Wykonaj("click 00");
		Assert.Equal((false, true, true), (Gracz(2).zyje, Gracz(3).zyje, Gracz(4).zyje));
		Assert.Equal(54, Kostki().Where(k => k.kolor == 3).Sum(k => k.oczka));
		Assert.Equal((1, true), (Mapa.Tura, Mapa.KolejnaTura));
	}

	[Fact]
	public void Koniec_gry_pokazuje_napis_a_dwa_klikniecia_wracaja_do_menu_bez_zapisu() {
		// Every die is 1b except 00. In the second case, at turn 2 with all dice 1r, Lose shows as
		// soon as Continue is clicked. That end screen takes two clicks on Cien, and only the
		// second one reaches Start.
		Zapisana(1, 2, "1b", "00:0w");
		Scena.Wykonaj("click 00");
		Assert.Equal((true, true, false), (Widac("Cien"), Widac("Win"), Widac("Lose")));
		Scena.Wykonaj("click Cien");
		Assert.Equal((true, false, false), (Widac("Start"), Widac("Cien"), Widac("Continue")));
		Assert.Equal(0, PlayerPrefs.GetInt("MapaDoOdczytu"));
		Zapisana(2, 2, "1r");
		Assert.Equal((true, false, true), (Widac("Cien"), Widac("Win"), Widac("Lose")));
		Scena.Wykonaj("click Cien");
		Assert.False(Widac("Start"));
		Scena.Wykonaj("click Cien");
		Assert.Equal((true, 0), (Widac("Start"), PlayerPrefs.GetInt("MapaDoOdczytu")));
	}

	[Fact]
	public void Klawisz_w_grze_zapisuje_ja_i_wraca_do_menu_z_Continue() {
		Uruchom();
		Scena.Wykonaj("click Start");
		Scena.Wykonaj("click 34");
		Scena.Wykonaj("key Space");
		Assert.Equal((true, false), (Widac("Continue"), Widac("34")));
		// These keys have the same shape Zapisana writes: "o" plus the name for pips, "k" plus the
		// name for colour.
		Assert.Equal((1, 1, 1, 1, 1), (PlayerPrefs.GetInt("MapaDoOdczytu"), PlayerPrefs.GetInt("Tura"), PlayerPrefs.GetInt("k34"), PlayerPrefs.GetInt("o34"), PlayerPrefs.GetInt("2Zyje")));
	}

	[Fact]
	public void Continue_przywraca_plansze_ture_i_graczy() {
		Zapisana(1, 3, "1g", "00:1b");
		Scena.Wykonaj("click 00");
		Scena.Wykonaj("key Space");
		string plansza = Plansza();
		// The board is captured before Zaladuj, so Continue must rebuild the same board purely
		// from the saved keys.
		Zaladuj();
		Scena.Wykonaj("click Continue");
		Assert.Equal(plansza, Plansza());
		Assert.Equal((1, false, true, 0), (Mapa.Tura, Gracz(2).zyje, Gracz(3).zyje, Gracz(3).ai));
	}

	[Fact]
	public void Wyjscie_zapisuje_na_dysk_a_pauza_zapisuje_gre() {
		string folder = Directory.CreateTempSubdirectory().FullName;
		string Graj(string polecenia) {
			// This runs the example in its own process, working in a new temporary folder, so
			// PlayerPrefs.txt is read and written there. Closing stdin makes ReadLine return null,
			// which ends the loop just as "quit" does.
			ProcessStartInfo start = new ProcessStartInfo("dotnet", typeof(Scena).Assembly.Location) { WorkingDirectory = folder, RedirectStandardInput = true, RedirectStandardOutput = true };
			using Process gra = Process.Start(start);
			gra.StandardInput.Write(polecenia);
			gra.StandardInput.Close();
			return gra.StandardOutput.ReadToEnd();
		}
		// Quit calls PlayerPrefs.Save after OnApplicationQuit, so this first run leaves the file
		// behind. The second run, given empty input, reads that file and shows Continue.
		Assert.DoesNotContain("Continue", Graj("click Start\nclick 00\nquit\n"));
		Assert.Contains("Continue", Graj(""));
		Uruchom();
		Scena.Wykonaj("click Start");
		Scena.Wykonaj("click 00");
		// Unlike quit, pause is checked only in memory: the game must already be stored in
		// PlayerPrefs.
		Scena.Wykonaj("pause");
		Assert.Equal((1, 1), (PlayerPrefs.GetInt("MapaDoOdczytu"), PlayerPrefs.GetInt("k00")));
	}

	[Fact]
	public void Jak_grac_pokazuje_trzy_slajdy_i_wraca_do_menu() {
		Uruchom();
		Scena.Wykonaj("click How");
		Assert.Equal((false, true, true), (Widac("Tytul"), Widac("Slajd1"), GameObject.Find("Palec").animation.isPlaying));
		Scena.Wykonaj("click Slajd1");
		string obrazek = Obrazek("ZmieniajacaSieKostka");
		// Sixty frames at a deltaTime of 0.02 move Time.time on by 1.2, and within that span the
		// sprite must change.
		for (int i = 0; i < 60; i++) PlayerLoop.Frame();
		Assert.NotEqual(obrazek, Obrazek("ZmieniajacaSieKostka"));
		Scena.Wykonaj("click Slajd2");
		Assert.Equal((false, true), (Widac("Slajd2"), Widac("Slajd3")));
		Scena.Wykonaj("click Slajd3");
		Assert.Equal((true, false), (Widac("Tytul"), Widac("Slajd3")));
	}

	[Fact]
	public void Klawisz_A_czysci_zapisane_dane() {
		Uruchom(("Ilosc Graczy", 5), ("MapaDoOdczytu", 1));
		// GetInt returns 0 for a missing key, so both reads show that key A removed the values.
		Scena.Wykonaj("key A");
		Assert.Equal((0, 0), (PlayerPrefs.GetInt("Ilosc Graczy"), PlayerPrefs.GetInt("MapaDoOdczytu")));
	}
}
