/*
 * Runs the losing endings of a mystery game: the player is shot by the murderer, the killer flees,
 * or the police take over, plus a plain loss through EndGame. Each of the first three has a setup
 * method that rearranges the scene, shows a message and raises a flag. On the next click the text
 * box script checks that flag and starts the ending's second stage. gameOver stops a second stage
 * from running twice and makes the text box's following click load the menu. The fades drive the
 * curtain sprite's alpha, and Update applies camera shake while the shake timer is positive, so
 * coroutines only set shake.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GameEndScript : MonoBehaviour {

    public bool playerIsKilled;
    public bool playerIsDead;
    public bool killerEscapes;
    public GameObject map;
    /// <summary>
    /// Radius of the random camera offset picked each frame during a shake.
    /// </summary>
    float shakeAmount = .7f;
    /// <summary>
    /// Scales how fast shake counts down; at 1, shake is measured in seconds.
    /// </summary>
    float decreaseFactor = 1.0F;
    public bool gameOver;
    public bool policeArrive;

    Transform theMurderer;

    public GameObject accusationObject;
    AccusationScript accusationScript;

    GameObject audioObject;
    AudioManager audioManager;

    public GameObject curtain;
    /// <summary>
    /// Curtain opacity shared by fadeOut and fadeIn; Start applies its inspector value, so it sets
    /// the curtain's opacity at scene load.
    /// </summary>
    public float alpha;
    SpriteRenderer sprite;
    public GameObject MysteryManager;
    MysteryManager gameManager;
    public GameObject AchievementObject;
    AchievementUnlockedScript achievementUnlocked;

    public GameObject clock;
    ClockTic gameClock;

	public GameObject MainCamera;

    public GameObject detectiveObject;
    Police detective;

    /// <summary>
    /// Seconds of shake left; Update reads and decrements it each frame, while the coroutines only
    /// set it.
    /// </summary>
    float shake = 0f;

    public GameObject gameTextBox;
    GameTextBoxScript gameTextBoxScript;

    public GameObject frontHall;
    public GameObject billiardRoom;

    public GameObject CharacterLabels;

    /// <summary>
    /// tempText holds a message before wrapping, and newLine receives the wrapped result from
    /// CarriageReturn.
    /// </summary>
    string tempText;
    string newLine;
    public int boxPosition;

    public GameObject corpse1;
    public GameObject corpse2;
    public GameObject corpse3;

    public GameObject interrogationTextBox;
    InterrogationTextBox charTextBox;

    public GameObject DeathVeil;
    DeathVeilScript deathVeil;

    /// <summary>
    /// Caches components from the linked objects; the AudioManager is looked up by object name, so
    /// that object has to be in the scene when this runs.
    /// </summary>
    void Start () {
        gameClock = clock.GetComponent<ClockTic>();

        audioObject = GameObject.Find("AudioManager");
        audioManager = audioObject.GetComponent<AudioManager>();

        gameTextBoxScript = gameTextBox.GetComponent<GameTextBoxScript>();
        charTextBox = interrogationTextBox.GetComponent<InterrogationTextBox>();

        achievementUnlocked = AchievementObject.GetComponent<AchievementUnlockedScript>();

        gameManager = MysteryManager.GetComponent<MysteryManager>();
        print("TEST - " + gameManager.murdererName);
        accusationScript = accusationObject.GetComponent<AccusationScript>();

        detective = detectiveObject.GetComponent<Police>();

        sprite = curtain.GetComponent<SpriteRenderer>();
        sprite.color = new Color(1f, 1f, 1f,alpha);
	}

	void Update () {
        if (shake > 0) {
            // Each frame picks a fresh point up to shakeAmount (0.7) from the origin, and the line
            // after the decrement pins z back to -20 so only x and y jitter.
            MainCamera.transform.localPosition = Random.insideUnitCircle * shakeAmount;
            // With decreaseFactor 1, a shake of .15 lasts about 0.15 seconds of frames.
            shake -= Time.deltaTime * decreaseFactor;
            MainCamera.transform.localPosition = new Vector3(MainCamera.transform.localPosition.x,MainCamera.transform.localPosition.y, -20F);
            // When the shake runs out the camera goes back to rest, where the jitter is centred.
            if (shake <= 0) {
                MainCamera.transform.localPosition = new Vector3(0f, 0f, -20F);
            }
        }
        else
        {
            // Clamps a negative leftover to zero so the check above stays false until a coroutine
            // sets a new shake.
            shake = 0f;
        }
    }

    /// <summary>
    /// First stage of the death ending: brings the murderer into the player's room, sends the other
    /// visible suspects out and shows the murderer's door text; the text box's next click checks
    /// the raised playerIsKilled flag.
    /// </summary>
    public void PlayerIsMurdered() {

        curtain.SetActive(true);

 
        // Ends as the name of the last active room in Rooms order, or empty if none is active; the
        // murderer is placed there.
        string rm = string.Empty;
        foreach (Transform room in gameManager.Rooms) {
            if (room.gameObject.activeSelf) {
                rm = room.GetComponent<Room>().name;
            }
        }

        for (int i = 0; i < gameManager.suspects.Count; i++) {
            Character ch = gameManager.suspects[i].GetComponent<Character>();

            // Only suspects that are active and enabled leave; inactive ones in other rooms keep
            // their currentRoom.
            if (ch.isMurderer == false && ch.isActiveAndEnabled) {
                print(ch.name);
                ch.currentRoom = string.Empty;
                StartCoroutine(ch.LeaveTheRoom());
            }

            // The murderer is activated even if hidden and becomes theMurderer; if more than one
            // suspect is flagged, the last one wins.
            if (ch.isMurderer) {
                print(ch.name);
                ch.currentRoom = rm;
                ch.fadeRoom = rm;
                ch.enterRoom = true;
                gameManager.suspects[i].gameObject.SetActive(true);
                theMurderer = gameManager.suspects[i];
            }
        }

        gameTextBox.SetActive(true);
        gameTextBoxScript.textOn = true;
        gameTextBoxScript.messageText = theMurderer.GetComponent<Character>().doorText;

        playerIsKilled = true;

    }

    /// <summary>
    /// Called on the click after the door text; after half a second the murderer gives the
    /// monologue.
    /// </summary>
    public void PlayerIsMurderedPart1() {
        StartCoroutine(PlayerIsMurderedContinued());
    }

    IEnumerator PlayerIsMurderedContinued() {


        yield return new WaitForSeconds(.5f);

        theMurderer.GetComponent<Character>().MurdererMonologue();
    }

    /// <summary>
    /// Repositions the text box, then starts the shot sequence; the gameOver check refuses repeated
    /// calls.
    /// </summary>
    public void PlayerIsMurderedPart2() {

        gameTextBoxScript.setTextBoxPosition();


        if (!gameOver) {
            StartCoroutine(PlayerIsMurderedContinued1());
        }
    }

    IEnumerator PlayerIsMurderedContinued1() {
        // Set before the first yield, so a second call during the delays is already refused.
        gameOver = true;

        yield return new WaitForSeconds(.5f);
        audioManager.PlayEvent("Play_murder_pistolShot", audioObject);

        // Short shake for the shot; Update counts it down over about 0.15 seconds.
        shake = .15f;

        audioManager.PlayEvent("State_MUS_PlayerDeath", audioObject);

        CharacterLabels.SetActive(false);
        
        // An active corpse lying below y = 1 makes the camera roll one way, otherwise the other.
        // Each step rotates by the growing counter, so the turn speeds up: 0, 0.05, 0.10 and on to
        // about 2.7 degrees per step. That adds up to roughly 75 degrees over some 55 steps, and
        // each tiny wait lasts at least one frame.
        if (corpse1.activeSelf && corpse1.transform.position.y < 1f || corpse2.activeSelf && corpse2.transform.position.y < 1f ||
            corpse3.activeSelf && corpse3.transform.position.y < 1f) {

            float counter = 0.0f;
            while (counter > -2.75f) {
                MainCamera.transform.Rotate(0, 0, counter);
                yield return new WaitForSeconds(.001f);
                counter -= .05f;
            }
        }
        else {
            float counter = 0.0f;
            while (counter < 2.75f) {
                MainCamera.transform.Rotate(0, 0, counter);
                yield return new WaitForSeconds(.001f);
                counter += .05f;
            }
        }

        audioManager.PlayEvent("Play_SFX_body_fall", audioObject.gameObject);

        // A smaller shake as the body lands.
        shake = .02f;

        yield return new WaitForSeconds(1f);

        // Unlocks the achievement only the first time, storing the flag both in the static game
        // data and in PlayerPrefs so it persists between sessions.
        if(GameDataScript.PlayerKilledAchievement == 0) {
            GameDataScript.PlayerKilledAchievement = 1;
            PlayerPrefs.SetInt("PlayerKilledAchievement", 1);
            achievementUnlocked.achievementText = "You've been Killed";
            AchievementObject.SetActive(true);
            achievementUnlocked.UnlockAchievement();
        }

        gameTextBox.SetActive(true);
        gameTextBoxScript.textOn = true;

        tempText = "Holding your gaze " + gameManager.murdererName + " squeezes the trigger and -- puts an end to your investigation.";
        CarriageReturn(tempText, tempText.Length);
        gameTextBoxScript.messageText = newLine;

        // The following 2-second pause leaves the final line on screen before the curtain fades.
        playerIsDead = true;

        yield return new WaitForSeconds(2f);

        // Not awaited, so the in-game sound stop below fires as the fade begins.
        StartCoroutine(fadeOut());

        audioManager.PlayEvent("Stop_SFX_InGame", audioObject.gameObject);

    }

    /// <summary>
    /// First stage of the escape ending: hides every room, suspect, weapon, evidence item and
    /// corpse, opens the map and shows a message; the killerEscapes flag lets the next text-box
    /// click call KillerEscaped.
    /// </summary>
    public void MurdererEscapes() {
        killerEscapes = true;
        curtain.SetActive(true);


        foreach(Transform room in gameManager.Rooms) {
            room.gameObject.SetActive(false);
        }

        audioManager.PlayEvent("Play_Leave_Rm", audioManager.gameObject);

        //assing the remaining characters to the Front Hall
        foreach (Transform ch in gameManager.suspects) {
            // Living innocents are moved to the Front Hall for the final scene, while every
            // suspect, moved or not, is hidden.
            if (!ch.GetComponent<Character>().isMurderer && !ch.GetComponent<Character>().isDead) {
                ch.GetComponent<Character>().currentRoom = "Front Hall";
            }
            ch.gameObject.SetActive(false);
        }

        foreach (Transform su in gameManager.suspects) {
            if(su.GetComponent<Character>().isMurderer) {
                // The murderer gets no room, so it does not reappear with the others.
                su.GetComponent<Character>().currentRoom = string.Empty;
            }
            su.gameObject.SetActive(false);
        }

        foreach (Transform we in gameManager.Weapons) {
            we.gameObject.SetActive(false);
        }

        foreach (Transform ev in gameManager.Evidence) {
            ev.gameObject.SetActive(false);
        }

        foreach (Transform ev in gameManager.MotiveEvidence) {
            ev.gameObject.SetActive(false);
        }


        corpse1.SetActive(false);
        corpse2.SetActive(false);
        corpse3.SetActive(false);

        map.SetActive(true);

        //hide map character markers
        var suspectList = new List<GameObject>();
        // Markers are found by tag, and only the one whose object name equals murdererName is
        // destroyed, taking the killer off the map.
        suspectList.AddRange(GameObject.FindGameObjectsWithTag("SuspectMarker"));
        for (int i = 0; i < suspectList.Count; i++) {
            string su = suspectList[i].GetComponent<suspectMarker>().name;
            if (su == gameManager.murdererName) {
                Destroy(suspectList[i]);
            }
        }

        gameTextBoxScript.textOn = true;

        tempText = "You hear quite a commotion coming from the Front Hall.";
        CarriageReturn(tempText, tempText.Length);
        gameTextBoxScript.messageText = newLine;

        gameTextBox.SetActive(true);

    }

    /// <summary>
    /// Entry from the text-box click; gameOver keeps the second stage from starting twice.
    /// </summary>
    public void KillerEscaped() {
        if (!gameOver) {
            StartCoroutine(MurdererEscapesPart2());
        }
    }

    /// <summary>
    /// Same guard as KillerEscaped, for the police ending.
    /// </summary>
    public void PoliceBungle() {
        if (!gameOver) {
        StartCoroutine(PoliceArrivePart2());
        }

    }

    /// <summary>
    /// fadeOut and fadeIn share alpha, so the room changes and fadeIn starts only once fadeOut has
    /// finished.
    /// </summary>
    IEnumerator MurdererEscapesPart2() {
        gameOver = true;

        // Waits for the full fade to opaque before switching to the Front Hall, so the room change
        // is hidden.
        yield return StartCoroutine(fadeOut());

        frontHall.SetActive(true);

        map.SetActive(false);

        // Started without waiting, so the 1.5-second pause below overlaps the roughly one-second
        // fade back in.
        StartCoroutine(fadeIn());

        yield return new WaitForSeconds(1.5f);

        gameTextBoxScript.textOn = true;

        tempText = "As you hear the soft purr of a rolls royce pulling away from the house you realize that having taken too long, the storm eased up and " +
              "the murderer has fled the estate.";
        CarriageReturn(tempText, tempText.Length);
        gameTextBoxScript.messageText = newLine;

        gameTextBox.SetActive(true);

        audioManager.PlayEvent("Play_SFX_RollsRoyce01", audioObject.gameObject);
        audioManager.PlayEvent("Play_MUS_RecapEnd", audioObject.gameObject);
        audioManager.PlayEvent("Play_MUS_Loss", audioObject.gameObject);

        // Five seconds for the escape text and music before the final fade; after this, gameOver
        // makes the next text-box click load the menu.
        yield return new WaitForSeconds(5f);

        StartCoroutine(fadeOut());

        audioManager.PlayEvent("Stop_SFX_InGame", audioObject.gameObject);

        if (GameDataScript.KillerEscapesAchievement == 0) {
            GameDataScript.KillerEscapesAchievement = 1;
            PlayerPrefs.SetInt("KillerEscapesAchievement", 1);
            achievementUnlocked.achievementText = "The Killer Escapes";
            AchievementObject.SetActive(true);
            achievementUnlocked.UnlockAchievement();
        }
    }

    /// <summary>
    /// First stage of the police ending: like MurdererEscapes it clears the scene and opens the
    /// map, but every living suspect, murderer included, is sent to the Billiard Room with
    /// enterRoom set.
    /// </summary>
    public void PoliceArrive() {
        policeArrive = true;

        curtain.SetActive(true);

        audioManager.PlayEvent("Play_SFX_Doorbell", audioObject.gameObject);

        foreach (Transform room in gameManager.Rooms) {
            room.gameObject.SetActive(false);
        }

        audioManager.PlayEvent("Play_Leave_Rm", audioManager.gameObject);

        foreach (Transform ch in gameManager.suspects) {
            if (!ch.GetComponent<Character>().isDead) {
                ch.GetComponent<Character>().currentRoom = "Billiard Room";
                ch.GetComponent<Character>().enterRoom = true;
            }
            ch.gameObject.SetActive(false);
        }

        foreach (Transform we in gameManager.Weapons) {
            we.gameObject.SetActive(false);
        }

        foreach (Transform ev in gameManager.Evidence) {
            ev.gameObject.SetActive(false);
        }

        foreach (Transform ev in gameManager.MotiveEvidence) {
            ev.gameObject.SetActive(false);
        }

        corpse1.SetActive(false);
        corpse2.SetActive(false);
        corpse3.SetActive(false);

        map.SetActive(true);

        gameTextBoxScript.textOn = true;

        tempText = "The somber sound of the doorbell echoes throughout the house. The local constable arrives and gathers you all in the Billiard Room for questioning.";
        CarriageReturn(tempText, tempText.Length);
        gameTextBoxScript.messageText = newLine;

        gameTextBox.SetActive(true);
    }

    /// <summary>
    /// Same shape as MurdererEscapesPart2, ending in the Billiard Room with the detective appearing
    /// during the fade back in.
    /// </summary>
    public IEnumerator PoliceArrivePart2() {

        gameOver = true;

        yield return StartCoroutine(fadeOut());

        billiardRoom.SetActive(true);

        map.SetActive(false);

        detectiveObject.SetActive(true);

        StartCoroutine(fadeIn());

        detectiveObject.SetActive(true);

        // Runs the detective's own appearance coroutine alongside the fade.
        StartCoroutine(detective.PoliceAppear());

        yield return new WaitForSeconds(1.5f);
        gameTextBoxScript.textOn = true;

        tempText = "By taking too long with your investigation, the police insist that the crime-solving be done by the professionals. Inevitably they bungle the case and the murderer is never apprehended.";
        CarriageReturn(tempText, tempText.Length);
        gameTextBoxScript.messageText = newLine;

        gameTextBox.SetActive(true);

        audioManager.PlayEvent("Play_MUS_RecapEnd", audioObject.gameObject);
        audioManager.PlayEvent("Play_MUS_Loss", audioObject.gameObject);

        yield return new WaitForSeconds(2f);

        StartCoroutine(fadeOut());

        audioManager.PlayEvent("Stop_SFX_InGame", audioObject.gameObject);

    }

    /// <summary>
    /// Immediate loss with no second stage: gameOver is set at once, so the next text-box click
    /// goes to the menu.
    /// </summary>
    public void EndGame() {

        audioManager.PlayEvent("Play_MUS_Loss", audioObject.gameObject);

        gameTextBoxScript.textOn = true;

        tempText = "I'm afraid your detective skills are a bit rusty. Bad show and all that, but chin up! You'll do better next time!";
        CarriageReturn(tempText, tempText.Length);
        gameTextBoxScript.messageText = newLine;

        gameTextBox.SetActive(true);
        StartCoroutine(fadeOut());

        gameOver = true;

        audioManager.PlayEvent("Stop_SFX_InGame", audioObject.gameObject);
    }

    /// <summary>
    /// Raises alpha from 0 by 0.01 per step with 0.01-second waits, so about 100 steps and at least
    /// a second; the loop exits once alpha reaches 1, so the last colour written is about 0.99.
    /// </summary>
    public IEnumerator fadeOut() {
        
        alpha = 0f;
        while (alpha < 1) {
            sprite.color = new Color(1f, 1f, 1f, alpha);
            yield return new WaitForSeconds(.01f);
            alpha += .01f;
        }

    }

    /// <summary>
    /// Mirror of fadeOut, from 1 down toward 0; both write alpha, so one should finish before the
    /// other starts.
    /// </summary>
    public IEnumerator fadeIn() {

        alpha = 1f;
        while (alpha > 0f) {
            sprite.color = new Color(1f, 1f, 1f, alpha);
            yield return new WaitForSeconds(.01f);
            alpha -= .01f;
        }
    }

    /// <summary>
    /// Wraps text for the box. It takes a 30-character chunk, then 25-character chunks, and in each
    /// turns the last space in the built string into a line break. The tail after the last whole
    /// chunk is appended unbroken. For a 60-character text, characters 0–29 and then 30–54 are
    /// added with one break each, j becomes 55, 55 + 25 &gt; 60 ends the loop, and the last 5
    /// characters are appended. A text under 30 characters comes back as is.
    /// </summary>
    void CarriageReturn(string line, int length) {
        newLine = string.Empty;
        int chunkLength = 30;
        int j = 0;

        // The update clause sets later chunks to 25; j is advanced inside the body.
        for (; j + chunkLength <= length; chunkLength = 25) {
            newLine += line.Substring(j, chunkLength);

            int index = newLine.LastIndexOf(" ");

            newLine = newLine.Remove(index, 1);
            newLine = newLine.Insert(index, "\n");

            j += chunkLength;
        }

        // Always true once the loop has exited, so the tail from j, possibly empty, is added.
        if (j + chunkLength > length) {
            newLine += line.Substring(j);
        }
    }
}
