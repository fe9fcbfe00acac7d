/*
 * Runs the accusation at the end of a mystery. Living suspects gather in the active room, and
 * outside buttons fill in the accused suspect, weapon and motive, which CheckAccusation compares
 * with MysteryManager's answer. A correct accusation builds an evidence summary from the mystery's
 * puzzle types, and a wrong one brings in the detective. Confession or Denial then sets the
 * accused's spoken line, and SegueToRecap fades the screen, hides the scene and starts the recap.
 * EndGame writes a random win or loss message, updates solved-case counts and achievements, and
 * fades out. Every message passes through CarriageReturn, which wraps text into the shared newLine
 * field before it is copied to the text box.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Linq;
using System.Collections.Generic;

public class AccusationScript : MonoBehaviour {

    /// <summary>
    /// Set by AccusationState to the active room's name, and every living suspect is moved there.
    /// </summary>
    public string accusationRoom;
    public string accusedSuspect;
    /// <summary>
    /// CheckAccusation compares these as plain strings with the MysteryManager answers, so they
    /// must match those names exactly, including case.
    /// </summary>
    public string accusedWeapon; public string accusedRoom; public string accusedMotive;
    /// <summary>
    /// CheckAccusation sets one of these two flags, and EndGame reads correctAccusation to choose
    /// the win or loss branch.
    /// </summary>
    public bool correctAccusation;
    public bool falseAccusation;
    /// <summary>
    /// The weapon and motive buttons clear their own stage flag, and BeginRecap clears all three on
    /// every fade step.
    /// </summary>
    public bool accusationStageWeapons;
    public bool accusationStageRooms;
    public bool accusationStageMotives;
    /// <summary>
    /// Holds the accused suspect's spoken line, filled by SetConfessionText or SetDenialText.
    /// </summary>
    public string confessionText;
    /// <summary>
    /// Once EndGame sets this, Confession and Denial do nothing, so a late click cannot change the
    /// ending.
    /// </summary>
    public bool gameOver;
    /// <summary>
    /// Opacity of this object's sprite. Both fade coroutines restart it at 0 and step it toward 1
    /// by 0.01.
    /// </summary>
    public float alpha;
    private SpriteRenderer sprite;
    private GameObject audioObject;
    private AudioManager audioManager;
    private bool playingAudio;
    public GameObject detectiveObject;
    private Police detective;
    public GameObject secretPassageObject;
    private GameObject clock;
    private ClockTic clockTic;
    public GUISkin guiSkin;
    public GameObject TextBox;
    private GameTextBoxScript textBox;
    public BoxCollider2D clickableArea;
    /// <summary>
    /// Output buffer of CarriageReturn. Callers copy it right after each call, because the next
    /// call clears and rebuilds it.
    /// </summary>
    private string newLine;
    public GameObject detectiveTextBox;
    private DetectiveTextBox detDialogueBox;
    public Texture triangle;
    public GameObject RecapObject;
    private RecapScript recapScript;
    public GameObject GameManager;
    private MysteryManager gameManager;
    /// <summary>
    /// Extra victims found by PresentTheEvidence in a multiple murder, where empty means none
    /// found. As fields, they keep their names across repeated calls.
    /// </summary>
    private string secondVictim = string.Empty;
    private string thirdVictim = string.Empty;
    [Header("Accusation Weapon Selection")]
    public GameObject WeaponAccusationPanel;
    [Header("Accusation Motive Selection")]
    public GameObject MotiveAccusationPanel;
    public GameObject AchievementObject;
    private AchievementUnlockedScript achievementUnlocked;

    private void Awake()
    {
        // Awake caches every component it needs from the linked objects and from the scene objects
        // named AudioManager and Clock, so each of them must exist.
        sprite = gameObject.GetComponent<SpriteRenderer>();
        sprite.color = new Color(1, 1, 1, alpha);
        gameManager = GameManager.GetComponent<MysteryManager>();
        recapScript = RecapObject.GetComponent<RecapScript>();
        detective = detectiveObject.GetComponent<Police>();
        audioObject = GameObject.Find("AudioManager");
        audioManager = audioObject.GetComponent<AudioManager>();
        textBox = TextBox.GetComponent<GameTextBoxScript>();
        clock = GameObject.Find("Clock");
        clockTic = clock.GetComponent<ClockTic>();
        detDialogueBox = detectiveTextBox.GetComponent<DetectiveTextBox>();
        achievementUnlocked = AchievementObject.GetComponent<AchievementUnlockedScript>();
        // Takes the collider on this object in place of any inspector value and turns it off until
        // AccusationState enables clicks.
        clickableArea = gameObject.GetComponent<BoxCollider2D>();
        clickableArea.enabled = false;
    }

    // Use this for initialization
    void Start () {
    }
	
	// Update is called once per frame
	void Update () {
	}

    /// <summary>
    /// Opens the accusation: it enables clicks, starts the interrogation music, records the active
    /// room, sends living suspects there and flags the text box to begin the accusation dialogue.
    /// </summary>
    public void AccusationState() {
        clickableArea.enabled = true;
        audioManager.PlayEvent("Play_MUS_Interrogation", audioManager.gameObject);
        //  Get Accusation room /////////
        foreach (Transform thisRoom in gameManager.Rooms)
        {
            // If several rooms are active, the last one in gameManager.Rooms wins. If none is
            // active, accusationRoom keeps its previous value.
            if (thisRoom.gameObject.activeSelf)
            {
                accusationRoom = thisRoom.GetComponent<Room>().name;
            }
        }
        // Move each suspect to the Accusation room
        foreach (Transform thisSuspect in gameManager.suspects)
        {
            if (!thisSuspect.GetComponent<Character>().isDead)
            {
                Character tempChar = thisSuspect.GetComponent<Character>();
                tempChar.currentRoom = accusationRoom;
                // Setting enterRoom asks each Character to move into currentRoom. Dead suspects
                // stay where they are.
                tempChar.enterRoom = true;
            }
        }
        textBox.beginAccusation = true;
        TextBox.SetActive(true);
    }

    public void displayWeaponsButtons() {
        WeaponAccusationPanel.SetActive(true);
    }

    public void displayMotiveButtons() {
        MotiveAccusationPanel.SetActive(true);
    }

    /// <summary>
    /// Builds the explanation shown after a correct accusation. It gathers the murderer's alibi
    /// data, picks a sentence by SuspectPuzzle (split further by paradeScenario or puzzleOption),
    /// and appends extra victims for a multiple murder. WeaponPuzzle 3 and then MotivePuzzle 2 can
    /// replace the whole message. SuspectPuzzle 5, or any value above 7, adds no sentence of its
    /// own.
    /// </summary>
    public void PresentTheEvidence() {
        string gameMessage = string.Empty;

        // who was the murderer? What did they say their alibi was?
        string murdererAlibi = string.Empty;
        string murdererAlibiLocation = string.Empty;
        string murdererName = string.Empty;
        string murdererHandedness = string.Empty;
        // If several suspects had isMurderer set, the last in the list would supply the data. With
        // none, all four strings stay empty and the sentences show blanks.
        foreach (Transform suspect in gameManager.suspects)
        {
            Character tmpChar = suspect.GetComponent<Character>();
            if (tmpChar.isMurderer)
            {
                murdererAlibi = tmpChar.alibi;
                murdererName = tmpChar.name;
                murdererAlibiLocation = tmpChar.alibiLocation;
                murdererHandedness = tmpChar.handed;
            }
        }

        // These are separate if blocks rather than else-if, but each tests a distinct
        // SuspectPuzzle value, so at most one sentence is chosen here.
        if (gameManager.SuspectPuzzle == 0) // alibi at time of murder for murderer
        {
            gameMessage = "You explain how " + murdererName + " lied about an alibi at the time of the murder by claiming to have spent the evening with " + murdererAlibi + ".";
        }
        if (gameManager.SuspectPuzzle == 1)
        {
            gameMessage = "You detail that " + murdererName + " fabricated testimony by claiming to have been alone in the " + murdererAlibiLocation + " during the murder, a location occupied by two of the other guests.";
        }
        if (gameManager.SuspectPuzzle == 2) // murderer made false statements
        {
            if (gameManager.paradeScenario == 0) { // brandy scenario
                gameMessage = "You elaborate that everyone knew that the bottle of brandy was kept in the " + gameManager.crimeSceneName + ". But it was removed earlier in the evening. It was no longer in the room when " + murdererName + " arrived. And there wasn't time to notice if the bottle was present, as " + murdererName + " was too busy disposing of the " + accusedWeapon + ".";
            } if (gameManager.paradeScenario == 1) {
                gameMessage = "You explain that " + murdererName + " described the smashed portrait in the " + gameManager.crimeSceneName + " as being an empty frame. But given the events of the evening, the murderer would be the only person who didn't know whose portrait was in the frame, as it was removed from the room just prior to their appearing on the scene.";
            } if (gameManager.paradeScenario == 2) { // clothing scenario
                gameMessage = "You detail that the stain on " + gameManager.victimName + "'s body was the key to the whole mystery. Only two people would have known about the accident, the guest that caused the accident and the murderer themselves. And " + murdererName + " described " + gameManager.victimName + "'s clothing as being stained, indicating they were there just prior to the murder!";
            }
        }
        if (gameManager.SuspectPuzzle == 3) // locked room event murderer
        {
            gameMessage = "You deftly explain that the most complicated of puzzles often have the simplest of solutions. You reveal the existence of the secret passage. And illustrate that despite " + gameManager.victimName + " being sequestered in the locked " + gameManager.crimeSceneName + " all evening, there was another way in. And that only the murderer, " + murdererName + ", had access to the secret passage.";
        }
        if (gameManager.SuspectPuzzle == 4) // found evidence at rooms for alibis
        {
            string murdererEvidence = string.Empty;
            // The evidence named is the last Evidence item whose belongsTo equals the murderer's
            // name. If none matches, the sentence has a blank.
            foreach (Transform thisEvidence in gameManager.Evidence)
            {
                Evidence tempEvidence = thisEvidence.GetComponent<Evidence>();
                if (tempEvidence.belongsTo == murdererName)
                {
                    murdererEvidence = tempEvidence.name;
                }
            }
            gameMessage = "You reveal that " + murdererName +" lied about where they were at the time of the murder, proven by the " + murdererEvidence + " left behind in the " + gameManager.crimeSceneName + ".";
        }
        if (gameManager.SuspectPuzzle == 6) // refute testimony murderer
        {
            string suspectEvidence = string.Empty;
            // Option 0 names evidence dropped by the alibi partner. Option 1 names the suspect
            // whose alibi field is the literal string "observer" as the false witness.
            if (gameManager.puzzleOption == 0)
            {
                foreach (Transform thisEvidence in gameManager.Evidence)
                {
                    Evidence tempEvidence = thisEvidence.GetComponent<Evidence>();
                    if (tempEvidence.belongsTo == murdererAlibi)
                    {
                        suspectEvidence = tempEvidence.name;
                    }
                }
                gameMessage = "You explain to the assembled guests how the murderer needed to secure an alibi. And that " + murdererName + " convinced " + murdererAlibi + " to lie about where they were at the time of the murder. Unfortunately, " + murdererAlibi + " accidentally dropped their " + suspectEvidence + " behind - telltale evidence that they didn't spend the evening with " + murdererName + ".";
            }
            if (gameManager.puzzleOption == 1)
            {
                string observerName = string.Empty;
                foreach (Transform thisSuspect in gameManager.suspects)
                {
                    Character observer = thisSuspect.GetComponent<Character>();
                    if (observer.alibi == "observer")
                    {
                        observerName = observer.name;
                    }
                }
                gameMessage = "You elaborate and describe how the murderer needed an alibi. So " + murdererName + " convinced " + observerName + " to lie and testify that they heard " + murdererName + " with " + murdererAlibi + " in the next room.";
            }
        }
        if (gameManager.SuspectPuzzle == 7) // footprint riddle murderer
        {
            gameMessage = "You specify that " + murdererName + " had no alibi at the time of the murder and that based on evidence at the scene of the crime, the murderer must be " + murdererHandedness + " handed - just like " + murdererName + ".";
        }
        // With dead suspects A then B in list order, the first pass sets both names to A and the
        // equality check clears thirdVictim. The second pass then fills thirdVictim with B, giving
        // A and B. Any later dead suspects are ignored.
        if (gameManager.multipleMurder)
        {
            foreach (Transform suspect in gameManager.suspects)
            {
                Character victim = suspect.GetComponent<Character>();
                if (victim.isDead)
                {
                    if (secondVictim == string.Empty)
                    {
                        secondVictim = suspect.name;
                    }
                    if (secondVictim != string.Empty && thirdVictim == string.Empty)
                    {
                        thirdVictim = suspect.name;
                    }
                    if (secondVictim == thirdVictim)
                    {
                        thirdVictim = string.Empty;
                    }
                }
            }
            Debug.LogWarning(secondVictim + " should be dead. As well as " + thirdVictim + ".");
            if (secondVictim == thirdVictim)
            {
                thirdVictim = string.Empty;
            }
            // A single name found leaves thirdVictim empty, giving the one-victim sentence. Two
            // names give the plural sentence.
            if (secondVictim != string.Empty && thirdVictim == string.Empty)
            {
                gameMessage = gameMessage + " And then " + secondVictim + " grew suspicous, and had to be eliminated.";
            }
            if (secondVictim == string.Empty && thirdVictim != string.Empty)
            {
                gameMessage = gameMessage + " And then " + thirdVictim + " grew suspicous, and had to be eliminated.";
            }
            if (secondVictim != string.Empty && thirdVictim != string.Empty)
            {
                gameMessage = gameMessage + " And then fearing exposure, " + secondVictim + " and " + thirdVictim + " were also murdered.";
            }
        }
        // This assigns rather than appends, so it replaces the suspect sentence and any victim
        // text built above.
        if (gameManager.WeaponPuzzle == 3) // everyone handled the weapon
        {
            gameMessage = "You explain that the murderer knew everyone had handled the " + gameManager.murderWeaponName + " tonight. You elaborate that the last person to handle the murder weapon must be the killer. And that person was " + murdererName + ".";
        }
        // Checked last, so this wins over every earlier choice when it applies.
        if (gameManager.MotivePuzzle == 2) // search body for motive clues
        {
            gameMessage = "You explain that initially there appeared to be no motive for the crime. Then you reveal how you discovered that " + murdererName + " did have a reason to kill " + gameManager.victimName + ".";
        }

        // CarriageReturn writes into newLine, which is then copied back before the text box is
        // filled.
        CarriageReturn(gameMessage, gameMessage.Length);
        gameMessage = newLine;
        textBox.messageText = gameMessage;
        textBox.evidence = true;
        // The text box object is activated before setTextBoxPosition and textOn are applied to it.
        TextBox.SetActive(true);
        textBox.setTextBoxPosition();
        textBox.textOn = true;
    }

    /// <summary>
    /// Picks one of ten lead-in lines for naming the murderer. Random.Range with int arguments
    /// excludes the upper bound, so the values are 0 to 9 and every line is reachable.
    /// </summary>
    public void AccuseTheMurderer() {
        textBox.setTextBoxPosition();
        textBox.textOn = true;
        int randomNumber = UnityEngine.Random.Range(0, 10);
        if (randomNumber == 0)
        {
            textBox.messageText = "But whodunit? Who was it that murdered\n" + gameManager.victimName + " tonight?";
        }
        if (randomNumber == 1)
        {
            // Variants 1 and 7 read the first names of suspects[0] and suspects[1], so they need
            // at least two suspects.
            textBox.messageText = "Whodunit? Was it the sly " + gameManager.suspects[0].GetComponent<Character>().firstName + "? Or could it have been the deceiving " + gameManager.suspects[1].GetComponent<Character>().firstName + "? It was none other than...";
        }
        if (randomNumber == 2)
        {
            textBox.messageText = "Many of the guests in attendance tonight are guilty of unspeakable crimes. But only one is guilty of murder. And that person is...";
        }
        if (randomNumber == 3)
        {
            textBox.messageText = "As to the identity of our killer, it became clear that it had to be...";
        }
        if (randomNumber == 4)
        {
            textBox.messageText = "The person that killed " + gameManager.victimName + " is...";
        }
        if (randomNumber == 5)
        {
            textBox.messageText = "But who committed the dastardly deed? Why none other than...";
        }
        if (randomNumber == 6)
        {
            textBox.messageText = "Yet there's only one person here tonight that could have killed " + gameManager.victimName + ". And that person is...";
        }
        if (randomNumber == 7)
        {
            textBox.messageText = "But who killed " + gameManager.victimName + "? Could it have been the crafty " + gameManager.suspects[0].GetComponent<Character>().firstName + "? Or is the " + gameManager.suspects[1].GetComponent<Character>().firstName + " the guilty party? In fact it was...";
        }
        if (randomNumber == 8)
        {
            textBox.messageText = "Nonetheless, the murderer is still in attendance here tonight. The person who killed " + gameManager.victimName + " is...";
        }
        if (randomNumber == 9)
        {
            textBox.messageText = "Only one of the guests assembled had the motive and opportunity to kill " + gameManager.victimName + ". And that person is...";
        }
        CarriageReturn(textBox.messageText, textBox.messageText.Length);
        textBox.messageText = newLine;
        TextBox.SetActive(true);
    }

    /// <summary>
    /// All three parts must match the answer. Any mismatch leads to the detective scene, and
    /// EndGame later adds a hint for each part that was wrong.
    /// </summary>
    public void CheckAccusation() {
        // calculate success
        if (gameManager.murdererName == accusedSuspect &&
            gameManager.murderWeaponName == accusedWeapon &&
            gameManager.murderMotive == accusedMotive)
        {
            correctAccusation = true;
            PresentTheEvidence();
        }
        else
        {
            falseAccusation = true;
            FalseAccusation();
        }
    }

    private void FalseAccusation() {
        // The detective object is activated before its PoliceAppear coroutine is started from this
        // script, and its dialogue box is flagged before being shown.
        detectiveObject.SetActive(true);
        StartCoroutine(detective.PoliceAppear());
        detDialogueBox.detectiveAccusation = true;
        detectiveTextBox.SetActive(true);
    }

    /// <summary>
    /// The text comes from the suspect named accusedSuspect, while MurdererConfession is called on
    /// whoever has isMurderer set. These are the same suspect after a correct accusation.
    /// </summary>
    public void Confession() {
        if (!gameOver)
        {
            clickableArea.enabled = false;
            SetConfessionText();
            foreach (Transform thisSuspect in gameManager.suspects)
            {
                Character tmpChar = thisSuspect.GetComponent<Character>();
                if (tmpChar.isMurderer)
                {
                    tmpChar.MurdererConfession();
                }
            }
        }
    }

    /// <summary>
    /// Both the text and the MurdererDenial call use the suspect whose name matches accusedSuspect.
    /// </summary>
    public void Denial() {
        if (!gameOver)
        {
            clickableArea.enabled = false;
            SetDenialText();
            foreach (Transform thisSuspect in gameManager.suspects)
            {
                Character tmpChar = thisSuspect.GetComponent<Character>();
                if (tmpChar.name == accusedSuspect)
                {
                    tmpChar.MurdererDenial();
                }
            }
        }
    }

    public void SegueToRecap() {
        // Wraps the coroutine in a plain method so that a UI event or another script can start it.
        StartCoroutine(BeginRecap());
    }

    /// <summary>
    /// Waits half a second, then fades the sprite from clear to opaque in 0.01 steps about every
    /// 0.01 s, roughly 100 steps. Behind the opaque sprite it hides rooms, weapons, evidence, the
    /// detective and the suspects. Finally it clears the sprite again and starts the recap at scene
    /// 1.
    /// </summary>
    public IEnumerator BeginRecap()
    {
        audioManager.PlayEvent("Play_MUS_Recap", audioObject.gameObject);
        audioManager.PlayEvent("Play_Leave_Rm", audioManager.gameObject);
        yield return new WaitForSeconds(0.5f);
        alpha = 0f;
        while (alpha < 1)
        {
            sprite.color = new Color(1, 1, 1, alpha);
            yield return new WaitForSeconds(0.01f);
            accusationStageWeapons = false;
            accusationStageRooms = false;
            accusationStageMotives = false;
            alpha += 0.01f;
        }
        secretPassageObject.SetActive(false);
        foreach (Transform thisRoom in gameManager.Rooms)
        {
            thisRoom.gameObject.SetActive(false);
        }
        foreach (Transform thisWeapon in gameManager.Weapons)
        {
            thisWeapon.gameObject.SetActive(false);
        }
        foreach (Transform thisEvidence in gameManager.Evidence)
        {
            thisEvidence.gameObject.SetActive(false);
        }
        foreach (Transform thisEvidence in gameManager.MotiveEvidence)
        {
            thisEvidence.gameObject.SetActive(false);
        }
        // The detective's position is reset while the object is still active, and only then is it
        // deactivated.
        detective.ResetPolicePosition();
        detectiveObject.SetActive(false);
        foreach (Transform thisSuspect in gameManager.suspects)
        {
            thisSuspect.gameObject.SetActive(false);
        }
        RecapObject.SetActive(true);
        // The sprite turns transparent only after everything behind it is hidden and the recap
        // object is on.
        alpha = 0;
        sprite.color = new Color(1, 1, 1, alpha);
        recapScript.recapScene = 1;
        StartCoroutine(recapScript.BeginRecap());
    }
    /// <summary>
    /// After one second it runs the same 0-to-1 fade as BeginRecap and leaves the sprite opaque as
    /// the game ends.
    /// </summary>
    public IEnumerator fadeOut()
    {
        yield return new WaitForSeconds(1);
        alpha = 0;
        while (alpha < 1)
        {
            sprite.color = new Color(1, 1, 1, alpha);
            yield return new WaitForSeconds(0.01f);
            alpha += 0.01f;
        }
    }

    /// <summary>
    /// Sets gameOver, stops the in-game sound and plays win or loss music. A win builds its message
    /// from four random fragments and updates achievements. A loss gives a random consolation
    /// followed by a hint for each wrong part. Both outcomes end with fadeOut.
    /// </summary>
    public void EndGame() {
        gameOver = true;
        audioManager.PlayEvent("Stop_SFX_InGame", audioObject.gameObject); 
        if (correctAccusation)
        {
            audioManager.PlayEvent("Play_MUS_Win", audioObject.gameObject);
            textBox.textOn = true;
            string gameMessage = string.Empty;
            // Random.Range(int, int) returns values from the first argument up to one less than
            // the second, so Range(0, 6) yields 0 to 5.
            int randomNumber = UnityEngine.Random.Range(0, 6);
            if (randomNumber == 0)
            {
                gameMessage = "Congratulations! ";
            }
            if (randomNumber == 1)
            {
                gameMessage = "Well done, " + GameDataScript.playerFirstName + "! ";
            }
            if (randomNumber == 2)
            {
                gameMessage = "Bravo, " + GameDataScript.playerFirstName + "! ";
            }
            if (randomNumber == 3)
            {
                gameMessage = "Excellent work! ";
            }
            if (randomNumber == 4)
            {
                gameMessage = "Bully for you, " + GameDataScript.playerFirstName + "! ";
            }
            if (randomNumber == 5)
            {
                gameMessage = "Excellently done! ";
            }
            if (randomNumber == 6)
            {
                gameMessage = "Great job! ";
            }

            randomNumber = UnityEngine.Random.Range(0, 6);
            if (randomNumber == 0)
            {
                gameMessage += "Your detective work was spot on. ";
            }
            if (randomNumber == 1)
            {
                gameMessage += "Your investigative skills are top drawer. ";
            }
            if (randomNumber == 2)
            {
                gameMessage += "Your investigation went splendidly. ";
            }
            if (randomNumber == 3)
            {
                gameMessage += "Your deductive reasoning was on point. ";
            }
            if (randomNumber == 4)
            {
                gameMessage += "Your detection skills are top notch. ";
            }
            if (randomNumber == 5)
            {
                gameMessage += "Scotland Yard wouldn't have solved it faster. ";
            }
            if (randomNumber == 6)
            {
                gameMessage += "Interpol couldn't have done it better. ";
            }

            randomNumber = UnityEngine.Random.Range(0, 4);
            if (randomNumber == 0)
            {
                gameMessage += "You've accused correctly and caught the killer. ";
            }
            if (randomNumber == 1)
            {
                gameMessage += "You were methodical and clever and exposed the murderer. ";
            }
            if (randomNumber == 2)
            {
                gameMessage += "You have deduced the murderer and cracked the case. ";
            }
            if (randomNumber == 3)
            {
                gameMessage += "The killer has been brought to justice and all's well that ends well. ";
            }
            if (randomNumber == 4)
            {
                gameMessage += "You have apprehended the murderer and accused correctly. ";
            }

            randomNumber = UnityEngine.Random.Range(0, 6);
            if (randomNumber == 0)
            {
                gameMessage += "Very cleverly done!";
            }
            if (randomNumber == 1)
            {
                gameMessage += "Masterfully done!";
            }
            if (randomNumber == 2)
            {
                gameMessage += "Expertly executed!";
            }
            if (randomNumber == 3)
            {
                gameMessage += "Dazzlingly performed!";
            }
            if (randomNumber == 4)
            {
                gameMessage += "A stunning display!";
            }
            if (randomNumber == 5)
            {
                gameMessage += "An astounding performance!";
            }
            if (randomNumber == 6)
            {
                gameMessage += "A wonderous display of intelect!";
            }

            // The win text is wrapped through newLine like every other message.
            CarriageReturn(gameMessage, gameMessage.Length);
            textBox.messageText = newLine;
            TextBox.SetActive(true);

            // Solved cases achievement(s) /////////////////////////////////////////////////
            GameDataScript.solvedCases += 1;
            PlayerPrefs.SetInt("solvedCases", GameDataScript.solvedCases);
            // The milestones use ==, so each fires only when the count reaches exactly 5 or 25. If
            // several achievements fire on one win, each coroutine writes its text straight away,
            // so the last one's text stays on screen until the first coroutine hides the shared
            // object.
            if (GameDataScript.solvedCases == 5)
            {
                PlayerPrefs.SetInt("FiveCaseAchievement", 1);
                achievementUnlocked.achievementText = "Five Cases Solved";
                GameDataScript.FiveCaseAchievement = 1;
                AchievementObject.SetActive(true);
                StartCoroutine(achievementUnlocked.AchievmentUnlocked());
            }
            if (GameDataScript.solvedCases == 25)
            {
                PlayerPrefs.SetInt("TwentyFiveAchievement", 1);
                achievementUnlocked.achievementText = "Twenty Five Cases Solved";
                GameDataScript.TwentyFiveCaseAchievement = 1;
                AchievementObject.SetActive(true);
                StartCoroutine(achievementUnlocked.AchievmentUnlocked());
            }
            // These two are guarded by their stored flag, so each fires at most once. The flag is
            // saved to PlayerPrefs as well.
            if (gameManager.multipleMurder && GameDataScript.MultipleMurderAchievement == 0)
            {
                PlayerPrefs.SetInt("MultipleMurderAchievement", 1);
                GameDataScript.MultipleMurderAchievement = 1;
                AchievementObject.SetActive(true);
                achievementUnlocked.achievementText = "Multiple Murder Solved";
                StartCoroutine(achievementUnlocked.AchievmentUnlocked());
            }
            if (GameDataScript.generatedMystery && GameDataScript.SolveGeneratedAchievement == 0)
            {
                PlayerPrefs.SetInt("SolveGeneratedAchievement", 1);
                GameDataScript.SolveGeneratedAchievement = 1;
                AchievementObject.SetActive(true);
                achievementUnlocked.achievementText = "Dynamic Mystery Solved";
                StartCoroutine(achievementUnlocked.AchievmentUnlocked());
            }
            ////////////// Solved cases achievement(s) ///////////////////////////////////

        }
        else
        {
            audioManager.PlayEvent("Play_MUS_Loss", audioObject.gameObject);
            textBox.textOn = true;
            string gameMessage = string.Empty;
            // Range(0, 7) yields 0 to 6.
            int randomNumber = UnityEngine.Random.Range(0, 7);
            if (randomNumber == 0)
            {
                gameMessage = "I'm afraid your detective skills are a bit rusty. Bad show and all that, but chin up.";
            }
            if (randomNumber == 1)
            {
                gameMessage = "Your investigation skills could use some improvement, sorry to say.";
            }
            if (randomNumber == 2)
            {
                gameMessage = "It appears that your sleuthing tactics would benefit from some practice. Don't give up, though.";
            }
            if (randomNumber == 3)
            {
                gameMessage = "You'll need to be a bit more clever if you're going to catch this killer, " + GameDataScript.playerFirstName + ". But stiff upper lip and all that.";
            }
            if (randomNumber == 4)
            {
                gameMessage = "It appears this killer was a bit too clever for you. Don't accept defeat, though! You'll catch them next time.";
            }
            if (randomNumber == 5)
            {
                gameMessage = "It seems that this mystery was a bit too much for you. You can do it. Give it another go.";
            }
            if (randomNumber == 6)
            {
                gameMessage = "It would appear that your investigative tactics require some stregnthening. Keep at it. You'll get your man next time.";
            }
            if (randomNumber == 7)
            {
                gameMessage = "Don't sluk now, " + GameDataScript.playerFirstName + ". You'll crack this case next time.";
            }
            // Hints are appended separately for each wrong part. SuspectPuzzle 0 and 5,
            // WeaponPuzzle 0, and MotivePuzzle 0 add none.
            if (gameManager.murdererName != accusedSuspect)
            {
                if (gameManager.SuspectPuzzle == 1)
                {
                    gameMessage += " Keep an eye on the suspects' testimony. The answer is in the details of their story!";
                }
                if (gameManager.SuspectPuzzle == 2)
                {
                    gameMessage += " Attempt to reconstruct the order of the evening's events based on the testimony. That will help you find the answer!";
                }
                if (gameManager.SuspectPuzzle == 3)
                {
                    gameMessage += " How did the killer get into the locked " + gameManager.crimeSceneName + "? Keep your eyes open for anything out of the ordinary.";
                }
                if (gameManager.SuspectPuzzle == 4)
                {
                    gameMessage += " Try to confirm the suspects' alibis by visiting the locations that they inhabited all evening. And keep your ears open.";
                }
                if (gameManager.SuspectPuzzle == 6)
                {
                    gameMessage += " This case is tricky. Someone besides the murderer is lying. Keep an eye out for clues that prove certain testimony false.";
                }
                if (gameManager.SuspectPuzzle == 7) // footprint riddle murderer
                {
                    gameMessage += " Pay attention not only to what the suspects say, but also what they do.";
                }
            }
            if (gameManager.murderWeaponName != accusedWeapon)
            {
                if (gameManager.WeaponPuzzle == 1) // weapon not in crime scene
                {
                    gameMessage += " Sometimes it's not about the clues you find - it's also about the clues you DON'T find.";
                }
                if (gameManager.WeaponPuzzle == 2) // snooping puzzle
                {
                    gameMessage += " Be sure you find the weapon that fits the bill. Examining the body and talking to the suspects might yeild valuable information.";
                }
                if (gameManager.WeaponPuzzle == 3) // everyone handled the weapon
                {
                    gameMessage += " Nearly everyone handled the " + gameManager.murderWeaponName + " tonight. Attempt to reconstruct the events of the evening based on the suspects' testimony.";
                }
                if (gameManager.WeaponPuzzle == 4) // bodyFingerPrints
                {
                    gameMessage += " Murder Investigation 101: Always examine the body.";
                }
                if (gameManager.WeaponPuzzle == 5)
                {
                    gameMessage += " Be sure you examine the scene of the crime.";
                }
            }
            if (gameManager.murderMotive != accusedMotive)
            {
                if (gameManager.MotivePuzzle == 1) // search house for motive evidence
                {
                    gameMessage += " Did you thoroughly search the house? You might find evidence that will lead you to the proper motive.";
                }
                if (gameManager.MotivePuzzle == 2) // search body for motive evidence
                {
                    gameMessage += " There is a telltale artifact that might identify both the murderer and their motive for murder!";
                }
            }
            CarriageReturn(gameMessage, gameMessage.Length);
            textBox.messageText = newLine;
            TextBox.SetActive(true);
        }
        // fadeOut is started on both the win and loss paths.
        StartCoroutine(fadeOut());
    }

    /// <summary>
    /// Uses the accused's denialText. If no suspect matches, confessionText keeps its previous
    /// value. Only when the result is empty is a random line chosen. That random line is wrapped,
    /// but a suspect's own denialText is used as is.
    /// </summary>
    private void SetDenialText() {
        foreach (Transform thisSuspect in gameManager.suspects)
        {
            if (thisSuspect.GetComponent<Character>().name == accusedSuspect)
            {
                confessionText = thisSuspect.GetComponent<Character>().denialText;
            }
        }
        if (confessionText == string.Empty)
        {
            // Range(0, 8) yields 0 to 7, so all eight lines are reachable.
            int randomNumber = UnityEngine.Random.Range(0, 8);
            if (randomNumber == 0) { confessionText = GameDataScript.playerFirstName + ", what is this all about? "; }
            if (randomNumber == 1) { confessionText = "But, this is nonsense. I didn't do it."; }
            if (randomNumber == 2) { confessionText = "That's a lie!"; }
            if (randomNumber == 3) { confessionText = "What?! That's absurd."; }
            if (randomNumber == 4) { confessionText = "Me?! That's laughable. It wasn't me!"; }
            if (randomNumber == 5) { confessionText = "Me? Kill " + gameManager.victimName + "? That's rediculous!"; }
            if (randomNumber == 6) { confessionText = "That's absurd. I told you, I didn't do it."; }
            if (randomNumber == 7) { confessionText = "I swear to you, " + GameDataScript.playerFirstName + ". It wasn't me!"; }
            CarriageReturn(confessionText, confessionText.Length);
            confessionText = newLine;
        }
    }

    private void SetConfessionText()
    {
        // Copies the accused's confessionText unwrapped. If no suspect matches, the earlier value
        // stays.
        foreach (Transform thisSuspect in gameManager.suspects)
        {
            if (thisSuspect.GetComponent<Character>().name == accusedSuspect)
            {
                confessionText = thisSuspect.GetComponent<Character>().confessionText;
            }
        }
    }

    /// <summary>
    /// Wraps line into newLine: first a 33-character chunk, then 28-character chunks. After each
    /// chunk is appended, the last space anywhere in newLine becomes a newline. For 70 characters,
    /// the first pass takes 0–32, the second takes 33–60 (since 33+28=61 is at most 70), and the
    /// loop stops at 61+28=89. The final 9 characters are then appended as they are. Text under 33
    /// characters is copied unchanged.
    /// </summary>
    private void CarriageReturn(string line, int length) {
        newLine = string.Empty;
        int chunkLength = 33;
        int i = 0;
        // The increment sets chunkLength to 28 after the first pass, giving the shorter later lines.
        for (; i + chunkLength <= length; chunkLength = 28)
        {
            // The chunk is appended first, so the space found is the chunk's own last space
            // whenever it contains one.
            newLine += line.Substring(i, chunkLength);
            int idx = newLine.LastIndexOf(" ");
            newLine = newLine.Remove(idx, 1);
            newLine = newLine.Insert(idx, "\n");
            i += chunkLength;
        }
        // The loop exits only when this condition holds, so the tail from i to the end is always
        // appended. When i equals length, the tail is empty.
        if (i + chunkLength > length)
        {
            newLine = newLine + line.Substring(i);
        }
    }
}
