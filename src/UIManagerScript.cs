/*
 * Drives the in-game interface of a mystery session. Start pulls the suspect, weapon, room, motive
 * and evidence transforms from the tagged MysteryPackage, and the button handlers then show or
 * hide them along with the panels drawn over them. Awake caches components that are found by name
 * or taken from assigned objects, so Start and every handler assume those objects exist. While a
 * room object is active, FixedUpdate keeps revealing whatever records that room as its current
 * one, and ReturnToMap hides it all again. Notebook, checklist and options panels switch
 * differently on the mobile and desktop layouts, volume sliders feed the sound engine, and
 * achievement flags persist through PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using System;
using System.Collections.Generic;



public class UIManagerScript : MonoBehaviour{

	/// <summary>
	/// Located by tag in Start, where the six lists below are replaced with the lists it returns.
	/// </summary>
	MysteryPackage mysteryPackage;

	public List <Transform> suspects;
	public List <Transform> Weapons;
	public List <Transform> Rooms;
	public List <Transform> Motives;
	public List <Transform> Evidence;
	public List <Transform> MotiveEvidence;

	public GameObject sargent;

	public GameObject map;
	/// <summary>
	/// Set by AccuseNow; once true, Accuse no longer opens the confirmation box and only runs its
	/// tutorial branch.
	/// </summary>
	public bool accusationButtonOff;
	/// <summary>
	/// When true, ReturnToMap does nothing at all, not even the click sound.
	/// </summary>
	public bool leaveRoomButtonOff;
	public bool notebookButtonOff;

	public GameObject mainMenu;

	[Header("Suspect Map Markers")]
	public GameObject detectiveMarker;

	[Header("Text Boxes")]
	public GameObject interrogationTextBox;
	public GameObject interrogationBox;
	public GameObject interrogationSelectionBox;
	public GameObject examinationTextBox;
	public GameObject examinationBox;
	public GameObject gameTextBox;
	GameTextBoxScript gameTextBoxScript;

	[Header("UI Elements")]
	public GameObject guestList;
	public GameObject guestListCategories;
	public GameObject notebook;
	string knownData;
	public GameObject notebookPanel;
	public GameObject notebookButtonTextObject;
	Text notebookButtonText;
	public GameObject options;
	/// <summary>
	/// Desktop notebook state: NotebookToggle flips it on each desktop call by re-deriving it from
	/// whether the guest list ended up visible.
	/// </summary>
	public bool notebookDisplayed;
	public bool checklistDisplayed;
	/// <summary>
	/// Set by OptionsToggle and cleared by backButton or a desktop NotebookToggle, so a repeated
	/// OptionsToggle call while options are open only plays the click.
	/// </summary>
	bool optionsDisplayed;

	public GameObject AccusationTextBox;

	[Header("Additional Visuals")]
	public GameObject deadBody;
	public GameObject deadBody2;
	public GameObject deadBody3;
	public GameObject SecretPassage;

	Character character;
	Weapon weapon;
	Room room;

	Police police;

	suspectMarker marker;
	suspectMarker policeMarker;
	
	GameObject clock;
	ClockTic clockTic;

	public GameObject mysteryManager;
	MysteryManager gameManager;

	public GameObject TutorialObject;
	TutorialScript tutorialScript;

	public GameObject AchievementObject;
	AchievementUnlockedScript achievementUnlocked;

	GameObject audioObject;
	AudioManager audioManager;

	public Slider SfxSlider;
	public Slider MusSlider;
	float SfxVolume;
	float MusVolume;


	[Header("Checklist Buttons:")]
	public Text suspect01Button;
	public Text suspect01StrikeThrough;
	public Text suspect02Button;
	public Text suspect02StrikeThrough;
	public Text suspect03Button;
	public Text suspect03StrikeThrough;
	public Text suspect04Button;
	public Text suspect04StrikeThrough;
	public Text suspect05Button;
	public Text suspect05StrikeThrough;

	public Text weapon01Button;
	public Text weapon01StrikeThrough;
	public Text weapon02Button;
	public Text weapon02StrikeThrough;
	public Text weapon03Button;
	public Text weapon03StrikeThrough;
	public Text weapon04Button;
	public Text weapon04StrikeThrough;
	public Text weapon05Button;
	public Text weapon05StrikeThrough;
	public Text weapon06Button;
	public Text weapon06StrikeThrough;
	public Text weapon07Button;
	public Text weapon07StrikeThrough;
	public Text weapon08Button;
	public Text weapon08StrikeThrough;
	public Text weapon09Button;
	public Text weapon09StrikeThrough;

	public Text motive01Button;
	public Text motive01StrikeThrough;
	public Text motive02Button;
	public Text motive02StrikeThrough;
	public Text motive03Button;
	public Text motive03StrikeThrough;
	public Text motive04Button;
	public Text motive04StrikeThrough;
	public Text motive05Button;
	public Text motive05StrikeThrough;
	public Text motive06Button;
	public Text motive06StrikeThrough;

	[Header("Accusation Weapon Panel")]
	public Text WeaponButton01Text;
	public Text WeaponButton02Text;
	public Text WeaponButton03Text;
	public Text WeaponButton04Text;
	public Text WeaponButton05Text;
	public Text WeaponButton06Text;
	public Text WeaponButton07Text;
	public Text WeaponButton08Text;
	public Text WeaponButton09Text;

	/// <summary>
	/// Each of the three note lists starts with a section header added in Start, and UpdateNotebook
	/// joins them in suspect, weapon, motive order.
	/// </summary>
	public List <string> suspectNotes = new List<string>();
	
	public List <string> weaponNotes = new List<string>();
	
	public List <string> motiveNotes = new List<string>();

	public List <string> Notes = new List <string>();

	public List <GameObject> markers = new List<GameObject>();

	void Awake(){

		//Audio components

		audioObject = GameObject.Find("AudioManager");
		// GameObject.Find only returns active objects, so AudioManager and Clock must be active
		// when this component wakes, or the GetComponent calls fail on null.
		audioManager = audioObject.GetComponent<AudioManager>();

		clock = GameObject.Find("Clock");
		clockTic = clock.GetComponent<ClockTic>();

		gameTextBoxScript = gameTextBox.GetComponent<GameTextBoxScript>();

		gameManager = mysteryManager.GetComponent<MysteryManager>();

		//Set tutorial script...
		tutorialScript = TutorialObject.GetComponent<TutorialScript>();

		notebookButtonText = notebookButtonTextObject.GetComponent<Text>();

	}

	void Start(){

		// FindGameObjectWithTag returns null when no active object carries the tag, which would
		// stop Start at this line.
		mysteryPackage = GameObject.FindGameObjectWithTag("MysteryPackage").GetComponent<MysteryPackage>();


		suspects = mysteryPackage.GetSuspects();

		Weapons = mysteryPackage.GetWeapons();

		Rooms = mysteryPackage.GetRooms();

		Motives = mysteryPackage.GetMotives();

		Evidence = mysteryPackage.GetEvidence();

		MotiveEvidence = mysteryPackage.GetMotiveEvidence();

		//Set achievement script
		achievementUnlocked = AchievementObject.GetComponent<AchievementUnlockedScript>();

		// Indexing [0] requires the package to hold at least one suspect and one weapon.
		character = suspects[0].GetComponent<Character>();
		weapon = Weapons[0].GetComponent<Weapon>();
		
		police = sargent.GetComponent<Police>();

		// The headers are seeded once per Start, so notes appended later follow them and
		// UpdateNotebook prints each header before its section.
		Notes.Add(string.Empty);
		suspectNotes.Add("SUSPECT NOTES:\n\n");
		weaponNotes.Add("\n\n\nWEAPON NOTES:\n\n");
		motiveNotes.Add("\n\n\nMOTIVE NOTES:\n\n");

		// The listeners are added before the saved volumes are assigned, so setting the sliders
		// also pushes those volumes to Wwise through VolumeUpdate. VolumeUpdate reads both sliders,
		// so the saved SFX volume is kept aside before the music slider's change overwrites it.
		MusSlider.onValueChanged.AddListener((float a) => VolumeUpdate());
		SfxSlider.onValueChanged.AddListener((float a) => VolumeUpdate());

		float savedSfxVolume = GameDataScript.playerSFXVolume;
		MusSlider.GetComponent<Slider>().value = GameDataScript.playerMUSVolume;
		SfxSlider.GetComponent<Slider>().value = savedSfxVolume;

		// Counted each time this component starts and saved immediately, so every load of the game
		// scene is one party.
		GameDataScript.partiesAttended = GameDataScript.partiesAttended + 1;

		PlayerPrefs.SetInt("partiesAttended", GameDataScript.partiesAttended);

		// The flag test makes this fire once: at the 100th party the flag goes from 0 to 1 and is
		// saved, so later parties skip the block.
		if(GameDataScript.HundredPartyAchievement == 0 && GameDataScript.partiesAttended >= 100){

			GameDataScript.HundredPartyAchievement = 1;

			PlayerPrefs.SetInt("HundredPartyAchievement", 1);
			
			achievementUnlocked.achievementText = "100 Parties Attended";
			AchievementObject.SetActive(true);
			achievementUnlocked.UnlockAchievement();
		}

		// PlayerPrefs.GetInt returns 0 for a missing key, so an estate that was never recorded
		// counts as unvisited.
		if(PlayerPrefs.GetInt("Estate0") == 1 &&
		   PlayerPrefs.GetInt("Estate1") == 1 &&
		   PlayerPrefs.GetInt("Estate2") == 1 &&
		   GameDataScript.AllMansionsAchievement == 0){

			GameDataScript.AllMansionsAchievement = 1;
			PlayerPrefs.SetInt("AllMansionsAchievement", 1);
			achievementUnlocked.achievementText = "All Estates Visited";
			AchievementObject.SetActive(true);
			achievementUnlocked.UnlockAchievement();
		}
	}

	public void ReturnToMain(){

		audioManager.PlayEvent ("Play_UI_impact_click", audioManager.gameObject);
		// Music and effects are stopped before LoadLevel replaces the scene.
		audioManager.PlayEvent ("Stop_MUS_InGame", audioObject.gameObject);//End Music Task
		audioManager.PlayEvent ("Stop_SFX_InGame", audioObject.gameObject);
		Application.LoadLevel("Menu");

	}

	public void QuitGame(){

		audioManager.PlayEvent ("Play_UI_impact_click", audioManager.gameObject);
		Application.Quit();
	}

	public void Accuse(){

		// The confirmation box opens only from inside a room (map hidden) and while
		// accusationButtonOff is false; AccuseNow or AccuseWait then closes it.
		if(map.activeSelf == false && accusationButtonOff == false){

			audioManager.PlayEvent ("Play_UI_select_click", audioManager.gameObject);
			AccusationTextBox.SetActive(true);

		}



		// With the button locked during the tutorial, a press is recorded as an early accusation;
		// once the weapon-examination step is done, the tutorial is advanced through FTUE with
		// enterRoom set.
		if(accusationButtonOff == true && GameDataScript.tutorial == true && tutorialScript.notebookBeingReferenced == false && tutorialScript.accusationExplained == false){

			tutorialScript.accuseEarly = true;

			if(tutorialScript.weaponExaminedCompleted == true && tutorialScript.notebookBeingReferenced == false){

				tutorialScript.enterRoom = true;
				tutorialScript.FTUE();
			}


		}


	}
		
	public void ReturnToMap(){
		
		// Blocked during an accusation. Everything room-specific is deactivated here, and
		// FixedUpdate reveals items only for active rooms, so none of it returns until some room
		// object is switched on again.
		if(gameManager.accusationState == false && leaveRoomButtonOff == false){
			
			map.SetActive(true);

			audioManager.PlayEvent ("Play_Leave_Rm", audioManager.gameObject);
			audioManager.PlayEvent ("Play_UI_select_click", audioManager.gameObject);

			
			foreach(Transform room in Rooms){
				
				room.gameObject.SetActive(false);
				
			}

			foreach (Transform character in suspects){
				
				character.gameObject.SetActive(false);
				
			}

			sargent.SetActive(false);

			foreach(Transform weapon in Weapons){
				
				weapon.gameObject.SetActive(false);
				
			}
			
			foreach(Transform evidence in Evidence){
				evidence.gameObject.SetActive(false);
			}

			foreach(Transform evidence in MotiveEvidence){
				evidence.gameObject.SetActive(false);
			}

			interrogationTextBox.SetActive(false);
			interrogationBox.SetActive(false);
			interrogationSelectionBox.SetActive(false);

			examinationTextBox.SetActive(false);
			examinationBox.SetActive(false);

			SecretPassage.SetActive(false);

			AccusationTextBox.SetActive(false);

			deadBody.SetActive(false);
			deadBody2.SetActive(false);
			deadBody3.SetActive(false);
		}

	}

	public void CheckSuspectMarkers(){

		List <GameObject> suspectMarkers = new List<GameObject>();
		// FindGameObjectsWithTag returns only active objects, so markers hidden elsewhere are not
		// updated here.
		suspectMarkers.AddRange(GameObject.FindGameObjectsWithTag("SuspectMarker"));

		for(int i = 0; i < suspectMarkers.Count; i++){

			string currentMarkerName = suspectMarkers[i].GetComponent<suspectMarker>().name;


			foreach(Transform suspect in suspects){

				// Markers are matched to suspects by name; each match copies the suspect's current
				// room onto the marker, and a marker with no matching suspect is left as it is.
				if(suspect.GetComponent<Character>().name == currentMarkerName){

					suspectMarkers[i].GetComponent<suspectMarker>().currentRoom = suspect.GetComponent<Character>().currentRoom;

					suspectMarkers[i].gameObject.SetActive(true);

				}

			}

		}

	}
	
	/// <summary>
	/// Runs every physics step. It refreshes map markers while the map is open, and for each active
	/// room it reveals suspects, weapons and both evidence lists whose currentRoom equals the
	/// room's name. Objects are only switched on here, never off.
	/// </summary>
	void FixedUpdate(){
		
		if(map.activeSelf == true){
			CheckSuspectMarkers();
		}
		
		foreach(Transform room in Rooms){
			
			
			if(room.gameObject.activeSelf == true){
				
				
				foreach (Transform character in suspects){
					
					Character suspect = character.GetComponent<Character>();
					
					if(suspect.currentRoom == room.GetComponent<Room>().name){
						
						character.gameObject.SetActive(true);
					}
					
				}
				
				foreach(Transform weapon in Weapons){

					Weapon weaponData = weapon.GetComponent<Weapon>();

					if(weaponData.currentRoom == room.GetComponent<Room>().name){

						weapon.gameObject.SetActive(true);
					}

				}

				foreach (Transform evidence in Evidence){

					Evidence evidenceData = evidence.GetComponent<Evidence>();

					if (evidenceData.currentRoom == room.GetComponent<Room>().name){

						evidence.gameObject.SetActive(true);
					}

				}

				foreach (Transform evidence in MotiveEvidence){

					Evidence evidenceData = evidence.GetComponent<Evidence>();

					if (evidenceData.currentRoom == room.GetComponent<Room>().name){

						evidence.gameObject.SetActive(true);
					}

				}

				// The list never takes a duplicate, so each room name counts once. The achievement
				// test uses == 9, so it is checked only at the moment the ninth distinct name is
				// added, and the flag keeps it from firing again.
				if (roomsVisited.Contains (room.gameObject.name) == false) {

					roomsVisited.Add (room.gameObject.name);

					print (room.gameObject.name + " was added to the list. List total: " + roomsVisited.Count);

					if (roomsVisited.Count == 9 && GameDataScript.VisitEveryRoomAchievement == 0) {
						
						Debug.LogWarning ("ACHIEVEMENT UNLOCKED");

						GameDataScript.VisitEveryRoomAchievement = 1;
						
						PlayerPrefs.SetInt ("VisitEveryRoomAchievement", 1);
						achievementUnlocked.achievementText = "Searched Every Room";
						AchievementObject.SetActive (true);
						StartCoroutine (achievementUnlocked.AchievmentUnlocked ());
					}

				}
			}
			
		}
		
	}
	
	public List<string> roomsVisited;
	
	public void guestListSetup(){
		
		for(int i = 0; i < suspects.Count; i++){
			
			Character character = suspects[i].GetComponent<Character>();
			
			// Slots follow list index, so suspect index 2 fills suspect03. A dead suspect is
			// skipped and its slot keeps whatever text it had. Indices past the fixed slots (five
			// suspects, nine weapons, six motives) are ignored.
			if (character.isDead == false){
				
				if(i == 0){
					suspect01Button.text = character.name;}
				if(i == 0){
					suspect01StrikeThrough.text = character.name;}

				if(i == 1){
					suspect02Button.text = character.name;}
				if(i == 1){
					suspect02StrikeThrough.text = character.name;}

				if(i == 2){
					suspect03Button.text = character.name;}
				if(i == 2){
					suspect03StrikeThrough.text = character.name;}

				if(i == 3){
					suspect04Button.text = character.name;}
				if(i == 3){
					suspect04StrikeThrough.text = character.name;}

				if(i == 4){
					suspect05Button.text = character.name;}
				if(i == 4){
					suspect05StrikeThrough.text = character.name;}
			}
		}
		
		for(int i = 0; i < Weapons.Count; i++){
			
			Weapon weapon = Weapons[i].GetComponent<Weapon>();
			
			if(i == 0){
				weapon01Button.text = weapon.name;}
			if(i == 0){
				weapon01StrikeThrough.text = weapon.name;}

			if(i == 1){
				weapon02Button.text = weapon.name;}
			if(i == 1){
				weapon02StrikeThrough.text = weapon.name;}

			if(i == 2){
				weapon03Button.text = weapon.name;}
			if(i == 2){
				weapon03StrikeThrough.text = weapon.name;}

			if(i == 3){
				weapon04Button.text = weapon.name;}
			if(i == 3){
				weapon04StrikeThrough.text = weapon.name;}

			if(i == 4){
				weapon05Button.text = weapon.name;}
			if(i == 4){
				weapon05StrikeThrough.text = weapon.name;}

			if(i == 5){
				weapon06Button.text = weapon.name;}
			if(i == 5){
				weapon06StrikeThrough.text = weapon.name;}

			if(i == 6){
				weapon07Button.text = weapon.name;}
			if(i == 6){
				weapon07StrikeThrough.text = weapon.name;}

			if(i == 7){
				weapon08Button.text = weapon.name;}
			if(i == 7){
				weapon08StrikeThrough.text = weapon.name;}

			if(i == 8){
				weapon09Button.text = weapon.name;}
			if(i == 8){
				weapon09StrikeThrough.text = weapon.name;}
		}
		
		for(int i = 0; i < Motives.Count; i++){
			
			Motive motive = Motives[i].GetComponent<Motive>();
			
			
			if(i == 0){
				motive01Button.text = motive.name;}
			if(i == 0){
				motive01StrikeThrough.text = motive.name;}

			if(i == 1){
				motive02Button.text = motive.name;}
			if(i == 1){
				motive02StrikeThrough.text = motive.name;}

			if(i == 2){
				motive03Button.text = motive.name;}
			if(i == 2){
				motive03StrikeThrough.text = motive.name;}

			if(i == 3){
				motive04Button.text = motive.name;}
			if(i == 3){
				motive04StrikeThrough.text = motive.name;}
			
			if(i == 4){
				motive05Button.text = motive.name;}
			if(i == 4){
				motive05StrikeThrough.text = motive.name;}
			
			if(i == 5){
				motive06Button.text = motive.name;}
			if(i == 5){
				motive06StrikeThrough.text = motive.name;}
		}
		
	}
	
	public void setAccusationButtons(){
		
		// Uses the same index-to-slot mapping as the checklist weapons; a weapon past the ninth
		// gets no button.
		for(int i = 0; i < Weapons.Count; i++){
			
			Weapon weapon = Weapons[i].GetComponent<Weapon>();
			
			if(i == 0){
				WeaponButton01Text.text = weapon.name;}
			if(i == 1){
				WeaponButton02Text.text = weapon.name;}
			if(i == 2){
				WeaponButton03Text.text = weapon.name;}
			if(i == 3){
				WeaponButton04Text.text = weapon.name;}
			if(i == 4){
				WeaponButton05Text.text = weapon.name;}
			if(i == 5){
				WeaponButton06Text.text = weapon.name;}
			if(i == 6){
				WeaponButton07Text.text = weapon.name;}
			if(i == 7){
				WeaponButton08Text.text = weapon.name;}
			if(i == 8){
				WeaponButton09Text.text = weapon.name;}
		}
		
	}

	/// <summary>
	/// Only opens options, and backButton is what closes them. The mobile layout also hides the
	/// main menu.
	/// </summary>
	public void OptionsToggle(){

		if (GameDataScript.mobileUI == false) {

			audioManager.PlayEvent("Play_UI_select_click", audioManager.gameObject);

			if (optionsDisplayed == false) {

				notebookPanel.SetActive (false);

				options.SetActive (true);
				optionsDisplayed = true;
			}
		}

		if (GameDataScript.mobileUI == true) {

			audioManager.PlayEvent("Play_UI_select_click", audioManager.gameObject);

			if (optionsDisplayed == false) {

				notebookPanel.SetActive (false);
				mainMenu.SetActive(false);

				options.SetActive (true);
				optionsDisplayed = true;
			}
		}
	}

	/// <summary>
	/// On desktop this returns from options to the notebook panel. On mobile it closes every
	/// overlay and restores the main menu and clock that NotebookToggle and ChecklistToggle hide.
	/// </summary>
	public void backButton(){

		if (GameDataScript.mobileUI == false) {

			audioManager.PlayEvent("Play_UI_select_click", audioManager.gameObject);


			notebookPanel.SetActive (true);
			
			options.SetActive (false);
			optionsDisplayed = false; 

		}

		if (GameDataScript.mobileUI == true) {

			audioManager.PlayEvent("Play_UI_select_click", audioManager.gameObject);
			mainMenu.SetActive (true);
			clock.SetActive(true);
			notebookPanel.SetActive (false);
			notebookDisplayed = false;
			guestList.SetActive (false);
			options.SetActive (false);
			optionsDisplayed = false; 

		}


	}
	

		/// <summary>
		/// Desktop trace: with notebookDisplayed false, the notebook text is shown, the label
		/// becomes "Checklist" and the guest list is hidden, so the flag ends true. The next call
		/// shows the guest list, sets the label to "Notebook" and ends with the flag false.
		/// </summary>
		public void NotebookToggle(){

		if (GameDataScript.mobileUI == false) {
			audioManager.PlayEvent("Play_UI_select_click", audioManager.gameObject);



			// Leaving options lands on the checklist view: the flag is forced true so the block
			// below shows the guest list, and the final checks then set it back to false.
			if (optionsDisplayed == true) {

				notebookPanel.SetActive (true);
				options.SetActive (false);
				optionsDisplayed = false;
				notebookDisplayed = true;
				guestList.SetActive (true);

				guestListCategories.SetActive (true);
				notebook.SetActive (false);
				
			}


			if (notebookDisplayed == false) {
				
				guestList.SetActive (false);

				guestListCategories.SetActive(false);
				notebook.SetActive(true);
				notebookButtonText.text = "Checklist";

				// The tutorial step advances once, on the first notebook view while the tutorial
				// is pointing at the notebook.
				if(GameDataScript.tutorial == true && tutorialScript.notebookBeingReferenced == true && tutorialScript.notebookReferenced == false){

					tutorialScript.notebookReferenced = true;
					tutorialScript.FTUE();
				}
			}
			
			if (notebookDisplayed == true) {
				
				guestList.SetActive (true);	
				
				guestListCategories.SetActive(true);
				notebook.SetActive(false);
				notebookButtonText.text = "Notebook";
			}
			
			// The flag is re-derived from what is now visible, which is what makes it alternate
			// between calls.
			if (guestList.activeSelf == true) {

				notebookDisplayed = false;
			}
			
			if (guestList.activeSelf == false) {

				notebookDisplayed = true;
			}
		
		}

		// Mobile only opens the notebook full-screen, hiding the menu and clock; backButton
		// restores them.
		if (GameDataScript.mobileUI == true) {

			audioManager.PlayEvent("Play_UI_select_click", audioManager.gameObject);


			guestList.SetActive (false);
			mainMenu.SetActive (false);

			clock.SetActive (false);

			notebook.SetActive(true);
			notebookPanel.SetActive (true);


			if(GameDataScript.tutorial == true && tutorialScript.notebookBeingReferenced == true && tutorialScript.notebookReferenced == false){

				tutorialScript.notebookReferenced = true;
				tutorialScript.FTUE();
			}
			
		}
		
	}

	public void ChecklistToggle(){
		
		audioManager.PlayEvent("Play_UI_select_click", audioManager.gameObject);

		// Opens the checklist without closing it; on mobile, backButton is what hides the guest
		// list again and brings back the menu and clock.
		mainMenu.SetActive(false);
		clock.SetActive(false);



		guestList.SetActive (true);	
		
	}
	
	public void UpdateNotebook(){
		
		Text notebookText = notebook.GetComponent<Text>();
		
		// The text is rebuilt from scratch on every call, so it always mirrors the three lists;
		// with only the headers it shows the three section titles separated by blank lines.
		notebookText.text = string.Empty;

		for(int i = 0; i < suspectNotes.Count; i++){
			
			notebookText.text+= suspectNotes[i];
		}
		
		
		for(int i = 0; i < weaponNotes.Count; i++){
			
			notebookText.text+= weaponNotes[i];
		}
		
		for(int i = 0; i < motiveNotes.Count; i++){
			
			notebookText.text+= motiveNotes[i];
		}
		
	}
	
	public void AccuseNow(){
		
		audioManager.PlayEvent ("Play_UI_impact_click", audioManager.gameObject);
		// The sargent object is switched on and its PoliceAppear coroutine runs on this component.
		// The manager then enters accusation state, and the accuse button is locked so later
		// presses don't reopen the box.
		police.enterRoom = true;

		sargent.SetActive(true);

		StartCoroutine(police.PoliceAppear());

		gameManager.accusationState = true;
		gameManager.ActivateAccusation();
		AccusationTextBox.SetActive(false);
		accusationButtonOff = true;
	}

	public void AccuseWait(){

		AccusationTextBox.SetActive(false);
		audioManager.PlayEvent ("Play_UI_select_click", audioManager.gameObject);

	}

	
	
	/// <summary>
	/// Called from either slider's listener. It always reads both sliders, pushes them to the RTPCs
	/// and stores them in GameDataScript, so the next Start restores them.
	/// </summary>
	void VolumeUpdate(){

		MusVolume = MusSlider.GetComponent<Slider>().value;
		SfxVolume = SfxSlider.GetComponent<Slider>().value;

		AkSoundEngine.SetRTPCValue("SFX_Volume", SfxVolume);
		AkSoundEngine.SetRTPCValue("MUS_Volume", MusVolume);

		GameDataScript.playerSFXVolume = SfxVolume;
		GameDataScript.playerMUSVolume = MusVolume;

		print ("SFX Volume: " + SfxVolume);
		print ("MUS Volume: " + MusVolume);

	}
}
