/*
 * Drives one party guest in a mystery scene. The guest holds the testimony, dialogue and notebook
 * strings for one character. A click copies them into the shared interrogation text box, or, while
 * the game is accusing, names this character as the accused. Suspect, murderer and victim flags
 * are set and read by other scripts through small accessors. Other code places the guest in one of
 * five slots and splits the name for the label. StormOff moves the guest to another room and fades
 * them out, and enabling the guest again fades them back in. The murderer's denial, confession and
 * monologue all reuse the same text box, setting a mode flag before calling its matching method.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Character : MonoBehaviour
{
    /// <summary>
    /// Hides Component.name; Awake fills it from the GameObject's name when the inspector left it
    /// empty.
    /// </summary>
    public new string name;
    public string firstName;
    public string lastName;

    public string currentRoom;
    public int suspectPosition;
    public string fadeRoom;
    /// <summary>
    /// Set while the fade-out runs so clicks cannot open interrogation on a character who is
    /// leaving.
    /// </summary>
    bool leavingRoom = false;

    public string alibi;
    public string alibiLocation;
    public string motive;
    public string alibiTestimony;

    //for angling shotgun with left-handed and right-handed models
    public string handed;

    //weapon dialogue
    public string otherRoom;
    public string otherRoomTestimony;
    public string weaponQuality;
    public string weaponOrder;
    public string weaponTestimony;

    public string weaponDialogue0;
    public string weaponDialogue1;
    public string weaponDialogue2;

    //motive dialogue
    public string motiveSuspect;
    public string motiveTestimony;

    public string motiveDialogue0;
    public string motiveDialogue1;
    public string motiveDialogue2;

    //storm off dialogue
    public string stormOffText0;
    public string stormOffText1;
    public string stormOffText2;

    //murderer dialogue
    public string denialText;
    public string confessionText;
    public string monologueText;
    public string doorText;

    public string alibiNotebookData;
    public string weaponNotebookData;
    public string motiveNotebookData;

    public bool invited;
    public bool isDead;
    public bool enterRoom;

    GameObject audioObject;
    AudioManager audioManager;
    GameObject footstepEmitter;
    FootstepEmitterScript footstepEmitterScript;
    public string footstepAudio;
    public string VOAudio;

    MysteryManager gameManager;

    public GameObject Clock;
    ClockTic clockTic;

    public GameObject GameManager;
    public GameObject TextBox;
    public InterrogationTextBox textBox;

    public bool stormOff = false;
    public bool textOn = false;
    bool confessing = false;
    bool monologuing = false;

    public GameObject accusationObject;
    AccusationScript accusationScript;

    public GameObject endGameObject;
    GameEndScript endGame;

    bool isSuspect;
    public bool isVictim;
    public bool isMurderer;

    public SpriteRenderer sprite;
    public float alpha;

    public GameObject CharacterLabel;
    CharacterLabel characterLabel;

    /// <summary>
    /// Empty means no music layer; otherwise the name is built into Play_MUS_ and Mute_MUS_ events
    /// on enable and disable.
    /// </summary>
    public string underscoring = string.Empty;

    /// <summary>
    /// Only ever copied to the text box as true here, never cleared by this class.
    /// </summary>
    public bool ward;

    void Awake()
    {
        if (name.Length == 0) {
            name = gameObject.name;
        }

        // These lookups need every referenced object assigned in the inspector, and objects named
        // AudioManager and FootstepEmitter must exist in the scene, or Awake throws.
        textBox = TextBox.GetComponent<InterrogationTextBox>();
        clockTic = Clock.GetComponent<ClockTic>();
        gameManager = GameManager.GetComponent<MysteryManager>();
        sprite = gameObject.GetComponent<SpriteRenderer>();
        characterLabel = this.CharacterLabel.GetComponent<CharacterLabel>();
        accusationScript = accusationObject.GetComponent<AccusationScript>();
        endGame = endGameObject.GetComponent<GameEndScript>();

        audioObject = GameObject.Find("AudioManager");
        audioManager = audioObject.GetComponent<AudioManager>();

        footstepEmitter = GameObject.Find("FootstepEmitter");
        footstepEmitterScript = footstepEmitter.GetComponent<FootstepEmitterScript>();
    }

    // Use this for initialization
    void Start()
    {
        // fadeRoom starts equal to currentRoom and is kept in step by StormOff.
        fadeRoom = currentRoom;
    }

    public void SetSuspectStatus(bool status)
    {
        isSuspect = status;
    }

    public void SetMurdererStatus(bool status)
    {
        isMurderer = status;
    }

    public void SetVictimStatus(bool status)
    {
        isVictim = status;
    }

    public bool GetSuspectStatus()
    {
        return isSuspect;
    }

    public bool GetMurdererStatus()
    {
        return isMurderer;
    }

    public bool GetVictimStatus()
    {
        return isVictim;
    }

    void OnMouseUp()
    {
        Debug.LogWarning(name + " has been clicked!");
        // The three guards block clicks during accusation, while leaving, and while any
        // character's box is already open, since all characters share one TextBox.
        if (!gameManager.accusationState && !leavingRoom && !TextBox.activeSelf)
        {
            // The event name is assembled from VOAudio, so a VOAudio of X posts
            // Play_VO_X_Acknowledge.
            audioManager.PlayEvent("Play_VO_" + VOAudio + "_Acknowledge", audioObject);
            textOn = true;
            TextBox.SetActive(true);
            textBox.textOn = true;
            // The box is shared, so every per-character field is overwritten on each click to
            // avoid showing the previous speaker's lines.
            textBox.suspectName = name;
            textBox.VOAudio = VOAudio;
            textBox.alibiTestimony = alibiTestimony;

            //weapon information
            textBox.weaponTestimony = weaponTestimony;
            textBox.weaponDialogue0 = weaponDialogue0;
            textBox.weaponDialogue1 = weaponDialogue1;
            textBox.weaponDialogue2 = weaponDialogue2;

            //motive information
            textBox.motiveTestimony = motiveTestimony;
            textBox.motiveDialogue0 = motiveDialogue0;
            textBox.motiveDialogue1 = motiveDialogue1;
            textBox.motiveDialogue2 = motiveDialogue2;

            //storm off information
            textBox.stormText0 = stormOffText0;
            textBox.stormText1 = stormOffText1;
            textBox.stormText2 = stormOffText2;

            //notebook info
            textBox.alibiNotebookData = alibiNotebookData;
            textBox.weaponNotebookData = weaponNotebookData;
            textBox.motiveNotebookData = motiveNotebookData;
            textBox.boxPosition = suspectPosition;

            if (ward)
            {
                textBox.ward = true;
            }

            // Called last, after all fields are copied, so the buttons act on this character's
            // data.
            textBox.activateInterrogationButtons();
        }

        // Exclusive with the branch above because the two test opposite values of accusationState.
        if (gameManager.accusationState == true) {

            accusationScript.accusedSuspect = name;
            accusationScript.Denial();
            print("I accused "+name+"!");
        }

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnEnable()
    {
        // enterRoom is a one-shot request: it triggers the fade-in once and is cleared so a later
        // enable shows the character at full opacity.
        if (enterRoom) {
            StartCoroutine(EnterTheRoom());
            enterRoom = false;
            this.CharacterLabel.SetActive(true);
        }

        else {
            alpha = 1f;
            sprite.color = new Color(1f, 1f, 1f, alpha);
            this.CharacterLabel.SetActive(true);
        }


        if (underscoring != string.Empty) {
            audioManager.PlayEvent("Play_MUS_" + underscoring, audioObject);
        }
    }

    /// <summary>
    /// Resets the click and leave state so a re-enabled character starts clickable, and mutes this
    /// character's music layer.
    /// </summary>
    void OnDisable()
    {
        textOn = false;
        stormOff = false;
        leavingRoom = false;

        if (underscoring != string.Empty) {
            audioManager.PlayEvent("Mute_MUS_" + underscoring, audioObject);
        }
    }

    public void StormOff()
    {
        string newRoom = currentRoom;
        // Draws again until the room name differs from the current one; at least one of Rooms[0]
        // to Rooms[7] must have a different name, or the loop never ends.
        while (currentRoom == newRoom) {
            // Integer Range excludes 8, so j is 0 to 7.
            int j = UnityEngine.Random.Range(0, 8);
            if (j == 0)
            {
                newRoom = gameManager.Rooms[0].name;
            }
            if (j == 1)
            {
                newRoom = gameManager.Rooms[1].name;
            }
            if (j == 2)
            {
                newRoom = gameManager.Rooms[2].name;
            }
            if (j == 3)
            {
                newRoom = gameManager.Rooms[3].name;
            }
            if (j == 4)
            {
                newRoom = gameManager.Rooms[4].name;
            }
            if (j == 5)
            {
                newRoom = gameManager.Rooms[5].name;
            }
            if (j == 6)
            {
                newRoom = gameManager.Rooms[6].name;
            }
            if (j == 7)
            {
                newRoom = gameManager.Rooms[7].name;
            }
            if (j == 8)
            {
                newRoom = gameManager.Rooms[8].name;
            }
        }

        currentRoom = newRoom;
        fadeRoom = currentRoom;

        // The coroutine runs on this object and deactivates it when done, which also fires
        // OnDisable.
        StartCoroutine(LeaveTheRoom());
    }

    public IEnumerator LeaveTheRoom()
    {
        // Set before the fade so OnMouseUp refuses clicks during it.
        leavingRoom = true;
        this.CharacterLabel.SetActive(false);

        footstepEmitterScript.footstepAudio = footstepAudio;
        footstepEmitter.transform.position = gameObject.transform.position;
        footstepEmitterScript.playLeavingFootsteps();

        SpriteRenderer sprite = gameObject.GetComponent<SpriteRenderer>();
        float alpha = 1f;

        //give the player the chance to see things have changed visibly

        while (alpha > 0f) {
            sprite.color = new Color(1f, 1f, 1f, alpha);
            yield return new WaitForSeconds(0.02f);
            // Alpha drops by 0.05 every 0.02 seconds, about twenty steps or roughly 0.4 seconds to
            // fully transparent.
            alpha -= 0.05f;
        }

        Debug.LogWarning("Leaving to go to the " + currentRoom);
        stormOff = false;
        leavingRoom = false;
        // Deactivating the object hides the character and, through OnDisable, resets stormOff,
        // textOn and leavingRoom.
        gameObject.SetActive(false);
    }

    public IEnumerator EnterTheRoom()
    {
        // Footsteps play only while no weapon has been accused.
        if (accusationScript.accusedWeapon == null)
        {
            print(accusationScript.accusedWeapon + " was chosen as the weapon.");

            Debug.LogError("It's MAKING FOOTSTEP SOUNDS!");
            
            footstepEmitterScript.footstepAudio = footstepAudio;
            footstepEmitter.transform.position = gameObject.transform.position;
            footstepEmitterScript.playEnteringFootsteps();
        }

        float alpha = 0f;

        //give the player the chance to see things have changed visibly

        while (alpha < 1f) {
            sprite.color = new Color(1f, 1f, 1f, alpha);
            yield return new WaitForSeconds(0.02f);
            // Mirror of the fade-out: about twenty steps of 0.05 every 0.02 seconds.
            alpha += 0.05f;
        }

    }

    /// <summary>
    /// Slots 0 to 4 map to x -6.25, -4, -1.75, 0.25 and 2.5; any other value keeps the current x.
    /// The label is then told the same slot.
    /// </summary>
    public void AssignPosition()
    {
        Vector3 characterPosition = gameObject.transform.position;

        if (suspectPosition == 0) {
            characterPosition.x = -6.25f;
        }

        if (suspectPosition == 1) {
            characterPosition.x = -4f;
        }

        if (suspectPosition == 2) {
            characterPosition.x = -1.75f;
        }

        if (suspectPosition == 3) {
            characterPosition.x = 0.25f;
        }

        if (suspectPosition == 4) {
            characterPosition.x = 2.5f;
        }

        gameObject.transform.position = characterPosition;
        characterLabel.suspectPosition = suspectPosition;
        characterLabel.SetPosition();
    }

    public void MurdererDenial()
    {
        GameObject myTextBox = TextBox;
        // The denial and confession reuse the same box; the mode flag is set before the call so
        // the box knows which sequence to run.
        InterrogationTextBox myTextBoxScript = myTextBox.GetComponent<InterrogationTextBox>();

        myTextBox.SetActive(true);
        Vector2 textPosition = transform.position;
        myTextBoxScript.transform.position = textPosition;

        if (ward)
        {
            myTextBoxScript.ward = true;
        }

        myTextBoxScript.denial = true;
        myTextBoxScript.dialogueTextOn = true;
        myTextBoxScript.boxPosition = suspectPosition;
        myTextBoxScript.dialogueText = accusationScript.confessionText;
        myTextBoxScript.SuspectDenial();

        audioManager.PlayEvent("Play_VO_" + VOAudio + "_Indignant", audioObject);
    }

    public void MurdererConfession()
    {
        GameObject myTextBox = TextBox;
        InterrogationTextBox myTextBoxScript = myTextBox.GetComponent<InterrogationTextBox>();

        myTextBox.SetActive(true);
        Vector2 textPosition = transform.position;
        myTextBoxScript.transform.position = textPosition;

        if (ward)
        {
            myTextBoxScript.ward = true;
        }

        myTextBoxScript.confessing = true;
        myTextBoxScript.dialogueTextOn = true;
        myTextBoxScript.boxPosition = suspectPosition;
        myTextBoxScript.dialogueText = accusationScript.confessionText;
        myTextBoxScript.SuspectConfession();

        audioManager.PlayEvent("Play_VO_CollectiveGasp", audioObject);
    }

    public void SetCharacterName()
    {
        // The name must contain a space, since IndexOf returns -1 otherwise and Remove throws.
        // Only the first space splits: "Mary Ann Cole" gives first name "Mary" and last name "Ann
        // Cole".
        int indexOfSpace = name.IndexOf(" ");
        firstName = name.Remove(indexOfSpace);
        lastName = name.Substring(indexOfSpace+1);

        if (!GameDataScript.mobileUI) {
            characterLabel.messageText = name;
        }

        // The mobile layout shows just the last name, presumably for space.
        if (GameDataScript.mobileUI) {
            characterLabel.messageText = lastName;
        }
    }

    public void MurdererMonologue()
    {
        // Skipped when the player is already dead, so no monologue box opens.
        if (!endGame.playerIsDead) {
            GameObject myTextBox = TextBox;
            InterrogationTextBox myTextBoxScript = myTextBox.GetComponent<InterrogationTextBox>();

            myTextBox.SetActive(true);
            Vector2 textPosition = transform.position;

            if (ward)
            {
                myTextBoxScript.ward = true;
            }

            myTextBoxScript.transform.position = textPosition;
            myTextBoxScript.monologuing = true;
            myTextBoxScript.dialogueTextOn = true;
            myTextBoxScript.boxPosition = suspectPosition;
            myTextBoxScript.dialogueText = monologueText;
            myTextBoxScript.MurdererMonologue();
        }
    }
}
