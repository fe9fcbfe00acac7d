/*
 * Shows the achievement text a caller has set, then hides its own object after five seconds.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System.Collections.Generic;

public class AchievementUnlockedScript : MonoBehaviour {

    public string achievementText;
    public Text achTextObj;
    private float panelTarget;

    // Use this for initialization
    void Start () {
    }

   public void UnlockAchievement() {
        StartCoroutine(AchievmentUnlocked());
    }

    /// <summary>
    /// The MonoBehaviour that starts this coroutine drives it, yet it still deactivates this
    /// script's own object when the wait ends.
    /// </summary>
    public IEnumerator AchievmentUnlocked() {
        achTextObj.text = achievementText;
        yield return new WaitForSeconds(5);
        gameObject.SetActive(false);
    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
