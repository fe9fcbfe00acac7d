/*
 * Gathers the case's building blocks (suspects, weapons, rooms, motives, evidence and motive
 * evidence) from tagged scene containers into public lists. Awake runs first and fills each list
 * with the direct children of the object carrying the matching tag. After that, other code reads
 * or replaces the lists through paired Get and Set methods. GetRooms also trims the room list in
 * place to suit the current estate map.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class MysteryPackage : MonoBehaviour
{
	Transform suspectList;
	public List<Transform> suspects;
	Transform weaponList;
	public List<Transform> Weapons;
	Transform roomList;
	public List<Transform> Rooms;
	Transform motiveList;
	public List<Transform> Motives;
	Transform evidenceList;
	public List<Transform> Evidence;
	Transform motiveEvidenceList;
	public List<Transform> MotiveEvidence;
	
	/// <summary>
	/// Each block finds its container by tag and appends every direct child Transform in hierarchy
	/// order. Nested grandchildren are not added, and the lists are appended to rather than
	/// cleared.
	/// </summary>
	void Awake()
	{
		if (!suspectList) {
			suspectList = GameObject.FindGameObjectWithTag("SuspectList").transform;
			
		}
		
		foreach(Transform suspect in suspectList) 
		{
			this.suspects.Add(suspect);
		}

		if (!weaponList) {
			weaponList = GameObject.FindGameObjectWithTag("WeaponList").transform;
			
		}
		
		foreach(Transform weapon in weaponList) 
		{
			this.Weapons.Add(weapon);
		}

		if (!roomList) {
			roomList = GameObject.FindGameObjectWithTag("RoomList").transform;
			
		}
		
		foreach(Transform room in roomList) 
		{
						
			this.Rooms.Add(room);
		}
	

		if (!motiveList) {
			motiveList = GameObject.FindGameObjectWithTag("MotiveList").transform;
			
		}
		
		foreach(Transform motive in motiveList) 
		{
			this.Motives.Add(motive);
		}

		if (!evidenceList) {
			evidenceList = GameObject.FindGameObjectWithTag("EvidenceList").transform;
			
		}
		
		foreach(Transform evidence in evidenceList) 
		{
			
			this.Evidence.Add(evidence);
		}

		if (!motiveEvidenceList) {
			motiveEvidenceList = GameObject.FindGameObjectWithTag("MotiveEvidenceList").transform;
			
		}
		
		foreach(Transform motiveEvidence in motiveEvidenceList) 
		{
			
			this.MotiveEvidence.Add(motiveEvidence);
		}
		

	}
	// Use this for initialization
	void Start () {
	
	}
	
	/// <summary>
	/// The Set methods store the caller's list reference itself, so later changes made through
	/// either reference are seen by both.
	/// </summary>
	public void SetSuspects(List<Transform> passedList) 
	{
		this.suspects = passedList;
	}
	
	public List<Transform> GetSuspects() 
	{
		return this.suspects;
	}

	public void SetWeapons(List<Transform> passedList) 
	{
		this.Weapons = passedList;
	}
	
	public List<Transform> GetWeapons() 
	{
		return this.Weapons;
	}

	public void SetRooms(List<Transform> passedList) 
	{
		this.Rooms = passedList;
	}
	
	/// <summary>
	/// Removes two rooms by name from the stored list itself, so the removal lasts and also affects
	/// anyone holding the list. For example, map 1 drops "Music Room" and "Grand Ballroom". Any map
	/// value other than 0, 1 or 2 returns the list unchanged.
	/// </summary>
	public List<Transform> GetRooms() 
	{



		if (GameDataScript.EstateMap == 0) {

		
						for (int k = 0; k < this.Rooms.Count; k++)
						{
							Room room = this.Rooms [k].GetComponent<Room> ();
							if( room.name == "Grand Ballroom" || room.name == "Gallery" ) {
								
								this.Rooms.RemoveAt (k);
								// RemoveAt shifts later items down one place. Stepping k back
								// makes the next pass check the item that moved into slot k
								// instead of skipping it.
								k--;
							}
						
						}

				}

		if (GameDataScript.EstateMap == 1) {
			
			
			for (int k = 0; k < this.Rooms.Count; k++)
			{
				Room room = this.Rooms [k].GetComponent<Room> ();
				if( room.name == "Music Room" || room.name == "Grand Ballroom" ) {
					
					this.Rooms.RemoveAt (k);
					k--;
				}
				
			}
			
		}


		if (GameDataScript.EstateMap == 2) {
			
			
			for (int k = 0; k < this.Rooms.Count; k++)
			{
				Room room = this.Rooms [k].GetComponent<Room> ();
				if( room.name == "Parlour" || room.name == "Gallery" ) {
					
					this.Rooms.RemoveAt (k);
					k--;
				}
				
			}
			
		}


		return Rooms;
	}	

	public void SetMotives(List<Transform> passedList) 
	{
		this.Motives = passedList;
	}
	
	public List<Transform> GetMotives() 
	{
		return this.Motives;
	}

	public void SetEvidence(List<Transform> passedList) 
	{
		this.Evidence = passedList;
	}
	
	public List<Transform> GetEvidence() 
	{
		return this.Evidence;
	}


	public void SetMotiveEvidence(List<Transform> passedList) 
	{
		this.MotiveEvidence = passedList;
	}
	
	public List<Transform> GetMotiveEvidence() 
	{
		return this.MotiveEvidence;
	}


	// Update is called once per frame
	void Update () 
	{	
	}




}
