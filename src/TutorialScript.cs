/*
 * Runs the first-case tutorial, in which a maid character fades in, shows a chain of word-wrapped
 * messages and unlocks rooms and menu buttons one step at a time. Each click on the character, and
 * the end of each fade-in, calls FTUE. FTUE picks the message from tutorialStage and a set of
 * progress flags. The trigger flags are public and this class never sets them to true; it only
 * marks their Completed partners once a message has been shown. Setting leaveRoom makes the next
 * click fade the maid out, and enterRoom fades her back in. After the closing message, the
 * fade-out ends the game through the accusation script.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class TutorialScript : MonoBehaviour {

	// Instantiation

	[Header("Exterior Objects")]
	MysteryManager mysteryManager;
	public GameObject mysteryManagerObject;
	public GameObject IntroObject;
	public IntroductionScript introScript;
	BoxCollider2D clickable;
	SpriteRenderer TCsprite;
	/// <summary>
	/// Opacity of the maid sprite, raised from 0 to 1 by fadeIn and lowered back to 0 by LeaveRoom;
	/// Update treats any value above 0 as the maid being on screen.
	/// </summary>
	public float alpha;
	public GameObject TCharacter;
	public GameObject InterrTextBoxObject;
	InterrogationTextBox interrTextBox;
	public GameObject ExTextBoxObject;
	ExaminationTextBox exTextBox;
	public GameObject UIManager;
	UIManagerScript uiManager;
	public GameObject AccusationObject;
	AccusationScript accusationScript;
	public bool endGame;
	public GameObject TutTextBox;
	public GameObject TutText;
	Text text;
	public int boxPosition;
	/// <summary>
	/// Output buffer of CarriageReturn; each message is wrapped into it and then copied back into
	/// the Text component.
	/// </summary>
	string newLine;
	/// <summary>
	/// Counts clicks within the current tutorial phase. Many FTUE branches reset it to 0 so the
	/// next click makes it 1, while values from 100 up are used by the clock explanation.
	/// </summary>
	public int tutorialStage;
	public string suspect0Name;
	public string suspect0Alibi;
	public GameObject suspect0Object;
	Character suspect0;
	public GameObject AchievementObject;
	AchievementUnlockedScript achievementUnlocked;

	// Determines type of button control between PC and Mobile
	string clickSwap = "click";

	[Header("Room Buttons")]
	// Buttons not active at start of game.
	public GameObject HallButton;
	public GameObject StudyButton;
	public GameObject ParlorButton;
	public GameObject BilliardRmButton;
	public GameObject DiningRmButton;
	public GameObject MusicRmButton;
	public GameObject TrophyRmButton;
	public GameObject DrawingRmButton;
	public GameObject KitchenButton;

	[Header("Interactables")]
	public GameObject HallScene;

	[Header("Tutorial Variables")]
	public bool alibiInquired;
	public bool alibiInquiredCompleted;
	public bool weaponInquired;
	public bool weaponInquiredCompleted;
	public bool motiveInquired;
	public bool motiveInquiredCompleted;
	public bool weaponExamined;
	public bool weaponExaminedCompleted;
	public bool murderWeaponExamined;
	public bool murderWeaponExaminedCompleted;
	public bool clockExplained;
	public bool clockExplainedComplete;
	public bool victimExamined;
	public bool victimExaminedCompleted;
	public bool murdererInterviewed;
	public bool murdererInterviewedCompleted;
	public bool notebookReferenced;
	public bool notebookReferencedCompleted;
	public bool notebookBeingReferenced;
	public bool notebookReferencedFinished;
	public bool accusationTime;
	public bool accusationExplained;
	public bool accusationExplainedCompleted;
	public bool accusationMade;
	public bool conclusionSequence;
	public bool conclusionSequenceCompleted;
	public bool inHall;
	public bool accuseEarly;
	public bool clockRanOut;
	public bool clockRanOutComplete;
	/// <summary>
	/// When true, the next click on the maid starts the LeaveRoom fade-out; LeaveRoom clears it
	/// again.
	/// </summary>
	bool leaveRoom;
	/// <summary>
	/// Makes Update start fadeIn, which clears this flag before its first yield, so only one fade
	/// starts per request.
	/// </summary>
	public bool enterRoom;

		void Start ()
	{
		// The exterior objects must be assigned in the Inspector, or these GetComponent calls run
		// on a null reference.
		mysteryManager = mysteryManagerObject.GetComponent<MysteryManager> ();
		uiManager = UIManager.GetComponent<UIManagerScript>();
		TCsprite = TCharacter.GetComponent<SpriteRenderer> ();
		// Applies the starting alpha before fadeIn resets it to 0.
		TCsprite.color = new Color (1, 1, 1, alpha);
		introScript = IntroObject.GetComponent<IntroductionScript> ();
		text = TutText.GetComponent<Text> ();
		text.text = "Good evening, " + GameDataScript.playerName + ". You're a new guest at the manor, aren't you? Don't be alarmed. It's just a body. This sort of thing happens here all the time.";
		// tutorialStage starts at 0, and with the initial flags no FTUE branch matches stage 0, so
		// this greeting stays in place after fadeIn until the first click.
		CarriageReturn (text.text, text.text.Length);
		text.text = newLine;

		// 	Switches button controls if Mobile UI is activated
		if (GameDataScript.mobileUI)
			clickSwap = "tap";

		// Instantiations
		interrTextBox = InterrTextBoxObject.GetComponent<InterrogationTextBox> ();
		exTextBox = ExTextBoxObject.GetComponent<ExaminationTextBox> ();
		accusationScript = AccusationObject.GetComponent<AccusationScript> ();
		clickable = gameObject.GetComponent<BoxCollider2D> ();
		achievementUnlocked = AchievementObject.GetComponent<AchievementUnlockedScript> ();

		// clickable is fetched above because fadeIn disables it before its first yield, which
		// stops clicks from skipping the greeting mid-fade.
		StartCoroutine (fadeIn ());

		// Turns off buttons for starting game
		StudyButton.SetActive (false);
		ParlorButton.SetActive (false);
		BilliardRmButton.SetActive (false);
		DiningRmButton.SetActive (false);
		MusicRmButton.SetActive (false);
		TrophyRmButton.SetActive (false);
		DrawingRmButton.SetActive (false);
		KitchenButton.SetActive (false);
		// Turns off menu buttons for starting game
		uiManager.accusationButtonOff = true;
		uiManager.leaveRoomButtonOff = true;
		uiManager.notebookButtonOff = true;
	}

	void Update ()
	{
		// If game is just starting, closes certain UI elements that will appear but are unwanted until needed.
		if (alpha > 0)
		{
			// While the maid is visible, any interrogation box not for the tutorial suspect and
			// any examination box not for the cricket bat is closed every frame, keeping the
			// player on the taught objects.
			if (interrTextBox.isActiveAndEnabled && interrTextBox.suspectName != suspect0Name)
				InterrTextBoxObject.SetActive (false);
			if (exTextBox.isActiveAndEnabled && exTextBox.objectName != "cricket bat")
				ExTextBoxObject.SetActive (false);
			
		}
		// Entering the Front Hall at stage 4 or later jumps to stage 5. After stage 5 sets inHall,
		// the stage-5 branch no longer matches, and once stage 6 resets the counter to 0 this
		// check stops firing.
		if (HallScene.activeSelf && tutorialStage >= 4 && !alibiInquired)
		{
			tutorialStage = 5;
			FTUE ();
		}
		if (enterRoom)
			StartCoroutine (fadeIn ());
		
	}

	void OnMouseDown ()
	{
		// A click dismisses the current message before FTUE decides whether to show the next one;
		// branches that wait for the player to act elsewhere leave the box hidden and the collider
		// off.
		TutTextBox.SetActive (false);
		clickable.enabled = false;
		if (leaveRoom)
			StartCoroutine (LeaveRoom());
		// For example, after a branch resets the stage to 0, this click makes it 1.
		tutorialStage++;
		// While the clock explanation is pending, any stage below 99 jumps to 100 so the clock
		// branch can start; the following clicks reach 101 and 102.
		if (!clockExplainedComplete && clockExplained && tutorialStage < 99)
			tutorialStage = 100;
		FTUE ();
	}

	// Fade in coroutine
	public IEnumerator fadeIn ()
	{
		enterRoom = false;
		clickable.enabled = false;
		alpha = 0;
		// Steps of 0.05 every 0.02 seconds give about 20 steps, roughly 0.4 seconds plus frame
		// timing, from invisible to opaque.
		while (alpha < 1) {
			TCsprite.color = new Color (1, 1, 1, alpha);
			yield return new WaitForSeconds (0.02f);
			alpha += 0.05f;
		}
		// FTUE runs only once the fade ends; the box and collider are shown afterwards even when
		// no branch matched.
		FTUE ();
		TutTextBox.SetActive (true);
		clickable.enabled = true;
	}

	/// <summary>
	/// Every branch is a separate if checked in order within one call, so a branch that changes
	/// tutorialStage or a flag can let a later branch match in the same call. Matching branches
	/// usually clear accuseEarly, which suppresses the early-accusation message below. Most
	/// branches follow the same steps: set the text, wrap it, show the box and re-enable the click
	/// collider.
	/// </summary>
	public void FTUE ()
	{
		// Stages 1 to 6 form the opening before the Hall. Stage 4 leaves the box hidden and the
		// collider off, so progress waits for the Front Hall check in Update.
		if (tutorialStage == 1 && !inHall && !alibiInquired) {
			text.text = "Welcome. I am the maid at the estate. My name is Frau Spillz. But you can call me whatever you like. The other guests certainly do.";
			CarriageReturn (text.text, text.text.Length);
			text.text = newLine;
			TutTextBox.gameObject.SetActive (true);
			clickable.enabled = true;
		}
		if (tutorialStage == 2 && !inHall && !alibiInquired) {
			text.text = "It's too bad about " + mysteryManager.victimName + " being murdered. But who doesn't love a good mystery? It will certainly pass the time.";
			CarriageReturn (text.text, text.text.Length);
			text.text = newLine;
			clickable.enabled = true;
			accuseEarly = false;
			TutTextBox.gameObject.SetActive (true);
			StartCoroutine (introScript.fadeOutBody ());
		}
		if (tutorialStage == 3 && !inHall && !alibiInquired) {
			text.text = "Let's begin our investigation in the Front Hall. If you " + clickSwap + " on the Front Hall, we'll go there togeter.";
			CarriageReturn (text.text, text.text.Length);
			text.text = newLine;
			clickable.enabled = true;
			accuseEarly = false;
			TutTextBox.gameObject.SetActive (true);
			StartCoroutine (introScript.fadeOut ());
		}
		if (tutorialStage == 4 && !inHall && !alibiInquired) {
			clickable.enabled = false;
			accuseEarly = false;
		}
		// Also requires the Hall scene to be active. findSuspect runs first so suspect0 refers to
		// the tutorial suspect, and setting inHall shuts off this opening chain.
		if (tutorialStage == 5 && !inHall && !alibiInquired && HallScene.activeSelf) {
			findSuspect ();
			text.text = "Well done. Goodness. Why, look! " + suspect0Name + " is here! Quite a suspicious looking character, don't you think?";
			CarriageReturn (text.text, text.text.Length);
			text.text = newLine;
			clickable.enabled = true;
			accuseEarly = false;
			TutTextBox.gameObject.SetActive (true);
			inHall = true;
		}
		if (tutorialStage == 6 && inHall && !alibiInquired) {
			text.text = "You'll want to interrogate all the suspects in the house. Their testimony will help you assemble the events of the evening. If you " + clickSwap + " on the suspect you can ask for an alibi, information on the weapon, or a motive. Let's ask " + suspect0Name + " for an alibi.";
			CarriageReturn (text.text, text.text.Length);
			text.text = newLine;
			clickable.enabled = true;
			accuseEarly = false;
			// The next click gives stage 1, which with inHall true switches the collider off and
			// waits for alibiInquired.
			tutorialStage = 0;
			TutTextBox.gameObject.SetActive (true);
		}
		if (tutorialStage == 1 && inHall) {
			clickable.enabled = false;
		}
		// The interrogation lessons share one pattern: a trigger flag shows a message and resets
		// the stage, and the next click (stage 1) switches the collider off until the next trigger
		// arrives.
		if (alibiInquired == true && !alibiInquiredCompleted) {
			text.text = "Excellent. Now let's see if they know anything about how it was done. Let's " + clickSwap + " " + suspect0Name + " and ask about the weapon.";
			CarriageReturn (text.text, text.text.Length);
			text.text = newLine;
			clickable.enabled = true;
			accuseEarly = false;
			tutorialStage = 0;
			TutTextBox.gameObject.SetActive (true);
			alibiInquiredCompleted = true;
		}
		if (tutorialStage == 1 && alibiInquiredCompleted && !weaponInquired) {
			clickable.enabled = false;
			accuseEarly = false;
		}
		if (weaponInquired && !weaponInquiredCompleted) {
			text.text = "Hmmm. Well, that wasn't quite as informative. Not all suspects will have information on every topic. Let's ask for a motive this time.";
			CarriageReturn (text.text, text.text.Length);
			text.text = newLine;
			clickable.enabled = true;
			accuseEarly = false;
			tutorialStage = 0;
			TutTextBox.gameObject.SetActive (true);
			weaponInquiredCompleted = true;
		}
		if (tutorialStage == 1 && alibiInquiredCompleted && weaponInquiredCompleted && !motiveInquired) {
			clickable.enabled = false;
			accuseEarly = false;
		}
		if (motiveInquired && !motiveInquiredCompleted) {
			text.text = "Well done! You have fully interrogated your first suspect. You are well on your way to solving this case! Don't be surprised if they occasionally get huffy and leave abruptly. Some suspects are quite sensitive.";
			CarriageReturn (text.text, text.text.Length);
			text.text = newLine;
			clickable.enabled = true;
			accuseEarly = false;
			tutorialStage = 0;
			TutTextBox.gameObject.SetActive (true);
			motiveInquiredCompleted = true;
		}
		// Once the motive lesson is done, stages 1 to 3 teach examining; at stage 3 the box stays
		// hidden until weaponExamined is set.
		if (tutorialStage == 1 && motiveInquiredCompleted && !weaponExamined) {
			text.text = "In addition to interrogating the suspects, you'll find lots of clues strewn about the estate if you search carefully.";
			CarriageReturn (text.text, text.text.Length);
			text.text = newLine;
			clickable.enabled = true;
			accuseEarly = false;
			TutTextBox.gameObject.SetActive (true);
		}
		if (tutorialStage == 2 && motiveInquiredCompleted && !weaponExamined) {
			text.text = "To examine or search something, " + clickSwap + " the object you want to inspect. Let's start by taking a closer look at that cricket bat on the floor.";
			CarriageReturn (text.text, text.text.Length);
			text.text = newLine;
			clickable.enabled = true;
			accuseEarly = false;
			TutTextBox.gameObject.SetActive (true);
		}
		if (tutorialStage == 3 && motiveInquiredCompleted && !weaponExamined) {
			clickable.enabled = false;
			accuseEarly = false;
		}
		if (motiveInquiredCompleted && weaponExamined && !weaponExaminedCompleted) {
			text.text = "Don't get discouraged! You'll just have to hunt a bit more. I'm sure that in time, you'll figure out which weapon the killer used.";
			CarriageReturn (text.text, text.text.Length);
			text.text = newLine;
			clickable.enabled = true;
			accuseEarly = false;
			tutorialStage = 0;
			TutTextBox.gameObject.SetActive (true);
			weaponExaminedCompleted = true;
		}
		// Stage 1 after the examination message turns the Estate Map button back on.
		if (weaponExamined && weaponExaminedCompleted && tutorialStage == 1 && inHall && !notebookReferencedFinished) {
			text.text = "When you've thoroughly searched a room you can return to the map and explore another part of the estate by pressing the Estate Map button on the menu. You'll find it on the top of the panel to the right.";
			CarriageReturn (text.text, text.text.Length);
			text.text = newLine;
			clickable.enabled = true;
			accuseEarly = false;
			TutTextBox.gameObject.SetActive (true);
			uiManager.leaveRoomButtonOff = false;
		}
		// Sets leaveRoom so the click after this message fades the maid out, and re-enables the
		// eight other rooms; clearing inHall stops the Hall-only branches from matching again.
		if (weaponExamined && weaponExaminedCompleted && tutorialStage == 2 && inHall) {
			text.text = "I'm afraid I have to go finish some dusting. I'll check in on you later to see how you're doing. In the meantime, good luck with the investigation!";
			CarriageReturn (text.text, text.text.Length);
			text.text = newLine;
			clickable.enabled = true;
			accuseEarly = false;
			TutTextBox.gameObject.SetActive (true);
			leaveRoom = true;
			inHall = false;
			StudyButton.SetActive (true);
			ParlorButton.SetActive (true);
			BilliardRmButton.SetActive (true);
			DiningRmButton.SetActive (true);
			MusicRmButton.SetActive (true);
			TrophyRmButton.SetActive (true);
			DrawingRmButton.SetActive (true);
			KitchenButton.SetActive (true);
		}

		// The first clock message appears at stage 100 once the weapon examination message is
		// done. It also appears at stage 0 when both weapon flags are clear, or when both murderer
		// flags are set or both are clear.
		if (!clockExplainedComplete && clockExplained) {
			if (tutorialStage == 100 && weaponExamined && weaponExaminedCompleted || tutorialStage == 0 && !weaponExamined && !weaponExaminedCompleted || tutorialStage == 0 && murdererInterviewed && murdererInterviewedCompleted || tutorialStage == 0 && !murdererInterviewed && !murdererInterviewedCompleted) {
				text.text = "I nearly forgot! Did you notice the clock at the top of the panel to the right? Every time you take an action, the clock will advance.";
				CarriageReturn (text.text, text.text.Length);
				text.text = newLine;
				clickable.enabled = true;
				accuseEarly = false;
				TutTextBox.gameObject.SetActive (true);
				// Shown at stage 0 too, so the next click goes on to 101.
				tutorialStage = 100;
			}
			if (tutorialStage == 101) {
				text.text = "Moving about the house will not advance time. However, interrogating suspects and examining objects will. So you will need to carefully consider what you investigate as the puzzles get more challenging.";
				CarriageReturn (text.text, text.text.Length);
				text.text = newLine;
				clickable.enabled = true;
				accuseEarly = false;
				TutTextBox.gameObject.SetActive (true);
			}
			if (tutorialStage == 102) {
				text.text = "If an hour passes and the clock runs out, it will turn red and the police could arrive at any moment. Best not to let that much time pass. Dangerous things could happen! Good luck, " + GameDataScript.playerFirstName + ".";
				CarriageReturn (text.text, text.text.Length);
				text.text = newLine;
				clickable.enabled = true;
				accuseEarly = false;
				TutTextBox.gameObject.SetActive (true);
				// Sets leaveRoom, so the click after the last clock message sends the maid away.
				leaveRoom = true;
				clockExplainedComplete = true;
			}
		}

		// Shown once whenever clockRanOut is set, except while both the weapon pair and the
		// murderer pair are half done, with one flag of each pair set and the other not.
		if (!clockRanOutComplete && clockRanOut) {
			if (clockRanOut && weaponExamined && weaponExaminedCompleted || clockRanOut && !weaponExamined && !weaponExaminedCompleted || clockRanOut && murdererInterviewed && murdererInterviewedCompleted || clockRanOut && !murdererInterviewed && !murdererInterviewedCompleted) {
				text.text = "Oh, dear. I can tell by the clock that you're dangerously close to running out of time. Just this once I'll tinker with the gears and stop the clock for you. But don't take too long to solve the crime in future. Dangerous things can happen after the clock strikes the hour.";
				CarriageReturn (text.text, text.text.Length);
				text.text = newLine;
				clickable.enabled = true;
				accuseEarly = false;
				leaveRoom = true;
				TutTextBox.gameObject.SetActive (true);
				clockRanOutComplete = true;
			}
		}

		if (murderWeaponExamined && !murderWeaponExaminedCompleted) {
			text.text = "Ah ha! I notice that you've discovered the murder weapon! Well done. A word of advice: In future cases careful examination may not be enough to determine the murder weapon. Additional sleuthing may be required.";
			CarriageReturn (text.text, text.text.Length);
			text.text = newLine;
			clickable.enabled = true;
			tutorialStage = 0;
			accuseEarly = false;
			TutTextBox.gameObject.SetActive (true);
			murderWeaponExaminedCompleted = true;
			// The maid leaves after this message only if the murderer lesson has not been shown
			// and both clock flags are equal, meaning the clock explanation is not partway
			// through.
			if (!murdererInterviewedCompleted && clockExplained && clockExplainedComplete || !murdererInterviewedCompleted && !clockExplained && !clockExplainedComplete)
				leaveRoom = true;
		}

		if (murdererInterviewed && !murdererInterviewedCompleted) {
			text.text = "Wait! Did you notice that? You might have just caught someone providing false testimony! Do you recall what " + suspect0Name + " told you earlier this evening?";
			CarriageReturn (text.text, text.text.Length);
			text.text = newLine;
			clickable.enabled = true;
			accuseEarly = false;
			tutorialStage = 0;
			TutTextBox.gameObject.SetActive (true);
			murdererInterviewedCompleted = true;
			// An open notebook is closed so that the next lesson can have the player open it.
			if (uiManager.notebookDisplayed)
				uiManager.NotebookToggle ();
		}
		if (tutorialStage == 1 && murdererInterviewedCompleted && !notebookReferencedFinished) {
			text.text = "If at any time you need to review your notes, simply " + clickSwap + " on the Notebook button on the menu on the panel to the right. Let's do that now.";
			CarriageReturn (text.text, text.text.Length);
			text.text = newLine;
			clickable.enabled = true;
			accuseEarly = false;
			TutTextBox.gameObject.SetActive (true);
			// The Estate Map button stays hidden during the notebook lesson and returns at its
			// last stage; notebookBeingReferenced marks the lesson as started.
			uiManager.leaveRoomButtonOff = true;
			notebookBeingReferenced = true;
		}
		// Needs notebookReferenced, which this class never sets, and inHall false, which holds
		// once the maid has left the Hall.
		if (tutorialStage == 2 && murdererInterviewedCompleted && !inHall && notebookReferenced && !notebookReferencedCompleted && !notebookReferencedFinished) {
			text.text = "Interesting. According to your notes, " + suspect0Name + " claimed to have been with " + suspect0Alibi + " tonight.";
			CarriageReturn (text.text, text.text.Length);
			text.text = newLine;
			clickable.enabled = true;
			accuseEarly = false;
			tutorialStage = 0;
			TutTextBox.gameObject.SetActive (true);
			notebookReferencedCompleted = true;
		}
		// notebookBeingReferenced separates this second stage 1 from the first one: it is set when
		// the notebook lesson begins and cleared here, so the stage 2 and 3 branches below match
		// only afterwards.
		if (tutorialStage == 1 && notebookReferencedCompleted && notebookBeingReferenced && !notebookReferencedFinished) {
			text.text = "That must mean that " + mysteryManager.murdererName + " is lying! And why lie? Unless they are the murderer!";
			CarriageReturn (text.text, text.text.Length);
			text.text = newLine;
			clickable.enabled = true;
			accuseEarly = false;
			TutTextBox.gameObject.SetActive (true);
			notebookBeingReferenced = false;
		}
		if (tutorialStage == 2 && notebookReferencedCompleted && !notebookBeingReferenced && !notebookReferencedFinished) {
			text.text = "And we also know the motive for the crime. " + suspect0Name + " also revealed it to us earlier this evening. You'll find the clues if you scroll through your notebook.";
			CarriageReturn (text.text, text.text.Length);
			text.text = newLine;
			clickable.enabled = true;
			accuseEarly = false;
			TutTextBox.gameObject.SetActive (true);
		}
		// If the murder weapon is still unfound, a reminder is appended and the maid leaves on the
		// next click; the Estate Map button comes back either way.
		if (tutorialStage == 3 && notebookReferencedCompleted && !notebookBeingReferenced && !notebookReferencedFinished) {
			text.text = "Excellent detective work! You have deduced the murderer and the motive for the crime!";
			if (!murderWeaponExamined) {
				text.text = text.text + " You still need to find the murder weapon. I will return in a bit to check on your progress.";
				leaveRoom = true;
			}

			CarriageReturn (text.text, text.text.Length);
			text.text = newLine;
			clickable.enabled = true;
			accuseEarly = false;
			notebookReferencedFinished = true;
			tutorialStage = 0;
			TutTextBox.gameObject.SetActive (true);
			uiManager.leaveRoomButtonOff = false;
		}
		// The accusation lesson runs at stages 1 to 4 once both the deduction and the
		// murder-weapon messages are done; stage 4 unlocks the Accuse button and sends the maid
		// away.
		if (tutorialStage == 1 && notebookReferencedCompleted && murderWeaponExaminedCompleted && !accusationExplained && notebookReferencedFinished && !accusationMade) {
			text.text = "Well done! You now have enough information to make an accusation! When you know who did it, with what weapon, and why, you can reveal the murderer.";
			CarriageReturn (text.text, text.text.Length);
			text.text = newLine;
			clickable.enabled = true;
			accuseEarly = false;
			TutTextBox.gameObject.SetActive (true);
		}
		if (tutorialStage == 2 && notebookReferencedCompleted && murderWeaponExaminedCompleted && !accusationExplained && notebookReferencedFinished && !accusationMade) {
			text.text = "In accusing, you gather the suspects together, outline your interpretation of the evening's events, and reveal the identity of the killer!";
			CarriageReturn (text.text, text.text.Length);
			text.text = newLine;
			clickable.enabled = true;
			accuseEarly = false;
			TutTextBox.gameObject.SetActive (true);
		}
		if (tutorialStage == 3 && notebookReferencedCompleted && murderWeaponExaminedCompleted && !accusationExplained && notebookReferencedFinished && !accusationMade) {
			text.text = "You can make an accusation in any room of the mansion. But you cannot accuse while referencing the estate floorplan.";
			CarriageReturn (text.text, text.text.Length);
			text.text = newLine;
			clickable.enabled = true;
			accuseEarly = false;
			TutTextBox.gameObject.SetActive (true);
		}
		if (tutorialStage == 4 && notebookReferencedCompleted && murderWeaponExaminedCompleted && !accusationExplained && notebookReferencedFinished && !accusationMade) {
			text.text = "To make an accusation, " + clickSwap + " the Accuse button on the menu at the top of the panel to the right. Good luck, " + GameDataScript.playerFirstName + "!";
			CarriageReturn (text.text, text.text.Length);
			text.text = newLine;
			clickable.enabled = true;
			accuseEarly = false;
			TutTextBox.gameObject.SetActive (true);
			leaveRoom = true;
			uiManager.accusationButtonOff = false;
		}
		// Reached with accuseEarly true only if no earlier branch in this call cleared it. The
		// sentence added depends on what is still unknown; for example, a deduced murderer without
		// the murder weapon adds only the weapon sentence.
		if (accuseEarly) {
			text.text = "Gracious, you're anxious to point your finger at the killer, aren't you? However, your investigation isn't quite complete. ";
			if (!murderWeaponExamined && murdererInterviewedCompleted) {
				text.text = text.text + " You still need to identify the murder weapon.";
			}
			if (!murdererInterviewedCompleted && murderWeaponExamined) {
				text.text = text.text + " You haven't deduced the murderer or the motive for the crime.";
			}
			if (!murdererInterviewedCompleted && !murderWeaponExamined) {
				text.text = text.text + " You still need to discover the murderer, the motive, and also find the murder weapon!";
			}
			// Once the examination lesson is done, the maid also leaves after this message.
			if (weaponExaminedCompleted) {
				text.text = text.text + " Good luck, " + GameDataScript.playerFirstName + ". I'll pop back in again soon.";
				leaveRoom = true;
			}
			accuseEarly = false;
			// Offsets the next click's increment, so that click re-runs the stage that was current
			// before the early accusation.
			tutorialStage--;
			CarriageReturn (text.text, text.text.Length);
			text.text = newLine;
			TutTextBox.gameObject.SetActive (true);
			clickable.enabled = true;
		}

		// The accusation script's result picks the verdict, and the stage reset lets the next two
		// clicks show the closing lines at stages 1 and 2.
		if (accusationMade && !conclusionSequence) {
			if (accusationScript.correctAccusation) {
				text.text = "Great job! You've got a knack for solving mysteries, haven't you? Let's see how you fare with something more challenging.";
			}
			if (accusationScript.falseAccusation) {
				text.text = "Oh, dear. It seems you've gotten one or two facts mixed up? That's alright. You'll get it next time. But it will be more challenging next time around.";
			}
			CarriageReturn (text.text, text.text.Length);
			text.text = newLine;
			tutorialStage = 0;
			conclusionSequence = true;
			clickable.enabled = true;
			TutTextBox.gameObject.SetActive (true);
		}
		if (tutorialStage == 1 && accusationMade && conclusionSequence) {
			text.text = "In each case file the nature of the mystery puzzle changes slightly and increases in difficulty. For a real challenge, you can play a randomly assembled case that combines puzzles together to generate new mysteries!";
			CarriageReturn (text.text, text.text.Length);
			text.text = newLine;
			clickable.enabled = true;
			TutTextBox.gameObject.SetActive (true);
		}
		if (tutorialStage == 2 && accusationMade) {
			text.text = "As you progress, remember the words of Dame Agatha Christie: “To every problem, there is a most simple solution.” Best of luck!";
			CarriageReturn (text.text, text.text.Length);
			text.text = newLine;
			clickable.enabled = true;
			TutTextBox.gameObject.SetActive (true);
			// Marking the conclusion complete makes the fade-out on the next click end the game.
			conclusionSequenceCompleted = true;
			leaveRoom = true;
			// The achievement is saved to PlayerPrefs and shown only when it is not already
			// recorded as 1.
			if (GameDataScript.TutorialAchievement != 1) {
				PlayerPrefs.SetInt ("TutorialAchievement", 1);
				GameDataScript.TutorialAchievement = 1;
				achievementUnlocked.achievementText = "Tutorial Completed";
				AchievementObject.SetActive (true);
				StartCoroutine (achievementUnlocked.AchievmentUnlocked ());
			}
		}
	}

	void findSuspect ()
	{
		// GameObject.Find matches an active object by exact name; if none is found, suspect0 keeps
		// its previous value.
		suspect0Object = GameObject.Find (suspect0Name);
		if (suspect0Object != null) {
			suspect0 = suspect0Object.GetComponent<Character> ();
		}
	}
	// LeaveRoom - Fade Out Coroutine
	IEnumerator LeaveRoom ()
	{
		// Turning the collider off stops clicks from advancing the stage during the half-second
		// pause and the fade.
		clickable.enabled = false;
		yield return new WaitForSeconds (0.5f);
		alpha = 1;
		while (alpha > 0) {
			TCsprite.color = new Color (1, 1, 1, alpha);
			yield return new WaitForSeconds (0.02f);
			alpha -= 0.05f;
		}
		// The last alpha assigned in the loop is one step above zero, so the sprite is set fully
		// transparent here.
		TCsprite.color = new Color (1, 1, 1, 0);

		// Clearing the flag here lets later messages decide again whether the maid should leave.
		leaveRoom = false;
		// Turns off accusation flag and initiates game ending co-routines
		if (conclusionSequenceCompleted) {
			accusationScript.gameOver = true;
			accusationScript.EndGame ();
		}
		clickable.enabled = false;
	}

	/// <summary>
	/// Word-wraps a message into newLine. It copies the text in chunks, 33 characters for the first
	/// and 28 for the rest, and after each chunk replaces the last space in the built string with a
	/// line break. Characters after that space carry on into the next line, so shown lines vary in
	/// length. For 70 characters: chunk 0–32, then 33–60 because 61 ≤ 70, then 61 + 28 = 89 &gt; 70
	/// ends the loop, and characters 61–69 are appended unwrapped.
	/// </summary>
	void CarriageReturn (string line, int length)
	{
		newLine = string.Empty;
		// Maximum number of characters on the first line
		int max = 33;
		int currHit = 0;
		// The loop header switches max to 28 after the first pass.
		for (; currHit + max <= length; max = 28) {
			newLine += (line.Substring (currHit, max));
			int index = newLine.LastIndexOf (" ");
			newLine = newLine.Remove (index, 1);
			newLine = newLine.Insert (index, "\n");
			currHit += max;
		}
		// The loop exits only when this holds, so the remainder is always appended; it is empty
		// when the text ends exactly on a chunk boundary.
		if (currHit + max > length)
			newLine += line.Substring (currHit);
	}
}
