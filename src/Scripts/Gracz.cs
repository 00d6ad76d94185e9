/*
 * Computer opponent for one colour. analiza copies colours and pips from Mapa, scores each own or
 * grey cube, adds random noise by difficulty and raises one of the best-scored cubes with
 * Kostka.Zmien, or marks the player dead when the best score is 0. A first pass tags own and grey
 * cubes by distance from foreign cubes (team 0 on the border, 1 beside it, 2 further) and sets
 * flaga and granica. A second pass hands policz one corner at a time through the shared fields A,
 * B, C, Bk, Ck, Bt and Ct.
 */
using UnityEngine;
[System.Serializable]
public class Gracz : MonoBehaviour {
	
	public int komputer; //0-Gracz, 1-Komputer
	public int kolor; //0-szary, 1-niebieski, 2-czerwony, 3-zielony, 4-żółty, 5-błękitny, 6-malinowy
	/// <summary>
	/// Difficulty 0, 1 or 2; it picks the formulas in policz and the noise in analiza.
	/// </summary>
	public int ai;
	public bool zyje = true;
	private int[,] tablica = new int[99,99];
	[SerializeField]
	private int[,] kolory = new int[99,99];
	[SerializeField]
	private int[,] oczka = new int[99,99];
	/// <summary>
	/// Cleared by analiza when a flagged own border cube has no own neighbour with more pips or
	/// six; while set, level 2 favours front cubes.
	/// </summary>
	private bool granica = true;
	public int team;
	
	
	/// <summary>
	/// Scratch inputs for policz: A is the cube's pips and receives the score; B, Bk, Bt and C, Ck,
	/// Ct describe the diagonal and orthogonal cubes.
	/// </summary>
	int A = 0;
	int B = 0;
	int C = 0;
	int Bk = 0;
	int Ck = 0;
	int Bt = 0;
	int Ct = 0;
	
	
	void Start () {
		ai = Menu.PoziomTrudnosci;
		zyje =true;
		granica = true;
		A = 0;
		B = 0;
		C = 0;
		Bk = 0;
		Ck = 0;
		Bt = 0;
		Ct = 0;
		team = kolor;
	}
	
	public void Ustaw(){
		ai = PlayerPrefs.GetInt(name+"AI");
		if(PlayerPrefs.GetInt(name+"Zyje") == 1){
			zyje = true;
		}else{
			zyje = false;
		}
	}
	
	public void Zeruj(){
		ai = Menu.PoziomTrudnosci;
		zyje =true;
		granica = true;
		A = 0;
		B = 0;
		C = 0;
		Bk = 0;
		Ck = 0;
		Bt = 0;
		Ct = 0;
		team = kolor;
	}
	
	public void analiza(){
		
		
		int Szerokosc = Mapa.Szerokosc;
		int Wysokosc = Mapa.Wysokosc;
		
		for(int i=0; i<Szerokosc; i++){
			for(int j=0; j<Wysokosc; j++){
				tablica[i, j] = 100;
				kolory[i, j] = Mapa.kostka[i, j].kolor;
				oczka[i, j] = Mapa.kostka[i, j].oczka;
			}
		}
		
		granica = true;
		
		for(int i=0; i<Szerokosc; i++){
			
			
			for(int j=0; j<Wysokosc; j++){
				// Foreign cubes score 0; tags and flags are computed only when ai is not 0.
				if(kolory[i,j] != kolor && kolory[i,j] != 0){
					tablica[i,j] = 0;
				}else if(ai != 0){
					Mapa.kostka[i, j].flaga = false;
					bool graniczy = false;
					bool nowagranica = false;
					
					// Each side with a non-own neighbour marks a border and rewrites flaga: true
					// only if that neighbour has more pips and flaga is still false, else false.
					// Foreign 4 and 5 pip cubes left and right of a 2 give true, then false.
					if(i != 0){
						if(kolory[i-1,j] != kolor){
							graniczy = true;
							if(oczka[i-1, j] > oczka[i ,j] && !Mapa.kostka[i, j].flaga){
								Mapa.kostka[i, j].flaga = true;
							}else{
								Mapa.kostka[i, j].flaga = false;
							}
						}
					}
					
					
					if(i != Szerokosc){
						if(kolory[i+1,j] != kolor){
							graniczy = true;
							if(oczka[i+1, j] > oczka[i, j] && !Mapa.kostka[i, j].flaga){
								Mapa.kostka[i, j].flaga = true;
							}else{
								Mapa.kostka[i, j].flaga = false;
							}
						}
					}
					
					
					if(j != 0){
						if(kolory[i,j-1] != kolor){
							graniczy = true;
							if(oczka[i, j-1] > oczka[i, j] && !Mapa.kostka[i, j].flaga){
								Mapa.kostka[i, j].flaga = true;
							}else{
								Mapa.kostka[i, j].flaga = false;
							}
						}
					}
					
					
					if(j != Wysokosc){
						if(kolory[i,j+1] != kolor){
							graniczy = true;
							if(oczka[i, j+1] > oczka[i, j] && !Mapa.kostka[i, j].flaga){
								Mapa.kostka[i, j].flaga = true;
							}
						}
					}					
					
					// Border cubes get team 0; a flagged one clears granica unless some own
					// neighbour has more pips or six.
					if(graniczy){
						Mapa.kostka[i, j].team = 0;
						if(kolory[i, j] == kolor && Mapa.kostka[i, j].flaga){
							
							nowagranica = false;
							if(i != 0){
								if(kolory[i-1, j] == kolor){
									if(oczka[i-1, j] > oczka[i, j] || oczka[i-1, j] == 6){
										nowagranica = true;
									}
								}
							}
							
							
							if(i != Szerokosc){
								if(kolory[i+1, j] == kolor){
									if(oczka[i+1, j] > oczka[i, j] || oczka[i+1, j] == 6){
										nowagranica = true;
									}
								}
							}
							
							
							if(j != 0){
								if(kolory[i, j-1] == kolor){
									if(oczka[i, j-1] > oczka[i, j] || oczka[i, j-1] == 6){
										nowagranica = true;
									}
								}
							}
							
							
							if(j != Wysokosc){
								if(kolory[i, j+1] == kolor){
									if(oczka[i, j+1] > oczka[i, j] || oczka[i, j+1] == 6){
										nowagranica = true;
									}
								}
							}	
							
							if(i != 0 && kolory[i-1, j] != kolor && i != Szerokosc && kolory[i+1, j] != kolor && j != 0 && kolory[i, j-1] != kolor && j != Wysokosc && kolory[i, j+1] != kolor){
								nowagranica = false;
							}
							
							if(!nowagranica){
								granica = nowagranica;
							}
						}
					}else{
						// Inner cubes get team 1 next to a team-0 cube, else 2; cubes later in the
						// scan still hold their previous tag.
						graniczy = false;
						if(i != 0){
							if(Mapa.kostka[i-1, j].team == 0){
								graniczy = true;
							}
						}
						
						if(i != Szerokosc){
							if(Mapa.kostka[i+1, j].team == 0){
								graniczy = true;
							}
						}
						
						if(j != 0){
							if(Mapa.kostka[i, j-1].team == 0){
								graniczy = true;
							}
						}
						
						if(j != Wysokosc){
							if(Mapa.kostka[i, j+1].team == 0){
								graniczy = true;
							}
						}
						
						if(graniczy){
							Mapa.kostka[i, j].team = 1;
						}else{
							Mapa.kostka[i, j].team = 2;
						}
					}
				}
			}
		}
		
		
		for(int i=0; i<Szerokosc; i++){
			for(int j=0; j<Wysokosc; j++){
				
				// Grey cubes get 500 more; each in-board diagonal corner is then scored twice,
				// pairing it with each orthogonal cube beside it as C, and each resulting A is
				// added.
				if(kolory[i,j] != kolor && kolory[i,j] != 0){
					tablica[i,j] = 0;
				}else{
					if(kolory[i,j] == 0){
						tablica[i, j]+= 500;
					}
					
					if(i != Szerokosc-1 && j != 0){
						A = oczka[i, j];
						B = oczka[i+1, j-1];
						C = oczka[i+1, j];
						Bk = kolory[i+1, j-1];
						Ck = kolory[i+1, j];
						Bt = Mapa.kostka[i+1, j-1].team;
						Ct = Mapa.kostka[i+1, j].team;
						policz(Mapa.kostka[i, j]);
						tablica[i, j]+= A;
						
						A = oczka[i, j];
						B = oczka[i+1, j-1];
						C = oczka[i, j-1];
						Bk = kolory[i+1, j-1];
						Ck = kolory[i, j-1];
						Bt = Mapa.kostka[i+1, j-1].team;
						Ct = Mapa.kostka[i, j-1].team;
						policz(Mapa.kostka[i, j]);
						tablica[i, j]+= A;
					}
					
					if(i!=Szerokosc-1 && j != Wysokosc-1){
						A = oczka[i, j];
						B = oczka[i+1, j+1];
						C = oczka[i+1, j];
						Bk = kolory[i+1, j+1];
						Ck = kolory[i+1, j];
						Bt = Mapa.kostka[i+1, j+1].team;
						Ct = Mapa.kostka[i+1, j].team;
						policz(Mapa.kostka[i, j]);
						tablica[i, j]+= A;
						
						A = oczka[i, j];
						B = oczka[i+1, j+1];
						C = oczka[i, j+1];
						Bk = kolory[i+1, j+1];
						Ck = kolory[i, j+1];
						Bt = Mapa.kostka[i+1, j+1].team;
						Ct = Mapa.kostka[i, j+1].team;
						policz(Mapa.kostka[i, j]);
						tablica[i, j]+= A;
					}
					
					if(i != 0 && j != 0){
						A = oczka[i, j];
						B = oczka[i-1, j-1];
						C = oczka[i-1, j];
						Bk = kolory[i-1, j-1];
						Ck = kolory[i-1, j];
						Bt = Mapa.kostka[i-1, j-1].team;
						Ct = Mapa.kostka[i-1, j].team;
						policz(Mapa.kostka[i, j]);
						tablica[i, j]+= A;
						
						A = oczka[i, j];
						B = oczka[i-1, j-1];
						C = oczka[i, j-1];
						Bk = kolory[i-1, j-1];
						Ck = kolory[i, j-1];
						Bt = Mapa.kostka[i-1, j-1].team;
						Ct = Mapa.kostka[i, j-1].team;
						policz(Mapa.kostka[i, j]);
						tablica[i, j]+= A;
					}
					
					if(i != 0 && j != Wysokosc-1){
						A = oczka[i, j];
						B = oczka[i-1, j+1];
						C = oczka[i-1, j];
						Bk = kolory[i-1, j+1];
						Ck = kolory[i-1, j];
						Bt = Mapa.kostka[i-1, j+1].team;
						Ct = Mapa.kostka[i-1, j].team;
						policz(Mapa.kostka[i, j]);
						tablica[i, j]+= A;
						
						A = oczka[i, j];
						B = oczka[i-1, j+1];
						C = oczka[i, j+1];
						Bk = kolory[i-1, j+1];
						Ck = kolory[i, j+1];
						Bt = Mapa.kostka[i-1, j+1].team;
						Ct = Mapa.kostka[i, j+1].team;
						policz(Mapa.kostka[i, j]);
						tablica[i, j]+= A;
					}
				
				}
			}
		}
		
		int max = 0;
		int ile = 0;
		int l;
		
		// Random.Range(0, score) adds up to score minus one on level 0, a tenth of it on level 1
		// and nothing on level 2; only own or grey cells can set the maximum.
		for(int i=0; i<Szerokosc; i++){
			for(int j=0; j<Wysokosc; j++){
				l = Random.Range(0,tablica[i,j]);
				
				if(ai == 1){
					l/=10;
				}else if(ai == 2){
					l = 0;
				}
				
				tablica[i,j]+=l;
				if(tablica[i, j] >max){
					if(kolory[i,j] == kolor || kolory[i,j] == 0){
						max = tablica[i, j];	
					}		
				}
				
			}
		}
		
		for(int i=0; i<Szerokosc; i++){
			for(int j=0; j<Wysokosc; j++){
				if(tablica[i, j] == max){
					ile++;
				}
			}
		}
		
		// A random index among the cells equal to the maximum, counted in scan order, breaks ties.
		int zmienmy = Random.Range(0,ile);
		
		for(int i=0; i<Szerokosc; i++){
			for(int j=0; j<Wysokosc; j++){
				if(tablica[i, j] == max){
					if(zmienmy ==0){
						// A best score of 0 means no move, so the player dies; pushing i and j
						// past their bounds ends both loops.
						if(max != 0){
							Mapa.kostka[i, j].Zmien(kolor);
						}else{
							zyje = false;
						}
						i = Szerokosc + 1;
						j = Wysokosc + 1;
					}else{
						zmienmy--;
					}
				}
			}
		}
		
		
		
		
		
	}
	
	/// <summary>
	/// Rewrites A for one corner of cube ko, with a as the original pips; cubes tagged with this
	/// player's team count as own. On level 1 with a = 2, foreign B = 4 and own C = 1, B &gt; a
	/// &gt;= C gives A = 2 + 8 = 10.
	/// </summary>
	void policz(Kostka ko){
		
		if(Bt == team){
			Bk = kolor;
		}
		
		if(Ct == team){
			Ck = kolor;
		}
		
		int a = A;
		
		if(Bk != kolor && Ck == kolor){
			if(ai == 0)
				if(B > a && a >= C){
						A+= A + B;
				}
			if(ai == 1)
				if(B > a && a >= C){
						A+= A * B;
				}
			if(ai == 2)
				if(B > a && a >= C){
						A+= A * B * B * A;
				}
			if(C > a){
				A = 0;
			}
		}
		
		// Own diagonal, foreign neighbour: a >= C adds once and a == C adds again on the raised A;
		// level 0 with a = C = 3 gives 9, then 21.
		if(Bk == kolor && Ck != kolor){
			if(ai ==0)
				if(a >= C){
					A+= A + C;
				}
			if(ai == 0)
				if(a == C){
					A+= A + C;
				}
			if(ai == 1)
				if(a >= C){
					A+= A * C;
				}
			if(ai == 1)
				if(a == C){
					A+= A * C;
				}	
			if(ai == 2)
				if(a >= C){
					A+= A * C * C * A;
				}
			if(ai == 2)
				if(a == C){
					A+= A * C * C * A;
				}
		}
		
		if(Bk != kolor && Ck != kolor){
			if(ai == 0)
				if(a >= C && C>= B){
					A+= A + C;
				}
			if(ai == 1)
				if(a >= C && C>= B){
					A+= A * C;
				}
			if(ai == 2)
				if(a >= C && C>= B){
					A+= A * C * C * A;
				}
		}
		
		// Both own: A squared is added when B > a > C and subtracted otherwise; levels 1 and 2 add
		// A cubed instead for a team-2 cube while granica holds.
		if(Bk == kolor && Ck == kolor){
			if(ai == 0){
				if(B > a && B > C && a > C){
					A+= A * A;
				}else{
					A-= A * A;
				}
			}else{
				if(ko.team != 2 || !granica){
					if(B > a && B > C && a > C){
						A+= A * A;
					}else{
						A-= A * A;
					}
				}
				
				if(ko.team == 2 && granica){
					if(B > a && B > C && a > C){
						A+= A * A * A;
					}else{
						A-= A * A;
					}
				}
			}
		}
		
		if(Ck == kolor && Bk == 0){
			A++;
		}
		
		if(Bk == kolor){
			A++;
		}
		
		
		
		// Levels 1 and 2 score flagged cubes as 1.
		if(ko.flaga && ai != 0){
			A = 1;
		}
		
		
		// On level 2 with granica set, unflagged border cubes count four times and the ring behind
		// them twice.
		if(granica && ai == 2){
			if(ko.team == 0 && !ko.flaga){
				A*=4;
			}
			if(ko.team == 1 && !ko.flaga){
				A*=2;
			}
		}
		
		// With granica set and B or C not own, levels 1 and 2 reject a six-pip cube unless B or C
		// also has six.
		if(granica){
			if(Bk != kolor || Ck != kolor){
				if(a == 6 && a != B && a != C && ai != 0){
					A = 0;
				}
			}
		}
	}
}
