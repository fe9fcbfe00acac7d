/*
 * Shows a recap message in a UI text box and, when the box is clicked, moves the recap on to its
 * next step. While textOn is set, Update copies messageText into the Text component and activates
 * the box every frame. A click clears textOn here and on the RecapScript, then branches on
 * recap.recapScene to start weapon or motive accusation or to replay the recap with the next
 * scene.
 */
using UnityEngine.UI;
using UnityEngine;

public class RecapTextBoxScript : MonoBehaviour {

	//TEXTBOX
	int boxWidth;
	int boxHeight;
	RecapScript recap;
	public GameObject GameRecapObj;
	public GUISkin guiSkin;
	public string messageText;
	public bool textOn;
	private bool textShown;
	public GameObject accusationObject;
	private AccusationScript accusationScript;
	
	public GameObject TextBox;
	public GameObject textBoxText;
	Text text;

	void Awake () {
		accusationScript = accusationObject.GetComponent <AccusationScript>();
		recap = GameRecapObj.GetComponent <RecapScript>();
		text = textBoxText.GetComponent <Text> ();
	}

	void Start () {

		
		
	}
	
	void Update () {
		// Make sure the text box is always in front
		this.transform.position = new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, -6);
		
		// Enable textbox components if message text is to be shown
		if(textOn) {
			setTextBoxPosition();
			text.text = messageText;
			TextBox.SetActive (true);
			textShown = true;
		}
	}
	void OnMouseUp() {
		// if user clicks on the text box, text is disabled
		if(textOn)
		{
			textOn = false;
			recap.textOn = false;
			// Example: recapScene 3 becomes 4 and BeginRecap restarts; a scene of 0 or below
			// matches no branch and only hides the box.
			if (recap.recapScene == 1) {
				accusationScript.accusationStageWeapons = true;
				accusationScript.displayWeaponsButtons ();
				recap.clickableArea.enabled = false;
			}
			if (recap.recapScene == 2) {
				accusationScript.accusationStageMotives = true;
				accusationScript.displayMotiveButtons ();
			}
			if (recap.recapScene > 2) {
				recap.recapScene++;
				recap.clickableArea.enabled = true;
				StartCoroutine (recap.BeginRecap ());
			}
		}
		TextBox.SetActive (false);

	}
	
	void OnDisable() {
		textOn = false;
		textShown = false;
	}
	void setTextBoxPosition() {
		if (!GameDataScript.mobileUI) {
			TextBox.gameObject.transform.position = new Vector3 ((Screen.width / 2) - 135, (Screen.height / 2) - 175, -6f);
		}
	}
	

}
