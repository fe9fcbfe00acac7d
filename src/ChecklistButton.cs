using UnityEngine;
using UnityEngine.UI;

//This script is for the buttons on the Game Board where the player can act on the Weapon Check, Alibi, and Motive
public class ChecklistButton : MonoBehaviour {

    public GameObject strikethrough;
    public GameObject buttonLabel;
    bool crossedOff = false;
    bool justPressed;

	// Use this for initialization
	void Start () {
		
	}

    //turns the strikethrough either on or off
    public void ButtonPress() {
        // Sets a one-shot flag so only one of the two branches below acts per press.
        justPressed = true;

        // The first branch clears justPressed, so the second can't undo it within the same press.
        if (crossedOff && justPressed) {
            strikethrough.SetActive(false);
            buttonLabel.SetActive(true);

            //crossedOff turns false because the button has been toggled to this state
            crossedOff = false;
            justPressed = false;
        }

        if (!crossedOff && justPressed) {
            // The crossed-off state shows the strikethrough in place of the label. Pressing again
            // restores the label.
            strikethrough.SetActive(true);
            buttonLabel.SetActive(false);

            //crossedOff turns true because the button has been toggled to this state
            crossedOff = true;
            justPressed = false;
        }
    }
	
	// Update is called once per frame
	void Update () {
		
	}
}
