/*
 * Drives the detective figure in a room. It fades him in or out with footstep sounds, shows a
 * fixed message when he is clicked and slides him onscreen when the police arrive. Awake links him
 * to the game manager, clock, sprite, label, footstep emitter and accusation script. OnEnable then
 * chooses between a fade-in and simply showing him at full opacity. StormOff picks a different
 * room and starts LeaveTheRoom, which ends by deactivating the object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Police : MonoBehaviour {

	public string name;
	public string currentRoom;
	public string fadeRoom;
	public bool isDead;
	public bool enterRoom;

	GameObject footstepEmitter;
	FootstepEmitterScript footstepEmitterScript;
	public string footstepAudio;
	MysteryManager gameManager;
	public GameObject Clock;
	ClockTic clockTic;
	public GameObject GameManager;
	public GameObject TextBox;

	public bool stormOff;
	public bool textOn;
	bool accusationTxtOn;

	public GameObject accusationObject;
	AccusationScript accusationScript;
	
	bool isSuspect;
	public bool isVictim;
	public bool isMurderer;

	SpriteRenderer sprite;
	public float alpha;

	public GameObject CharacterLabel;
	DetectiveLabel characterLabel; 

	void Start () {

		fadeRoom = currentRoom;

	}

	void Awake() {
		// An empty name in the Inspector falls back to the GameObject's name.
		if (name.Length == 0) {
				
			name = gameObject.name;	
		}

		clockTic = Clock.GetComponent<ClockTic>();
		gameManager = GameManager.GetComponent<MysteryManager>();
		sprite = gameObject.GetComponent<SpriteRenderer>();

		characterLabel = GetComponentInChildren<DetectiveLabel>();

		this.footstepEmitter = GameObject.Find("FootstepEmitter");
		this.footstepEmitterScript = this.footstepEmitter.GetComponent<FootstepEmitterScript>();

		accusationScript = accusationObject.GetComponent<AccusationScript>();
	}

	public void SetVictimStatus(bool status) {

		this.isVictim = status;

	} 

	void OnMouseDown() {

		// Clicks are ignored while the manager is in its accusation state.
		if (!gameManager.accusationState) {

			this.textOn = true;


			GameTextBoxScript textBoxScript = TextBox.GetComponent<GameTextBoxScript>();
			TextBox.SetActive(true);

			textBoxScript.textOn = true;

			textBoxScript.messageText = "Detective Plodder appears very\nbusy with his investigation.\nBest not to disturb him while\nhe's so deep in thought. You\nmight rupture something."; 

		}


	}
	
	// Update is called once per frame
	void Update () {
		
		


	
	}

	void OnEnable(){

		// Fades in only when flagged to enter and no weapon has been accused yet. The flag is
		// cleared so later enables just show him opaque.
		if (enterRoom && accusationScript.accusedWeapon == null) {

			StartCoroutine(EnterTheRoom());
			enterRoom = false;
		


		}else {
			alpha = 1.0f;
			sprite.color =  new Color(1.0f, 1.0f, 1.0f, alpha);

		}
	}
	
	void OnDisable(){
		
		this.textOn = false;
		stormOff=false;
		
	}
	
	public void StormOff (){
		
		// Works on a copy, so removing the current room leaves the manager's list untouched. The
		// first remaining room becomes the destination.
		List<Transform> rooms = new List<Transform>(gameManager.Rooms);
		
		for (int i=0;i<rooms.Count;i++){
			
			Transform tempRoom = rooms[i];
			
			if (tempRoom.GetComponent<Room>().name==this.currentRoom)
				rooms.RemoveAt(i);
			
		}
		
		Transform newRoom = rooms[0];
		
		this.currentRoom = newRoom.GetComponent<Room>().name;
		this.fadeRoom = this.currentRoom;
	
		StartCoroutine(LeaveTheRoom());

		
	}

	public IEnumerator LeaveTheRoom() {

		// The emitter is moved to the figure's position before it plays, so the footsteps come
		// from where he stands.
		this.footstepEmitterScript.footstepAudio = this.footstepAudio;

		this.footstepEmitter.transform.position = gameObject.transform.position;
		this.footstepEmitterScript.playLeavingFootsteps();

		SpriteRenderer sprite = gameObject.GetComponent<SpriteRenderer>();

		// Opacity drops by 0.05 every 0.02 seconds, about twenty steps or 0.4 seconds, before the
		// object deactivates itself.
		float alpha = 1.0f;
		
		while (alpha > 0.0f) {
	
		
			sprite.color =  new Color(1.0f,1.0f,1.0f, alpha);
			yield return new WaitForSeconds(0.02f);
			
			alpha -= 0.05f;
		}
		
		
		

			stormOff=false;


			gameObject.SetActive(false);

	}

	public IEnumerator EnterTheRoom() {

		this.footstepEmitterScript.footstepAudio = this.footstepAudio;
		
		this.footstepEmitter.transform.position = gameObject.transform.position;
		this.footstepEmitterScript.playEnteringFootsteps();

		
		// Opacity rises by 0.05 every 0.02 seconds.
		float alpha = 0.0f;
		
		while (alpha < 1.0f) {
			
			
			sprite.color =  new Color(1.0f,1.0f,1.0f, alpha);
			yield return new WaitForSeconds(0.02f);
			
			alpha += 0.05f;
		}
	}


	
	/// <summary>
	/// Slides two units left at 0.03 units per 0.01 seconds, about 67 steps. It then snaps to the
	/// exact target, since the last step can overshoot it.
	/// </summary>
	public IEnumerator PoliceAppear() {
		   Debug.LogWarning("Police should arrive now...");
				
			float policeX = gameObject.transform.position.x;
			float policeTarget = gameObject.transform.position.x-2f;
				
			
			while (policeX > policeTarget) {
				
				gameObject.transform.position = new Vector3 (policeX, gameObject.transform.position.y, gameObject.transform.position.z);		

				yield return new WaitForSeconds(0.01f);
			  
				policeX -= 0.03f;
			}	
			gameObject.transform.position = new Vector3 (policeTarget, gameObject.transform.position.y, gameObject.transform.position.z);

	}

	/// <summary>
	/// Moves him two units right, undoing the offset that PoliceAppear applies.
	/// </summary>
	public void ResetPolicePosition() {
		
		gameObject.transform.position = new Vector3 (gameObject.transform.position.x+2f, gameObject.transform.position.y , gameObject.transform.position.z);		
	}

}
