// Starts the game as Unity would load its scene, then plays it from typed commands until quit or the end of input.
using System;
using UnityEngine;

PlayerLoop.Load(Scena.Zbuduj);
Console.Write(Scena.Wykonaj(""));
for (string linia; (linia = Console.ReadLine()) != null && linia.Trim() != "quit";) {
	Console.Write(Scena.Wykonaj(linia));
}
PlayerLoop.Quit();
