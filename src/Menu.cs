/*
 * A menu and play loop run on one static string state: OnGUI draws the menu, rules, score screen
 * or in-game counters according to it, and button clicks change it. While playing, Update and
 * OnGUICalculate keep flipping the state between "game" and "calculate". The switch to "mfinish"
 * happens once the static counter nbColect equals nbToCollect. getState exposes the current state.
 */
using UnityEngine;

public class Menu : MonoBehaviour {
	/// <summary>
	/// Starts at "mentry" so the menu shows first; "quit" is acted on only in Update, since OnGUI
	/// has no case for it.
	/// </summary>
	public static string state = "mentry";
	private float timeDelay = 1060.0f;
	private float timer = 1060.0f;
	private static int nbToCollect = 6;
	public static int nbColect = 0;
	public Camera cam1;
	public Camera cam2;
	public Texture logo;
	public GUISkin font;

	// Use this for initialization
	void Start () {
		cam1.enabled = true;
		cam2.enabled = false;
	}

	// Update is called once per frame
	void Update () {
				switch (state) {
				case "calculate": 
						UpdateCalculate();
						break;
				case "game": 
						UpdateGame();
						break;
				case "quit":
						UpdateQuit();
						break;
				}
	}

	void OnGUI () {
			switch (state) {
			case "game": 
				OnGUICalculate();
				break;
			case "calculate": 
				OnGUICalculate();
				break;
			case "mentry":
				OnGUIMenu();
				break;
			case "mfinish":
				OnGUIScore();
				break;
			case "rules":
				OnGUIRules();
				break;
			}
	}

	void OnGUIMenu () {
			GUI.skin = font;

			
			if(state == "mentry") GUI.DrawTexture(new Rect(0.0f, -20, 500.0f, 480.0f), logo);
			if (GUI.Button (new Rect (620.0f, 100.0f, 150.0f, 80.0f), "Start")) {
				nbColect=0;
				// timer stores an absolute end time, e.g. Time.time 5 gives timer 1065.
				timer = Time.time + timeDelay;
				state = "game";
				// Play uses cam2; Start enabled cam1 for the menu.
				cam2.enabled = true;
				cam1.enabled = false;
			}
		
			if (GUI.Button (new Rect (620.0f, 180.0f, 150.0f, 80.0f), "Rules")) {
				state = "rules";
			}
		
			if (GUI.Button (new Rect (620.0f, 260.0f, 150.0f, 80.0f), "Quit")) {
				state = "quit";
			}		//bouton quitter le jeu
	}

		void UpdateQuit() {
			Application.Quit();
		}

		void UpdateGame () {
			Debug.Log("u update game-u si???");
			state = "calculate";
		}

		void OnGUIRules() {
			GUI.skin = font;
			GUI.Label(new Rect(100.0f, 150.0f, 300.0f, 200.0f), "Collect all the carrots as fast as possible. Get as many candies as you can for the score. Good luck!");
			if (GUI.Button (new Rect (620.0f, 130.0f, 150.0f, 80.0f), "Return")) {
				state = "mentry";
			}
		}

		void OnGUIScore() {
			GUI.skin = font;
			if (GUI.Button (new Rect (100.0f, 100.0f, 100.0f, 100.0f), "Again")) {
				// Unlike Start, this leaves the cameras as they are.
				nbColect=0;
				timer = Time.time + timeDelay;
				state = "game";
			}
		
			if (GUI.Button (new Rect (200.0f, 100.0f, 100.0f, 100.0f), "Menu")) {
				state = "mentry";
			}
		
			if (GUI.Button (new Rect (300.0f, 100.0f, 100.0f, 100.0f), "Quit")) {
				state = "quit";
			}		//bouton quitter le jeu
		}

		void OnGUICalculate() {
			GUI.skin = font;
			Debug.Log("ongui calculate");
			// E.g. timer 1065 at Time.time 1064.3 gives (int)1.7, so "1  s" is shown.
			GUI.Label(new Rect(50.0f, 100.0f, 300.0f, 50.0f), (int)(timer - Time.time + 1.0f) + "  s");
			GUI.Label(new Rect(350.0f, 100.0f, 300.0f, 50.0f), "Carrots " + nbColect+" / " +nbToCollect);
			// Exact equality, so the score screen appears only when the count lands on the target.
			if(nbColect == nbToCollect)
				state = "mfinish";
			else
				state = "game";
		}

		void UpdateCalculate() {
			Debug.Log("u update calculate-u si???");
			state = "game";
		}

		public static string getState() {
			return state;
		}
}
