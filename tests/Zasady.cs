// The rules the jobs rest on: dice, the end of the game, whose move a click is, and the computer's choice.
using System.Linq;
using Xunit;
using static Pomoc;

public class Zasady {
	[Theory]
	[InlineData("24", 5)] // middle: four neighbours
	[InlineData("04", 4)] // edge: three
	[InlineData("58", 3)] // corner: two
	public void Kostka_ponad_szesc_wraca_do_jednego_i_rozsypuje_sie_na_sasiadow(string nazwa, int kostek) {
		// With 6 pips the click makes 7. The die drops to 1 and each grey neighbour gets 1 in
		// blue, so kostek counts the die plus its neighbours.
		Zapisana(1, 2, "0w", nazwa + ":6b");
		Klik(nazwa);
		Assert.Equal(kostek, Kostki().Count(k => k.kolor == 1 && k.oczka == 1));
		Assert.Equal(kostek, Kostki().Count(k => k.oczka > 0));
	}

	[Fact]
	public void Sasiad_ponad_szesc_rozsypuje_sie_dalej() {
		Zapisana(1, 2, "0w", "00:6b", "10:6b");
		// 00 spreads to 10 and 01. Then 10, now at 7, spreads to 00, 20 and 11, so 00 ends at 2
		// and the board holds 6 pips.
		Klik("00");
		Assert.Equal("2b 1b 1b 1b 1b", string.Join(" ", new[] { "00", "10", "20", "11", "01" }.Select(n => K(n).oczka + "" + Scena.Litery[K(n).kolor])));
		Assert.Equal(6, Kostki().Sum(k => k.oczka));
	}

	[Fact]
	public void Ruch_jest_odrzucony_gdy_inna_kostka_sie_obraca() {
		Zapisana(1, 2, "0w", "00:2b");
		Klik("00");
		Mapa.Tura = 1; Mapa.KolejnaTura = true; // as a quick start leaves them while its dice still turn
		Klik("30");
		// The click is dropped: 30 stays grey and empty, and the turn stays with player 1.
		Assert.Equal((0, 0, 1), (K("30").kolor, K("30").oczka, Mapa.Tura));
	}

	[Theory]
	[InlineData("1b", 1, true, false)] // every die blue
	[InlineData("1r", 2, false, true)] // no blue and no grey die
	[InlineData("0w", 2, false, false)]
	public void Zmien_sprawdza_wygrana_i_przegrana(string tlo, int kolor, bool wygrana, bool przegrana) {
		Zapisana(1, 2, tlo);
		K("00").Zmien(kolor);
		Assert.Equal((wygrana, przegrana), (Menu.Wygrales, Menu.Przegrales));
	}

	[Fact]
	public void Klikniecie_nie_bierze_kostki_innego_koloru_ani_poza_tura_gracza() {
		Zapisana(1, 2, "0w", "00:1r", "10:1b");
		Klik("00");
		// A red die is not player 1's, so nothing changes and the turn stays.
		Assert.Equal((2, 1, 1), (K("00").kolor, K("00").oczka, Mapa.Tura));
		Klik("10");
		// Once 10 passes the turn, a click on grey 20 is not player 1's move.
		Klik("20");
		Assert.Equal((2, 0), (K("10").oczka, K("20").oczka));
	}

	[Theory]
	[InlineData(0)]
	[InlineData(1)]
	[InlineData(2)]
	public void Komputer_bierze_tylko_swoja_albo_szara_kostke(int ai) {
		Zapisana(1, 2, "5g", "22:3r", "23:1r", "33:0w", "43:5b", "32:4b", "24:2r");
		Gracz(2).ai = ai;
		(int kolor, int oczka)[] przed = Kostki().Select(k => (k.kolor, k.oczka)).ToArray();
		Gracz(2).analiza();
		Kostka[] po = Kostki().ToArray();
		// Kostki keeps the same order, so dice are compared by index.
		int[] zmienione = Enumerable.Range(0, 54).Where(n => po[n].oczka != przed[n].oczka).ToArray();
		Assert.Single(zmienione);
		Assert.Contains(przed[zmienione[0]].kolor, new[] { 0, 2 });
		Assert.Equal(2, po[zmienione[0]].kolor);
	}
}
