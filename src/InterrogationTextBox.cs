/*
 * Shows a suspect's answer to an alibi, weapon or motive question in a speech box. On the next
 * click on this object, it files the matching note in the notebook, advances the clock and closes
 * itself. Outside the tutorial, each question handler first rolls for a storm-off line and
 * otherwise shows the testimony, placing the box through setTextBoxPosition and setting textUp.
 * OnMouseDown acts only while textUp is set, and the alibiText, weaponText, motiveText, stormOff
 * and dialogueTextOn flags decide what the click does. OnDisable clears all flags and testimony
 * strings, so they read empty until something sets them again.
 */
using UnityEngine;
using UnityEngine.UI;

public class InterrogationTextBox : MonoBehaviour {
	Transform goTransform;
	Vector3 goScreenPos;
	Vector3 goViewportPos;

	int boxWidth;
	int boxHeight;
	int centerOffsetX;
	int centerOffsetY;

	public string suspectName;
	public string alibiTestimony;
	public string weaponTestimony;
	public string weaponDialogue0;
	public string weaponDialogue1;
	public string weaponDialogue2;
	public string alibiNotebookData;
	public string weaponNotebookData;
	public string motiveTestimony;
	public string motiveDialogue0;
	public string motiveDialogue1;
	public string motiveDialogue2;
	public string motiveNotebookData;
	public GameObject UIManager;
	UIManagerScript uiManager;
	public GameObject MysteryManager;
	MysteryManager gameManager;
	public GameObject InterrogationButtons;
	public GameObject TextBox;
	public GameObject textBoxText;
	public Sprite mobileBox;
	Text text;
	/// <summary>
	/// Filled by CarriageReturn with the wrapped copy of its input.
	/// </summary>
	string newLine;
	/// <summary>
	/// Selects one of five desktop placements in setTextBoxPosition; values 3 and above also mirror
	/// the box horizontally.
	/// </summary>
	public int boxPosition;
	public bool textUp;
	/// <summary>
	/// When true, setTextBoxPosition flips the box vertically; OnMouseDown resets it on close.
	/// </summary>
	public bool ward;
	public GameObject TutorialObject;
	TutorialScript tutorialScript;
	
	public GUISkin guiSkin;
	public GUISkin mobileGUI;
	Character character;

	public bool textOn;

	public bool alibiText;
	public bool weaponText;
	public bool motiveText;
	/// <summary>
	/// Set when the roll picks a storm-off line, so the closing click plays the indignant voice and
	/// sends talking suspects away instead of filing a note.
	/// </summary>
	bool stormOff;

	public bool dialogueTextOn;

	string stormText;
	public string stormText0;
	public string stormText1;
	public string stormText2;
	/// <summary>
	/// Keeps one storm line for repeated storm rolls until the storm-off click or OnDisable clears
	/// it.
	/// </summary>
	bool stormTextChosen;

	public GameObject Clock;
	ClockTic clockTic;

	GameObject audioObject;
	AudioManager audioManager;
	/// <summary>
	/// Middle part of the audio event name, giving "Play_VO_" + VOAudio + "_Indignant".
	/// </summary>
	public string VOAudio;

	public GameObject accusationObject;
	AccusationScript accusationScript;
	public GameObject endGameObject;
	GameEndScript endGame;


	public string dialogueText;
	public bool confessing;
	public bool denial;
	public bool monologuing;

	// Use this for initialization
	void Awake () {
		goTransform = GetComponent<Transform>();
		character = GetComponent<Character> ();
		clockTic = Clock.GetComponent<ClockTic>();

		// Needs a scene object named exactly "AudioManager"; otherwise the GetComponent call on
		// the null result throws.
		audioObject = GameObject.Find("AudioManager");
		audioManager = audioObject.GetComponent<AudioManager>();

		accusationScript = accusationObject.GetComponent<AccusationScript>();
		endGame = endGameObject.GetComponent<GameEndScript>();

		text = textBoxText.GetComponent<Text> ();
		tutorialScript = TutorialObject.GetComponent<TutorialScript>();
		gameManager = this.MysteryManager.GetComponent<MysteryManager>();

		// The sprite is swapped only here, so a later change to mobileUI does not affect an
		// already-woken box.
		if(GameDataScript.mobileUI){
			TextBox.GetComponent<Image>().sprite = mobileBox;
		}
	}

	void Start(){

	}

	public void activateInterrogationButtons(){
		InterrogationButtons.SetActive (true);
	}

	/// <summary>
	/// Disabling this object runs OnDisable, which wipes every testimony and notebook string.
	/// </summary>
	public void OnClickCancel(){
		InterrogationButtons.SetActive (false);
		gameObject.SetActive (false);
	}

	public void OnClickAlibi () {
		if(!GameDataScript.tutorial){
			InterrogationButtons.SetActive(false);
			textOn = false;
			int randNum;
			// Random.Range with ints excludes the maximum, so this yields 0 to 8 and the storm
			// branch is taken for 2 of 9 values.
			randNum = Random.Range(0,9);
			if(randNum <= 1){
				stormOff = true;
				// The box is repositioned only when a new storm line is picked; a repeated storm
				// keeps the earlier placement.
				if(!stormTextChosen){
					// Yields 0, 1 or 2, so exactly one of the three assignments runs.
					randNum = Random.Range(0, 3);
					if(randNum == 0){
						stormText = stormText0;
					}
					if(randNum == 1){
						stormText = stormText1;
					}
					if(randNum == 2){
						stormText = stormText2;
					}
					stormTextChosen = true;
					setTextBoxPosition();
				}
				text.text = stormText;
				TextBox.SetActive(true);
				textUp = true;
			}
			else{
				alibiText = true;
				textOn = false;
				stormOff = false;
				setTextBoxPosition();
				text.text = alibiTestimony;
				TextBox.SetActive(true);
				textUp = true;

			}
		}

		// The tutorial never rolls a storm-off. Alibi is answered only as the first question, or
		// once all three questions are asked, the weapon is examined and the notebook is not open.
		// Otherwise the click does nothing and the buttons stay up.
		if(GameDataScript.tutorial){
			if(!tutorialScript.alibiInquired||(tutorialScript.alibiInquired&&tutorialScript.weaponInquired&&tutorialScript.motiveInquired&&tutorialScript.weaponExamined&&!tutorialScript.notebookBeingReferenced)){
						InterrogationButtons.SetActive(false);
						textOn = false;
						alibiText = true;
						tutorialScript.alibiInquired = true;
						setTextBoxPosition();
						text.text = alibiTestimony;
						TextBox.SetActive(true);
						textUp = true;
			}
		}

	}

	public void OnClickWeapons () {
		if(!GameDataScript.tutorial){
			InterrogationButtons.SetActive(false);
			textOn = false;
			int randNum;
			randNum = Random.Range(0,9);
			if(randNum <= 1&&!GameDataScript.tutorial){
				stormOff = true;
				if(!stormTextChosen){
					randNum = Random.Range(0, 3);
					if(randNum == 0){
						stormText = stormText0;
					}
					if(randNum == 1){
						stormText = stormText1;
					}
					if(randNum == 2){
						stormText = stormText2;
					}
					stormTextChosen = true;
					setTextBoxPosition();
				}
				text.text = stormText;
				TextBox.SetActive(true);
				textUp = true;
			}
			else{
				weaponText = true;
				textOn = false;
				stormOff = false;
				alibiText = false;
				// Only an empty string triggers the random pick. It then also overwrites the
				// weapon note with a "has no information" line, so the notebook records that this
				// suspect knows nothing.
				if(weaponTestimony==string.Empty){
					randNum = Random.Range(0, 3);
					if(randNum == 0){
						weaponTestimony = weaponDialogue0;
					}
					if(randNum == 1){
						weaponTestimony = weaponDialogue1;
					}
					if(randNum == 2){
						weaponTestimony = weaponDialogue2;
					}
					weaponNotebookData = suspectName + " has no information on the weapon.\n\n";
				}
				setTextBoxPosition();
				text.text = weaponTestimony;
				TextBox.SetActive(true);
				textUp = true;
			}
		}

		if(GameDataScript.tutorial){
			// Weapon is second in the tutorial order: allowed after the alibi and before the
			// weapon was asked, or in the same free-question state as the alibi.
			if((tutorialScript.alibiInquired&&!tutorialScript.weaponInquired)||(tutorialScript.alibiInquired&&tutorialScript.weaponInquired&&tutorialScript.motiveInquired&&tutorialScript.weaponExamined&&!tutorialScript.notebookBeingReferenced)){
				InterrogationButtons.SetActive(false);
				textOn = false;
				weaponText = true;
				tutorialScript.weaponInquired = true;
				if(weaponTestimony==string.Empty){
					int randNum;
					randNum = Random.Range(0, 3);
					if(randNum == 0){
						weaponTestimony = weaponDialogue0;
					}
					if(randNum == 1){
						weaponTestimony = weaponDialogue1;
					}
					if(randNum == 2){
						weaponTestimony = weaponDialogue2;
					}
					weaponNotebookData = suspectName + " has no information on the weapon.\n\n";
				}
				setTextBoxPosition();
				text.text = weaponTestimony;
				TextBox.SetActive(true);
				textUp = true;
			}
		}	
	}

	public void OnClickMotive () {
		if(!GameDataScript.tutorial){
			InterrogationButtons.SetActive(false);
			textOn = false;
			int randNum;
			randNum = Random.Range(0,9);
			if(randNum <= 1&&!GameDataScript.tutorial){
				stormOff = true;
				if(!stormTextChosen){
					randNum = Random.Range(0, 3);
					if(randNum == 0){
						stormText = stormText0;
					}
					if(randNum == 1){
						stormText = stormText1;
					}
					if(randNum == 2){
						stormText = stormText2;
					}
					stormTextChosen = true;
					setTextBoxPosition();
				}
				text.text = stormText;
				TextBox.SetActive(true);
				textUp = true;
			}
			else{
				motiveText = true;
				// Same fallback as the weapon path: a random motive line plus a "has no
				// information on the motive" note.
				if(motiveTestimony==string.Empty){
					randNum = Random.Range(0, 3);
					if(randNum == 0){
						motiveTestimony = motiveDialogue0;
					}
					if(randNum == 1){
						motiveTestimony = motiveDialogue1;
					}
					if(randNum == 2){
						motiveTestimony = motiveDialogue2;
					}
					motiveNotebookData = suspectName + " has no information on the motive.\n\n";
				}
				// setTextBoxPosition reads none of the flags reset below, so resetting them after
				// the call changes nothing.
				setTextBoxPosition();
				textOn = false;
				alibiText = false;
				stormOff = false;
				text.text = motiveTestimony;
				TextBox.SetActive(true);
				textUp = true;
			}
		}

		if(GameDataScript.tutorial){
			// Motive is third in the tutorial order: only after alibi and weapon were asked, or in
			// the free-question state.
			if((tutorialScript.alibiInquired&&tutorialScript.weaponInquired&&!tutorialScript.motiveInquired)||(tutorialScript.alibiInquired&&tutorialScript.weaponInquired&&tutorialScript.motiveInquired&&tutorialScript.weaponExamined&&!tutorialScript.notebookBeingReferenced)){
				InterrogationButtons.SetActive(false);
				textOn = false;
				motiveText = true;
				tutorialScript.motiveInquired = true;
				if(motiveTestimony==string.Empty){
					int randNum;
					randNum = Random.Range(0, 3);
					if(randNum == 0){
						motiveTestimony = motiveDialogue0;
					}
					if(randNum == 1){
						motiveTestimony = motiveDialogue1;
					}
					if(randNum == 2){
						motiveTestimony = motiveDialogue2;
					}
					motiveNotebookData = suspectName + " has no information on the motive.\n\n";
				}
				setTextBoxPosition();
				text.text = motiveTestimony;
				TextBox.SetActive(true);
				textUp = true;
			}
		}
	}

	/// <summary>
	/// Shows whatever is in dialogueText. The closing click routes to PlayerIsMurderedPart2 only if
	/// dialogueTextOn and monologuing are set. Clearing stormOff keeps that click from also running
	/// the storm-off path.
	/// </summary>
	public void MurdererMonologue(){
		textOn = false;
		stormOff = false;
		setTextBoxPosition();
		text.text = dialogueText;
		TextBox.SetActive(true);
		textUp = true;
		print("Ran the MurdererMonologue routine in the InterrogationTextBox.cs");
	}

	/// <summary>
	/// The closing click calls CheckAccusation only when dialogueTextOn and denial are set.
	/// </summary>
	public void SuspectDenial(){
		textOn = false;
		setTextBoxPosition();
		text.text = dialogueText;
		TextBox.SetActive(true);
		textUp = true;
	}

	/// <summary>
	/// With dialogueTextOn and confessing set, the closing click ends the game, or marks the
	/// tutorial's end flags during the tutorial.
	/// </summary>
	public void SuspectConfession(){
		textOn = false;
		setTextBoxPosition();
		text.text = dialogueText;
		TextBox.SetActive(true);
		textUp = true;
	}

	// Update is called once per frame
	void Update () {
		// Each frame keeps x and y but pins z at -10.
		transform.position = new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, -10f);
	}

	void OnDisable (){
		alibiText = false;
		textOn = false;
		weaponText = false;
		motiveText = false;
		textUp = false;
		stormTextChosen = false;
		
		// name is the GameObject's name, so the suspect name survives the reset while every other
		// string is emptied.
		suspectName = name;
		alibiTestimony = string.Empty;
		weaponTestimony = string.Empty;
		weaponDialogue0 = string.Empty;
		weaponDialogue1 = string.Empty;
		weaponDialogue2 = string.Empty;
		motiveTestimony = string.Empty;
		motiveDialogue0 = string.Empty;
		motiveDialogue1 = string.Empty;
		motiveDialogue2 = string.Empty;
		stormText0 = string.Empty;
		stormText1 = string.Empty;
		stormText2 = string.Empty;
		alibiNotebookData = string.Empty;
		weaponNotebookData = string.Empty;
		motiveNotebookData = string.Empty;
		TextBox.SetActive(false);
		

	}

	/// <summary>
	/// Unity calls this only for objects with a collider. Clicks are ignored until a handler has
	/// set textUp.
	/// </summary>
	void OnMouseDown(){
		if(textUp){
			if(alibiText){
				alibiText = false;

				if(GameDataScript.tutorial){
					tutorialScript.alibiInquired = true;
					tutorialScript.FTUE();
				}
				// In the tutorial, a first alibi answer from the suspect whose name matches the
				// murderer's marks the murderer as interviewed.
				if(GameDataScript.tutorial && suspectName == gameManager.murdererName && !tutorialScript.murdererInterviewed){
					tutorialScript.murdererInterviewed = true;
					tutorialScript.enterRoom = true;
				}
				
				UIManagerScript UIScript = UIManager.GetComponent<UIManagerScript>();
				// The loop only runs when the list already has entries, and Contains stops
				// repeats. Example: Count 0 adds nothing. Count 2 without the note adds it once,
				// Count becomes 3, and later passes skip it.
				for(int index = 0; index < UIScript.suspectNotes.Count; index++){
					if(!UIScript.suspectNotes.Contains(alibiNotebookData)){
						UIScript.suspectNotes.Add(alibiNotebookData);
						UIScript.UpdateNotebook();
					}
				}
				// Each answer costs one turn, or two on master detective difficulty.
				clockTic.turnCount += 1;
				if(GameDataScript.masterDetDifficulty){
					clockTic.turnCount+= 1;
				}
				print(clockTic.turnCount);
			}

			if(motiveText){
				motiveText = false;
				
				if(GameDataScript.tutorial){
					tutorialScript.motiveInquired = true;
					tutorialScript.FTUE();
				}

				UIManagerScript UIScript = UIManager.GetComponent<UIManagerScript>();
				for(int index = 0; index < UIScript.motiveNotes.Count; index++){
					if(!UIScript.motiveNotes.Contains(motiveNotebookData)){
						UIScript.motiveNotes.Add(motiveNotebookData);
						UIScript.UpdateNotebook();
					}
				}
				clockTic.turnCount += 1;
				if(GameDataScript.masterDetDifficulty){
					clockTic.turnCount+= 1;
				}
				print(clockTic.turnCount);
			}

			if(weaponText){
				weaponText = false;

				if(GameDataScript.tutorial){
					tutorialScript.weaponInquired = true;
					tutorialScript.FTUE();
				}
				UIManagerScript UIScript = UIManager.GetComponent<UIManagerScript>();
				for(int index = 0; index < UIScript.weaponNotes.Count; index++){
					if(!UIScript.weaponNotes.Contains(weaponNotebookData)){
						UIScript.weaponNotes.Add(weaponNotebookData);
						UIScript.UpdateNotebook();
					}
				}
				clockTic.turnCount += 1;
				if(GameDataScript.masterDetDifficulty){
					clockTic.turnCount+= 1;
				}
				print(clockTic.turnCount);
			}

			if(stormOff){
				audioManager.PlayEvent("Play_VO_" + VOAudio + "_Indignant", audioObject);
				// This must run before the loop further down clears textOn on every suspect; after
				// that no suspect would be found talking.
				GameObject[] suspects = GameObject.FindGameObjectsWithTag("Suspect");

				foreach(GameObject suspect in suspects) {
					Character suspectScript = suspect.GetComponent<Character>();
					if(suspectScript.textOn){
						suspectScript.StormOff();
					}
				}
				clockTic.turnCount++;
				if(GameDataScript.masterDetDifficulty){
					clockTic.turnCount+= 1;
				}
				print(clockTic.turnCount);
				stormOff = false;
				// Resetting this makes the next storm roll pick a fresh line.
				stormTextChosen = false;
			}

			// Several flags can be set at once. Each matched branch runs and clears
			// dialogueTextOn; monologuing and denial are also cleared here.
			if(dialogueTextOn){
				print("Made it here...");

				if(!GameDataScript.tutorial && confessing){
					accusationScript.EndGame();
					dialogueTextOn = false;
				}
				if(GameDataScript.tutorial && confessing){
					tutorialScript.accusationMade = true;
					tutorialScript.enterRoom = true;
					tutorialScript.endGame = true;
					dialogueTextOn = false;
				}
				if(monologuing){
					endGame.PlayerIsMurderedPart2();
					dialogueTextOn = false;
					monologuing = false;
				}
				if(denial){
					accusationScript.CheckAccusation();
					dialogueTextOn = false;
					denial = false;
				}
			}

			// Closes the conversation for all tagged suspects. Disabling this object then runs
			// OnDisable, which resets the box's state.
			GameObject[] suspectsList = GameObject.FindGameObjectsWithTag("Suspect");
			foreach(GameObject suspect in suspectsList) {
				Character suspectScript = suspect.GetComponent<Character>();
				suspectScript.textOn = false;
			}
			ward = false;
			TextBox.SetActive(false);
			gameObject.SetActive (false);
		}

	}

	/// <summary>
	/// Integer screen arithmetic. Example: on a 1920-wide screen, boxPosition 0 gives x = 480 + 50
	/// = 530, at half the screen height. On desktop, a boxPosition outside 0 to 4 leaves the
	/// position unchanged; mobile uses one fixed spot regardless.
	/// </summary>
	void setTextBoxPosition(){
		if(!GameDataScript.mobileUI){
			if(boxPosition == 0){
				TextBox.gameObject.transform.position = new Vector2((Screen.width/4+50),(Screen.height/2));
			}
			if(boxPosition == 1){
				TextBox.gameObject.transform.position = new Vector2((Screen.width/4+200),(Screen.height/2));
			}
			if(boxPosition == 2){
				TextBox.gameObject.transform.position = new Vector2(Screen.width/2+50,(Screen.height/2));
			}
			if(boxPosition == 3){
				TextBox.gameObject.transform.position = new Vector2(Screen.width/2-250,(Screen.height/2));
			}
			if(boxPosition == 4){
				TextBox.gameObject.transform.position = new Vector2(Screen.width/2-75,(Screen.height/2));
			}
		}
		if(GameDataScript.mobileUI){
				TextBox.gameObject.transform.position = new Vector2(Screen.width/2-100,(Screen.height/2));
		}

		if(boxPosition < 3){
			TextBox.gameObject.transform.localScale = new Vector3(1f,1f,1f);
			textBoxText.gameObject.transform.localScale = new Vector3(1f,1f,1f);
		}
		// Mirrors both the box and its text on x; the ward flip below keeps this x sign and sets y
		// to -1.
		if(boxPosition >= 3){
			TextBox.gameObject.transform.localScale = new Vector3(-1f,1f,1f);
			textBoxText.gameObject.transform.localScale = new Vector3(-1f,1f,1f);
		}

		if(ward){
			TextBox.transform.localScale = new Vector3(TextBox.transform.localScale.x, -1f, 1f);
			textBoxText.transform.localScale = new Vector3(textBoxText.transform.localScale.x, -1f, 1f);
		}
	}
	
	/// <summary>
	/// Wraps text by taking a 30-character chunk, then 25-character chunks. In each pass it turns
	/// the last space of the accumulated string into a newline. Earlier spaces are already
	/// newlines, so this is the newest chunk's last space when it has one. A string with no space
	/// at all makes Remove throw. length, not line.Length, bounds the chunks.
	/// </summary>
	void CarriageReturn(string line, int length){
		newLine = string.Empty;
		int breakAt = 30;
		int startAt = 0;
		
		// Example with length 60: it takes characters 0 to 29, then 30 to 54, and stops because 55
		// + 25 > 60.
		for(; (startAt + breakAt)<=length; breakAt = 25){
			newLine = newLine + line.Substring(startAt, breakAt);
			int lastSpace = newLine.LastIndexOf(" ");
			newLine = newLine.Remove(lastSpace, 1);
			newLine = newLine.Insert(lastSpace, "\n");
			startAt += breakAt;
		}

		// The loop exits exactly when this holds, so the remaining tail from startAt is always
		// appended; in the example, that is from character 55 on.
		if((startAt + breakAt)>length){
			newLine = newLine + line.Substring(startAt);
		}
		
	}

}
