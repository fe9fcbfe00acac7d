using UnityEngine;
using System.Collections.Generic;

public class MysteryManager : MonoBehaviour {

	public List<Transform> suspects;
	public List<Transform> Rooms;
	public List<Transform> Weapons;
	public List<Transform> Evidence;
	public List<Transform> MotiveEvidence;

	public string victimName;
	public string victimPronoun;
	public string murdererName;
	public string murderWeaponName;
	public string murderMotive;
	public string crimeSceneName;
	public string bodyLocation;
	public string murdererHanded;
	public string newRoom;
	public string secondVictim;
	public string thirdVictim;

	public int SuspectPuzzle;
	public int WeaponPuzzle;
	public int MotivePuzzle;
	public int RoomPuzzle;
	public int paradeScenario;
	public int puzzleOption;

	public bool accusationState;
	public bool multipleMurder;
	public bool newCorpse;
	public bool playerKilled;

	public GameObject corpse;

	public void ActivateAccusation () {
	}
}
