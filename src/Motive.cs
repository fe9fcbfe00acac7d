/*
 * Names a motive, using its GameObject's name when none is set.
 */
using UnityEngine;

public class Motive : MonoBehaviour {

	public string name;

	// Use this for initialization
	void Awake () {
		if(name.Length == 0) {		
			name = this.gameObject.name;		
		}
	}
	
	void Start () {
	
	}

	void Update () {
	
	}
}
