/*
 * Runs the title scene's intro. Awake keeps only the mobile or desktop canvas, and Start builds a
 * random two-word subtitle and chooses a path by whether a player name is stored. With no name,
 * InvitationReveal shows the invitation, whose buttons call titleToggle, inputOtherTitle and
 * pressRSVP. A valid RSVP saves the name, then either runs MenuStart or shows the menu at once.
 * Coroutines are sequenced by fixed waits, not by waiting on each other.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System;

public class MainMenuIntro : MonoBehaviour {

	public GameObject curtain;
	SpriteRenderer curtainUp;
	public Font font;
	public bool textOn;
	string subTitle;
	public GameObject SubTitle;
	Text theSubTitle;
	public GameObject knife;
	public GameObject mainTitle;
	public GameObject invitationPanel;
	public GameObject canvas;
	public GameObject mobileCanvas;


	public GameObject TitleOptions;
	public GameObject Title;
	Text titleText;
	public bool titleToggleSwitch;
	public bool titleToggled;
	public GameObject titleField;
	public Text titleFieldText;
	public GameObject surnameField;
	Text surnameText;
	int titleNum;

	GameObject audioManager;
	AudioManager audio;

	public GameObject mainMenu;
	public GameObject redPanel;
	public bool fromMenu;

	/// <summary>
	/// Curtain opacity, shared by fadeIn and fadeOut; each fade resets it when it starts.
	/// </summary>
	float alpha = 1f;


	void Awake() {
		
		titleText = Title.GetComponent<Text> ();
		surnameText = surnameField.GetComponent<Text>();

		if (GameDataScript.mobileUI) {
			canvas.SetActive(false);
			print ("mobile");
		}

		if (!GameDataScript.mobileUI) {
			mobileCanvas.SetActive(false);
			print ("desktop");
		}

	}

	// Use this for initialization
	void Start () {


		curtainUp = curtain.GetComponent<SpriteRenderer> ();

		audioManager = GameObject.Find("AudioManager");
		audio = audioManager.GetComponent<AudioManager>();
		
		// Range with int bounds excludes the top, so each draw is 0 to 6 and one branch always
		// matches. Two draws give 49 subtitles; for example, 2 then 4 gives "DastArdly DIversion".
		int randomNum = UnityEngine.Random.Range (0, 7);
		
		if (randomNum == 0) {
			subTitle = "Dead";
		}
		if (randomNum == 1) {
			subTitle = "FiendIsh";
		}
		if (randomNum == 2) {
			subTitle = "DastArdly";
		}
		if (randomNum == 3) {
			subTitle = "ScandAlous";
		}
		if (randomNum == 4) {
			subTitle = "Wicked";
		}
		if (randomNum == 5) {
			subTitle = "Nefarious";
		}
		if (randomNum == 6) {
			subTitle = "DIabolical";
		}
		
		randomNum = UnityEngine.Random.Range (0, 7);
		
		if (randomNum == 0) {
			subTitle = subTitle + " Fun";
		}
		if (randomNum == 1) {
			subTitle = subTitle + " AmusEment";
		}
		if (randomNum == 2) {
			subTitle = subTitle + " Delight";
		}
		if (randomNum == 3) {
			subTitle = subTitle + " MeRrimEnt";
		}
		if (randomNum == 4) {
			subTitle = subTitle + " DIversion";
		}
		if (randomNum == 5) {
			subTitle = subTitle + " IndulgEnce";
		}
		if (randomNum == 6) {
			subTitle = subTitle + " RevElry";
		}

		theSubTitle = SubTitle.GetComponent<Text> ();
		theSubTitle.text = subTitle;

		// All four puzzle fields get the same value each time this scene starts.
		GameDataScript.suspectLogicPuzzle = 666;
		GameDataScript.weaponLogicPuzzle = 666;
		GameDataScript.roomLogicPuzzle = 666;
		GameDataScript.motiveLogicPuzzle = 666;

		// A stored name skips the invitation and goes straight to the menu.
		if(GameDataScript.playerName == string.Empty) {
			StartCoroutine(InvitationReveal());
		} else {
			StartCoroutine(MenuStart());
		}

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	IEnumerator fadeIn() {
		alpha = 1f;
		// About 100 steps of 0.01 opacity. Each wait lasts at least a frame, so the fade runs
		// slower at low frame rates.
		while(alpha > 0) {			
			curtainUp.color = new Color (1, 1, 1, alpha);
			yield return new WaitForSeconds (0.01f);
			alpha = alpha - 0.01f;
		}
	}

	IEnumerator fadeOut() {
		alpha = 0f;
		while(alpha < 1) {			
			curtainUp.color = new Color (1, 1, 1, alpha);
			yield return new WaitForSeconds (0.01f);
			alpha = alpha + 0.01f;
		}
	}

	IEnumerator MenuStart() {
		// Coming from the invitation, the panels are hidden and the curtain is faded back to
		// opaque before the reveal.
		if (invitationPanel.activeSelf) {
			invitationPanel.SetActive(false);
			redPanel.SetActive(false);
			StartCoroutine(fadeOut());
			yield return new WaitForSeconds(2f);
		}
		StartCoroutine (fadeIn ());
		yield return new WaitForSeconds (2f);
		audio.PlayEvent ("Play_MUS_Menu", audioManager.gameObject);
		yield return new WaitForSeconds (0.2f);
		knife.SetActive (true);
		yield return new WaitForSeconds (0.3f);
		mainTitle.SetActive (true);
		yield return new WaitForSeconds (0.3f);
		SubTitle.SetActive (true);
		yield return new WaitForSeconds (0.3f);
		mainMenu.SetActive (true);
	}

	public IEnumerator InvitationReveal() {
		audio.PlayEvent("Play_MUS_ThemeSong", audioManager.gameObject);
		StartCoroutine(fadeIn ());
		yield return new WaitForSeconds(2f);
		redPanel.SetActive(true);
		yield return new WaitForSeconds(0.3f);
		invitationPanel.SetActive(true);
	}
	
	public void titleToggle() {
		// titleToggled is a guard: whichever block runs sets it, so the other test fails in the
		// same call, and it is cleared at the end. With the switch true, a call hides the options;
		// the next call shows them again.
		if (titleToggleSwitch && titleToggled == false) {
			TitleOptions.SetActive(false);
			titleToggleSwitch = false;
			titleToggled = true;
		}
		if (titleToggleSwitch == false && titleToggled == false) {
			TitleOptions.SetActive(true);
			titleToggleSwitch = true;
			titleToggled = true;
		}

		audio.PlayEvent("Play_UI_select_click", audioManager.gameObject);
		titleToggled = false;
	}

	public void inputOtherTitle() {
		TitleOptions.SetActive (false);
		titleField.SetActive (true);
	}

	public void pressRSVP() {
		audio.PlayEvent("Play_UI_impact_click", audioManager.gameObject);

		if (titleField.activeSelf) {
			titleText.text = titleFieldText.text;
		}

		// Only a non-empty surname of at most 18 characters with a title changed from its
		// placeholder is accepted; otherwise only the click sound plays.
		if (surnameText.text != string.Empty && surnameText.text.Length < 19 && titleText.text != "Your Title") {
			audio.PlayEvent("Stop_MUS_ThemeSong", audioManager.gameObject);
			GameDataScript.playerFirstName = titleText.text;
			GameDataScript.playerLastName = surnameText.text;
			GameDataScript.playerName = titleText.text + " " + surnameText.text;

			PlayerPrefs.SetString("playerFirstName", titleText.text);
			PlayerPrefs.SetString("playerLastName", surnameText.text);
			PlayerPrefs.SetString("playerName", titleText.text + " " + surnameText.text);

			titleField.SetActive(false);

			// From the menu, everything is shown at once and the curtain is switched off instead
			// of faded.
			if (!fromMenu) {
				StartCoroutine(MenuStart());
			}
			if (fromMenu) {
				invitationPanel.SetActive(false);
				redPanel.SetActive(false);
				mainMenu.SetActive(true);
				knife.SetActive(true);
				mainTitle.SetActive(true);
				SubTitle.SetActive(true);
				curtain.SetActive(false);
			}
		}
	}


}
