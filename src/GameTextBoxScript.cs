/*
 * Shows the game's message box, a UI Text filled from messageText, and turns a click on it into
 * the next step of whatever sequence is running. Other scripts set messageText and raise textOn or
 * beginAccusation; Update then repositions and shows the box every frame while either flag holds.
 * OnMouseDown clears those flags and hides the box. It then checks flags on the intro, accusation
 * and game-end scripts, calling their next stage, or loads the menu once either script reports
 * gameOver. setAccusationText builds a random sentence naming murderer, weapon, scene and motive.
 */
using UnityEngine;

public class GameTextBoxScript : MonoBehaviour
{

    #region box variables

    int boxWidth;
    int boxHeight;
    MysteryManager gameManager;
    public GameObject GameManager;

    public GameObject TextBox;
    public GameObject textBoxText;
    UnityEngine.UI.Text text;

    public GameObject IntroGameObject;
    IntroductionScript gameIntro;

    public GameObject policeObject;
    Police police;

    public GameObject UIManager;
    UIManagerScript uiManager;

    public GUISkin guiSkin;
    /// <summary>
    /// Update copies this into the Text every frame while a display flag is set, so writers fill it
    /// before or alongside raising textOn.
    /// </summary>
    public string messageText;

    public bool textOn;
    bool textShown;
    public bool playerAccusation;
    /// <summary>
    /// Latches the random gather message so it is picked once per accusation rather than every
    /// frame.
    /// </summary>
    public bool setGatherText;

    public Texture triangle;

    public GameObject Clock;
    ClockTic clockTic;


    public GameObject accusationObject;
    AccusationScript accusationScript;

    public bool detectiveAccusation;
    public string detectiveAccusationText;
    public bool detectiveWon;

    public bool beginAccusation;
    #endregion

    #region misc variabes
    public bool evidence;

    GameObject audioObject;
    AudioManager audioManager;

    bool audioPlaying;

    public GameObject GameEndObject;
    GameEndScript gameEndScript;
    #endregion

    /// <summary>
    /// Caches the components of the linked objects; the AudioManager is looked up by object name.
    /// </summary>
    void Awake ()
    {
        clockTic = Clock.GetComponent<ClockTic>();
        gameManager = GameManager.GetComponent<MysteryManager>();
        accusationScript = accusationObject.GetComponent<AccusationScript>();

        gameIntro = IntroGameObject.GetComponent<IntroductionScript>();

        audioObject = GameObject.Find("AudioManager");
        audioManager = audioObject.GetComponent<AudioManager>();

        police = policeObject.GetComponent<Police>();

        text = textBoxText.GetComponent<UnityEngine.UI.Text>();

        gameEndScript = GameEndObject.GetComponent<GameEndScript>();

    }

    void Start ()
    {

    }

    void Update ()
    {
        if (beginAccusation) {
            setTextBoxPosition();
            if (!setGatherText) {
                // Range with int bounds excludes the upper one, so x is 0 to 3 and one of the four
                // texts is always chosen.
                int x = Random.Range(0, 4);
                if (x == 0) {
                    messageText = "The police arrive just in time\nto witness your reveal. The\nassembled guests and the\nauthorities wait in anticipation\nfor your explanation of what\nyou believe happened this\nevening.";
                }
                if (x == 1) {
                    messageText = "Constable Bobby appears on the\nscene just as you all begin\nto gather. The room falls\nsilent as they all wait for\nyour account of the evening's\nevents.";
                }
                if (x == 2) {
                    messageText = "As you all gather, Constable\nBobby arrives at the estate\njust in time for your\ndramatic reveal. Everyone looks\nto you as you begin recounting\nwhat happened.";
                }
                if (x == 3) {
                    messageText = "The suspects file into the\nroom followed by Constable\nBobby who just arrived on\nthe scene. You steady yourself\nas you take everyone through\nthe events of the evening.";
                }
                setGatherText = true;
            }
            text.text = messageText;
            TextBox.SetActive(true);
        }

        // Rewrites text and position every frame while textOn holds, so later edits to messageText
        // show without raising the flag again.
        if (textOn) {
            setTextBoxPosition();

            text.text = messageText;

            TextBox.SetActive(true);
            textShown = true;
        }
    }

    //if close button is pressed
    void OnMouseDown() {


        // Several flags can be true at once, and each branch below runs in turn; deactivating this
        // object does not stop the rest of the handler in the same click.
        if (textOn) {

            textOn = false;
            textShown = false;

            gameObject.SetActive(false);
        }

        // While the intro is up, each click advances it.
        if (IntroGameObject.activeSelf) {
            gameIntro.ContinueIntro();
        }

        // Ends the gathering text and hands control to the recap.
        if(beginAccusation) {
            accusationScript.SegueToRecap();
            beginAccusation = false;
            gameObject.SetActive(false);
        }

        if (detectiveAccusation) {
            detectiveAccusation = false;
            detectiveWon = false;
            accusationScript.Confession();
            gameObject.SetActive(false);
        }

        // Once either script has ended the game, the click stops in-game music and sound and loads
        // the Menu scene; the end-game calls further down then do nothing because their gameOver
        // guards fail.
        if(accusationScript.gameOver || gameEndScript.gameOver) {

            audioManager.PlayEvent("Stop_MUS_InGame", audioObject.gameObject);
            audioManager.PlayEvent("Stop_SFX_InGame", audioObject.gameObject);


            Application.LoadLevel("Menu");
        }

        // Each flag raised by a GameEndScript first stage sends this click to that ending's next
        // stage; for the death ending that is the monologue.
        if(gameEndScript.playerIsKilled) {
            gameEndScript.PlayerIsMurderedPart1();
        }

        if(gameEndScript.killerEscapes) {
            gameEndScript.KillerEscaped();
        }

        if(gameEndScript.policeArrive) {
            gameEndScript.PoliceBungle();
        }
        
        if(evidence) {
            accusationScript.Confession();
        }



        TextBox.SetActive(false);
    }

    /// <summary>
    /// Clearing the flags here stops a reactivated box from showing old text before a script asks
    /// for it.
    /// </summary>
    void OnDisable() {
        textOn = false;
        textShown = false;
    }

    /// <summary>
    /// Appends one of ten sentence forms to whatever detectiveAccusationText already holds and
    /// writes the result straight to the Text component, not through messageText.
    /// </summary>
    void setAccusationText() {

        // A motive outside the seven listed leaves this empty, so the sentence has a blank where
        // the motive phrase goes.
        string murderMotive = string.Empty;

        if(gameManager.murderMotive == "Insanity") {
            murderMotive = "out of insanity";
        }
        if (gameManager.murderMotive == "Blackmail") {
            murderMotive = "because of the blackmail";
        }
        if (gameManager.murderMotive == "Revenge") {
            murderMotive = "to get revenge";
        }
        if (gameManager.murderMotive == "Money") {
            murderMotive = "for the money";
        }
        if (gameManager.murderMotive == "Jealousy") {
            murderMotive = "out of jealousy";
        }
        if (gameManager.murderMotive == "Hatred") {
            murderMotive = "out of hatred";
        }
        if (gameManager.murderMotive == "Love") {
            murderMotive = "because of unrequited love";
        }

        // 0 to 9 inclusive; each value picks a different word order over the same four facts.
        int switchInt = UnityEngine.Random.Range(0, 10);

        if (switchInt == 0) {
            detectiveAccusationText = detectiveAccusationText + " I believe it was done in the " + gameManager.crimeSceneName + " with the " + gameManager.murderWeaponName + ". And " + gameManager.murdererName + " did it " + murderMotive + "!";
        }
        if (switchInt == 1) {
            detectiveAccusationText = detectiveAccusationText + " " + gameManager.murdererName + " commited the crime in the " + gameManager.crimeSceneName + " with the " + gameManager.murderWeaponName + " " + murderMotive + ".";
        }
        if (switchInt == 2) {
            detectiveAccusationText = detectiveAccusationText + " " + gameManager.murdererName + " did it " + murderMotive + " with the " + gameManager.murderWeaponName + " in the " + gameManager.crimeSceneName + ".";
        }
        if (switchInt == 3) {
            detectiveAccusationText = detectiveAccusationText + " The murder was committed " + murderMotive + " by " + gameManager.murdererName + " with the " + gameManager.murderWeaponName + " in the " + gameManager.crimeSceneName + ".";
        }
        if (switchInt == 4) {
            detectiveAccusationText = detectiveAccusationText + " The deed was done in the " + gameManager.crimeSceneName + " by " + gameManager.murdererName + " " + murderMotive + " with the " + gameManager.murderWeaponName + ".";
        }
        if (switchInt == 5) {
            detectiveAccusationText = detectiveAccusationText + " I say that it the murder was committed by " + gameManager.murdererName + " with the " + gameManager.murderWeaponName + " in the " + gameManager.crimeSceneName + " " + murderMotive + ".";
        }
        if (switchInt == 6) {
            detectiveAccusationText = detectiveAccusationText + " I believe " + gameManager.murdererName + " committed the crime " + murderMotive + " with the " + gameManager.murderWeaponName + " in the " + gameManager.crimeSceneName + ".";
        }
        if (switchInt == 7) {
            detectiveAccusationText = detectiveAccusationText + " Evidence shows that " + gameManager.murdererName + " commited the crime in the " + gameManager.crimeSceneName + " with the " + gameManager.murderWeaponName + " " + murderMotive + ".";
        }
        if (switchInt == 8) {
            detectiveAccusationText = detectiveAccusationText + " My investigation shows that " + gameManager.murdererName + " did it " + murderMotive + " with the " + gameManager.murderWeaponName + " in the " + gameManager.crimeSceneName + ".";
        }
        if (switchInt == 9) {
            detectiveAccusationText = detectiveAccusationText + " I\'ve deduced that " + gameManager.murdererName + " did it " + murderMotive + " with the " + gameManager.murderWeaponName + " in the " + gameManager.crimeSceneName + ".";
        }

        text.text = detectiveAccusationText;

        textShown = true;
    }

    public void setTextBoxPosition() {
        // Uses integer division on the screen size: on 1920×1080 this gives (860, 540, -6).
        TextBox.gameObject.transform.position = new Vector3(((Screen.width / 2) - (100)), ((Screen.height / 2)), -6f);
    }
}
