/*
 * Menu button that starts a case. On click it plays a click sound, stops the menu music and reads
 * the label of its child Text. If the label matches a known case, it writes the tutorial flag and
 * four puzzle numbers into static GameDataScript fields and starts UIMenuScript.LoadGame.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelButtonScript : MonoBehaviour {

	/// <summary>
	/// Label of this button. The case is chosen by comparing this text, so a label must match one
	/// of the strings below exactly, colon included.
	/// </summary>
	Text thisButton;

    public GameObject uiMenu;
    UIMenuScript uiMenuScript;
    GameObject audioManager;
    AudioManager audio;

    // Use this for initialization
    void Start () {
        // Needs an active object named AudioManager. The click handler uses the references cached
        // here, so a click before Start runs would hit null.
        audioManager = GameObject.Find("AudioManager");
        audio = audioManager.GetComponent<AudioManager>();
        uiMenuScript = uiMenu.GetComponent<UIMenuScript>();
	}

	/// <summary>
	/// The sounds play and the menu music stops before the label is checked, so an unrecognised
	/// label still silences the menu but loads nothing.
	/// </summary>
	public void LoadCampgaignGame() {
        audio.PlayEvent("Play_UI_impact_click", audioManager.gameObject);
        audio.PlayEvent("Stop_MUS_Menu", audioManager.gameObject);
        thisButton = gameObject.GetComponentInChildren<Text> ();
		print (thisButton.text);
		// Only this case sets tutorial to true, with all four puzzle numbers 0;
		// IntroductionScript's Start reads this flag.
		if (thisButton.text == "Introductory Case:") {
			GameDataScript.tutorial = true;
			GameDataScript.suspectLogicPuzzle = 0;
			GameDataScript.weaponLogicPuzzle = 0;
			GameDataScript.roomLogicPuzzle = 0;
			GameDataScript.motiveLogicPuzzle = 0;
            // LoadGame runs as a coroutine on this button, so it stops if this button's object is
            // deactivated while it runs.
            StartCoroutine(uiMenuScript.LoadGame ());
		}
		// Every other case sets tutorial to false and differs only in its four puzzle numbers;
		// these values are read later from the static fields, not passed to LoadGame.
		if (thisButton.text == "Case File #1:") {
			GameDataScript.tutorial = false;
			GameDataScript.suspectLogicPuzzle = 0;
			GameDataScript.weaponLogicPuzzle = 1;
			GameDataScript.roomLogicPuzzle = 0;
			GameDataScript.motiveLogicPuzzle = 0;
            StartCoroutine(uiMenuScript.LoadGame ());
		}
		if (thisButton.text == "Case File #2:") {
			GameDataScript.tutorial = false;
			GameDataScript.suspectLogicPuzzle = 0;
			GameDataScript.weaponLogicPuzzle = 0;
			GameDataScript.roomLogicPuzzle = 0;
			GameDataScript.motiveLogicPuzzle = 1;
            StartCoroutine(uiMenuScript.LoadGame ());
		}
		if (thisButton.text == "Case File #3:") {
			GameDataScript.tutorial = false;
			GameDataScript.suspectLogicPuzzle = 2;
			GameDataScript.weaponLogicPuzzle = 0;
			GameDataScript.roomLogicPuzzle = 0;
			GameDataScript.motiveLogicPuzzle = 0;
            StartCoroutine(uiMenuScript.LoadGame ());
		}
		if (thisButton.text == "Case File #4:") {
			GameDataScript.tutorial = false;
			GameDataScript.suspectLogicPuzzle = 0;
			GameDataScript.weaponLogicPuzzle = 2;
			GameDataScript.roomLogicPuzzle = 0;
			GameDataScript.motiveLogicPuzzle = 0;
            StartCoroutine(uiMenuScript.LoadGame ());
		}
		if (thisButton.text == "Case File #5:") {
			GameDataScript.tutorial = false;
			GameDataScript.suspectLogicPuzzle = 3;
			GameDataScript.weaponLogicPuzzle = 0;
			GameDataScript.roomLogicPuzzle = 0;
			GameDataScript.motiveLogicPuzzle = 0;
            StartCoroutine(uiMenuScript.LoadGame ());
		}
		if (thisButton.text == "Case File #6:") {
			GameDataScript.tutorial = false;
			GameDataScript.suspectLogicPuzzle = 5;
			GameDataScript.weaponLogicPuzzle = 3;
			GameDataScript.roomLogicPuzzle = 0;
			GameDataScript.motiveLogicPuzzle = 0;
            StartCoroutine(uiMenuScript.LoadGame ());
		}
		if (thisButton.text == "Case File #7:") {
			GameDataScript.tutorial = false;
			GameDataScript.suspectLogicPuzzle = 5;
			GameDataScript.weaponLogicPuzzle = 0;
			GameDataScript.roomLogicPuzzle = 0;
			GameDataScript.motiveLogicPuzzle = 2;
            StartCoroutine(uiMenuScript.LoadGame ());
		}
		if (thisButton.text == "Case File #8:") {
			GameDataScript.tutorial = false;
			GameDataScript.suspectLogicPuzzle = 1;
			GameDataScript.weaponLogicPuzzle = 0;
			GameDataScript.roomLogicPuzzle = 0;
			GameDataScript.motiveLogicPuzzle = 0;
            StartCoroutine(uiMenuScript.LoadGame ());
		}
		if (thisButton.text == "Case File #9:") {
			GameDataScript.tutorial = false;
			GameDataScript.suspectLogicPuzzle = 7;
			GameDataScript.weaponLogicPuzzle = 5;
			GameDataScript.roomLogicPuzzle = 0;
			GameDataScript.motiveLogicPuzzle = 0;
            StartCoroutine(uiMenuScript.LoadGame ());
		}
		if (thisButton.text == "Case File #10:") {
			GameDataScript.tutorial = false;
			GameDataScript.suspectLogicPuzzle = 4;
			GameDataScript.weaponLogicPuzzle = 0;
			GameDataScript.roomLogicPuzzle = 1;
			GameDataScript.motiveLogicPuzzle = 0;
            StartCoroutine(uiMenuScript.LoadGame ());
		}
		if (thisButton.text == "Case File #11:") {
			GameDataScript.tutorial = false;
			GameDataScript.suspectLogicPuzzle = 6;
			GameDataScript.weaponLogicPuzzle = 0;
			GameDataScript.roomLogicPuzzle = 0;
			GameDataScript.motiveLogicPuzzle = 0;
            StartCoroutine(uiMenuScript.LoadGame ());
		}
	}

	// Update is called once per frame
	void Update () {
		
	}
}
