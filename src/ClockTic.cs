/*
 * Runs a turn-based clock for a murder mystery. Each frame, Update compares turnCount with the
 * last value it saw, and on a change TicTok swaps the clock face sprite and clears the
 * once-per-turn flags. Depending on the turn, Update kills the second and third victims when
 * multiple murders are on, moves their corpses and the living suspects, destroys the dead
 * suspect's marker and plays a scream from one side. It also sounds the half-hour gong, starts
 * music, drives tutorial prompts, rolls for a random ending after turn 20 and has SuspectManager
 * relocate suspects every third turn. Every branch relies on the references Awake caches.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class ClockTic : MonoBehaviour {
	[Header("Clock")]
	public int turnCount;
	/// <summary>
	/// Last turnCount that Update has reacted to. Start copies turnCount in, so the starting value
	/// does not trigger TicTok.
	/// </summary>
	private int wasTurnCount;
	/// <summary>
	/// Set once when the half-hour gong fires and never cleared in this class, so the gong and the
	/// hurrying music play at most once.
	/// </summary>
	public bool halfHour;
	private MysteryManager mysteryManager;
	private SuspectManager suspectManager;
	private DetectiveManager detectiveManager;
	public GameObject CharacterManager, DetectiveManager, gameManager, tutorialObject;
	private TutorialScript tutorial;
	public GameObject spriteDictionary;
	private SpriteDictionaryScript spriteDictionaryScript;


	
	private Image image;

	[Header("Character Control")]
	public GameObject map;
	public GameObject Sargent;
	private Police police;
	public bool multipleMurder;
	/// <summary>
	/// Index into mysteryManager.suspects of the victim being killed, reused by the marker cleanup
	/// in the same block.
	/// </summary>
	private int newVictim;
	/// <summary>
	/// Threshold for the end roll. It starts at 1 and grows by one after each missed roll.
	/// </summary>
	private int percentOfEnd = 1;
	/// <summary>
	/// Limits the end roll to one per turn value; TicTok clears it when the turn changes.
	/// </summary>
	private bool chanceOfEnd;
	/// <summary>
	/// Stops a murder block from repeating each frame. It is set after each extra murder and
	/// cleared at turn 15 so the third murder can follow.
	/// </summary>
	private bool newVictimSet;
	public GameObject corpse, corpse2, corpse3;
	private bool tutorialTic;
	private bool tutorialRed;
	/// <summary>
	/// Limits relocation to one per turn value; TicTok clears it.
	/// </summary>
	private bool suspectRelocated;


	[Header ("ClockSprites")]
	public Sprite Clock01;
	public Sprite Clock02;
	public Sprite Clock03;
	public Sprite Clock04;
	public Sprite Clock05;
	public Sprite Clock06;
	public Sprite Clock07;
	public Sprite Clock08;
	public Sprite Clock09;
	public Sprite Clock10;
	public Sprite Clock11;
	public Sprite Clock12;
	public Sprite Clock13;
	public Sprite Clock14;
	public Sprite Clock15;
	public Sprite Clock16;
	public Sprite Clock17;
	public Sprite Clock18;
	public Sprite Clock19;
	public Sprite Clock20;
	public Sprite Clock21;
	public Sprite Clock22;
	public Sprite Clock23;
	public Sprite Clock24;
	public Sprite Clock25;
	public Sprite Clock26;
	public Sprite Clock27;
	public Sprite Clock28;
	public Sprite Clock29;
	public Sprite Clock30;
	public Sprite Clock31;
	public Sprite Clock32;
	public Sprite Clock33;
	public Sprite Clock34;
	public Sprite Clock35;
	/// <summary>
	/// Copy of turnCount used to choose the sprite; the tutorial clamp also writes 19 here.
	/// </summary>
	private int oClock;

	[Header("Misc")]
	//time for audio
	private GameObject audioObject;
	private AudioManager audioManager;
	private bool racingMusicSet;
	public GameObject theHall;
	private GameObject rightRoomObj, leftRoomObj,centerRoomObj;

	public GameObject GameEndObject;
	private GameEndScript gameEndScript;
	private bool gameOver;




	/// <summary>
	/// Caches components from Inspector references and from scene objects found by name. Awake runs
	/// before Start and Update, so these are set before the first frame's checks.
	/// </summary>
	void Awake ()
	{
		police = Sargent.GetComponent<Police>();
		suspectManager = CharacterManager.GetComponent<SuspectManager>();
		detectiveManager = DetectiveManager.GetComponent<DetectiveManager>();
		mysteryManager = gameManager.GetComponent<MysteryManager>();
		image = gameObject.GetComponent<Image>();
		tutorial = tutorialObject.GetComponent<TutorialScript>();
		audioObject = GameObject.Find("AudioManager");
		audioManager = audioObject.GetComponent<AudioManager>();
		rightRoomObj = GameObject.Find("RightRoom");
		leftRoomObj = GameObject.Find("LeftRoom");
		centerRoomObj = GameObject.Find("CurrentRoom");
		spriteDictionaryScript = spriteDictionary.GetComponent<SpriteDictionaryScript>();
		gameEndScript = GameEndObject.GetComponent<GameEndScript>();

	}

	void Start () {
		wasTurnCount = turnCount;
	}
	
	/// <summary>
	/// Runs only when Update sees turnCount change. Each test matches one value, so turn 7 shows
	/// Clock07, and a count outside 1 to 35 leaves the current sprite. Clearing the two flags at
	/// the end reopens the end roll and the relocation for the new turn.
	/// </summary>
	void TicTok ()
	{
		oClock = turnCount;
		//correctly place the sprite to the clock count
		if (oClock == 1) {
			image.sprite = Clock01;
		}
		if (oClock == 2) {
			image.sprite = Clock02;
		}
		if (oClock == 3) {
			image.sprite = Clock03;
		}
		if (oClock == 4) {
			image.sprite = Clock04;
		}
		if (oClock == 5) {
			image.sprite = Clock05;
		}
		
		if (oClock == 6) {
			image.sprite = Clock06;
		}
		
		if (oClock == 7) {
			image.sprite = Clock07;
		}
		if (oClock == 8) {
			image.sprite = Clock08;
		}
		if (oClock == 9) {
			image.sprite = Clock09;
		}
		if (oClock == 10) {
			image.sprite = Clock10;
		}
		
		if (oClock == 11) {
			image.sprite = Clock11;
		}
		
		if (oClock == 12) {
			image.sprite = Clock12;
		}
		if (oClock == 13) {
			image.sprite = Clock13;
		}
		if (oClock == 14) {
			image.sprite = Clock14;
		}
		if (oClock == 15) {
			image.sprite = Clock15;
		}
		
		if (oClock == 16) {
			image.sprite = Clock16;
		}
		
		if (oClock == 17) {
			image.sprite = Clock17;
		}
		if (oClock == 18) {
			image.sprite = Clock18;
		}
		if (oClock == 19) {
			image.sprite = Clock19;
		}
		if (oClock == 20) {
			image.sprite = Clock20;
		}
		if (oClock == 21) {
			image.sprite = Clock21;
		}
		
		if (oClock == 22) {
			image.sprite = Clock22;
		}
		
		if (oClock == 23) {
			image.sprite = Clock23;
		}
		if (oClock == 24) {
			image.sprite = Clock24;
		}
		if (oClock == 25) {
			image.sprite = Clock25;
		}
		
		if (oClock == 26) {
			image.sprite = Clock26;
		}
		
		if (oClock == 27) {
			image.sprite = Clock27;
		}
		if (oClock == 28) {
			image.sprite = Clock28;
		}
		if (oClock == 29) {
			image.sprite = Clock29;
		}
		if (oClock == 30) {
			image.sprite = Clock30;
		}
		if (oClock == 31) {
			image.sprite = Clock31;
		}
		
		if (oClock == 32) {
			image.sprite = Clock32;
		}
		
		if (oClock == 33) {
			image.sprite = Clock33;
		}
		if (oClock == 34) {
			image.sprite = Clock34;
		}
		if (oClock == 35) {
			image.sprite = Clock35;
		}

		chanceOfEnd = false;
		suspectRelocated = false;
	}
	
	void Update () {

		//this calls the TicTok() function when the turn count is changed
		if (wasTurnCount != turnCount) {
			TicTok();
			wasTurnCount = turnCount;
		}
		//When the turn counter is between 10 and 13
		if(turnCount > 9 && turnCount < 14 && mysteryManager.multipleMurder && !newVictimSet && map.activeSelf) 
		{
			
			//This loop searches for the chosen victim and kills them.
			for (int i = 0; i < mysteryManager.suspects.Count; i++) 
			{
				
				// The last suspect whose Character name equals secondVictim wins. If none matches,
				// newVictim keeps its earlier value, which starts at 0.
				if (mysteryManager.secondVictim == mysteryManager.suspects [i].GetComponent<Character> ().name) {
					newVictim = i;
				}
			}
			
			// The victim's currentRoom becomes empty, so it no longer equals any room name.
			mysteryManager.suspects [newVictim].GetComponent<Character> ().isDead = true;
			print (mysteryManager.suspects [newVictim].GetComponent<Character> ().name + " has been killed.");
			mysteryManager.suspects [newVictim].GetComponent<Character>().currentRoom = string.Empty;

			//This action is for the new corpse position.
			List<Transform> roomlist = new List<Transform>(mysteryManager.Rooms);

			// Rooms holding the first corpse are dropped, and corpse2 goes to the first room left
			// in Rooms order. Example: Rooms A, B, C with the first corpse in A leaves B and C, so
			// corpse2 lands in B.
			for(int i = 0; i < roomlist.Count; i++)
			{
				string check = roomlist[i].GetComponent<Room>().name;
				if(check == mysteryManager.corpse.GetComponent<BloodStains>().currentRoom)
				{
					print("This room was taken off the list: " + roomlist[i].GetComponent<Room>().name);
					roomlist.RemoveAt(i);
				}
			}

			corpse2.GetComponent<BloodStains>().currentRoom = roomlist[0].GetComponent<Room>().name;



			// Every living suspect is moved into corpse2's room, and newRoom and newCorpse are
			// left set on MysteryManager.
			for (int i = 0; i < mysteryManager.suspects.Count; i++) {
				if(mysteryManager.suspects[i].GetComponent<Character>().isDead == false)
				{
					mysteryManager.suspects [i].GetComponent<Character> ().currentRoom = roomlist[0].GetComponent<Room>().name;
					mysteryManager.newRoom = roomlist[0].GetComponent<Room>().name;
					
					mysteryManager.newCorpse = true;
				}
			}

			// Markers tagged SuspectMarker whose suspectMarker name equals the victim's name are
			// destroyed.
			List<GameObject> suspectMarkers = new List<GameObject>();
			suspectMarkers.AddRange(GameObject.FindGameObjectsWithTag("SuspectMarker"));
			
			//Remove the clicking guide from the corpse
			for(int i = 0; i < suspectMarkers.Count; i++)
			{
				string check = suspectMarkers[i].GetComponent<suspectMarker>().name;
				if(check == mysteryManager.suspects[newVictim].GetComponent<Character>().name)
				{
					DestroyObject(suspectMarkers[i]);
				}
			}
			//ugly implimentation of of the off screen sounds.
			if(GameDataScript.EstateMap == 0)
			{
				// For each estate layout, newRoom picks the right, centre or left neighbour
				// object, so the scream seems to come from that side. A room in none of the lists,
				// or an EstateMap other than 0 to 2, plays no scream.
				if(mysteryManager.newRoom == "Parlour" || mysteryManager.newRoom == "Front Hall" || mysteryManager.newRoom == "Study" )
				{
					audioManager.PlayEvent("Play_VO_Scream", rightRoomObj.gameObject);
				}
				if(mysteryManager.newRoom == "Dining Room" || mysteryManager.newRoom == "Music Room" || mysteryManager.newRoom == "Billiard Room")
				{
					audioManager.PlayEvent("Play_VO_Scream", centerRoomObj.gameObject);
				}
				if(mysteryManager.newRoom == "Trophy Room" || mysteryManager.newRoom == "Drawing Room" || mysteryManager.newRoom == "Kitchen")
				{
					audioManager.PlayEvent("Play_VO_Scream", leftRoomObj.gameObject);
				}
			}

			if(GameDataScript.EstateMap == 1)
			{
				if(mysteryManager.newRoom == "Kitchen" || mysteryManager.newRoom == "Gallery" || mysteryManager.newRoom == "Study" || mysteryManager.newRoom == "Dining Room")
				{
					audioManager.PlayEvent("Play_VO_Scream", rightRoomObj.gameObject);
				}
				if(mysteryManager.newRoom == "Front Hall" )
				{
					audioManager.PlayEvent("Play_VO_Scream", centerRoomObj.gameObject);
				}
				if(mysteryManager.newRoom == "Trophy Room" || mysteryManager.newRoom == "Drawing Room" || mysteryManager.newRoom == "Parlour" || mysteryManager.newRoom == "Billiard Room")
				{
					audioManager.PlayEvent("Play_VO_Scream", leftRoomObj.gameObject);
				}
			}

			if(GameDataScript.EstateMap == 2)
			{
				if(mysteryManager.newRoom == "Dining Room" || mysteryManager.newRoom == "Kitchen" || mysteryManager.newRoom == "Study" || mysteryManager.newRoom == "Trophy Room")
				{
					audioManager.PlayEvent("Play_VO_Scream", rightRoomObj.gameObject);
				}
				if(mysteryManager.newRoom == "Front Hall" || mysteryManager.newRoom == "Grand Ballroom")
				{
					audioManager.PlayEvent("Play_VO_Scream", centerRoomObj.gameObject);
				}
				if(mysteryManager.newRoom == "Billiard Room" || mysteryManager.newRoom == "Drawing Room" || mysteryManager.newRoom == "Music Room")
				{
					audioManager.PlayEvent("Play_VO_Scream", leftRoomObj.gameObject);
				}
			}

			// Without this flag the block would kill and move everyone again on every frame of
			// turns 10 to 13.
			newVictimSet = true;
		}

		// This runs before the half-hour check. If the second murder set newVictimSet and so held
		// back the gong, the gong plays at turn 15. The third murder needs turn 16 or later.
		if(turnCount == 15)
		{
			newVictimSet = false;
		}

		// Fires once from turn 10 on. A clock gong plays on the audio manager's own object if the
		// hall is active, and another plays on the left or right neighbour chosen from the current
		// room and the estate layout. The hurrying music then starts.
		if (turnCount >= 10 && halfHour == false && !newVictimSet)
		{
			halfHour = true;
			if (theHall.activeSelf) 
			{
				audioManager.PlayEvent ("Play_SFX_ClockGong", audioManager.gameObject);
			}

			// FindGameObjectWithTag returns a single object tagged Room, and that object's name
			// drives the side choice.
			GameObject currentRoomObj = GameObject.FindGameObjectWithTag("Room");
			string currentRoom = currentRoomObj.GetComponent<Room>().name;
			if(GameDataScript.EstateMap == 0)
			{
				if(currentRoom == "Study" || currentRoom == "Parlour" )
				{
					audioManager.PlayEvent ("Play_SFX_ClockGong", leftRoomObj.gameObject);
				}
				else
					audioManager.PlayEvent ("Play_SFX_ClockGong", rightRoomObj.gameObject);
			}
			if(GameDataScript.EstateMap == 1)
			{
				if(currentRoom == "Study" || currentRoom == "Gallery" || currentRoom == "Dining Room" || currentRoom == "Kitchen")
				{
					audioManager.PlayEvent ("Play_SFX_ClockGong",leftRoomObj.gameObject);
				}
				else
					audioManager.PlayEvent ("Play_SFX_ClockGong", rightRoomObj.gameObject);
			}

			if(GameDataScript.EstateMap == 2)
			{
				if(currentRoom == "Study" || currentRoom == "Trophy Room" || currentRoom == "Dining Room" || currentRoom == "Kitchen")
				{
					audioManager.PlayEvent ("Play_SFX_ClockGong", leftRoomObj.gameObject);
				}
				else
					audioManager.PlayEvent ("Play_SFX_ClockGong", rightRoomObj.gameObject);
			}
			audioManager.PlayEvent ("Play_MUS_Hurrying",audioManager.gameObject);
		}

		if(turnCount > 15 && mysteryManager.multipleMurder && !newVictimSet && map.activeSelf)
		{
			//This loop searches for the chosen victim and kills them.
			for (int i = 0; i < mysteryManager.suspects.Count; i++) 
			{
				
				if (mysteryManager.thirdVictim == mysteryManager.suspects [i].GetComponent<Character> ().name) {
					newVictim = i;
				}
			}

			mysteryManager.suspects [newVictim].GetComponent<Character> ().isDead = true;
			print (mysteryManager.suspects [newVictim].GetComponent<Character> ().name + " has been killed.");
			mysteryManager.suspects [newVictim].GetComponent<Character>().currentRoom = string.Empty;
			
			//This action is for the new corpse position.
			List<Transform> roomlist = new List<Transform>(mysteryManager.Rooms);
			
			// Rooms holding either earlier corpse are dropped. The i-- rechecks the same index
			// after a removal, so two matching rooms next to each other are both removed. corpse3
			// then takes the first room left.
			for(int i = 0; i < roomlist.Count; i++)
			{
				string check = roomlist[i].GetComponent<Room>().name;
				if(check == mysteryManager.corpse.GetComponent<BloodStains>().currentRoom || check == corpse2.GetComponent<BloodStains>().currentRoom)
				{
					print("This room was taken off the list: " + roomlist[i].GetComponent<Room>().name);
					roomlist.RemoveAt(i);
					i--;
				}
			}
			
			corpse3.GetComponent<BloodStains>().currentRoom = roomlist[0].GetComponent<Room>().name;
			
			
			
			// Living suspects are scattered to random rooms drawn from the full Rooms list, so a
			// corpse room can be picked.
			for (int i = 0; i < mysteryManager.suspects.Count; i++) {
				if(mysteryManager.suspects[i].GetComponent<Character>().isDead == false)
				{
					
					// The int overload of Random.Range excludes its max, so Count reaches the last
					// entry in Rooms.
					mysteryManager.suspects[i].GetComponent<Character>().currentRoom = mysteryManager.Rooms[Random.Range(0, mysteryManager.Rooms.Count)].GetComponent<Room>().name;
				}

			}

			List<GameObject> suspectMarkers = new List<GameObject>();
			suspectMarkers.AddRange(GameObject.FindGameObjectsWithTag("SuspectMarker"));

			//Remove the clicking guide from the corpse
			for(int i = 0; i < suspectMarkers.Count; i++)
			{
				string check = suspectMarkers[i].GetComponent<suspectMarker>().name;
				if(check == mysteryManager.suspects[newVictim].GetComponent<Character>().name)
				{
					DestroyObject(suspectMarkers[i]);
				}
			}
			// Nothing in this class clears the flag after turn 15, so the third murder happens
			// once.
			newVictimSet = true;
		}

		// clockExplained makes this prompt show only once.
		// It waits until the maid has left, so it does not cut into her other lines.
		if(GameDataScript.tutorial && turnCount >= 5 && map.activeSelf && !tutorial.clockExplained && tutorial.alpha <= 0)
		{
			StartCoroutine(tutorial.fadeIn());
			tutorial.tutorialStage = 100;
			tutorial.clockExplained = true;
		}

		// In the tutorial the clock is held at 19 every frame. This means the turn-20 music and
		// the end rolls below never run there, and tutorialRed lets the run-out prompt show only
		// once.
		if(GameDataScript.tutorial && turnCount >= 19)
		{
			if(!tutorialRed)
			{
				StartCoroutine(tutorial.fadeIn());
				tutorial.clockRanOut = true;
				tutorialRed = true;
			}

			turnCount = 19;
			oClock = 19;
		}

		if(turnCount == 20 && !racingMusicSet)
		{
		 	// At exactly turn 20 the hour gong and the racing music start; racingMusicSet keeps
		 	// them from restarting each frame.
		 	audioManager.PlayEvent ("Play_SFX_ClockHourGong", audioManager.gameObject);
			audioManager.PlayEvent ("Play_MUS_Racing", audioManager.gameObject);
			racingMusicSet = true;
		}

		if(turnCount > 20 && !map.activeSelf && !chanceOfEnd)
		{
			// Random.Range(0, 9) gives 0 to 8. With percentOfEnd at 1, a roll of 0 or 1 ends the
			// game, a chance of 2 in 9. Each miss raises the threshold, so the next chance is 3 in
			// 9, and so on. The roll only happens while the map is closed.
			int percent = Random.Range(0, 9);
			if (percent <= percentOfEnd) 
			{
				// endingRoll is 0 to 7. That gives murder 3 in 8, police 3 in 8, and escape 2 in 8.
				int endingRoll = Random.Range(0, 8);
				if(endingRoll < 3)
				{
					// gameOver stops the suspect relocation below from running again.
					gameEndScript.PlayerIsMurdered();
					gameOver = true;
				}
				if(endingRoll >= 3 && endingRoll < 6)
				{
					gameEndScript.PoliceArrive();
					gameOver = true;
				}
				if(endingRoll >= 6)
				{
					gameEndScript.MurdererEscapes();
					gameOver = true;
				}
			}
			if(percent > percentOfEnd)
			{
				percentOfEnd++;
			}
			chanceOfEnd = true;
		}

		if(gameOver == false && !suspectRelocated)
		{
			// Relocation happens on turns 3, 6, 9, 12, 15 and 18 while the game is not over, once
			// for each of those turn values.
			if(turnCount == 3 || turnCount == 6 || turnCount == 9 || turnCount == 12 || turnCount == 15 || turnCount == 18)
			{
				suspectManager.SuspectRelocate();
				suspectRelocated = true;
			}
		}
	}
		
}
