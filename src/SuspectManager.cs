/*
 * Moves one randomly chosen living suspect to a different random room, unless the tutorial flag is
 * set. Awake caches the clock and the MysteryManager, and Start deactivates every child.
 * SuspectRelocate shuffles a copy of the suspect list, drops dead suspects and takes the first one
 * left. It then draws room indices until the room name differs, plays the suspect's leave
 * coroutine if it is active, and flags enterRoom when the new room is the one loaded in the scene.
 */
using UnityEngine;
using System.Collections.Generic;

public class SuspectManager : MonoBehaviour {

	public GameObject Clock;
	ClockTic clockTic;

	public GameObject gameManager;
	MysteryManager mysteryManager;

	string newRoom;

	void Awake () {
		clockTic = Clock.GetComponent<ClockTic>();
		mysteryManager = gameManager.GetComponent<MysteryManager>();
	}

	void Start () {
		for (int i = 0; i < transform.childCount; i++) {
			transform.GetChild(i).gameObject.SetActive(false);
		}
	}

	void Update () {
	}



	public void SuspectRelocate (){
		if (GameDataScript.tutorial == false) {

		// The copy keeps the shuffle from reordering mysteryManager.suspects itself.
		List<Transform> shuffledList = new List<Transform>(mysteryManager.suspects);

		// Fisher–Yates shuffle. The integer Range excludes its max, so r runs from i to Count-1;
		// with 3 suspects, i=0 draws r from 0 to 2.
		for (int i = 0; i < shuffledList.Count; i++) 
		{
		    Transform tmp = shuffledList[i];
		    int r = UnityEngine.Random.Range(i, shuffledList.Count);
		    shuffledList[i] = shuffledList[r];
		    shuffledList[r] = tmp;
		}

		// Stepping s back re-checks the element that shifted into slot s. For example, with [dead,
		// dead, alive], both dead entries are removed.
		for (int s = 0; s < shuffledList.Count; s++) {
			if (shuffledList[s].GetComponent<Character>().isDead == true) {
				
				shuffledList.RemoveAt(s);
				s--;

			}
		}

		// This yields a uniformly random living suspect. At least one must be alive, or indexing
		// an empty list throws.
		Transform suspect = shuffledList[0];
		Character suspectScript = suspect.GetComponent<Character>();
		newRoom = suspectScript.currentRoom;

		// The loop ends only when a room with a different name is drawn, so at least one of Rooms
		// 0 to 8 must differ from the current room.
		while (newRoom == suspectScript.currentRoom) {
			// The integer Random.Range excludes its max, giving 0 to 8. Rooms needs at least 9
			// entries.
			int randomRoom = Random.Range(0, 9);

			if (randomRoom == 0) {
				newRoom = mysteryManager.Rooms[0].name;
			}
			if (randomRoom == 1) {
				newRoom = mysteryManager.Rooms[1].name;
			}		
			if (randomRoom == 2) {
				newRoom = mysteryManager.Rooms[2].name;
			}		
			if (randomRoom == 3) {
				newRoom = mysteryManager.Rooms[3].name;
			}		
			if (randomRoom == 4) {
				newRoom = mysteryManager.Rooms[4].name;
			}		
			if (randomRoom == 5) {
				newRoom = mysteryManager.Rooms[5].name;
			}
			if (randomRoom == 6) {
				newRoom = mysteryManager.Rooms[6].name;
			}
			if (randomRoom == 7) {
				newRoom = mysteryManager.Rooms[7].name;
			}
			if (randomRoom == 8) {
				newRoom = mysteryManager.Rooms[8].name;
			}
		}

		suspectScript.currentRoom = newRoom;

		// Hidden suspects only have currentRoom updated; only an active one plays its leave
		// coroutine.
		if (suspect.gameObject.activeSelf) {
			StartCoroutine(suspectScript.LeaveTheRoom());
		}

		// FindGameObjectWithTag returns an active object tagged Room, or null if there is none.
		// Its GameObject name is compared with the new room name.
		GameObject thisRoom = GameObject.FindGameObjectWithTag("Room");
		Room roomScript = thisRoom.GetComponent<Room>();

		if (suspectScript.currentRoom == roomScript.name) {

			suspectScript.enterRoom = true;
		}

		Debug.LogWarning(suspectScript.name + " has moved to a new room.");
		}
	}
}
