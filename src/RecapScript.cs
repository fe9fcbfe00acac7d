/*
 * Plays a four-step recap cutscene of the murder. It builds random narration from the mystery's
 * victim, crime room and puzzle types plus the accused weapon and motive, wraps it for a text box,
 * and fades this object's own sprite while props are swapped. Start copies the victim, dead-body
 * and crime-room sprites into the recap props, hides three named body objects and puts recapLine1
 * in the text box. Each ContinueRecap call then runs the BeginRecap branch chosen by recapScene.
 * SetRecapTxt fills only the line field for the current recapScene and wraps it with
 * CarriageReturn, which hands its result back through the shared newLine field.
 */
using System;
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// The line fields, weaponAudio, newLine and alpha are plain instance fields. A value built during
/// one recapScene pass is only visible to later passes on this same component.
/// </summary>
public class RecapScript : MonoBehaviour {
	
	//Object for access to the victim name, crime scene room, and murder weapon
	private MysteryManager mysteryManager;
	/// <summary>
	/// Awake reads a MysteryManager from this object. It supplies the victim name and pronoun, the
	/// crime scene name, the room, weapon and suspect lists and the SuspectPuzzle and WeaponPuzzle
	/// numbers used to pick sentences.
	/// </summary>
	public GameObject GameManager;

	//strings that will hold the first, second, and third two lines of story	
	string recapLine1;
	/// <summary>
	/// recapLine2 is only written inside SetRecapTxt when recapScene is 2, and recapLine3 only when
	/// it is 3. recapLine3 is built by appending to its own current value.
	/// </summary>
	string recapLine2;
	string recapLine3;

	//total length of the recap string
	string recapText;

	//New string that will hold text with line breaks in it to know how to parse the text
	string newLine;

	//Description of which scene this script belongs to:
	//Scene 1: Views the crime scene and details the motive and opportunity
	//Scene 2: Shows the weapon in more detail and explains how the weapon was chosen
	//Scene 3: Aims at the gun as the killer draws closer to the victim
	//Scene 4: Bang! The weapon is fired and the victim is killed
	public int recapScene;

	//Handle to read the sprite renderer component of the RecapScene object
	SpriteRenderer sprite;

	//Objects and components for image fades
	public GameObject RoomBackdrop;
	private SpriteRenderer roomBackdropSprite;
	/// <summary>
	/// Start gives this prop the sprite of whichever suspect is marked isVictim. Scene 2 hides it
	/// together with the room backdrop.
	/// </summary>
	public GameObject Victim;
	private SpriteRenderer victimSprite;
	/// <summary>
	/// Only its sprite is used: Start copies that sprite onto VictimDead, which is the object scene
	/// 4 shows and hides.
	/// </summary>
	public GameObject DeadBodySource;
	private SpriteRenderer deadBodySprite;
	/// <summary>
	/// WeaponCloseUp and WeaponOnFloor both receive the accused weapon's sprite in scene 2. The
	/// close-up is switched on in scene 2 and off again in scene 4.
	/// </summary>
	public GameObject WeaponCloseUp;
	public GameObject VictimDead;
	public GameObject Killer;
	public GameObject WeaponOnFloor;
	
	//Local alpha value for fades
	public float alpha;
	
	//Handle to retrieve sprites from the Sprite Dictionary
	public GameObject spriteDictionary;
	private SpriteDictionaryScript spriteDictionaryScript;
	
	//Accusation object
	public GameObject accusationObject;
	/// <summary>
	/// Supplies accusedWeapon, accusedMotive and accusationRoom, owns the clickable area that scene
	/// 1 disables, and receives the closing AccuseTheMurderer call.
	/// </summary>
	private AccusationScript accusationScript;
	
	
	//Audio Objects
	GameObject audioManager;
	/// <summary>
	/// Every audio event below is played with audioManager's GameObject passed as the second
	/// argument.
	/// </summary>
	AudioManager audio;
	/// <summary>
	/// Name of the murder sound event. It is set only while SetRecapTxt runs with recapScene 2 and
	/// a recognised weapon name, and it is played in scene 4.
	/// </summary>
	string weaponAudio;	
	
	public GameObject detective;
	
	//Object used to read recap text and advance the story
	public GameObject recapTextBox;
	/// <summary>
	/// BeginRecap and Start write the wrapped narration into its messageText, and Update switches
	/// its textOn.
	/// </summary>
	private RecapTextBoxScript recapTextBoxScript;
	/// <summary>
	/// While true, Update re-activates the text box every frame. Scenes 1 to 3 set it after their
	/// fades, and scene 4 clears it before anything else.
	/// </summary>
	public bool textOn;
	
	private bool accusationCorrect;
	
	//Handle for transition curtain
	public GameObject transitionCurtain;

	/// <summary>
	/// Although public, it is overwritten in Awake with this object's own BoxCollider2D.
	/// </summary>
	public BoxCollider2D clickableArea;	
		
	/// <summary>
	/// Caches components before any Start runs, so Start and BeginRecap can use them directly.
	/// Every inspector reference read here must already be assigned, since each is dereferenced at
	/// once.
	/// </summary>
	void Awake () {
				
		// The renderer every fade in BeginRecap drives; its colour is always set to white with
		// only the alpha changing.
		sprite = gameObject.GetComponent<SpriteRenderer>();
		
		mysteryManager = GameManager.GetComponent<MysteryManager>();
		spriteDictionaryScript = spriteDictionary.GetComponent<SpriteDictionaryScript>();
		recapTextBoxScript = recapTextBox.GetComponent<RecapTextBoxScript>();
		// Cached here because Start's call to SetRecapTxt reads accusedWeapon and accusedMotive
		// from it.
		accusationScript = accusationObject.GetComponent<AccusationScript>();

		// GameObject.Find looks up by name and returns only an active object, so an active
		// AudioManager must exist when this Awake runs.
		audioManager = GameObject.Find ("AudioManager");
		audio = audioManager.GetComponent<AudioManager>();	
		
		clickableArea = gameObject.GetComponent<BoxCollider2D>();
	}
	
	/// <summary>
	/// Runs after every Awake, so mysteryManager, accusationScript and recapTextBoxScript are ready
	/// here.
	/// </summary>
	void Start() {
		Transform suspects = GameObject.FindGameObjectWithTag("SuspectList").transform;
		// Every child of the SuspectList-tagged object is checked. If more than one is marked
		// isVictim, the last one's sprite is the one that stays on Victim.
		foreach(Transform child in suspects) {
			Character character = child.GetComponent<Character>();
			SpriteRenderer spriteRendererOb = child.GetComponent<SpriteRenderer>();
			
			if(character.isVictim == true) {			
				victimSprite = Victim.GetComponent<SpriteRenderer>();
				victimSprite.sprite = spriteRendererOb.sprite;
			}
		}
		
		// Only the sprite is copied, so VictimDead keeps its own position and scale and just shows
		// DeadBodySource's image.
		deadBodySprite = DeadBodySource.GetComponent<SpriteRenderer>();
		SpriteRenderer deadBodySpriteMain = VictimDead.GetComponent<SpriteRenderer>();		
		deadBodySpriteMain.sprite = deadBodySprite.sprite;
		
		
		// Rooms are matched by exact name against crimeSceneName. If nothing matches, the backdrop
		// keeps whatever sprite it already had.
		foreach(Transform thisRoom in mysteryManager.Rooms) {
			Room roomObj = thisRoom.GetComponent<Room>();
			SpriteRenderer thisRoomSprite = thisRoom.GetComponent<SpriteRenderer>();
			
			if(roomObj.name == mysteryManager.crimeSceneName) {
				SpriteRenderer roomBackdropSprite = RoomBackdrop.GetComponent<SpriteRenderer>();
				roomBackdropSprite.sprite = thisRoomSprite.sprite;
			}
		}
		
		// SetRecapTxt builds only the line for the current recapScene. recapLine1 is what goes
		// into messageText here, and it is freshly built when recapScene is below 2.
		SetRecapTxt();
		recapTextBoxScript.messageText = recapLine1;
		
		
		// GameObject.Find returns only active objects. The null checks therefore cover both a
		// missing object and one that is already inactive, so each name is hidden at most once
		// without error.
		GameObject deadBodyObject = GameObject.Find ("deadBody");
		if (deadBodyObject != null) {
			deadBodyObject.SetActive(false);
		}
		
		GameObject deadBodyObject2 = GameObject.Find ("deadBody2");
		if (deadBodyObject2 != null) {
			deadBodyObject2.SetActive(false);
		}
		
		GameObject deadBodyObject3 = GameObject.Find ("deadBody3");
		if (deadBodyObject3 != null) {
			deadBodyObject3.SetActive(false);
		}
		
		
		// Hidden once at start; nothing in this class activates it again.
		transitionCurtain.SetActive(false);
	}
	
	/// <summary>
	/// Only ever turns the box on. Clearing textOn stops the per-frame re-activation but does not
	/// hide recapTextBox.
	/// </summary>
	void Update () {
		if (textOn) {
			recapTextBox.SetActive(true);
			recapTextBoxScript.textOn = true;
		}
	}
	
	/// <summary>
	/// Each call starts a new coroutine. A second call made before the first finishes runs two
	/// fades on the same sprite and alpha field at once.
	/// </summary>
	public void ContinueRecap() {
		StartCoroutine(BeginRecap());	
	}
	
	/// <summary>
	/// Runs the step for the current recapScene. The tests are separate ifs that each read
	/// recapScene when reached, so one call runs one branch unless recapScene changes during an
	/// earlier branch's waits. A fade raising alpha from 0 to 1 makes this sprite opaque, prop
	/// swaps are made while it is opaque, and a fade from 1 to 0 reveals the result.
	/// </summary>
	public IEnumerator BeginRecap() {
		if(recapScene == 1) {
			// Half-second pause before the first reveal.
			yield return new WaitForSeconds(0.5f);
			
			// Off iOS, alpha drops by 0.01 per wait, about 100 waits from 1 down to 0. Each
			// WaitForSeconds lasts at least one frame, so the real duration also depends on frame
			// rate.
			if (GameDataScript.isIOS == false) {
				alpha = 1.0f;
				while(alpha > 0) {
					sprite.color = new Color (1.0f, 1.0f, 1.0f, alpha);
					yield return new WaitForSeconds(0.01f);
					alpha -= 0.01f;
				}
			}
			// The iOS loop differs only in its 0.03 step: about 34 waits instead of 100, roughly a
			// third as long. Every later fade pair repeats this split.
			if (GameDataScript.isIOS == true) {
				alpha = 1.0f;
				while(alpha > 0) {
					sprite.color = new Color (1.0f, 1.0f, 1.0f, alpha);
					yield return new WaitForSeconds(0.01f);
					alpha -= 0.03f;
				}
			}
			
			// Disables the accusation's collider so it stops receiving clicks while the recap
			// plays.
			accusationScript.clickableArea.enabled = false;
			
			// Update now shows the box, whose messageText Start already set to recapLine1.
			textOn = true;		
		}
		
		if(recapScene == 2) {			
			// The continuation music starts before the sprite fades up to opaque.
			audio.PlayEvent ("Play_MUS_RecapCont",audioManager.gameObject);
			//Fade Recap BG out
			if (GameDataScript.isIOS == false) {
				// Fades from transparent to opaque: 100 steps of 0.01, or about 34 of 0.03 on iOS.
				// The weapon and backdrop swaps below then happen while the sprite covers them.
				alpha = 0.0f;
				while(alpha < 1) {
					sprite.color = new Color (1.0f, 1.0f, 1.0f, alpha);
					yield return new WaitForSeconds(0.01f);
					alpha += 0.01f;		
				}
			}
			if (GameDataScript.isIOS == true) {
				alpha = 0.0f;
				while(alpha < 1) {
					sprite.color = new Color (1.0f, 1.0f, 1.0f, alpha);
					yield return new WaitForSeconds(0.01f);
					alpha += 0.03f;		
				}
			}
			// Finds the weapon whose name equals accusationScript.accusedWeapon and gives its
			// sprite to both the close-up and the floor prop. With no match, both keep their
			// previous sprites.
			foreach(Transform theWeapon in mysteryManager.Weapons) {
				Weapon weaponData = theWeapon.GetComponent<Weapon>();
				SpriteRenderer theSprite = theWeapon.GetComponent<SpriteRenderer>();
				if(weaponData.name == accusationScript.accusedWeapon) {
	
					SpriteRenderer weaponSprite = WeaponCloseUp.GetComponent<SpriteRenderer>();
					SpriteRenderer floorWeaponSprite = WeaponOnFloor.GetComponent<SpriteRenderer>();
					weaponSprite.sprite = theSprite.sprite;
					floorWeaponSprite.sprite = theSprite.sprite;
				}
			}
			
			// Hides the room backdrop and the living victim, leaving the weapon close-up as the
			// only one of these props shown.
			RoomBackdrop.SetActive(false);
			Victim.SetActive(false);
			
			//Set Close-up Image to Weapon Sprite
			WeaponCloseUp.SetActive(true);
		
			// Rebuilding with recapScene 2 also chooses weaponAudio, which scene 4 plays later.
			// The wrapped recapLine2 then replaces the text.
			SetRecapTxt();
			recapTextBoxScript.messageText = recapLine2;
			// Reveals the weapon close-up using the same per-platform step sizes.
			if (GameDataScript.isIOS == false) {
				alpha = 1.0f;
				while(alpha > 0) {
					sprite.color = new Color (1.0f, 1.0f, 1.0f, alpha);
					yield return new WaitForSeconds(0.01f);
					alpha -= 0.01f;
				}
			}
			if (GameDataScript.isIOS == true) {	
				alpha = 1.0f;
				while(alpha > 0) {
					sprite.color = new Color (1.0f, 1.0f, 1.0f, alpha);
					yield return new WaitForSeconds(0.01f);
					alpha -= 0.03f;
				}
			}
			textOn = true;	
		}
		
		if(recapScene == 3) {
			
			// Scene 3 changes only the narration: it has no fade, no sound and no prop changes.
			SetRecapTxt();
			recapTextBoxScript.messageText = recapLine3;		
			textOn = true;	
		}
		
		if(recapScene == 4) {
			
			// Cleared first so Update stops re-activating the text box during the murder sequence.
			textOn = false;
			
			audio.PlayEvent ("Play_MUS_RecapEnd",audioManager.gameObject);
			
			//Fade Recap BG out
			if (GameDataScript.isIOS == false) {
				// Covers the weapon close-up before it is switched off.
				alpha = 0.0f;
				while(alpha < 1) {
					sprite.color = new Color (1.0f, 1.0f, 1.0f, alpha);
					yield return new WaitForSeconds(0.01f);
					alpha += 0.01f;		
				}
			}
			if (GameDataScript.isIOS == true) {
				alpha = 0.0f;
				while(alpha < 1) {
					sprite.color = new Color (1.0f, 1.0f, 1.0f, alpha);
					yield return new WaitForSeconds(0.01f);
					alpha += 0.03f;		
				}
			}
			
			//Remove Close-up BG
			WeaponCloseUp.SetActive(false);
			
			// Plays the event chosen from the weapon name in scene 2. The scene then waits 1.5 s
			// before the body-fall sound and another 1 s before VictimDead is shown.
			audio.PlayEvent(weaponAudio,audioManager.gameObject);
			yield return new WaitForSeconds(1.5f);
			
			//Play back the body fall sound
			audio.PlayEvent("Play_SFX_body_fall",audioManager.gameObject);
			yield return new WaitForSeconds(1.0f);
			
			//Show the dead victim
			
			
			if(VictimDead == null) {
				print("Something went wrong!!!!!!!");
				DestroyImmediate(this.gameObject);
			}
			
			// Activated while the sprite is still opaque. The fade that follows reveals it, and it
			// is held on screen for 2 s.
			VictimDead.SetActive(true);
			
			if (GameDataScript.isIOS == false) {
				alpha = 1.0f;
				while(alpha > 0) {
					sprite.color = new Color (1.0f, 1.0f, 1.0f, alpha);
					yield return new WaitForSeconds(0.01f);
					alpha -= 0.01f;
				}
			}
			if (GameDataScript.isIOS == true) {
				alpha = 1.0f;
				while(alpha > 0) {
					sprite.color = new Color (1.0f, 1.0f, 1.0f, alpha);
					yield return new WaitForSeconds(0.01f);
					alpha -= 0.03f;
				}
			}
								
			yield return new WaitForSeconds(2.0f);
			
			//Handle transition to crimescene, clueboard, and end screen
			if (GameDataScript.isIOS == false) {
				// Covers the dead body again so the game scene can be restored underneath.
				alpha = 0.0f;
				while(alpha < 1) {
					sprite.color = new Color (1.0f, 1.0f, 1.0f, alpha);
					yield return new WaitForSeconds(0.01f);
					alpha += 0.01f;		
				}
			}
			if (GameDataScript.isIOS == true) {
				alpha = 0.0f;
				while(alpha < 1) {
					sprite.color = new Color (1.0f, 1.0f, 1.0f, alpha);
					yield return new WaitForSeconds(0.01f);
					alpha += 0.03f;		
				}
			}
			VictimDead.SetActive(false);
			
			// Re-activates only the room whose Room name equals accusationRoom; all other rooms
			// are left as they are.
			foreach(Transform thisRoom in mysteryManager.Rooms) {
				string roomName = thisRoom.GetComponent<Room>().name;
				
				if(roomName == accusationScript.accusationRoom) {
					thisRoom.gameObject.SetActive(true);
				}
			}
			// Re-activates every suspect whose Character is not isDead; dead suspects stay
			// inactive.
			foreach(Transform thisSuspect in mysteryManager.suspects) {
				if(thisSuspect.GetComponent<Character>().isDead == false) {
					thisSuspect.gameObject.SetActive(true);
				}
			}

			// Final reveal of the restored room and suspects.
			if (GameDataScript.isIOS == false)
				{
					alpha = 1.0f;
					while(alpha > 0) {
						sprite.color = new Color (1.0f, 1.0f, 1.0f, alpha);
						yield return new WaitForSeconds(0.01f);
						alpha -= 0.01f;
					}
				}
			if (GameDataScript.isIOS == true) {
					alpha = 1.0f;
					while(alpha > 0) {
						sprite.color = new Color (1.0f, 1.0f, 1.0f, alpha);
						yield return new WaitForSeconds(0.01f);
						alpha -= 0.03f;
					}
				}
			
			// Called only after the last fade, so the accusation result follows once the room is
			// visible again.
			accusationScript.AccuseTheMurderer();

			// Deactivating this object stops its coroutines, hides this sprite and ends the recap;
			// this is the last statement of the branch.
			gameObject.SetActive(false);				
		}
	}
	
	/// <summary>
	/// Builds one narration line by concatenating randomly chosen fragments, then wraps it with
	/// CarriageReturn. Any recapScene below 2 builds recapLine1, 2 builds recapLine2 and
	/// weaponAudio, 3 builds recapLine3, and other values change nothing. UnityEngine.Random.Range
	/// with int arguments excludes its upper bound, so Range(0,10) yields 0 to 9 and exactly one if
	/// below matches.
	/// </summary>
	void SetRecapTxt() {
		
		//Create local vars to hold the suspect's name and pronoun
		string victim = mysteryManager.victimName;
		// All inputs are read fresh on each call. The comparisons against them below are exact and
		// case-sensitive string matches.
		string victimPronoun = mysteryManager.victimPronoun;
		string murderWeapon = accusationScript.accusedWeapon;
		string crimeRoom = mysteryManager.crimeSceneName;
		string murderMotive = accusationScript.accusedMotive;
		
		
		//The recap scene 1 string will be a random selection of the following possible options 			
		if(recapScene < 2) {
			
			//Beginning of the sentence
			int itemSelect = UnityEngine.Random.Range(0,10);
			
				// Values 0 to 9 are all covered, so recapLine1 is always replaced here rather than
				// appended to, which discards any earlier line.
				if(itemSelect == 0) {
					recapLine1 = "At the start of the evening, ";
				}
				if(itemSelect == 1) {
					recapLine1 = "When the evening began, ";
				}
				if(itemSelect == 2) {
					recapLine1 = "At the beginning of the night, ";
				}
				if(itemSelect == 3) {
					recapLine1 = "When it all began tonight, ";
				}
				if(itemSelect == 4) {
					recapLine1 = "Earlier this evening, ";
				}
				if(itemSelect == 5) {
					recapLine1 = "When the night's events began, ";
				}
				if(itemSelect == 6) {
					recapLine1 = "At the beginning of it all, ";
				}
				if(itemSelect == 7) {
					recapLine1 = "At the start of the night, ";
				}
				if(itemSelect == 8) {
					recapLine1 = "When our excitement began, ";
				}
				if(itemSelect == 9) {
					recapLine1 = "The excitement began when ";
				}
				
			//end of local crime scene string
			
			//Prep local vars for a call to the rooms
			if(crimeRoom == "Dining Room") {
				
				// Room sentences begin with the victim's name straight after the opening phrase.
				// For example, picks 4 then 3 give "Earlier this evening, " + victim + " had
				// adjourned to the Dining Room.". A crimeRoom matching none of the listed names
				// leaves only the opening phrase.
				itemSelect = UnityEngine.Random.Range(0,7);
				
				if(itemSelect == 0) {
					recapLine1 = recapLine1 + victim + " was in the Dining Room enjoying a glass of wine.";
				}
				if(itemSelect == 1) {
					recapLine1 = recapLine1 + victim + " was alone in the Dining Room admiring the china.";
				}
				if(itemSelect == 2) {
					recapLine1 = recapLine1 + victim + " had gone to the Dining Room not realizing they would soon be food for the potted fern.";
				}
				if(itemSelect == 3) {
					recapLine1 = recapLine1 + victim + " had adjourned to the Dining Room.";
				}
				if(itemSelect == 4) {
					recapLine1 = recapLine1 + victim + " was relaxing in the Dining Room.";
				}
				if(itemSelect == 5) {
					recapLine1 = recapLine1 + victim + " retired to the Dining Room, a room that quenched many appetites in its time.";
				}
				if(itemSelect == 6) {
					recapLine1 = recapLine1 + victim + " was enjoying a after dinner snack in the Dining Room.";
				}
			}			
			//end of Dining Room string
			
			//Prep local vars for a call to the rooms
			if(crimeRoom == "Billiard Room") {
				
				// Each room block uses Range(0,7), giving 0 to 6, so every value selects exactly
				// one of that room's seven sentences.
				itemSelect = UnityEngine.Random.Range(0,7);
				
				if(itemSelect == 0) {
					recapLine1 = recapLine1 + victim + " was in the Billiard Room playing a solo game of darts.";
				}
				if(itemSelect == 1) {
					recapLine1 = recapLine1 + victim + " was alone in the Billiard Room practicing some snooker.";
				}
				if(itemSelect == 2) {
					recapLine1 = recapLine1 + victim + " was occupied playing cards in the Billiard Room.";
				}
				if(itemSelect == 3) {
					recapLine1 = recapLine1 + victim + " had adjourned to the Billiard Room for a drink.";
				}
				if(itemSelect == 4) {
					recapLine1 = recapLine1 + victim + " was relaxing in the Billiard Room.";
				}
				if(itemSelect == 5) {
					recapLine1 = recapLine1 + victim + " retired to the Billiard Room for the evening.";
				}
				if(itemSelect == 6) {
					recapLine1 = recapLine1 + victim + " was in the Billiard Room, a room in which many games had found an untimely end.";
				}
				
			}			//end of Billiard Room string
			
			//Prep local vars for a call to the rooms
			if(crimeRoom == "Music Room") {
				
				itemSelect = UnityEngine.Random.Range(0,7);
				
				if(itemSelect == 0) {
					recapLine1 = recapLine1 + victim + " was in the Music Room, tuning the harp.";
				}
				if(itemSelect == 1) {
					recapLine1 = recapLine1 + victim + " was alone in the Music Room listening to the grammophone.";
				}
				if(itemSelect == 2) {
					recapLine1 = recapLine1 + victim + " was occupied practicing scales on the piano in the Music Room.";
				}
				if(itemSelect == 3) {
					recapLine1 = recapLine1 + victim + " had adjourned to the Music Room, where the many instruments lay deaf to the horrors that awaited.";
				}
				if(itemSelect == 4) {
					recapLine1 = recapLine1 + victim + " was relaxing in the Music Room. The musical instruments were dumb witnesses to this evening's crime.";
				}
				if(itemSelect == 5) {
					recapLine1 = recapLine1 + victim + " was enjoying the solitude of the Music Room.";
				}
				if(itemSelect == 6) {
					recapLine1 = recapLine1 + victim + " had indended to seek some entertainment in the Muisc Room.";
				}
			}			
			//end of Music Room string
			
			//Prep local vars for a call to the rooms
			if(crimeRoom == "Trophy Room") {
				
				itemSelect = UnityEngine.Random.Range(0,7);
				
				if(itemSelect == 0) {
					recapLine1 = recapLine1 + victim + " was in the Trophy Room enjoying a glass of spirits.";
				}
				if(itemSelect == 1) {
					recapLine1 = recapLine1 + victim + " was occupied in the Trophy Room. The vacant stares of the trophies watching every move.";
				}
				if(itemSelect == 2) {
					recapLine1 = recapLine1 + victim + " was admiring the many adornments mounted on the wall of the Trophy Room.";
				}
				if(itemSelect == 3) {
					recapLine1 = recapLine1 + victim + " had adjourned to the Trophy Room for a post- prandial drink.";
				}
				if(itemSelect == 4) {
					recapLine1 = recapLine1 + victim + " had gone to the Trophy Room for a bit of sport.";
				}
				if(itemSelect == 5) {
					recapLine1 = recapLine1 + victim + " had retired to the Trophy Room where the walls were mute testimony that death was no stranger in this house.";
				}
				if(itemSelect == 6) {
					recapLine1 = recapLine1 + victim + " was relaxing in the Trophy Room, counting the awards that lined the shelves.";
				}
			}			
			//end of Trophy Room string
			
			//Prep local vars for a call to the rooms
			if(crimeRoom == "Drawing Room") {
				
				itemSelect = UnityEngine.Random.Range(0,7);
				
				if(itemSelect == 0) {
					recapLine1 = recapLine1 + victim + " was in the Drawing Room enjoying a spot of tea.";
				}
				if(itemSelect == 1) {
					recapLine1 = recapLine1 + victim + " had intended to pass the evening relaxing in the Drawing Room.";
				}
				if(itemSelect == 2) {
					recapLine1 = recapLine1 + victim + " retired to the Drawing Room with the only occupant of the house that actually saw the murder occur.";
				}
				if(itemSelect == 3) {
					recapLine1 = recapLine1 + victim + " adjourned to the Drawing Room for a bit of respite.";
				}
				if(itemSelect == 4) {
					recapLine1 = recapLine1 + victim + " was enjoying the dulcet tones of the nightingale in the Drawing Room.";
				}
				if(itemSelect == 5) {
					recapLine1 = recapLine1 + victim + " disappeared into the Drawing Room to relax on the divan.";
				}
				if(itemSelect == 6) {
					recapLine1 = recapLine1 + victim + " had retired to the solitude of the Drawing Room.";
				}
			}			
			//end of Drawing Room string
			
			//Prep local vars for a call to the rooms
			if(crimeRoom == "Parlour") {
				
				itemSelect = UnityEngine.Random.Range(0,7);
				
				if(itemSelect == 0) {
					recapLine1 = recapLine1 + victim + " was in the Parlor partaking in a beverage.";
				}
				if(itemSelect == 1) {
					recapLine1 = recapLine1 + victim + " was preparing for an evening of lounging about in the Parlour.";
				}
				if(itemSelect == 2) {
					recapLine1 = recapLine1 + victim + " had sought the pensive silence of the Parlor.";
				}
				if(itemSelect == 3) {
					recapLine1 = recapLine1 + victim + " was examining the variety of artwork displayed on the walls of the Parlor.";
				}
				if(itemSelect == 4) {
					recapLine1 = recapLine1 + victim + " had gone to the Parlor for a rest.";
				}
				if(itemSelect == 5) {
					recapLine1 = recapLine1 + victim + " had retired to the Parlor. Unaware of the irony that they were soon never to parler again.";
				}
				if(itemSelect == 6) {
					recapLine1 = recapLine1 + victim + " disappeared into the Parlor to relax among the luxurious plush furnishings.";
				}
			}			
			//end of Parlor string
			
			//Prep local vars for a call to the rooms
			if(crimeRoom == "Front Hall") {
				
				itemSelect = UnityEngine.Random.Range(0,7);
				
				if(itemSelect == 0) {
					recapLine1 = recapLine1 + victim + " was passing the time in the Front Hall.";
				}
				if(itemSelect == 1) {
					recapLine1 = recapLine1 + victim + " adjourned to the Front Hall unaware that their time was almost up.";
				}
				if(itemSelect == 2) {
					recapLine1 = recapLine1 + victim + " retired to the Front Hall intending to escape from social interaction.";
				}
				if(itemSelect == 3) {
					recapLine1 = recapLine1 + victim + " was examining the great grandfather clock in the Front Hall.";
				}
				if(itemSelect == 4) {
					recapLine1 = recapLine1 + victim + " was keeping occupied in the Front Hall.";
				}
				if(itemSelect == 5) {
					recapLine1 = recapLine1 + victim + " was admiring the crystal chandelier that dangled precariously above the floor of the Front Hall.";
				}
				if(itemSelect == 6) {
					recapLine1 = recapLine1 + victim + " was listening to the hypnotizing rhythms of the clock in the Front Hall.";
				}
			}			
			//end of Front Hall string
			
			//Prep local vars for a call to the rooms
			if(crimeRoom == "Study") {
				
				itemSelect = UnityEngine.Random.Range(0,7);
				
				if(itemSelect == 0) {
					recapLine1 = recapLine1 + victim + " was in the Study doing a little light reading.";
				}
				if(itemSelect == 1) {
					recapLine1 = recapLine1 + victim + " was in the Study. Tomes of knowledge lined the bookshelves of the studious room.";
				}
				if(itemSelect == 2) {
					recapLine1 = recapLine1 + victim + " had retired to the Study to review some legal papers.";
				}
				if(itemSelect == 3) {
					recapLine1 = recapLine1 + victim + " was examining the collection of butterflies in the Study.";
				}
				if(itemSelect == 4) {
					recapLine1 = recapLine1 + victim + " adjourned to the Study and was perusing the books on the shelves.";
				}
				if(itemSelect == 5) {
					recapLine1 = recapLine1 + victim + " walked into  the Study. A book of poisons was left open on the great oak desk.";
				}
				if(itemSelect == 6) {
					recapLine1 = recapLine1 + victim + " departed for the study hoping to pass the evening with a good book.";
				}
			}			
			//end of Study string
			
			//Prep local vars for a call to the rooms
			if(crimeRoom == "Kitchen") {
				
				itemSelect = UnityEngine.Random.Range(0,7);
				
				if(itemSelect == 0) {
					recapLine1 = recapLine1 + victim + " was in the Kitchen brewing a spot of tea.";
				}
				if(itemSelect == 1) {
					recapLine1 = recapLine1 + victim + " was keeping occupied with the linen in the Kitchen..";
				}
				if(itemSelect == 2) {
					recapLine1 = recapLine1 + victim + " was counting the pots and pans suspended above the butcher block table in the Kitchen.";
				}
				if(itemSelect == 3) {
					recapLine1 = recapLine1 + victim + " had adjourned to the Kitchen in search of a small snack.";
				}
				if(itemSelect == 4) {
					recapLine1 = recapLine1 + victim + " had gone to the Kitchen. The room in which someone in this house concocted the perfect crime!";
				}
				if(itemSelect == 5) {
					recapLine1 = recapLine1 + victim + " was tidying up a bit in the Kitchen.";
				}
				if(itemSelect == 6) {
					recapLine1 = recapLine1 + victim + " was reorganizing the spice rack in the Kitchen.";
				}
			}			
			//end of Kitchen string
			
			//Prep local vars for a call to the rooms
			if(crimeRoom == "Gallery") {
				
				itemSelect = UnityEngine.Random.Range(0,7);
				
				if(itemSelect == 0) {
					recapLine1 = recapLine1 + victim + " was in the Gallery enjoying the Old Masters.";
				}
				if(itemSelect == 1) {
					recapLine1 = recapLine1 + victim + " was occupied studying the portraits in the Gallery.";
				}
				if(itemSelect == 2) {
					recapLine1 = recapLine1 + victim + " admired the rows of portraits that adorned the walls of the Gallery.";
				}
				if(itemSelect == 3) {
					recapLine1 = recapLine1 + victim + " spent the early evening enjoying the Monet that hung in the Gallery.";
				}
				if(itemSelect == 4) {
					recapLine1 = recapLine1 + victim + " had gone to enjoy the collection of art that hung in the Gallery.";
				}
				if(itemSelect == 5) {
					recapLine1 = recapLine1 + victim + " adjourned to the Gallery to pass the evening with a glass of pinot and Picasso.";
				}
				if(itemSelect == 6) {
					recapLine1 = recapLine1 + victim + " was appraising the portaits in the Gallery.";
				}
			}			
			//end of Gallery string
			
			//Prep local vars for a call to the rooms
			if(crimeRoom == "Grand Ballroom") {
				
				itemSelect = UnityEngine.Random.Range(0,7);
				
				if(itemSelect == 0) {
					recapLine1 = recapLine1 + victim + " was practicing the steps to the Foxtrot in the Ballroom.";
				}
				if(itemSelect == 1) {
					recapLine1 = recapLine1 + victim + " was listening to music in the Grand Ballroom.";
				}
				if(itemSelect == 2) {
					recapLine1 = recapLine1 + victim + " was passing the time enjoying the elegant ambiance of the Grand Ballroom.";
				}
				if(itemSelect == 3) {
					recapLine1 = recapLine1 + victim + " was in the Grand Ballroom rehearsing the steps to the Viennese Waltz.";
				}
				if(itemSelect == 4) {
					recapLine1 = recapLine1 + victim + " sought the solitude of the cavernous Grand Ballroom.";
				}
				if(itemSelect == 5) {
					recapLine1 = recapLine1 + victim + " was enjoying a glass of wine and the exquisite atmosphere of the Ballroom.";
				}
				if(itemSelect == 6) {
					recapLine1 = recapLine1 + victim + " was appreciating the decor of the Grand Ballroom.";
				}
			}			
			//end of Grand Ballroom string
			
			
			//Prep local vars for a call to the "Mysterious Visitor" gameplay
			if(mysteryManager.SuspectPuzzle == 2){
				
				// SuspectPuzzle 2 appends one of ten visitor sentences, each starting with a space
				// because the room sentence ends at its full stop. SuspectPuzzle values other than
				// 2 and 3 add nothing.
				itemSelect = UnityEngine.Random.Range(0,10);		
				
					if(itemSelect == 0) {
						recapLine1 = recapLine1 + " One by one, each of the other guests visited and took their leave. ";
					}
					if(itemSelect == 1) {
						recapLine1 = recapLine1 + " One after another, each guest saw " + victim + " for a brief time. ";
					}
					if(itemSelect == 2) {
						recapLine1 = recapLine1 + " Over time, a parade of suspects marched through the " + crimeRoom + ". ";
					}
					if(itemSelect == 3) {
						recapLine1 = recapLine1 + " One by one, everyone visited for a time. ";
					}
					if(itemSelect == 4) {
						recapLine1 = recapLine1 + " Each guest occupied the " + crimeRoom + " at some point in the evening. ";
					}
					if(itemSelect == 5) {
						recapLine1 = recapLine1 + " Everyone visited the room tonight. Everyone had a motive. But only one had the opportunity. ";
					}
					if(itemSelect == 6) {
						recapLine1 = recapLine1 + " All of us made an  appearance at the crime scene tonight. ";
					}
					if(itemSelect == 7) {
						recapLine1 = recapLine1 + " Each of the guests inhabited the room for a short while. ";
					}
					if(itemSelect == 8) {
						recapLine1 = recapLine1 + " Each of the suspects appeared there this evening. ";
					}
					if(itemSelect == 9) {
						recapLine1 = recapLine1 + " One at a time, each guest made an appearance on the scene. ";
					}
					
					
			}//End of "Mysterious Visitor" string
			
			
			//Prep local vars for a call to the "A Quiet Evening Alone" gameplay
			if(mysteryManager.SuspectPuzzle == 3){
				
				// SuspectPuzzle 3 appends a locked-door sentence, mostly with victimPronoun as
				// subject. For example, pick 7 with the Study adds " Preparing for a quiet evening
				// alone, " + victimPronoun + " tightly locked the doors to the Study.".
				itemSelect = UnityEngine.Random.Range(0,10);
				
				if(itemSelect == 0) {
					recapLine1 = recapLine1 + " Not wanting to be disturbed " + victimPronoun + " kept the door tightly locked.";
				}
				if(itemSelect == 1) {
					recapLine1 = recapLine1 + " To keep from being interrupted, " + victim + " made sure every entrance to the " + crimeRoom + " was tightly locked.";
				}
				if(itemSelect == 2) {
					recapLine1 = recapLine1 + " To prevent unwanted interruptions, " + victim + " locked the doors.";
				}
				if(itemSelect == 3) {
					recapLine1 = recapLine1 + " However, " + victimPronoun + " made sure that all the doors were locked.";
				}
				if(itemSelect == 4) {
					recapLine1 = recapLine1 + " And to ensure solitude for the entire evening, " + victimPronoun + " locked every entrance.";
				}
				if(itemSelect == 5) {
					recapLine1 = recapLine1 + " Additionally, " + victimPronoun + " locked the doors, ensuring privacy.";
				}
				if(itemSelect == 6) {
					recapLine1 = recapLine1 + " Ensuring no interruptions, " + victimPronoun + " tightly locked the doors.";
				}
				if(itemSelect == 7) {
					recapLine1 = recapLine1 + " Preparing for a quiet evening alone, " + victimPronoun + " tightly locked the doors to the " + crimeRoom + ".";
				}
				if(itemSelect == 8) {
					recapLine1 = recapLine1 + " However, " + victimPronoun + " made sure that each door was locked, so there would be no interruptions.";
				}
				if(itemSelect == 9) {
					recapLine1 = recapLine1 + " And to make sure " + victimPronoun + " would be alone for the night, " + victimPronoun + " tightly locked the doors.";
				}
			}//End of "A Quiet Evening Alone" string
			
			//Break recap into three separate lines
			CarriageReturn(recapLine1, recapLine1.Length);
			// CarriageReturn returns nothing. Its wrapped text arrives in the shared newLine
			// field, which must be copied out here before the next call resets it.
			recapLine1 = newLine;	
			
		}
	
		
		// Each weapon-puzzle group assigns recapLine2 whole rather than appending, so any earlier
		// value is replaced.
		if(recapScene == 2) {
			
			//Background information can answer: Why involve the weapon now?
			// Picked up by the murderer or lay waiting
			if(mysteryManager.WeaponPuzzle == 0 || mysteryManager.WeaponPuzzle == 1 || mysteryManager.WeaponPuzzle == 5) {
				// WeaponPuzzle 0, 1 and 5 share the weapon-already-in-the-room sentences.
				// Range(0,9) gives 0 to 8, one sentence each.
				int itemSelect = UnityEngine.Random.Range(0,9);
				
				if(itemSelect == 0) {
					recapLine2 = "The " + murderWeapon + " lay quietly on the floor of the " + crimeRoom + " when the murderer appeared at the doorway.";
				}
				if(itemSelect == 1) {
					recapLine2 = "As befits a crime of opportunity, the " + murderWeapon + " lay abandoned on the floor of the " + crimeRoom + ".";
				}
				if(itemSelect == 2) {
					recapLine2 = "The tool of the deed, the " + murderWeapon + " was already in the " + crimeRoom + ", waiting to be utilized.";
				}
				if(itemSelect == 3) {
					recapLine2 = "The " + murderWeapon + " lay waiting in the " + crimeRoom + ", unaware that it would be a tool for murder.";
				}
				if(itemSelect == 4) {
					recapLine2 = "The " + murderWeapon + ", was in the " + crimeRoom + " when the murderer walked in.";
				}
				if(itemSelect == 5) {
					recapLine2 = "When the murderer appeared at the door, their eyes fell upon the " + murderWeapon + ", conveniently in arm's reach.";
				}
				if(itemSelect == 6) {
					recapLine2 = "As the killer approached the " + crimeRoom + ", they noticed the " + murderWeapon + " on the floor.";
				}
				if(itemSelect == 7) {
					recapLine2 = "Just as the murderer appeared at the doorway of the " + crimeRoom + ", they noticed the " + murderWeapon + ".";
				}
				if(itemSelect == 8) {
					recapLine2 = "As the murderer neared the doorway of the " + crimeRoom + " they observed the " + murderWeapon + " nearby.";
				}
			}
			
			//Prepared in advance, having been brought in
			// Brought in by the killer
			if(mysteryManager.WeaponPuzzle == 2 || mysteryManager.WeaponPuzzle == 4) {
				// WeaponPuzzle 2 and 4 share the sentences in which the killer brings or picks up
				// the weapon on the way.
				int itemSelect = UnityEngine.Random.Range(0,9);
				
				if(itemSelect == 0) {
					recapLine2 = "Crafty and clever, the murderer made their way to " + victim + ", " + murderWeapon + " at the ready.";
				}
				if(itemSelect == 1) {
					recapLine2 = "Quite casually the murderer carried the " + murderWeapon + " with them to the " + crimeRoom + ".";
				}
				if(itemSelect == 2) {
					recapLine2 = "Our adept killer carefully carried the " + murderWeapon + " as they entered the " + crimeRoom + ".";
				}
				if(itemSelect == 3) {
					recapLine2 = "The killer cunningly brought the " + murderWeapon + " with them when they joined " + victim + ".";
				}
				if(itemSelect == 4) {
					recapLine2 = "Knowing what was in store, the murderer carried the " + murderWeapon + " with them as they approached.";
				}
				if(itemSelect == 5) {
					recapLine2 = "Having planned this down to the last detail, the killer toted the " + murderWeapon + " with them as they neared the " + crimeRoom + ".";
				}
				if(itemSelect == 6) {
					recapLine2 = "Knowing what they had to do, the killer grabbed the " + murderWeapon + " on their way to " + victim + ".";
				}
				if(itemSelect == 7) {
					recapLine2 = "As they sailed toward the " + crimeRoom + " the murderer acquired the " + murderWeapon + ".";
				}
				if(itemSelect == 8) {
					recapLine2 = "On their way to join " + victim + ", the murderer caught sight of the " + murderWeapon + " and took it with them.";
				}
			}
			
			//Implicate Everyone
			if(mysteryManager.WeaponPuzzle == 3) {
				// WeaponPuzzle 3 uses the everyone-handled-it sentences. A WeaponPuzzle value
				// outside 0 to 5 matches none of the three groups.
				int itemSelect = UnityEngine.Random.Range(0,9);
				
				if(itemSelect == 0) {
					recapLine2 = "Everyone handled the " + murderWeapon + " this evening. The suspect that had it last seized the opportunity to use it.";
				}
				if(itemSelect == 1) {
					recapLine2 = "Being quite clever, the murderer knew that we all handled the " + murderWeapon + " tonight. Everyone would be implicated.";
				}
				if(itemSelect == 2) {
					recapLine2 = "Cleverly, the killer knew that everyone who had the " + murderWeapon + " this evening would be suspected of the murder.";
				}
				if(itemSelect == 3) {
					recapLine2 = "The murderer already had the " + murderWeapon + " on their person when they entered the " + crimeRoom + ".";
				}
				if(itemSelect == 4) {
					recapLine2 = "The killer planned the crime down to the last detail, and knew that anyone who held the " + murderWeapon + " would be a suspect.";
				}
				if(itemSelect == 5) {
					recapLine2 = "Knowing that they weren't the only person to handle the " + murderWeapon + " tonight, it was the perfect choice for the murderer.";
				}
				if(itemSelect == 6) {
					recapLine2 = "Ingeniously, the murderer planned to use the weapon that everyone had hanlded at some point in the evening, the " + murderWeapon + ".";
				}
				if(itemSelect == 7) {
					recapLine2 = "It was the perfect crime. The killer knew that using the " + murderWeapon + " would implicate everyone here tonight.";
				}
				if(itemSelect == 8) {
					recapLine2 = "The murderer walked right into the " + crimeRoom + " through the doorway carrying the " + murderWeapon + " under their arm.";
				}
			}
			
			
			//Add audio cues as well as text to match the weapon selection
			if(murderWeapon == "knife" || murderWeapon == "axe") {
				// Weapon names are matched exactly in lower case, and several share one event; for
				// example, hammer, candlestick, cricket bat, oar and poker all use the bludgeon
				// event. An unlisted weapon leaves weaponAudio at its previous value.
				weaponAudio = "Play_murder_stab";
			}
			if(murderWeapon == "pistol") {
				weaponAudio = "Play_murder_pistolShot";
			}
			if(murderWeapon == "rifle") {
				weaponAudio = "Play_murder_shotgun";
			}
			if(murderWeapon == "poison") {
				weaponAudio = "Play_murder_poison";
			}
			if(murderWeapon == "hammer" || murderWeapon == "candlestick"  || murderWeapon == "cricket bat" || murderWeapon == "oar" || murderWeapon == "poker") {
				weaponAudio = "Play_murder_bludgeon";
			}		
			if(murderWeapon == "rope" || murderWeapon == "piano wire") {
				weaponAudio = "Play_murder_strangle";
			}
			if(murderWeapon == "pillow") {
				weaponAudio = "Play_murder_smother";
			}
			//Break recap into three separate lines
			CarriageReturn(recapLine2, recapLine2.Length);
			// Same hand-off through newLine as for recapLine1.
			recapLine2 = newLine;	
		}
		
		// Each motive appends two sentences to recapLine3, and the second starts with a space. On
		// a first pass recapLine3 is null, and C# concatenation with null yields just the new
		// text. For example, Revenge with picks 2 then 1 in the Study gives "The murderer would
		// finally have their revenge. The murderer boldly strolled into the Study and...".
		if(recapScene == 3) {
			
			// Motives are matched exactly with a capital first letter. A motive matching none of
			// the seven names appends nothing.
			if(murderMotive == "Blackmail") {
			
				int itemSelect = UnityEngine.Random.Range(0,5);
			
				if(itemSelect == 0) {
					recapLine3 = recapLine3 + "They had enough of the blackmail.";
				}
				if(itemSelect == 1) {
					recapLine3 = recapLine3 + "Being blackmailed was just too much.";
				}
				if(itemSelect == 2) {
					recapLine3 = recapLine3 + "The years of blackmail had taken their toll.";
				}
				if(itemSelect == 3) {
					recapLine3 = recapLine3 + "The many years of blackmail stregnthened the killer's resolve.";
				}
				if(itemSelect == 4) {
					recapLine3 = recapLine3 + "They resented being blackmailed over such a petty thing.";
				}
				
				//Pick second sentence
				itemSelect = UnityEngine.Random.Range(0,5);
				
				// The second Range(0,5) pick is made independently of the first, so any of the 5 ×
				// 5 = 25 sentence pairings can appear.
				if(itemSelect == 0) {
					recapLine3 = recapLine3 + " The murderer pleaded with " + victim + ", but it did no good.";
				}
				if(itemSelect == 1) {
					recapLine3 = recapLine3 + " The murderer attempted to reason with " + victim + ", but " + mysteryManager.victimPronoun + " only laughed.";
				}
				if(itemSelect == 2) {
					recapLine3 = recapLine3 + " The murderer confronted " + victim + " and demanded " + mysteryManager.victimPronoun + " end it. An argument ensued.";
				}
				if(itemSelect == 3) {
					recapLine3 = recapLine3 + " There was an argument. And then...";
				}
				if(itemSelect == 4) {
					recapLine3 = recapLine3 + " The murderer attempted to explain the delay in payment, but " + victim + " was having none of it.";
				}
				
			}
			
			if(murderMotive == "Revenge") {
				int itemSelect = UnityEngine.Random.Range(0,5);
			
				if(itemSelect == 0) {
					recapLine3 = recapLine3 + "They had wanted revenge for years.";
				}
				if(itemSelect == 1) {
					recapLine3 = recapLine3 + "The killer planned this revenge down to the last detail.";
				}
				if(itemSelect == 2) {
					recapLine3 = recapLine3 + "The murderer would finally have their revenge.";
				}
				if(itemSelect == 3) {
					recapLine3 = recapLine3 + "The killer demanded satisfaction.";
				}
				if(itemSelect == 4) {
					recapLine3 = recapLine3 + "After all this time they would finally have revenge.";
				}
				
				itemSelect = UnityEngine.Random.Range(0,5);
			
				if(itemSelect == 0) {
					recapLine3 = recapLine3 + " Believing they were unobserved, the murderer slipped into the " + crimeRoom + ". And then...";
				}
				if(itemSelect == 1) {
					recapLine3 = recapLine3 + " The murderer boldly strolled into the " + crimeRoom + " and...";
				}
				if(itemSelect == 2) {
					recapLine3 = recapLine3 + " Making sure that no other guests noticed, the murderer made their way to the " + crimeRoom + ".";
				}
				if(itemSelect == 3) {
					recapLine3 = recapLine3 + " Seemingly unobserved, the murderer slipped into the " + crimeRoom + " to face their rival.";
				}
				if(itemSelect == 4) {
					recapLine3 = recapLine3 + " The murderer anticipated this final confrontation with relish.";
				}
			}
			
			if(murderMotive == "Insanity") {
		
				int itemSelect = UnityEngine.Random.Range(0,5);
			
				if(itemSelect == 0) {
					recapLine3 = recapLine3 + "They had been driven to insanity.";
				}
				if(itemSelect == 1) {
					recapLine3 = recapLine3 + "The killer was clearly insane. " + victim + " drove them to it.";
				}
				if(itemSelect == 2) {
					recapLine3 = recapLine3 + victim + " drove them to insanity over time.";
				}
				if(itemSelect == 3) {
					recapLine3 = recapLine3 + "Being insane, our murderer had completely taken leave of their senses.";
				}
				if(itemSelect == 4) {
					recapLine3 = recapLine3 + "The killer was overwhelmed with insanity.";
				}
				
				//Pick second sentence
				itemSelect = UnityEngine.Random.Range(0,5);
				
				if(itemSelect == 0) {
					recapLine3 = recapLine3 + " A puppet to their own condition, the murderer simply reacted and...";
				}
				if(itemSelect == 1) {
					recapLine3 = recapLine3 + " Before they knew what was happening...";
				}
				if(itemSelect == 2) {
					// Reads accusedWeapon again; it holds the same value as murderWeapon.
					recapLine3 = recapLine3 + " The murderer tightened their grip on the " + accusationScript.accusedWeapon + " and...";
				}
				if(itemSelect == 3) {
					recapLine3 = recapLine3 + " It only took a moment and...";
				}
				if(itemSelect == 4) {
					recapLine3 = recapLine3 + " In a flash the murderer advanced...";
				}
			}
			
			if(murderMotive == "Jealousy") {
		
				int itemSelect = UnityEngine.Random.Range(0,5);
			
				if(itemSelect == 0) {
					recapLine3 = recapLine3 + "They had been jealous for far too long.";
				}
				if(itemSelect == 1) {
					recapLine3 = recapLine3 + "The killer was driven to it by jealousy.";
				}
				if(itemSelect == 2) {
					recapLine3 = recapLine3 + "Jealousy had reared its ugly head.";
				}
				if(itemSelect == 3) {
					recapLine3 = recapLine3 + "There was only one way to escape the jealousy.";
				}
				if(itemSelect == 4) {
					recapLine3 = recapLine3 + "The killer was consumed with jealousy.";
				}
				
				//Pick second sentence
				itemSelect = UnityEngine.Random.Range(0,5);
				
				if(itemSelect == 0) {
					recapLine3 = recapLine3 + " They argued until the killer could take no more. And then...";
				}
				if(itemSelect == 1) {
					recapLine3 = recapLine3 + " A heated argument ensued...";
				}
				if(itemSelect == 2) {
					recapLine3 = recapLine3 + " " + victim + " knew of their feelings, but just didn't care.";
				}
				if(itemSelect == 3) {
					recapLine3 = recapLine3 + " Unable to control it any longer, the murderer flew into a jealous rage.";
				}
				if(itemSelect == 4) {
					recapLine3 = recapLine3 + " As a victim of that green-eyed monster, the murderer took matters into their own hands...";
				}
			}
			
			if(murderMotive == "Hatred") {
				int itemSelect = UnityEngine.Random.Range(0,5);
			
				if(itemSelect == 0) {
					recapLine3 = recapLine3 + "The killer had hated " + victim + " for years.";
				}
				if(itemSelect == 1) {
					recapLine3 = recapLine3 + "Years of hatred had taken their toll.";
				}
				if(itemSelect == 2) {
					recapLine3 = recapLine3 + "The killer was seething with hatred.";
				}
				if(itemSelect == 3) {
					recapLine3 = recapLine3 + "The killer had hated " + victim + " SO much...";
				}
				if(itemSelect == 4) {
					recapLine3 = recapLine3 + "The killer's hatred had only grown over time.";
				}
				
				itemSelect = UnityEngine.Random.Range(0,5);
			
				if(itemSelect == 0) {
					recapLine3 = recapLine3 + " Able to take it no longer, the murderer slipped unseen into the " + crimeRoom + " and...";
				}
				if(itemSelect == 1) {
					recapLine3 = recapLine3 + " With relish the murderer entered the " + crimeRoom + " and confronted " + victim + ".";
				}
				if(itemSelect == 2) {
					recapLine3 = recapLine3 + " The devious and diabolical murderer had devised this down to the last detail.";
				}
				if(itemSelect == 3) {
					recapLine3 = recapLine3 + " Our cold and caculating murderer had crafted this crime down to the last detail.";
				}
				if(itemSelect == 4) {
					recapLine3 = recapLine3 + " Unable to contain it any longer the murderer made their way to the " + crimeRoom + " and...";
				}

			}
			
			if(murderMotive == "Love") {
				int itemSelect = UnityEngine.Random.Range(0,5);
			
				if(itemSelect == 0) {
					recapLine3 = recapLine3 + "Unrequited love had driven them to it.";
				}
				if(itemSelect == 1) {
					recapLine3 = recapLine3 + victim + "'s rejection was more than the killer could handle.";
				}
				if(itemSelect == 2) {
					recapLine3 = recapLine3 + "If the killer couldn't have " + victim + "'s love, no one could.";
				}
				if(itemSelect == 3) {
					recapLine3 = recapLine3 + "The killer never got over " + victim + ".";
				}
				if(itemSelect == 4) {
					recapLine3 = recapLine3 + "Being rejected in love was too much.";
				}
				
				//Pick second sentence
				itemSelect = UnityEngine.Random.Range(0,5);
				
				if(itemSelect == 0) {
					recapLine3 = recapLine3 + " The murderer made one last plea for affection. But " + victim + " only laughed.";
				}
				if(itemSelect == 1) {
					recapLine3 = recapLine3 + " When " + mysteryManager.victimPronoun + " had dismissed the murderer's affections for the last time...";
				}
				if(itemSelect == 2) {
					recapLine3 = recapLine3 + " The murderer's love had sent them into a blind rage and...";
				}
				if(itemSelect == 3) {
					recapLine3 = recapLine3 + " In the heat of the moment, the murderer lost control and...";
				}
				if(itemSelect == 4) {
					recapLine3 = recapLine3 + " After " + mysteryManager.victimPronoun + " scoffed at the murderer's heartfelt emotions, our killer reacted quickly...";
				}
			}
			
			if(murderMotive == "Money") {
				int itemSelect = UnityEngine.Random.Range(0,5);
			
				if(itemSelect == 0) {
					recapLine3 = recapLine3 + "It was the greed for money that forced the killer's hand.";
				}
				if(itemSelect == 1) {
					recapLine3 = recapLine3 + "It was the love of money that drove them to murder.";
				}
				if(itemSelect == 2) {
					recapLine3 = recapLine3 + "Tantalized by money, the killer knew what they had to do.";
				}
				if(itemSelect == 3) {
					recapLine3 = recapLine3 + "They did it for the money. The murder was a means to an end.";
				}
				if(itemSelect == 4) {
					recapLine3 = recapLine3 + "In need of money, the killing would lead to a sizable profit.";
				}
				
				if(itemSelect == 0) {
					recapLine3 = recapLine3 + " Believing they were unobserved, the murderer slipped into the " + crimeRoom + ". And then...";
				}
				if(itemSelect == 1) {
					recapLine3 = recapLine3 + " The murderer boldly strolled into the " + crimeRoom + " and...";
				}
				if(itemSelect == 2) {
					recapLine3 = recapLine3 + " Making sure that no other guests noticed, the murderer made their way to the " + crimeRoom + "...";
				}
				if(itemSelect == 3) {
					recapLine3 = recapLine3 + " Seemingly unobserved, the murderer slipped into the " + crimeRoom + " and...";
				}
				if(itemSelect == 4) {
					recapLine3 = recapLine3 + " " + victim + " suspected nothing until it was too late...";
				}
			}
			
				
			//Break recap into three separate lines
			CarriageReturn(recapLine3, recapLine3.Length);
			// Same hand-off through newLine; the wrapped line replaces the unwrapped one.
			recapLine3 = newLine;	
		}
			
	}
	
	/// <summary>
	/// Wraps text by cutting it into fixed-size chunks, 40 characters for the first and 37 for each
	/// later one. After each chunk, the last space seen so far becomes a newline. The result goes
	/// to the newLine field rather than being returned, and every caller passes line.Length as
	/// length.
	/// </summary>
	void CarriageReturn(string line, int length) {
		newLine = string.Empty;
		// tabNum is 40 only for the first pass; the loop's update clause sets it to 37 after every
		// pass.
		int tabNum = 40;
		int i;
		
		// Trace for length 100: 0+40 ≤ 100, so characters 0 to 39 are appended and broken, and i
		// becomes 40. Next 40+37 = 77 ≤ 100, so characters 40 to 76 are appended and broken, and i
		// becomes 77. Then 77+37 = 114 > 100 ends the loop. A line under 40 characters skips the
		// loop with i still 0.
		for (i = 0; i + tabNum <= length; tabNum = 37) {
			newLine = newLine + line.Substring(i, tabNum);
			// LastIndexOf searches the whole accumulated newLine. Spaces already turned into
			// newlines no longer count, so the break lands on the last remaining space of the text
			// so far, normally inside the newest chunk.
			int lastSpaceIndex = newLine.LastIndexOf(" ");
			newLine = newLine.Remove(lastSpaceIndex, 1);
			newLine = newLine.Insert(lastSpaceIndex, "\n");
			// i advances by the full chunk length, not to the break position. Since a newline only
			// replaces one space, no characters are skipped or repeated and the text keeps its
			// length.
			i = i + tabNum; 
		}
		// if we don't need to, we don't execute
		if(i + tabNum > length)
		{
			// The loop only exits once i + tabNum exceeds length, so this branch runs whenever
			// reached. It appends the unwrapped tail from i, which is empty if i equals length; in
			// the 100-character trace this is characters 77 to 99.
			newLine = newLine + line.Substring(i);
		}
	}
	
}
