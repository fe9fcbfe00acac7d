/*
 * Stores the motive chosen on a pressed button in the shared AccusationScript and moves the recap
 * on to scene 3. With the mobile UI, a press only records the choice and swaps the continue space
 * for a continue button, so Continue must be called afterwards to close the panel and advance. On
 * other platforms a single press does both.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class AccusationMotiveButton : MonoBehaviour {

    public GameObject AccusationObject;
    private AccusationScript accusationScript;
    public GameObject RecapObject;
    private RecapScript recapScript;
    public GameObject ContinueButton;
    public GameObject ContinueSpace;
    private GameObject audioObject;
    private AudioManager audioManager;

	// Use this for initialization
	void Start () {
        // Caches components once. ButtonPress and Continue need Start to have run and a scene
        // object named AudioManager to exist.
        accusationScript = AccusationObject.GetComponent<AccusationScript>();
        recapScript = RecapObject.GetComponent<RecapScript>();
        audioObject = GameObject.Find("AudioManager");
        audioManager = audioObject.GetComponent<AudioManager>();
    }
	
	// Update is called once per frame
	void Update () {
	
	}

    public void ButtonPress() {
        if (GameDataScript.mobileUI)
        {
            // The button's child Text label is the motive string that CheckAccusation later
            // compares with the mystery's motive.
            accusationScript.accusedMotive = gameObject.GetComponentInChildren<Text>().text;
            ContinueButton.SetActive(true);
            ContinueSpace.SetActive(false);
        }
        if (!GameDataScript.mobileUI)
        {
            accusationScript.accusedMotive = gameObject.GetComponentInChildren<Text>().text;
            accusationScript.MotiveAccusationPanel.SetActive(false);
            accusationScript.accusationStageMotives = false;
            // The scene number is set before ContinueRecap so that the recap resumes past the
            // motive step.
            recapScript.recapScene = 3;
            accusationScript.clickableArea.enabled = false;
            recapScript.ContinueRecap();

        }
        audioManager.PlayEvent("Play_UI_select_click", audioManager.gameObject);
    }

    public void Continue()
    {
        accusationScript.MotiveAccusationPanel.SetActive(false);
        accusationScript.accusationStageMotives = false;
        recapScript.recapScene = 3;
        accusationScript.clickableArea.enabled = false;
        recapScript.ContinueRecap();
        audioManager.PlayEvent("Play_UI_impact_click", audioManager.gameObject);
    }
}
