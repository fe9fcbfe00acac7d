/*
 * Runs a hidden passage hotspot in a room. SecretPassageSetup fits the BoxCollider2D and position
 * to the room named by passageFrom, and it needs the collider that Start caches. The first click
 * while not accusing slides the false wall aside, marks the passage discovered, shows the passage
 * text box naming gameManager.crimeSceneName and widens the click area. A later click fades the
 * transition curtain in, switches off every room, suspect, weapon and evidence object, switches on
 * the crime-scene room and hands off to the curtain's TransitionToRoom.
 */
using UnityEngine;
using System.Collections;

public class SecretPassageScript : MonoBehaviour {

	public GameObject falseWall;
	public GameObject textBoxObject;
	SecretPassageTextBox textBox;
	MysteryManager gameManager;
	public GameObject GameManager;
	BoxCollider2D trigger;
	public string passageFrom;
	public bool passageDiscovered; 

	public GameObject transitionCurtain;
	TransitionCurtainScript transitionCurtainScript;

	private float alpha;

	private float falseWallTarget = -3.7f;

	public GameObject AchievementObject;
	AchievementUnlockedScript achievementUnlocked;

	#region audio stuff

	GameObject audioManager;
	AudioManager audio;

	#endregion

	public IEnumerator TriggerSecretPassage () {
		//Triggers audio, if needed
		if(falseWall.activeSelf) {
			audio.PlayEvent ("Play_SFX_secretPassage", gameObject);
		}

		//Move the door open
		float falseWallX = falseWall.transform.position.x;
		// The wall slides 3.7 units left of where it starts, 0.03 per step, so about 124 steps;
		// each wait lasts at least a frame, so the slide takes longer at low frame rates.
		falseWallTarget = falseWallX + -3.7f;
		falseWallX = falseWall.transform.position.x;
		while (falseWallX > falseWallTarget) {
			falseWall.transform.position = new Vector3 (falseWallX, falseWall.transform.position.y, falseWall.transform.position.z);
			yield return new WaitForSeconds(0.01f);
			falseWallX -= 0.03f;
		}
		falseWall.SetActive (false);
	}

	public void SecretPassageSetup () {

		//Changes the size of the collider, depending on the room
		if (passageFrom == "Dining Room") {
			trigger.offset = new Vector2(3.68f, 1.5f);
			trigger.size = new Vector2 (0.51f, 0.89f);
		}
		if (passageFrom == "Billiard Room") {
			trigger.offset = new Vector2(5.4f, 0.48f);
			trigger.size = new Vector2 (0.43f, 2.55f);
		}
		if (passageFrom == "Trophy Room") {
			trigger.offset = new Vector2(4.62f, 1.45f);
			trigger.size = new Vector2 (0.59f, 1.11f);
		}
		if (passageFrom == "Drawing Room") {
			trigger.offset = new Vector2(5.51f, -1.41f);
			trigger.size = new Vector2 (0.58f, 0.65f);
			gameObject.transform.position = new Vector3 (-6.5f, 0.75f, 16f);
		}
		if (passageFrom == "Music Room") {
			trigger.offset = new Vector2(4.96f, 0.98f);
			trigger.size = new Vector2 (0.72f, 0.76f);
			gameObject.transform.position = new Vector3 (-6.5f, 0.81f, 16f);
		}
		if (passageFrom == "Study") {
			trigger.offset = new Vector2(6.72f, 0.61f);
			trigger.size = new Vector2 (0.47f, 0.72f);
			gameObject.transform.position = new Vector3 (-6.5f, 0.24f, 16f);
		}
		if (passageFrom == "Kitchen") {
			trigger.offset = new Vector2(3.63f, -0.06f);
			trigger.size = new Vector2 (0.42f, 0.43f);
			gameObject.transform.position = new Vector3 (-6.5f, 0.51f, 16f);
		}
		if (passageFrom == "Parlour") {
			trigger.offset = new Vector2(5.78f, -1.62f);
			trigger.size = new Vector2 (0.45f, 0.5f);
			gameObject.transform.position = new Vector3 (-6.5f, 0.6f, 16f);
		}
		if (passageFrom == "Front Hall") {
			trigger.offset = new Vector2(2.83f, -0.94f);
			trigger.size = new Vector2 (0.7f, 0.78f);
			gameObject.transform.position = new Vector3 (-6.5f, -0.16f, 16f);
		}
		if (passageFrom == "Grand Ballroom") {
			trigger.offset = new Vector2(3.05f, -0.94f);
			trigger.size = new Vector2 (0.7f, 0.5f);
		}
		if (passageFrom == "Gallery") {
			trigger.offset = new Vector2(3.76f, -0.52f);
			trigger.size = new Vector2 (0.67f, 0.49f);
		}
	}
	
	void OnMouseDown () {
		//If the game isn't in accusation mode
		if (!(gameManager.accusationState)) {
			// and the passage has been discovered
			if (passageDiscovered) {
				// Move you the next room
				StartCoroutine (UsingTheSecretPassage ());
				// The achievement is stored both in PlayerPrefs and in the static field, so only
				// the first trip through any passage unlocks it.
				if (GameDataScript.SecretPassageAchievement == 0) {
					//Store into prefs
					PlayerPrefs.SetInt ("SecretPassageAchievement", 1);
					//Set local data
					GameDataScript.SecretPassageAchievement = 1;
					achievementUnlocked.achievementText = "Secret Passage Used";
					AchievementObject.SetActive (true);
					achievementUnlocked.UnlockAchievement ();
				}
			
			}
			// OR the passage has yet to be discovered
			if (!passageDiscovered) {
				//Show the false wall open
				//Set the Passage Description text to active
				StartCoroutine (TriggerSecretPassage ());
				// Set after the discovered branch above has been checked, so the click that
				// reveals the passage does not also travel through it; the next click does.
				passageDiscovered = true;
				textBoxObject.SetActive (true);
				textBox.roomName = gameManager.crimeSceneName;
				textBox.fromRoom = passageFrom;
				// The Vector2 cast drops z to 0; the text box's own Update then pushes it to -6.
				textBox.gameObject.transform.position = (Vector2)this.transform.position;
				textBox.textOn = true;
				//Reset the Click Box
				ResetClickableArea ();
			}
		}
	}

	IEnumerator UsingTheSecretPassage() {

		audio.PlayEvent ("Play_SFX_footsteps_shoes", audioManager);

		SpriteRenderer sprite = transitionCurtain.GetComponent <SpriteRenderer> ();
		// The curtain fades from clear to opaque in 0.01 steps (about 100) or in 0.03 steps on iOS
		// (about 34), each step waiting at least one frame.
		if(!GameDataScript.isIOS){
			alpha = 0;
			while (alpha < 1.0f)
			{
				sprite.color = new Color(1f, 1f, 1f, alpha);
				yield return new WaitForSeconds (.001f);
				alpha = alpha + .01f;
			}
		}
		if(GameDataScript.isIOS){
			alpha = 0;
			while (alpha < 1.0f)
			{
				sprite.color = new Color(1f, 1f, 1f, alpha);
				yield return new WaitForSeconds (.001f);
				alpha = alpha + .03f;
			}
		}
		// While transition takes place,
		// Turn off all the rooms, characters, weapons, and evidence
		foreach (Transform room in gameManager.Rooms) {
			room.gameObject.SetActive(false);
		}
		foreach (Transform suspect in gameManager.suspects) {
			suspect.gameObject.SetActive(false);
		}
		foreach (Transform weapon in gameManager.Weapons) {
			weapon.gameObject.SetActive(false);
		}
		foreach (Transform evidence in gameManager.Evidence) {
			evidence.gameObject.SetActive(false);
		}
		foreach (Transform motiveEvidence in gameManager.MotiveEvidence) {
			motiveEvidence.gameObject.SetActive(false);
		}
		
		//Turn on the next room
		foreach (Transform room in gameManager.Rooms) {
			// Rooms are matched by Transform name against the crime-scene name, so the target
			// room's GameObject name must equal it.
			if (room.name == gameManager.crimeSceneName) {
				room.gameObject.SetActive(true);
			}
		}
		//Triggers the shader effect
		transitionCurtainScript.TransitionToRoom ();
		gameObject.SetActive(false);
	}

	void Start () {
		trigger = gameObject.GetComponent <BoxCollider2D> ();
		gameManager = GameManager.GetComponent("MysteryManager") as MysteryManager;
		textBox = textBoxObject.GetComponent ("SecretPassageTextBox") as SecretPassageTextBox;

		#region audio stuff
		audioManager = GameObject.Find("AudioManager");
		audio = audioManager.GetComponent ("AudioManager") as AudioManager;
		#endregion

		transitionCurtainScript = transitionCurtain.GetComponent <TransitionCurtainScript> ();

		achievementUnlocked = AchievementObject.GetComponent <AchievementUnlockedScript> ();
	}

	/// <summary>
	/// Returns the trigger to a 1 by 3.5 box at the object's origin, replacing the smaller
	/// room-specific box used before discovery.
	/// </summary>
	void ResetClickableArea () {
		trigger.offset = new Vector2(0f, 0f);
		trigger.size = new Vector2 (1f, 3.5f);
	}
	
	void Update () {
	
	}
}
