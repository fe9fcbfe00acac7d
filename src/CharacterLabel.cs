/*
 * Shows and hides the name plate for one character. The name plate is one of six label slots
 * chosen by suspectPosition. Every frame, Update hides or shows that slot depending on the
 * transparency of the tutorial character, the recap screen, the transition curtain, and the
 * accusation and game-end overlays. OnEnable requests a fade-in that completes once the covering
 * screen is half transparent. SetPosition writes the character's name into the slot's text,
 * wrapping long names onto two lines. Character sets messageText and suspectPosition before
 * calling SetPosition.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class CharacterLabel : MonoBehaviour {

    /// <summary>
    /// Selects which of label0 to label5 this instance controls; every branch below tests it.
    /// </summary>
    public int suspectPosition;
    public GameObject label0;
    public GameObject labelText0;
    public GameObject label1;
    public GameObject labelText1;
    public GameObject label2;
    public GameObject labelText2;
    public GameObject label3;
    public GameObject labelText3;
    public GameObject label4;
    public GameObject labelText4;
    public GameObject label5;
    public GameObject labelText5;

    Text text;
    public string messageText;

    public bool textOn;
    bool textShown;
    public bool playerAccusation;

    public GameObject transitionCurtain;
    TransitionCurtainScript transitionCurtainScript;

    //allows the character box to fade out in every except the game board
    public GameObject accusationObject;
    AccusationScript accusationScript;

    public GameObject recapObject;
    RecapScript recapScript;

    public GameObject gameEndObject;
    GameEndScript gameEndScript;

    //fadeout for the Frau Fender
    public GameObject tutorialCharacter;
    TutorialScript theFrau;

    /// <summary>
    /// fadingIn is raised by OnEnable and cleared once the label is shown.
    /// </summary>
    bool fadingIn, fadingOut;

    //get reference to the transition curtain script to fade back in 
    void Awake () {
        // All four referenced objects must be assigned, or Awake throws.
        transitionCurtainScript = transitionCurtain.GetComponent<TransitionCurtainScript>();
        recapScript = recapObject.GetComponent<RecapScript>();
        gameEndScript = gameEndObject.GetComponent<GameEndScript>();
        accusationScript = accusationObject.GetComponent<AccusationScript>();

        theFrau = tutorialCharacter.GetComponent<TutorialScript>();
    }
	
	void Start () {
	
	}
	
	void Update () {

        if (GameDataScript.tutorial) {
            // In the tutorial, slots 0 and 1 hide while the tutorial character is more than half
            // opaque and reappear below half, except while the recap is showing.
            if (theFrau.alpha > 0.5 && !recapScript.isActiveAndEnabled) {
                if (suspectPosition == 0 && label0  != null) {
                    label0.SetActive(false);
                }

                if (suspectPosition == 1 && label1  != null) {
                    label1.SetActive(false);
                }
            }

            if (theFrau.alpha < 0.5 && !recapScript.isActiveAndEnabled) {
                if (suspectPosition == 0 && label0 != null) {
                    label0.SetActive(true);
                }

                if (suspectPosition == 1 && label1 != null) {
                    label1.SetActive(true);
                }
            }
        }

        // With the recap active, the label waits until the recap is more than half transparent
        // before appearing, and the fade-in request ends.
        if (fadingIn && recapScript.isActiveAndEnabled) {
            if (suspectPosition == 0 && recapScript.alpha < 0.5) {
                label0.SetActive(true);
                fadingIn = false;
            }

            if (suspectPosition == 1 && recapScript.alpha < 0.5) {
                label1.SetActive(true);
                fadingIn = false;
            }

            if (suspectPosition == 2 && recapScript.alpha < 0.5) {
                label2.SetActive(true);
                fadingIn = false;
            }

            if (suspectPosition == 3 && recapScript.alpha < 0.5) {
                label3.SetActive(true);
                fadingIn = false;
            }

            if (suspectPosition == 4 && recapScript.alpha < 0.5) {
                label4.SetActive(true);
                fadingIn = false;
            }

            if (suspectPosition == 5 && recapScript.alpha < 0.5) {
                label5.SetActive(true);
                fadingIn = false;
            }
        } 

        //normal mode curtain is faded out
        else if (fadingIn) {
            if (suspectPosition == 0 && transitionCurtainScript.alpha < 0.5) {
                label0.SetActive(true);
                fadingIn = false;
            }

            if (suspectPosition == 1 && transitionCurtainScript.alpha < 0.5) {
                label1.SetActive(true);
                fadingIn = false;
            }

            if (suspectPosition == 2 && transitionCurtainScript.alpha < 0.5) {
                label2.SetActive(true);
                fadingIn = false;
            }

            if (suspectPosition == 3 && transitionCurtainScript.alpha < 0.5) {
                label3.SetActive(true);
                fadingIn = false;
            }

            if (suspectPosition == 4 && transitionCurtainScript.alpha < 0.5)
            {
                label4.SetActive(true);
                fadingIn = false;
            }

            if (suspectPosition == 5 && transitionCurtainScript.alpha < 0.5) {
                label5.SetActive(true);
                fadingIn = false;
            }
        }

        // Either overlay being more than half opaque hides the label.
        if (accusationScript.alpha > 0.5 || gameEndScript.alpha > 0.5) {
            if (suspectPosition == 0 && label0 != null) {
                label0.SetActive(false);
            }

            if (suspectPosition == 1 && label1 != null) {
                label1.SetActive(false);
            }

            if (suspectPosition == 2 && label2 != null) {
                label2.SetActive(false);
            }

            if (suspectPosition == 3 && label3 != null) {
                label3.SetActive(false);
            }

            if (suspectPosition == 4 && label4 != null) {
                label4.SetActive(false);
            }

            if (suspectPosition == 5 && label5 != null) {
                label5.SetActive(false);
            }
        }

        //reenables the labels and also buttons in the case of the player couldn't accuse
        if (gameEndScript.killerEscapes && gameEndScript.alpha <0.5 || gameEndScript.policeArrive && gameEndScript.alpha < 0.5) {
            if (suspectPosition == 0 && label0 != null) {
                label0.SetActive(true);
            }

            if (suspectPosition == 1 && label1 != null) {
                label1.SetActive(true);
            }

            if (suspectPosition == 2 && label2 != null) {
                label2.SetActive(true);
            }

            if (suspectPosition == 3 && label3 != null) {
                label3.SetActive(true);
            }

            if (suspectPosition == 4 && label4 != null) {
                label4.SetActive(true);
            }

            if (suspectPosition == 5 && label5 != null) {
                label5.SetActive(true);
            }
        }
    }

    public void SetPosition() {

        // Names over 16 characters wrap at the last space: "Reginald Worthington" (20 characters)
        // becomes "Reginald" over "Worthington". A long name with no space gives index -1 and
        // Remove throws.
        if (messageText.Length > 16) {
            int i = messageText.LastIndexOf(" ");
            messageText = messageText.Remove(i, 1);
            messageText = messageText.Insert(i, "\n");
        }

        // Both layouts resolve the Text the same way, from the slot matching suspectPosition.
        if (!GameDataScript.mobileUI) {
            if (suspectPosition == 0) {
                text = labelText0.GetComponent<Text>();
            }

            if (suspectPosition == 1) {
                text = labelText1.GetComponent<Text>();
            }

            if (suspectPosition == 2) {
                text = labelText2.GetComponent<Text>();
            }

            if (suspectPosition == 3) {
                text = labelText3.GetComponent<Text>();
            }

            if (suspectPosition == 4) {
                text = labelText4.GetComponent<Text>();
            }
        }

        if (GameDataScript.mobileUI) {
            if (suspectPosition == 0) {
                text = labelText0.GetComponent<Text>();
            }

            if (suspectPosition == 1) {
                text = labelText1.GetComponent<Text>();
            }

            if (suspectPosition == 2) {
                text = labelText2.GetComponent<Text>();
            }

            if (suspectPosition == 3) {
                text = labelText3.GetComponent<Text>();
            }

            if (suspectPosition == 4) {
                text = labelText4.GetComponent<Text>();
            }
        }

        // text is the cached field, so a slot with no branch above reuses whatever Text was
        // resolved last.
        text.text = messageText;
    }

    /// <summary>
    /// Hides this character's slot when the label object is disabled, as happens when the character
    /// leaves or is disabled.
    /// </summary>
    void OnDisable()
    {
        if (suspectPosition == 0 && label0  != null) {
            label0.SetActive(false);
        }

        if (suspectPosition == 1 && label1 != null) {
            label1.SetActive(false);
        }

        if (suspectPosition == 2 && label2 != null) {
            label2.SetActive(false);
        }

        if (suspectPosition == 3 && label3 != null) {
            label3.SetActive(false);
        }

        if (suspectPosition == 4 && label4 != null) {
            label4.SetActive(false);
        }

        if (suspectPosition == 5 && label5 != null) {
            label5.SetActive(false);
        }
    }

    void OnEnable()
    {
        // The actual showing happens in Update, once the covering screen fades below half.
        fadingIn = true;
    }
}
