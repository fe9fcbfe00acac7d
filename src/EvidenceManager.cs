using UnityEngine;

/// <summary>
/// Hides all evidence when the scene starts.
/// </summary>
public class EvidenceManager : MonoBehaviour
{
    // Use this for initialization

    void Start ()
    {
        // Children are deactivated, not destroyed, so other code can reactivate them later. Each
        // one fires its OnDisable, and its music mute, if it was active.
        for (int i = 0; i< transform.childCount; i ++)
        {  transform.GetChild(i).gameObject.SetActive(false); }

    }
	
	// Update is called once per frame
	void Update ()
    {
		
	}
}
