using UnityEngine;

public class WeaponManager : MonoBehaviour
{

	// Use this for initialization
	void Start ()
    {
        //Iterate through all child objects and disable all of them.
        for (int i = 0; i < transform.childCount; i++)
        {
            // Every child starts inactive, whether or not it has a Weapon. For weapons, this also
            // runs OnDisable and sends their mute cue.
            transform.GetChild(i).gameObject.SetActive(false);
        }
    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
