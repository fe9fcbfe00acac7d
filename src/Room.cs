/*
 * Drives one room of the estate: it reveals corpses assigned to it, swaps its sprite for the
 * secret-passage variant, and starts and stops room audio. The name field defaults to the
 * GameObject's name in Awake, and Update and SetSecretPassage compare against it, while OnEnable
 * and SetLocationAudio compare gameObject.name. SetLocationAudio fills the three ambience event
 * names that OnEnable later plays, so it has to run before the room is enabled for those names to
 * take effect. OnEnable and OnDisable pair the Play_MUS_ and Mute_MUS_ events for underscoring.
 */
using UnityEngine;

public class Room : MonoBehaviour {
	public string name;
	
	// Room Extras
	public GameObject secretPassageObject;
	SecretPassageScript secretPassage;
	public GameObject corpse;
	public GameObject corpse2;
	public GameObject corpse3;
	
	public bool isMurderScene;

	public string underscoring = string.Empty;

	#region audio stuff
	
	GameObject audio;
	AudioManager audioManager;
	
	GameObject currentRoomObj;
	GameObject leftRoomObj;
	GameObject rightRoomObj;
	
	public string currentRoomAudio;
	public string leftRoomAudio;
	public string rightRoomAudio;
	#endregion
	void Awake () {
		// An empty name set in the inspector is replaced by the GameObject's name, so a blank
		// field still matches by the object's name.
		if(name.Length == 0){
			name = gameObject.name;
		}
	}
	void Start () {
		#region audio stuff
		audio = GameObject.Find("AudioManager");
		audioManager = audio.GetComponent ("AudioManager") as AudioManager;
		
		currentRoomObj = GameObject.Find ("CurrentRoom");
		leftRoomObj = GameObject.Find ("LeftRoom");
		rightRoomObj = GameObject.Find ("RightRoom");
		#endregion
		
		secretPassage = secretPassageObject.GetComponent ("SecretPassageScript") as SecretPassageScript;
	}

	public void SetMurderSceneStatus(bool status) {
		isMurderScene = status;
	}
	
	public bool GetMurdererSceneStatus() {
		return isMurderScene;
	}
	
	void Update () {
		// Each frame, any corpse whose BloodStains.currentRoom equals this room's name is switched
		// on; nothing here switches one off again.
		if (corpse.GetComponent<BloodStains> ().currentRoom == name) {
			corpse.SetActive (true);
		}
		if(corpse2.GetComponent<BloodStains> ().currentRoom == name) {
			corpse2.SetActive (true);
		}
		if(corpse3.GetComponent<BloodStains> ().currentRoom == name) {
			corpse3.SetActive (true);
		}
	}
	
	public void SetSecretPassage () {
		//A terrible Dictionary, with fake Values
		GameObject spriteDictionary = GameObject.Find ("SpriteDictionary");
		SpriteDictionaryScript spriteDictionaryScript
			= spriteDictionary.GetComponent <SpriteDictionaryScript> ();
		
		SpriteRenderer sprRndr = gameObject.GetComponent <SpriteRenderer> ();
		
		// Each name matches at most one branch; a name not listed leaves the current sprite
		// unchanged.
		if (name == "Dining Room") {
			sprRndr.sprite = spriteDictionaryScript.dining;
		}
		if (name == "Billiard Room") {
			sprRndr.sprite = spriteDictionaryScript.billiard;
		}
		if (name == "Music Room") {
			sprRndr.sprite = spriteDictionaryScript.music;
		}
		if (name == "Trophy Room") {
			sprRndr.sprite = spriteDictionaryScript.trophy;
		}
		if (name == "Front Hall") {
			sprRndr.sprite = spriteDictionaryScript.hall;
		}
		if (name == "Drawing Room") {
			sprRndr.sprite = spriteDictionaryScript.drawing;
		}
		if (name == "Kitchen") {
			sprRndr.sprite = spriteDictionaryScript.kitchen;
		}
		if (name == "Study") {
			sprRndr.sprite = spriteDictionaryScript.study;
		}
		if (name == "Parlour") {
			sprRndr.sprite = spriteDictionaryScript.parlour;
		}
		if (name == "Grand Ballroom") {
			sprRndr.sprite = spriteDictionaryScript.ballroom;
		}
		if (name == "Gallery") {
			sprRndr.sprite = spriteDictionaryScript.gallery;
		}
	}

	void OnDisable () {
		// Only rooms with an underscoring cue send the mute; the event name is the cue with a
		// Mute_MUS_ prefix, matching the Play_MUS_ event sent from OnEnable.
		if (underscoring != string.Empty) {
			audioManager.PlayEvent ("Mute_MUS_"+underscoring, audio); 
		}
	}

	void OnEnable () {
		// Looked up again because OnEnable can run before Start has cached these, even during the
		// intro, when the underscore below still plays.
		audio = GameObject.Find("AudioManager");
		audioManager = audio.GetComponent ("AudioManager") as AudioManager;
		// GameObject.Find returns only active objects, so the ambience and passage steps are
		// skipped while the intro object is present and active.
		if(GameObject.Find ("GameIntroObject") == null) {
			#region audio stuff
			currentRoomObj = GameObject.Find ("CurrentRoom");
			leftRoomObj = GameObject.Find ("LeftRoom");
			rightRoomObj = GameObject.Find ("RightRoom");
			
			// Each ambience event is sent on a separate object found by name, one each for the
			// current, left and right room.
			audioManager.PlayEvent (currentRoomAudio, currentRoomObj);
			audioManager.PlayEvent (leftRoomAudio, leftRoomObj);
			audioManager.PlayEvent (rightRoomAudio, rightRoomObj);
			#endregion
			
			secretPassage = secretPassageObject.GetComponent ("SecretPassageScript") as SecretPassageScript;
			// Matches on gameObject.name rather than the name field; the passage object is only
			// switched on here, never off.
			if(secretPassage.passageFrom == gameObject.name) {
				secretPassageObject.SetActive (true);
			}
		}
		// This runs even during the intro.
		if (underscoring != string.Empty) {
			audioManager.PlayEvent ("Play_MUS_"+underscoring, audio); 
		}
	}

	public void SetLocationAudio(){
		#region audio stuff
		// THIS IS ALL THE MAPS
		if(GameDataScript.EstateMap == 1) {

			if(gameObject.name == "Dining Room") {
				currentRoomAudio = "Play_DiningRm_StAMB";
				leftRoomAudio = "Play_RainExt_AMB";
				rightRoomAudio = "Play_RainExt_AMB";
			}
			if(gameObject.name == "Front Hall") {
				currentRoomAudio = "Play_Hall_StAMB";
				leftRoomAudio = "Play_Gallery_AMB";
				rightRoomAudio = "Play_Kitchen_AMB";
			}
			if(gameObject.name == "Trophy Room") {
				// Trophy Room uses the Gallery ambience as its own current-room event.
				currentRoomAudio = "Play_Gallery_StAMB";
				leftRoomAudio = "Play_RainExt_AMB";
				rightRoomAudio = "Play_Hall_AMB";
			}
			if(gameObject.name == "Kitchen") {
				currentRoomAudio = "Play_Kitchen_StAMB";
				leftRoomAudio = "Play_Hall_AMB";
				rightRoomAudio = "Play_RainExt_AMB";
			}
			if(gameObject.name == "Study") {
				currentRoomAudio = "Play_Study_StAMB";
				leftRoomAudio = "Play_Gallery_AMB";
				rightRoomAudio = "Play_RainExt_AMB";
			}
			if(gameObject.name == "Drawing Room") {
				currentRoomAudio = "Play_DrawingRm_StAMB";
				leftRoomAudio = "Play_RainExt_AMB";
				rightRoomAudio = "Play_Gallery_AMB";
			}
			if(gameObject.name == "Parlour") {
				currentRoomAudio = "Play_Parlour_StAMB";
				leftRoomAudio = "Play_BilliardRm_AMB";
				rightRoomAudio = "Play_RainExt_AMB";
			}
			if(gameObject.name == "Billiard Room") {
				currentRoomAudio = "Play_BilliardRm_StAMB";
				leftRoomAudio = "Play_RainExt_AMB";
				rightRoomAudio = "Play_Parlour_AMB";
			}
			if(gameObject.name == "Gallery") {
				currentRoomAudio = "Play_Gallery_StAMB";
				leftRoomAudio = "Play_Hall_AMB";
				rightRoomAudio = "Play_Study_AMB";
			}
		}
		if(GameDataScript.EstateMap == 2) {
			
			if(gameObject.name == "Dining Room") {
				currentRoomAudio = "Play_DiningRm_StAMB";
				leftRoomAudio = "Play_Hall_AMB";
				rightRoomAudio = "Play_Kitchen_AMB";
			}
			if(gameObject.name == "Front Hall") {
				currentRoomAudio = "Play_Hall_StAMB";
				leftRoomAudio = "Play_DrawingRm_AMB";
				rightRoomAudio = "Play_DiningRm_AMB";
			}
			if(gameObject.name == "Trophy Room") {
				currentRoomAudio = "Play_Gallery_StAMB";
				leftRoomAudio = "Play_BallRm_AMB";
				rightRoomAudio = "Play_RainExt_AMB";
			}
			if(gameObject.name == "Kitchen") {
				currentRoomAudio = "Play_Kitchen_StAMB";
				leftRoomAudio = "Play_DiningRm_AMB";
				rightRoomAudio = "Play_RainExt_AMB";
			}
			if(gameObject.name == "Study") {
				currentRoomAudio = "Play_Study_StAMB";
				leftRoomAudio = "Play_DiningRm_AMB";
				rightRoomAudio = "Play_RainExt_AMB";
			}
			if(gameObject.name == "Drawing Room") {
				currentRoomAudio = "Play_DrawingRm_StAMB";
				leftRoomAudio = "Play_MusicRm_AMB";
				rightRoomAudio = "Play_Hall_AMB";
			}
			if(gameObject.name == "Music Room") {
				// The Music Room's own event is a State_ event rather than a Play_ event, yet
				// OnEnable sends it through PlayEvent like the others.
				currentRoomAudio = "State_MUS_InMusicRm";
				leftRoomAudio = "Play_RainExt_AMB";
				rightRoomAudio = "Play_DrawingRm_AMB";
			}
			if(gameObject.name == "Billiard Room") {
				currentRoomAudio = "Play_BilliardRm_StAMB";
				leftRoomAudio = "Play_RainExt_AMB";
				rightRoomAudio = "Play_BallRm_AMB";
			}
			if(gameObject.name == "Grand Ballroom") {
				currentRoomAudio = "Play_BallRm_StAMB";
				leftRoomAudio = "Play_BilliardRm_AMB";
				rightRoomAudio = "Play_GalleryRm_AMB";
			}
		}
		#endregion
	}
}
