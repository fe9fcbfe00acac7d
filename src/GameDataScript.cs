/*
 * Holds game-wide state in static fields: platform flags, player name, volumes, progress counters,
 * achievement values, suspect names and logic puzzle values. Start sets the UI mode and resolution
 * by platform, loads saved values from PlayerPrefs, sends the volumes to the sound engine and
 * counts unlocked achievements. RefreshPlayerPrefs reloads the names, counters and achievements
 * and recounts, leaving volumes, platform setup and suspect names alone. Other code reads these
 * statics directly, so they keep their defaults until Start has run.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameDataScript : MonoBehaviour {

	/// <summary>
	/// Set once when the class is first used, and each flag is true only on its own standalone
	/// player. In the editor all four are false, so Start changes neither mobileUI nor the
	/// resolution there.
	/// </summary>
	public static bool isWin = (Application.platform == RuntimePlatform.WindowsPlayer);
	public static bool isAndroid = (Application.platform == RuntimePlatform.Android);
	public static bool isOSX = (Application.platform == RuntimePlatform.OSXPlayer);
	public static bool isIOS = (Application.platform == RuntimePlatform.IPhonePlayer);

	public static string playerFirstName;
	public static string playerLastName;
	public static string playerName;

	// Settings
	public static float playerSFXVolume;
	/// <summary>
	/// Both volumes go straight to the sound engine as parameter values in Start.
	/// </summary>
	public static float playerMUSVolume;
	public static bool mobileUI;

	// Cumulative Trackers
	public static int solvedCases;
	/// <summary>
	/// Read from PlayerPrefs in Start and RefreshPlayerPrefs. A missing key reads as 0.
	/// </summary>
	public static int partiesAttended;
	public static List<string> roomsVisited;
	public static bool generatedMystery;

	//Misc. variables
	public static int AchievementsUnlocked;

	//Achievements
	public static int TutorialAchievement;
	/// <summary>
	/// Each value is a saved int. Any value above zero counts as unlocked, and a missing key reads
	/// as 0.
	/// </summary>
	public static int FiveCaseAchievement;
	public static int TwentyFiveCaseAchievement;
	public static int SolveGeneratedAchievement;
	public static int MultipleMurderAchievement;
	public static int KillerEscapesAchievement;
	public static int PlayerKilledAchievement;
	public static int HundredPartyAchievement;
	public static int VisitEveryRoomAchievement;
	public static int SecretPassageAchievement;
	public static int AllMansionsAchievement;
	public static int ChristmasPartyAchievement;
	public static int BoxingDayPartyAchievement;

	// Difficulty Settings
	public static bool tutorial;
	public static int EstateMap;

	// Screen Resolution Size
	bool iPhone6;
	bool iPhone5;

	//last names of suspects
	public static string characterBname;
	/// <summary>
	/// Each is loaded from a PlayerPrefs key built as Suspect plus the same letter plus name.
	/// </summary>
	public static string characterCname;
	public static string characterDname;
	public static string characterEname;
	public static string characterFname;
	public static string characterHname;
	public static string characterIname;
	public static string characterKname;
	public static string characterMname;
	public static string characterNname;
	public static string characterOname;
	public static string characterPname;
	public static string characterQname;
	public static string characterSname;
	public static string characterTname;

	//logic puzzle initial values
	public static int suspectLogicPuzzle = 666;
	public static int weaponLogicPuzzle = 666;
	public static int roomLogicPuzzle = 666;
	public static int motiveLogicPuzzle = 666;

	public static bool masterDetDifficulty = false;

	/// <summary>
	/// At most one platform flag can be true, so at most one of these independent branches runs.
	/// Windows gets 1280x720 and macOS 1280x800, both fullscreen. Android and iOS keep their
	/// resolution and switch on mobileUI.
	/// </summary>
	void Start () {

		//check which platform is being used
		if (isWin) { 
			mobileUI = false; 
			Screen.SetResolution(1280, 720, true);
			} //for windows
		
		if (isOSX) { 
			mobileUI = false; 
			Screen.SetResolution(1280, 800, true);
			} //for mac
		
		if (isAndroid) { 
			mobileUI = true; 
			} //for android
		
		if (isIOS) { 
			mobileUI = true; 
			} //for iphone/tablets
		
		//pull from PlayerPrefs save
		playerName = PlayerPrefs.GetString("playerName");
		playerFirstName = PlayerPrefs.GetString("playerFirstName");
		playerLastName = PlayerPrefs.GetString("playerLastName");

		playerSFXVolume = PlayerPrefs.GetFloat("PlayerSFXVolume"); //SFX Volume
		playerMUSVolume = PlayerPrefs.GetFloat ("PlayerMUSVolume"); //Music Volume

		// A missing key reads as 0, so two zero volumes are taken as unset and replaced by 80 and
		// 50. A player who saved both at 0 also gets these defaults on the next Start. Only the
		// fields change; nothing is written back to PlayerPrefs.
		if (playerSFXVolume == 0 && playerMUSVolume == 0) {
			//default values if no value in Player Prefs
			playerSFXVolume = 80.0f;
			playerMUSVolume = 50.0f;
		}

		//set audio RTPC to the Player Preferences
		AkSoundEngine.SetRTPCValue ("SFX_Volume", playerSFXVolume);
		AkSoundEngine.SetRTPCValue ("MUS_Volume", playerMUSVolume);

		//retreive cumulative values
		solvedCases = PlayerPrefs.GetInt("solvedCases");
		partiesAttended = PlayerPrefs.GetInt("partiesAttended");

		//retrieve achievement values
		TutorialAchievement = PlayerPrefs.GetInt("TutorialAchievement");
		FiveCaseAchievement = PlayerPrefs.GetInt("FiveCaseAchievement");
		TwentyFiveCaseAchievement = PlayerPrefs.GetInt("TwentyFiveAchievement");
		SolveGeneratedAchievement = PlayerPrefs.GetInt("SolveGeneratedAchievement");
		MultipleMurderAchievement = PlayerPrefs.GetInt("MultipleMurderAchievement");
		KillerEscapesAchievement = PlayerPrefs.GetInt("KillerEscapesAchievement");
		PlayerKilledAchievement = PlayerPrefs.GetInt("PlayerKilledAchievement");
		HundredPartyAchievement = PlayerPrefs.GetInt("HundredPartyAchievement");
		VisitEveryRoomAchievement = PlayerPrefs.GetInt("VisitEveryRoomAchievement");
		SecretPassageAchievement = PlayerPrefs.GetInt("SecretPassageAchievement");
		AllMansionsAchievement = PlayerPrefs.GetInt("AllMansionsAchievement");
		ChristmasPartyAchievement = PlayerPrefs.GetInt("ChristmasPartyAchievement");
		BoxingDayPartyAchievement = PlayerPrefs.GetInt("BoxingDayPartyAchievement");

		// Retreive Name Change Information
		characterBname = PlayerPrefs.GetString("SuspectBname");
		// Each read is followed by a null check, so a null result is stored as an empty string
		// instead.
		if (characterBname==null){ characterBname = string.Empty; }
		characterCname = PlayerPrefs.GetString("SuspectCname");
		if (characterCname==null){ characterCname = string.Empty; }
		characterDname = PlayerPrefs.GetString("SuspectDname");
		if (characterDname==null){ characterDname = string.Empty; }
		characterEname = PlayerPrefs.GetString("SuspectEname");
		if (characterEname==null){ characterEname = string.Empty; }
		characterFname = PlayerPrefs.GetString("SuspectFname");
		if (characterFname==null){ characterFname = string.Empty; }
		characterHname = PlayerPrefs.GetString("SuspectHname");
		if (characterHname==null){ characterHname = string.Empty; }
		characterIname = PlayerPrefs.GetString("SuspectIname");
		if (characterIname==null){ characterIname = string.Empty; }
		characterKname = PlayerPrefs.GetString("SuspectKname");
		if (characterKname==null){ characterKname = string.Empty; }
		characterMname = PlayerPrefs.GetString("SuspectMname");
		if (characterMname==null){ characterMname = string.Empty; }
		characterNname = PlayerPrefs.GetString("SuspectNname");
		if (characterNname==null){ characterNname = string.Empty; }
		characterOname = PlayerPrefs.GetString("SuspectOname");
		if (characterOname==null){ characterOname = string.Empty; }
		characterPname = PlayerPrefs.GetString("SuspectPname");
		if (characterPname==null){ characterPname = string.Empty; }
		characterQname = PlayerPrefs.GetString("SuspectQname");
		if (characterQname==null){ characterQname = string.Empty; }
		characterSname = PlayerPrefs.GetString("SuspectSname");
		if (characterSname==null){ characterSname = string.Empty; }
		characterTname = PlayerPrefs.GetString("SuspectTname");
		if (characterTname==null){ characterTname = string.Empty; }


		// Reset before counting, so a second load of this scene does not add to the total.
		AchievementsUnlocked = 0;

		//calculate total number of achievements
		if(TutorialAchievement > 0)
			AchievementsUnlocked += 1;
		// Example: with TutorialAchievement at 1, ChristmasPartyAchievement at 3 and the rest at
		// 0, the count ends at 2. Each field adds at most one, whatever its size.
		if(FiveCaseAchievement > 0)
			AchievementsUnlocked += 1;
		if(TwentyFiveCaseAchievement > 0)
			AchievementsUnlocked += 1;
		if(SolveGeneratedAchievement > 0)
			AchievementsUnlocked += 1;
		if(MultipleMurderAchievement > 0)
			AchievementsUnlocked += 1;
		if(KillerEscapesAchievement > 0)
			AchievementsUnlocked += 1;
		if(PlayerKilledAchievement > 0)
			AchievementsUnlocked += 1;
		if(HundredPartyAchievement > 0)
			AchievementsUnlocked += 1;
		if(VisitEveryRoomAchievement > 0)
			AchievementsUnlocked += 1;
		if(SecretPassageAchievement > 0)
			AchievementsUnlocked += 1;
		if(AllMansionsAchievement > 0)
			AchievementsUnlocked += 1;
		if(ChristmasPartyAchievement > 0)
			AchievementsUnlocked += 1;
		if(BoxingDayPartyAchievement > 0)
			AchievementsUnlocked += 1;
	}
	
	/// <summary>
	/// Static, so it can be called without an instance to bring the statics back in line with
	/// PlayerPrefs. It uses the same keys Start uses for names, counters and achievements. It
	/// writes nothing, sends nothing to the sound engine and does not reload volumes or suspect
	/// names.
	/// </summary>
	public static void RefreshPlayerPrefs(){
		//pull from PlayerPrefs save
		playerName = PlayerPrefs.GetString("playerName");
		playerFirstName = PlayerPrefs.GetString("playerFirstName");
		playerLastName = PlayerPrefs.GetString("playerLastName");
		solvedCases = PlayerPrefs.GetInt("solvedCases");
		partiesAttended = PlayerPrefs.GetInt("partiesAttended");

		//retrieve achievement values
		TutorialAchievement = PlayerPrefs.GetInt("TutorialAchievement");
		FiveCaseAchievement = PlayerPrefs.GetInt("FiveCaseAchievement");
		TwentyFiveCaseAchievement = PlayerPrefs.GetInt("TwentyFiveAchievement");
		SolveGeneratedAchievement = PlayerPrefs.GetInt("SolveGeneratedAchievement");
		MultipleMurderAchievement = PlayerPrefs.GetInt("MultipleMurderAchievement");
		KillerEscapesAchievement = PlayerPrefs.GetInt("KillerEscapesAchievement");
		PlayerKilledAchievement = PlayerPrefs.GetInt("PlayerKilledAchievement");
		HundredPartyAchievement = PlayerPrefs.GetInt("HundredPartyAchievement");
		VisitEveryRoomAchievement = PlayerPrefs.GetInt("VisitEveryRoomAchievement");
		SecretPassageAchievement = PlayerPrefs.GetInt("SecretPassageAchievement");
		AllMansionsAchievement = PlayerPrefs.GetInt("AllMansionsAchievement");
		ChristmasPartyAchievement = PlayerPrefs.GetInt("ChristmasPartyAchievement");
		BoxingDayPartyAchievement = PlayerPrefs.GetInt("BoxingDayPartyAchievement");

		// Zeroed before counting, so each call gives a fresh total and does not add to the last
		// one.
		AchievementsUnlocked = 0;

		//calculate total number of achievements
		if(TutorialAchievement > 0)
			AchievementsUnlocked += 1;
		if(FiveCaseAchievement > 0)
			AchievementsUnlocked += 1;
		if(TwentyFiveCaseAchievement > 0)
			AchievementsUnlocked += 1;
		if(SolveGeneratedAchievement > 0)
			AchievementsUnlocked += 1;
		if(MultipleMurderAchievement > 0)
			AchievementsUnlocked += 1;
		if(KillerEscapesAchievement > 0)
			AchievementsUnlocked += 1;
		if(PlayerKilledAchievement > 0)
			AchievementsUnlocked += 1;
		if(HundredPartyAchievement > 0)
			AchievementsUnlocked += 1;
		if(VisitEveryRoomAchievement > 0)
			AchievementsUnlocked += 1;
		if(SecretPassageAchievement > 0)
			AchievementsUnlocked += 1;
		if(AllMansionsAchievement > 0)
			AchievementsUnlocked += 1;
		if(ChristmasPartyAchievement > 0)
			AchievementsUnlocked += 1;
		if(BoxingDayPartyAchievement > 0)
			AchievementsUnlocked += 1;

	}

	void Update(){
	}
}
