/*
 * Makes a weapon in a room clickable. A click fills the shared examination text box with this
 * weapon's name and text and moves the box to the weapon. Enabling or disabling the object plays
 * or mutes a music layer named by underscoring. MysteryManager's accusation state and the
 * tutorial's progress decide whether clicks respond, and isMurderWeapon is set and read through
 * its two accessors.
 */
using UnityEngine;

public class Weapon : MonoBehaviour {

	public string name;
    public string underscoring = string.Empty;
    public string[] quality = new string[3];
    public string currentRoom;
    public string examinationText;
    public GameObject Clock;
    private ClockTic clockTic;
    public GameObject TextBox;
    public bool textOn;
    private MysteryManager gameManager;
    public GameObject GameManager;
    private GameObject audioObject;
    private AudioManager audioManager;
    public GameObject TutorialObject;
    private TutorialScript tutorialScript;
    public bool clicked;
    public bool isMurderWeapon;
	// Use this for initialization
	void Awake () 
    {
        // An empty name falls back to the GameObject's name, which is what then shows in the
        // examination box.
        if (name.Length == 0)
        {
            name = gameObject.name;
        }
        // This is cached in Awake so that audioManager exists before OnEnable runs on an object
        // that starts active.
        clockTic = Clock.GetComponent<ClockTic>();
        gameManager = GameManager.GetComponent<MysteryManager>();
        audioObject = GameObject.Find("AudioManager");
        audioManager = audioObject.GetComponent<AudioManager>();
        tutorialScript = TutorialObject.GetComponent<TutorialScript>();
	}

    void Start()
    {

    }

    public void SetMurderWeaponStatus(bool status)
    {
        isMurderWeapon = status;
    }

    public bool GetMurdererWeaponStatus()
    {
        return isMurderWeapon;
    }

	// Update is called once per frame
	void Update () {
	
	}

    void OnMouseDown()
    {
        // Outside the tutorial, any click opens the box unless an accusation is in progress.
        if (!GameDataScript.tutorial && !gameManager.accusationState)
        {
            textOn = true;

            GameObject examinationTextBox = TextBox;

            ExaminationTextBox examineWeapon = examinationTextBox.GetComponent<ExaminationTextBox>();
            examineWeapon.examiningWeapon = true;
            examineWeapon.textOn = true;
            examineWeapon.objectName = name;
            examineWeapon.examinationText = examinationText;
            // Converting to Vector2 drops z, so the box goes to the weapon's x and y with z set to
            // 0.
            Vector2 position = transform.position;
            examineWeapon.transform.position = position;
            examinationTextBox.SetActive(true);
        }

        // In the tutorial, clicks respond only after the motive inquiry step is done and while the
        // notebook is not being referenced.
        if (GameDataScript.tutorial && tutorialScript.motiveInquiredCompleted && !tutorialScript.notebookBeingReferenced && !gameManager.accusationState)
        {
            textOn = true;
            GameObject examinationTextBox = TextBox;

            ExaminationTextBox examineWeapon = examinationTextBox.GetComponent<ExaminationTextBox>();
            examineWeapon.examiningWeapon = true;
            examineWeapon.textOn = true;
            examineWeapon.objectName = name;
            examineWeapon.examinationText = examinationText;
            Vector2 position = transform.position;
            examineWeapon.transform.position = position;
            examinationTextBox.SetActive(true);
        }
    }

    void OnEnable()
    {
        // For example, underscoring "X" plays Play_MUS_X here and OnDisable sends Mute_MUS_X; an
        // empty value sends no event.
        if (underscoring != string.Empty)
        {
            audioManager.PlayEvent("Play_MUS_" + underscoring, audioObject);
        }
    }
    void OnDisable()
    {
        textOn = false;
        if (underscoring != string.Empty)
        {
            audioManager.PlayEvent("Mute_MUS_" + underscoring, audioObject);
        }
    }
}
