/*
 * Moves the constable to another room. DetectiveRelocate calls StormOff if the constable is
 * active. If it is inactive, a different random room is stored. enterRoom is set when that room
 * matches the name of the object tagged "Room", and suspectRelocated is then raised.
 */
using UnityEngine;
using UnityEngine.UI;

public class DetectiveManager : MonoBehaviour {

	public GameObject detective;
	public GameObject Clock;
	private Police police;
	private ClockTic clockTic;
	private string newRoom;
	public bool suspectRelocated;

	private void Awake () {
		clockTic = Clock.GetComponent<ClockTic> ();
	}

	// Use this for initialization
	void Start () {

		police = detective.GetComponent<Police> ();

	}

	// Update is called once per frame
	void Update () {

	}

	private void DetectiveRelocate(){

		if (detective.activeSelf)
		{
			police.StormOff();
		}
		if (!detective.activeSelf)
		{


			newRoom = police.currentRoom; // force loop
			// newRoom starts equal to the current room, so at least one draw happens. Drawing
			// repeats until a different room comes up, so the stored room always differs from the
			// starting one.
			while (newRoom == police.currentRoom){

				// The integer Random.Range excludes its upper bound, so the values are 0 to 8,
				// picking among nine rooms.
				var rand = Random.Range (0, 9);
				if (rand == 0){
					newRoom = "Billiard Room";
				}
				if (rand == 1){
					newRoom = "Music Room";
				}
				if (rand == 2) {
					newRoom = "Dining Room";
				}
				if (rand == 3) {
					newRoom = "Parlour";
				}
				if (rand == 4) {
					newRoom = "Kitchen";
				}
				if (rand == 5) {
					newRoom = "Drawing Room";
				}
				if (rand == 6) {
					newRoom = "Study";
				}
				if (rand == 7) {
					newRoom = "Trophy Room";
				}
				if (rand == 8) {
					newRoom = "Front Hall";
				}

			}
			police.currentRoom = newRoom;
		}
		GameObject thisRoom = GameObject.FindGameObjectWithTag ("Room");
		Room roomScript = thisRoom.GetComponent <Room> ();
		if (police.currentRoom == roomScript.name) {
			police.enterRoom = true;
		}
			
		suspectRelocated = true;
		print (police.name + " has moved to a new room.");
	}
		
}
