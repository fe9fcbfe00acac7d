using UnityEngine;

/// <summary>
/// ROOM MANAGER
/// Very Basic right now - just turns all children off at start.
/// </summary>

public class RoomManager : MonoBehaviour {
		
	/// <summary>
	/// Every child is turned off, whether or not it has a Room; the rooms array is unused.
	/// </summary>
	void Start () {
		//An array of all Rooms
		Room[] rooms = gameObject.GetComponentsInChildren<Room>();
		//loop through children & set Rooms off
		for (int i = 0; i < transform.childCount; i++) {
			transform.GetChild (i).gameObject.SetActive (false);
		}
	}		
	
	void Update () {
		
	
	}
}
