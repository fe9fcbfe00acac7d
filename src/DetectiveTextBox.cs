/*
 * Shows the constable's speech box when the constable takes over the accusation. While
 * detectiveAccusation is set and no text has been shown, Update picks a random line, places the
 * box for the UI mode, wraps the line with CarriageReturn and shows it. Clicking the constable
 * ends the game through AccusationScript, or in the tutorial sets the tutorial's end flags. The
 * click then hides the box and the constable.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class DetectiveTextBox : MonoBehaviour {


	private Transform goTransform;
	private Vector3 goScreenPos;
	private Vector3 goViewportPos;
	public string suspectName;
	public GameObject TextBox;
	public GameObject textBoxText;
	private Text text;
	private string newLine;


	public int  boxPosition;
	private Character character;
	public bool textOn;
	private bool textShown;

	public GameObject accusationObject;
	private AccusationScript accusationScript;
	public GameObject mysteryManager;
	private MysteryManager gameManager;
	public GameObject TutorialObject;
	private TutorialScript tutorialScript;

	public bool detectiveAccusation;
	public string detectiveAccusationText;
	public bool detectiveWon;
	public bool beginAccusation;


	private void Awake () {
		goTransform = GetComponent <Transform> ();
		character = GetComponent <Character> ();

		gameManager = mysteryManager.GetComponent <MysteryManager> ();
		accusationScript = accusationObject.GetComponent <AccusationScript> ();
		tutorialScript = TutorialObject.GetComponent <TutorialScript> ();
		text = textBoxText.GetComponent <Text> ();

	}
	// Use this for initialization
	void Start () {
	}

	// Update is called once per frame
	void Update () {

		// x and y are kept, but z is pinned at -6 on every frame.
		transform.position = new Vector3(this.gameObject.transform.position.x, this.gameObject.transform.position.y, - 6);

		if (detectiveAccusation == true && textShown == false) {
			setAccusationText ();
			setTextBoxPosition ();
			// The wrapped text comes back through the newLine field rather than as a return value.
			CarriageReturn (detectiveAccusationText, detectiveAccusationText.Length);
			detectiveAccusationText = newLine;
			text.text = detectiveAccusationText;
			TextBox.SetActive (true);
		}
	}


	void OnDisable (){
		textOn = false;
	}
		
	private void OnMouseDown () {
		// Both branches clear detectiveAccusation and set detectiveWon to false. A click with no
		// accusation pending only hides the box and this object.
		if (detectiveAccusation == true) {
			if (GameDataScript.tutorial == false) {
				detectiveAccusation = false;
				detectiveWon = false;
				accusationScript.EndGame ();
			}
			if (GameDataScript.tutorial == true) {
				detectiveAccusation = false;
				detectiveWon = false;
				tutorialScript.accusationMade = true;
				tutorialScript.enterRoom = true;
				tutorialScript.endGame = true;
			}
		}

		TextBox.SetActive (false);
		this.gameObject.SetActive (false);
	}

	void setTextBoxPosition () {
		
		if (GameDataScript.mobileUI == false) {
			// The desktop layout puts the box 25 pixels right of screen centre and mirrors the box
			// and text with a -1 x scale. Assigning a Vector2 sets z to 0.
			TextBox.gameObject.transform.position = new Vector2 ((Screen.width / 2) + 25, (Screen.height / 2));
			TextBox.gameObject.transform.localScale = new Vector3 (-1f, 1f, 1f);
			textBoxText.gameObject.transform.localScale = new Vector3 (-1f, 1f, 1f);
		}
		if (GameDataScript.mobileUI == true) {
			TextBox.gameObject.transform.position = new Vector2 ((Screen.width / 2) - 100, (Screen.height / 2));
		}

	}

	void setAccusationText () {
		string murderMethod = string.Empty;
		if (gameManager.murderMotive == "Insanity")
			murderMethod = "out of insanity";
		if (gameManager.murderMotive == "Blackmail")
			murderMethod = "because of the blackmail";
		if (gameManager.murderMotive == "Revenge")
			murderMethod = "to get revenge";
		if (gameManager.murderMotive == "Money")
			murderMethod = "for the money";
		if (gameManager.murderMotive == "Jealousy")
			murderMethod = "out of jealousy";
		if (gameManager.murderMotive == "Hatred")
			murderMethod = "out of hatred";
		if (gameManager.murderMotive == "Love")
			murderMethod = "because of unrequited love";

		// There are six texts, one for each value from 0 to 5, each equally likely.
		var rand = Random.Range (0, 6);
		if (rand == 0)
			detectiveAccusationText = "“Just a moment now!” The constable barks. “I was called here to investigate this crime and that's exactly what I intend to do...”";
		
		if (rand == 1)
			detectiveAccusationText = "The constable turns to you coldly, “Hold on, there! You've done your best, but let's let the professionals handle it now, shall we?“";
		
		if (rand == 2)
			detectiveAccusationText = "After watching the events unfold the constable declares to the room, “Just calm down everyone. I'll be taking it from here. I'll get to the bottom of this.“";
	
		if (rand == 3)
			detectiveAccusationText = "Glancing in your direction the constable bellows, “Look here, I'm the authority here and I will be taking down each of your statements...“";
	
		if (rand == 4)
			detectiveAccusationText = "Flashing a smug smile the constable turns toward you. “Well, " +GameDataScript.playerFirstName + ". I think I'll take this investigation from here...“";
	
		if (rand == 5)
			detectiveAccusationText = "With a self-satisfied smirk the constable adresses the room. “Well, it seems that "+GameDataScript.playerName + " gave it a good try. But let's leave solving murders to the professionals. What? What?“";
	
		// Setting textShown here stops Update from rebuilding the text on the next frame.
		textShown = true;
	}



	/// <summary>
	/// Wraps line into newLine. It takes the first 30 characters, then 25 at a time, and after each
	/// chunk turns the last space gathered so far into a newline. Example with a 60-character line:
	/// chunks 0–29 and 30–54 are taken, i ends at 55, and the last 5 characters are appended as
	/// they are.
	/// </summary>
	private void CarriageReturn(string line, int length){
		newLine = string.Empty;
		int lineSize = 30;
		int i = 0;

		while (i + lineSize <= length)
		{
			newLine = newLine + line.Substring(i, lineSize);
			int j = newLine.LastIndexOf (" ");
			newLine = newLine.Remove (j, 1);
			newLine = newLine.Insert(j, "\n");
			i += lineSize;
			lineSize = 25;


		}
		// After the loop, i + lineSize always exceeds length, so this tail is always appended. For
		// a 55-character line, i ends at 55 and Substring(55) adds an empty string.
		if (i+lineSize >length) {
			newLine = newLine + line.Substring (i);
		}
	}


}
