/*
 * Shows the achievements screen from saved progress held in static fields of GameDataScript.
 * DisplayAchievements first reloads that progress, then switches on each title object whose flag
 * equals 1, and writes the solved-case, party and unlock counts into the text fields.
 * HideAchievements switches the header and the title objects off again when the window closes, so
 * the two methods act as an open and close pair. Start and Update are empty, so nothing runs
 * unless one of these public methods is called.
 */
using UnityEngine;
using UnityEngine.UI;

public class AchievementsScript : MonoBehaviour {

    //this script is for the achievements screen
    
    //getting the GameObjects that show the current titles earned
    [Header("UI Elements:")]
    public GameObject AchievementHeader;
    /// <summary>
    /// Looked up from AchievementHeader on every DisplayAchievements call, so it needs no setup
    /// before the first display.
    /// </summary>
    Text headerText;
    public Text CompletedCases;
    public Text AttendedParties;
    public Text Achievements;

    //getting all the achievement title objects
    [Header("Achievement Objects:")]
    public GameObject TutorialAchievement;
    public GameObject FiveCaseAchievement;
    public GameObject TwentyFiveAchievement;
    public GameObject SolveGeneratedAchievement;
    public GameObject MultipleMurderAchievement;
    public GameObject KillerEscapesAchievement;
    public GameObject PlayerKilledAchievement;
    public GameObject HundredPartyAchievement;
    public GameObject VisitEveryRoomAchievement;
    public GameObject SecretPassageAchievement;
    public GameObject AllMansionsAchievement;
    public GameObject ChristmasPartyAchievement;
    public GameObject NewYearPartyAchievement;
    public GameObject ValentinePartyAchievement;
    public GameObject QueenVictoriaPartyAchievement;
    public GameObject HalloweenPartyAchievement;
    public GameObject AgathaChristiePartyAchievement;

    // Use this for initialization
    void Start () {

    }

    // Update is called once per frame
    void Update () {

    }

    public void DisplayAchievements() {

        // Must run before any flag or counter is read, or the screen would show values from the
        // previous refresh.
        GameDataScript.RefreshPlayerPrefs();

        headerText = AchievementHeader.GetComponent<Text>();
        // For a playerName of "Sam" the header reads "Sam's Wall of Fame:".
        headerText.text = GameDataScript.playerName + "'s Wall of Fame:";

        AchievementHeader.SetActive(true);

        //means the player has finished tutorial so this gets shown too
        if (GameDataScript.TutorialAchievement == 1) {
            // Flags are ints where 1 means earned; any other value leaves the object inactive as
            // HideAchievements left it.
            TutorialAchievement.SetActive(true);
        }

        //5 cases solved
        if (GameDataScript.FiveCaseAchievement == 1) {
            FiveCaseAchievement.SetActive(true);
        }

        //25 cases solved
        if (GameDataScript.TwentyFiveCaseAchievement == 1)
        {
            TwentyFiveAchievement.SetActive(true); 
        }

        //random mystery solved
        if (GameDataScript.SolveGeneratedAchievement == 1) {
            SolveGeneratedAchievement.SetActive(true);
        }

        // Same pattern for the multiple murder title: shown only when its saved flag is exactly 1.
        if (GameDataScript.MultipleMurderAchievement == 1) {
            MultipleMurderAchievement.SetActive(true);
        }

        //100 parties attended
        if (GameDataScript.HundredPartyAchievement == 1) {
            HundredPartyAchievement.SetActive(true);
        }

        //all rooms visited 
        if (GameDataScript.VisitEveryRoomAchievement == 1) {
            VisitEveryRoomAchievement.SetActive(true);
        }

        //all secret passages checked
        if (GameDataScript.SecretPassageAchievement == 1) {
            SecretPassageAchievement.SetActive(true);
        }

        //killer escapes
        if (GameDataScript.KillerEscapesAchievement == 1) {
            KillerEscapesAchievement.SetActive(true);
        }

        //player is killed
        if (GameDataScript.PlayerKilledAchievement == 1) {
            PlayerKilledAchievement.SetActive(true);
        }

        //all mansions played
        if (GameDataScript.AllMansionsAchievement == 1)
        {
            AllMansionsAchievement.SetActive(true);
        }

        // Concatenating with an empty string turns the int into text, so 7 solved cases displays
        // as "7".
        CompletedCases.text = "" + GameDataScript.solvedCases;
        AttendedParties.text = "" + GameDataScript.partiesAttended;
        // The total is fixed text rather than counted from the title objects, so 5 unlocked reads
        // "5 of 12".
        Achievements.text = ""+GameDataScript.AchievementsUnlocked+" of 12";

    }

    /// <summary>
    /// Called when the window closes so the next DisplayAchievements starts from hidden objects and
    /// only re-shows earned titles.
    /// </summary>
    public void HideAchievements() {

        //hides all the objects when the window is closed
        AchievementHeader.SetActive(false);
        TutorialAchievement.SetActive(false);
        FiveCaseAchievement.SetActive(false);
        SolveGeneratedAchievement.SetActive(false);
        MultipleMurderAchievement.SetActive(false);
        HundredPartyAchievement.SetActive(false);
        VisitEveryRoomAchievement.SetActive(false);
        SecretPassageAchievement.SetActive(false);
        TwentyFiveAchievement.SetActive(false);
        KillerEscapesAchievement.SetActive(false);
        PlayerKilledAchievement.SetActive(false);
        AllMansionsAchievement.SetActive(false);
    }

}
