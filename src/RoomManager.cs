using UnityEngine;

/// <summary>
/// ROOM MANAGER
/// Very Basic right now - just turns all children off at start.
/// </summary>

public class RoomManager : MonoBehaviour {
		
	/// <summary>
	/// Every child is turned off, whether or not it has a Room.
	/// </summary>
	void Start () {
		//loop through children & set Rooms off
		for (int i = 0; i < transform.childCount; i++) {
			transform.GetChild (i).gameObject.SetActive (false);
		}
	}		
	
	void Update () {
		
	
	}
}
