/*
 * Runs the main menu scene. Buttons switch which menu panel is active, play a UI click through the
 * shared AudioManager, and set static GameDataScript flags. Start caches components, resets the
 * logic-puzzle values and mode flags, and restores the saved volume and difficulty into the
 * sliders and toggle. The listeners on those controls then keep the Wwise RTPCs, GameDataScript
 * and PlayerPrefs in step. Each submenu returns through MainMenuDisplay, which hides every panel,
 * restores the title graphics and writes the volumes to PlayerPrefs. Starting a game goes through
 * the LoadGame coroutine, which fades the curtain in and then loads the map scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class UIMenuScript : MonoBehaviour 
{
    public GameObject MainMenu;
    public GameObject CampaignMenu;
    public GameObject AboutMenu;
    public GameObject SettingsMenu;
    public GameObject CustomizeMenu;
    public GameObject CustomizeScreen;
    public GameObject AchievementsMenu;
    /// <summary>
    /// Cached in Start; AchievementsMenuDisplay calls its DisplayAchievements and MainMenuDisplay
    /// calls its HideAchievements.
    /// </summary>
    private AchievementsScript achievements;

    private GameObject audioManager;
    private AudioManager audio;
    public Slider SfxSlider;
    public Slider MusSlider;
    /// <summary>
    /// Last values read from the sliders; VolumeUpdate refreshes them and MainMenuDisplay saves
    /// them to PlayerPrefs.
    /// </summary>
    float SfxVolume;
    float MusVolume;

    public GameObject canvas;
    private MainMenuIntro menuObject;


    public GameObject confirmationBox;
    public GameObject curtain;
    private SpriteRenderer curtainUp;

    /// <summary>
    /// Curtain opacity during LoadGame; it is reset to 0 at the start of each fade.
    /// </summary>
    float alpha = 1;
    /// <summary>
    /// Set when AboutMenuDisplay swaps the menu music for the theme song, so MainMenuDisplay swaps
    /// the music back only in that case.
    /// </summary>
    bool fromAbout = false;
    
    public Toggle difficulty;

    
    GameDataScript gameDataScript;
    Text thisButton;
    /// <summary>
    /// Scratch reference reused for each suspect's CustInputField in SaveCustomSuspects and
    /// ResetSuspectNames.
    /// </summary>
    CustInputField customization;
    public GameObject suspectB;
    public GameObject suspectC;
    public GameObject suspectD;
    public GameObject suspectE;
    public GameObject suspectF;
    public GameObject suspectH;
    public GameObject suspectI;
    public GameObject suspectK;
    public GameObject suspectM;
    public GameObject suspectN;
    public GameObject suspectO;
    public GameObject suspectP;
    public GameObject suspectQ;
    public GameObject suspectS;
    public GameObject suspectT;
    
    void Start()
    {
        // Start needs a GameObject named AudioManager in the scene and the curtain, canvas and
        // AchievementsMenu references assigned; if Find returns null, the GetComponent call on the
        // next line throws.
        audioManager = GameObject.Find("AudioManager");
        audio = audioManager.GetComponent<AudioManager>();
        curtainUp = curtain.GetComponent<SpriteRenderer>();
        menuObject = canvas.GetComponent<MainMenuIntro>();
        achievements = AchievementsMenu.GetComponent<AchievementsScript>();

        // All four puzzle values are set to 666 on every menu load; LoadCampgaignGame overwrites
        // them with 0.
        GameDataScript.suspectLogicPuzzle = 666;
        GameDataScript.weaponLogicPuzzle = 666;
        GameDataScript.roomLogicPuzzle = 666;
        GameDataScript.motiveLogicPuzzle = 666;

        // GameDataScript fields are static and outlive scene loads, so the mode flags are cleared
        // each time the menu starts; LoadRandomGame sets generatedMystery again.
        GameDataScript.generatedMystery = false;
        GameDataScript.tutorial = false;

        // The listeners are attached before the saved values are written. Any assignment below
        // that changes a slider therefore runs VolumeUpdate, which pushes the value to Wwise and
        // GameDataScript. VolumeUpdate reads both sliders, so the saved SFX volume is kept aside
        // before the music slider's change copies the SFX slider over it.
        MusSlider.onValueChanged.AddListener((a) => VolumeUpdate());
        SfxSlider.onValueChanged.AddListener((a) => VolumeUpdate());

        float savedSfxVolume = GameDataScript.playerSFXVolume;
        MusSlider.GetComponent<Slider>().value = GameDataScript.playerMUSVolume;
        SfxSlider.GetComponent<Slider>().value = savedSfxVolume;

        // These are read back after the assignments so the fields hold the right values even when
        // neither assignment changed its slider and no listener ran.
        MusVolume = MusSlider.GetComponent<Slider>().value;
        SfxVolume = SfxSlider.GetComponent<Slider>().value;

        difficulty.onValueChanged.AddListener((a) => DifficultyToggle());


        // Setting a slider to the value it already has fires no onValueChanged, so these calls
        // make sure Wwise gets the volumes in that case too.
        AkSoundEngine.SetRTPCValue("SFX_Volume", SfxVolume);
        AkSoundEngine.SetRTPCValue("MUS_Volume", MusVolume);

        //With the default difficulty, it will automatically set toggle to Master Detective if it's ON.
        if (PlayerPrefs.GetInt("MasterDetective") == 1)
        {
            // The difficulty listener is already attached, so this assignment runs
            // DifficultyToggle, which sets GameDataScript.masterDetDifficulty and writes the pref
            // again. When the saved value is 0 or missing, the toggle keeps its scene state and no
            // listener runs.
            difficulty.isOn = true;
        }
    }
            
    public void CampaignMenuDisplay()
    {
        audio.PlayEvent("Play_UI_select_click", audioManager.gameObject);

        MainMenu.SetActive(false);
        CampaignMenu.SetActive(true);
    }

    public void AchievementsMenuDisplay()
    {
        audio.PlayEvent("Play_UI_select_click", audioManager.gameObject);

        MainMenu.SetActive(false);
        // The Achievements and Customize screens both hide the knife and titles; MainMenuDisplay
        // turns them back on.
        menuObject.knife.SetActive(false);
        menuObject.mainTitle.SetActive(false);
        menuObject.SubTitle.SetActive(false);

        AchievementsMenu.SetActive(true);
        achievements.DisplayAchievements();
    }

    public void AboutMenuDisplay()
    {
        audio.PlayEvent("Play_UI_select_click", audioManager.gameObject);

        MainMenu.SetActive(false);
        AboutMenu.SetActive(true);
        // Swaps the menu music for the theme song; fromAbout records this for MainMenuDisplay.
        audio.PlayEvent("Stop_MUS_Menu", audioManager.gameObject);
        audio.PlayEvent("Play_MUS_ThemeSong", audioManager.gameObject);
        fromAbout = true;
    }

    public void CustomizeMenuDisplay()
    {
        audio.PlayEvent("Play_UI_select_click", audioManager.gameObject);

        menuObject.knife.SetActive(false);
        menuObject.mainTitle.SetActive(false);
        menuObject.SubTitle.SetActive(false);
        MainMenu.SetActive(false);
        CustomizeMenu.SetActive(true);
        CustomizeScreen.SetActive(true);
    }

    public void SettingsMenuDisplay()
    {
        audio.PlayEvent("Play_UI_select_click", audioManager.gameObject);
        
        MainMenu.SetActive(false);
        SettingsMenu.SetActive(true);
    }

    public void MainMenuDisplay()
    {
        audio.PlayEvent("Play_UI_select_click", audioManager.gameObject);
        // Every back button lands here, so this hides all panels, including the reset confirmation
        // box, whichever one was open.
        achievements.HideAchievements();

        confirmationBox.SetActive(false);
        AboutMenu.SetActive(false);
        AchievementsMenu.SetActive(false);
        SettingsMenu.SetActive(false);
        CampaignMenu.SetActive(false);
        CustomizeMenu.SetActive(false);
        CustomizeScreen.SetActive(false);

        MainMenu.SetActive(true);
        menuObject.knife.SetActive(true);
        menuObject.mainTitle.SetActive(true);
        menuObject.SubTitle.SetActive(true);

        // In this class volumes are written to PlayerPrefs only here, so slider changes made in
        // settings are saved once the player returns to the main menu.
        PlayerPrefs.SetFloat("PlayerSFXVolume", SfxVolume);
        PlayerPrefs.SetFloat("PlayerMUSVolume", MusVolume);
        
        if (fromAbout)
        {
            audio.PlayEvent("Play_MUS_Menu", audioManager.gameObject);
            audio.PlayEvent("Stop_MUS_ThemeSong", audioManager.gameObject);
            fromAbout = false;
        }
    }

    public void LoadCampgaignGame()
    {
        Debug.LogError("SOMETHING WENT WRONG. This void (LoadCampaignGame) should never be run.");
        audio.PlayEvent("Play_UI_impact_click", audioManager.gameObject);
        audio.PlayEvent("Stop_MUS_Menu", audioManager.gameObject);
        
        // GetComponentInChildren also searches this object itself; the text found is only printed.
        thisButton = gameObject.GetComponentInChildren<Text>();
        print(thisButton.text);
        // Zero puzzle values replace the 666 set in Start before the scene loads.
        GameDataScript.suspectLogicPuzzle = 0;
        GameDataScript.weaponLogicPuzzle = 0;
        GameDataScript.roomLogicPuzzle = 0;
        GameDataScript.motiveLogicPuzzle = 0;

        StartCoroutine(LoadGame());
    }

    public void LoadRandomGame()
    {
        audio.PlayEvent("Play_UI_impact_click", audioManager.gameObject);
        audio.PlayEvent("Stop_MUS_Menu", audioManager.gameObject);

        // These static flags survive the scene load that LoadGame starts.
        GameDataScript.generatedMystery = true;
        GameDataScript.tutorial = false;

        StartCoroutine(LoadGame());
    }

    public void SaveCustomSuspects()
    {
        // The same fifteen suspect objects are handled here and in ResetSuspectNames. After all
        // fifteen are saved, MainMenuDisplay closes the customize screen and plays the click.
        customization = suspectB.GetComponent<CustInputField>();
        customization.CustomizeSuspectName();
        customization = suspectC.GetComponent<CustInputField>();
        customization.CustomizeSuspectName();
        customization = suspectD.GetComponent<CustInputField>();
        customization.CustomizeSuspectName();
        customization = suspectE.GetComponent<CustInputField>();
        customization.CustomizeSuspectName();
        customization = suspectF.GetComponent<CustInputField>();
        customization.CustomizeSuspectName();
        customization = suspectH.GetComponent<CustInputField>();
        customization.CustomizeSuspectName();
        customization = suspectI.GetComponent<CustInputField>();
        customization.CustomizeSuspectName();
        customization = suspectK.GetComponent<CustInputField>();
        customization.CustomizeSuspectName();
        customization = suspectM.GetComponent<CustInputField>();
        customization.CustomizeSuspectName();
        customization = suspectN.GetComponent<CustInputField>();
        customization.CustomizeSuspectName();
        customization = suspectO.GetComponent<CustInputField>();
        customization.CustomizeSuspectName();
        customization = suspectP.GetComponent<CustInputField>();
        customization.CustomizeSuspectName();
        customization = suspectQ.GetComponent<CustInputField>();
        customization.CustomizeSuspectName();
        customization = suspectS.GetComponent<CustInputField>();
        customization.CustomizeSuspectName();
        customization = suspectT.GetComponent<CustInputField>();
        customization.CustomizeSuspectName();

        MainMenuDisplay();
    }

    public void ResetSuspectNames()
    {
        audio.PlayEvent("Play_UI_select_click", audioManager.gameObject);
        
        // Resets the same fifteen suspects as SaveCustomSuspects but stays on the customize
        // screen.
        customization = suspectB.GetComponent<CustInputField>();
        customization.ResetSuspectNames();
        customization = suspectC.GetComponent<CustInputField>();
        customization.ResetSuspectNames();
        customization = suspectD.GetComponent<CustInputField>();
        customization.ResetSuspectNames();
        customization = suspectE.GetComponent<CustInputField>();
        customization.ResetSuspectNames();
        customization = suspectF.GetComponent<CustInputField>();
        customization.ResetSuspectNames();
        customization = suspectH.GetComponent<CustInputField>();
        customization.ResetSuspectNames();
        customization = suspectI.GetComponent<CustInputField>();
        customization.ResetSuspectNames();
        customization = suspectK.GetComponent<CustInputField>();
        customization.ResetSuspectNames();
        customization = suspectM.GetComponent<CustInputField>();
        customization.ResetSuspectNames();
        customization = suspectN.GetComponent<CustInputField>();
        customization.ResetSuspectNames();
        customization = suspectO.GetComponent<CustInputField>();
        customization.ResetSuspectNames();
        customization = suspectP.GetComponent<CustInputField>();
        customization.ResetSuspectNames();
        customization = suspectQ.GetComponent<CustInputField>();
        customization.ResetSuspectNames();
        customization = suspectS.GetComponent<CustInputField>();
        customization.ResetSuspectNames();
        customization = suspectT.GetComponent<CustInputField>();
        customization.ResetSuspectNames();

    }

    public void ResetPlayerPrefs()
    {
        audio.PlayEvent("Play_UI_select_click", audioManager.gameObject);
        // Nothing is deleted yet; the confirmation box leads to ResetPlayerPrefsConfirmed or
        // ResetPlayerPrefsCancelled.
        confirmationBox.SetActive(true);
    }

    public void ResetPlayerPrefsConfirmed()
    {
        audio.PlayEvent("Play_UI_impact_click", audioManager.gameObject);
        // Only progress and achievement keys are removed; PlayerSFXVolume, PlayerMUSVolume and
        // MasterDetective are kept.
        PlayerPrefs.DeleteKey("solvedCases");
        PlayerPrefs.DeleteKey("partiesAttended");
        PlayerPrefs.DeleteKey("Estate0");
        PlayerPrefs.DeleteKey("Estate1");
        PlayerPrefs.DeleteKey("Estate2");
        PlayerPrefs.DeleteKey("TutorialAchievement");
        PlayerPrefs.DeleteKey("FiveCaseAchievement");
        PlayerPrefs.DeleteKey("SolveGeneratedAchievement");
        PlayerPrefs.DeleteKey("MultipleMurderAchievement");
        PlayerPrefs.DeleteKey("TwentyFiveAchievement");
        PlayerPrefs.DeleteKey("KillerEscapesAchievement");
        PlayerPrefs.DeleteKey("HundredPartyAchievement");
        PlayerPrefs.DeleteKey("VisitEveryRoomAchievement");
        PlayerPrefs.DeleteKey("SecretPassageAchievement");
        PlayerPrefs.DeleteKey("PlayerKilledAchievement");
        PlayerPrefs.DeleteKey("AllMansionsAchievement");

        // Runs after all the deletions, so anything it reads from PlayerPrefs already sees those
        // keys gone.
        GameDataScript.RefreshPlayerPrefs();

        confirmationBox.SetActive(false);
    }

    public void ResetPlayerPrefsCancelled()
    {
        audio.PlayEvent("Play_UI_select_click", audioManager.gameObject);
        confirmationBox.SetActive(false);
    }

    public void ResetPlayerName()
    {
        audio.PlayEvent("Play_UI_select_click", audioManager.gameObject);
        SettingsMenu.SetActive(false);

        menuObject.knife.SetActive(false);
        menuObject.mainTitle.SetActive(false);
        menuObject.SubTitle.SetActive(false);
        confirmationBox.SetActive(false);
        // Opens MainMenuIntro's invitation and red panels in place of the title and sets its
        // fromMenu flag.
        menuObject.invitationPanel.SetActive(true);
        menuObject.redPanel.SetActive(true);
        menuObject.fromMenu = true;
        
    }

    public void QuitGame()
    {
        audio.PlayEvent("Play_UI_impact_click", audioManager.gameObject);
        Application.Quit();
    }
	
	void Update () 
    {
	
	}

    public IEnumerator LoadGame()
    {
        
        // The curtain is activated before its first color change, so the fade starts visibly from
        // alpha 0.
        curtain.SetActive(true);
        if(!GameDataScript.isIOS)
        {
            // Each step waits 0.01s and adds 0.01, which gives about 100 steps and at least a
            // second. On iOS, steps of 0.03 give 34 steps (0 up to 0.99, then 1.02 ends the loop).
            alpha = 0;
            while (alpha < 1)
            {
                curtainUp.color = new Color(1, 1, 1, alpha);
                yield return new WaitForSeconds(.01f);
                alpha += .01f;
            }
        }
        if(GameDataScript.isIOS)
        {
            alpha = 0;
            while (alpha < 1)
            {
                curtainUp.color = new Color(1, 1, 1, alpha);
                yield return new WaitForSeconds(.01f);
                alpha += .03f;
            }
        }
        // mobileUI selects the mobileMap scene; otherwise Map loads.
        if (!GameDataScript.mobileUI)
        {
            Application.LoadLevel("Map");
        }
        else if (GameDataScript.mobileUI)
        {
            Application.LoadLevel("mobileMap");
        }
        else 
        {
            Application.LoadLevel("Map");
        }

    }

    void VolumeUpdate()
    {
        // Both sliders are read whichever one fired, so one handler serves both listeners.
        MusVolume = MusSlider.GetComponent<Slider>().value;
        SfxVolume = SfxSlider.GetComponent<Slider>().value;

        AkSoundEngine.SetRTPCValue("SFX_Volume", SfxVolume);
        AkSoundEngine.SetRTPCValue("MUS_Volume", MusVolume);

        // Held in GameDataScript for the session; written to PlayerPrefs only when MainMenuDisplay
        // runs.
        GameDataScript.playerSFXVolume = SfxVolume;
        GameDataScript.playerMUSVolume = MusVolume;

        print("SFX Volume: " + SfxVolume);
        print("MUS Volume: " + MusVolume);
   
    }

    void DifficultyToggle()
    {
        // Keeps GameDataScript.masterDetDifficulty and the MasterDetective pref equal to the
        // toggle; Start reads that pref to restore the toggle.
        if (difficulty.isOn)
        {
            GameDataScript.masterDetDifficulty = true;
            PlayerPrefs.SetInt("MasterDetective", 1);
        }
        
        if(!difficulty.isOn)
        {
            GameDataScript.masterDetDifficulty = false;
            PlayerPrefs.SetInt("MasterDetective", 0);
        }
    }
}
