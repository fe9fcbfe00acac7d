/*
 * Shows the message for a newly found secret passage, records it in the notebook and charges the
 * examination to the turn clock. On the first frame textOn is set, SetExaminationText builds the
 * message and notebook line from roomName and fromRoom, wraps it and plays a stinger; later frames
 * only refresh the text and position. A click saves the notebook line once, advances the clock
 * once for this object, then hides both the box and itself.
 */
using UnityEngine.UI;
using UnityEngine;
using System.Collections.Generic;


public class SecretPassageTextBox : MonoBehaviour {
	
	private Transform goTransform;
	private Vector3 goScreenPos;
	private Vector3 goViewportPos;
	//TEXTBOX
	int boxWidth;
	int boxHeight;
	public Texture arrow;
	MysteryManager gameManager;
	public GameObject GameManager;
	int centerOffsetX;
	int centerOffsetY;
	public string roomName;
	public string fromRoom;
	public string examinationText;
	public string examinationNotebookData;

	public GameObject UIManager;
	UIManagerScript uiManager;
	
	public GameObject TextBox;
	public GameObject textBoxText;
	Text text;

	string newLine;

	
	#region audio stuff
	GameObject audioObject;
	AudioManager audioManager;
	#endregion

	bool clicked;

	public GUISkin guiSkin;
	public bool textOn;
	private bool textShown;

	// Turn Counting Stuff
	public GameObject Clock;
	ClockTic clockTic;

	void Awake () {
		goTransform = this.GetComponent <Transform> ();
		clockTic = Clock.GetComponent <ClockTic> ();
		gameManager = GameManager.GetComponent<MysteryManager> ();
		#region audio stuff
		audioObject = GameObject.Find ("AudioManager");
		audioManager = audioObject.GetComponent ("AudioManager") as AudioManager;
		#endregion
		text = textBoxText.GetComponent <Text> ();

	}
	void Start () {
		
	}
	
	void Update () {
		// Make sure the text box is always in front
		this.transform.position = new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, -6);
		
		// Enable textbox components if examination text is to be shown
		if(textOn) {
			// textShown keeps the message from being rebuilt each frame; OnDisable clears it for
			// the next showing.
			if(!textShown) {
				SetExaminationText();
			}
			text.text = examinationText;
			setTextBoxPosition();
			TextBox.SetActive (true);
			textShown = true;
		}
	}

	void setTextBoxPosition() {
		TextBox.gameObject.transform.position = new Vector2 ((Screen.width / 2) - 150, (Screen.height / 2) + 25);
	}
	
	void SetExaminationText() {

		examinationText = "You have discovered a secret passage to the "+roomName+"!";
		examinationNotebookData = "There is a secret passage from the "+fromRoom+" to the "+roomName+".\n\n";
		
		//Algorithm used from http://stackoverflow.com/questions/18274097/wrap-a-input-string
		CarriageReturn (examinationText, examinationText.Length);
		examinationText = newLine;

		if(!clicked) {
			audioManager.PlayEvent ("Play_MUS_Stinger", audioObject.gameObject);
		}
	}
	
	void OnMouseDown() {
		//Store the examination in UI notebook
		if(examinationNotebookData != string.Empty) {
			UIManagerScript uiManager = UIManager.GetComponent <UIManagerScript>();
			// Check to see if this text has already been written
			if(!uiManager.suspectNotes.Contains (examinationNotebookData)) {
				uiManager.suspectNotes.Add(examinationNotebookData);
				uiManager.UpdateNotebook();
			}
		}
		
		// if user clicks on the text box, disable text boxes
		if(textOn)
		{
			textOn = false;
			textShown = false;

				//Increasing time for room examination
				if (!clicked) {
					// clicked is never reset, so only the first dismissal costs time: one turn, or
					// two when GameDataScript.masterDetDifficulty is set.
					clockTic.turnCount++;
				if(GameDataScript.masterDetDifficulty)
					{
						clockTic.turnCount++;
					}
					print (clockTic.turnCount);
					// Below 12 turns plays the searching cue, 12 or more the hurrying cue, and
					// above 19 the racing cue as well; at 20 both hurrying and racing are sent.
					if (clockTic.turnCount < 12) {
						audioManager.PlayEvent ("Play_MUS_Searching", audioObject.gameObject);
					}
					if (clockTic.turnCount >= 12) {
						audioManager.PlayEvent ("Play_MUS_Hurrying", audioObject.gameObject);
					}
					if (clockTic.turnCount > 19) {
						audioManager.PlayEvent ("Play_MUS_Racing", audioObject.gameObject);
					}
					clicked = true;
				}

		}
		gameObject.SetActive(false);
		TextBox.SetActive (false);
	}

	/// <summary>
	/// Wraps by taking 20 characters, then 17 at a time, turning the last space in the text built
	/// so far into a line break after each chunk, then appending the rest. For the 52-character
	/// message 'You have discovered a secret passage to the Kitchen!' the chunks end at 20 and 37,
	/// giving 'You have discovered', 'a secret passage' and 'to the Kitchen!' on three lines.
	/// </summary>
	void CarriageReturn (string line, int length) {

		newLine = string.Empty;
		int chunk = 20;
		int i = 0;
		while (i + chunk <= length)
		{
			newLine += line.Substring(i, chunk);
			int last = newLine.LastIndexOf(" ");
			newLine = newLine.Remove(last, 1);
			newLine = newLine.Insert(last, "\n");
			i += chunk;
			chunk = 17;
		}
		if (i + chunk > length)
		{
			newLine += line.Substring(i);
		}


	}

	void OnDisable() {
		textOn = false;
		textShown = false;
	}


}
