/*
 * Makes a clickable piece of evidence. While no accusation is under way, a click fills in the
 * shared examination text box, shows it and places it at the evidence's position. Awake caches the
 * clock, mystery manager and audio manager. Enabling or disabling the object starts or mutes its
 * optional music layer.
 */
using UnityEngine;

public class Evidence : MonoBehaviour
{
    [Header("QUALITIES")]
    public bool female;
    public bool male;

    public string name;
    //whose room were they found in?
    public string currentRoom;
    public string examinationText;
    public GameObject Clock;
    private ClockTic clockTic;
    private GameObject audioObject;
    private AudioManager audioManager;
    public GameObject TextBox;
    public bool textOn;

    //stores who the evidence "belongs" to
    public string belongsTo;
    public string motive;

	private MysteryManager gameManager;
    public GameObject GameManager;

    public bool clicked;

	public string underscoring = string.Empty;

	// Use this for initialization
	void Awake ()
    {
        // This name field hides the inherited Object.name, so an empty value set in the Inspector
        // falls back to the GameObject's name.
        if (name.Length == 0)
        { name = gameObject.name; }

        clockTic = Clock.GetComponent<ClockTic>();

        gameManager = GameManager.GetComponent<MysteryManager>();

        audioObject = GameObject.Find("AudioManager");
        audioManager = audioObject.GetComponent<AudioManager>();
        
	}

    void Start()
    {
    }

    // Update is called once per frame
    void Update ()
    {    
	}


        void OnMouseDown()
        {

        if (gameManager.accusationState == false)
        {
            textOn = true;
            GameObject dialogBox = TextBox;
            ExaminationTextBox dialogScript = dialogBox.GetComponent<ExaminationTextBox>();
            dialogScript.examiningEvidence = true;
            dialogBox.SetActive(true);
            dialogScript.textOn = true;
            dialogScript.objectName = name;
            dialogScript.examinationText = examinationText;

            Vector2 textPosition = gameObject.transform.position;
            // Converting through Vector2 drops z, so the box is placed at z 0.
            dialogScript.transform.position = textPosition;
        }
    }

    void OnDisable()
    {
        textOn = false;

		// Event names are a prefix plus underscoring, such as "Mute_MUS_" here and "Play_MUS_" in
		// OnEnable; an empty value means this evidence has no music layer.
		if (underscoring != string.Empty)
		{ audioManager.PlayEvent("Mute_MUS_" + underscoring, audioObject); }
	}

	void OnEnable()
	{
		// Unity runs Awake before OnEnable, so audioManager is already cached here.
		if (underscoring != string.Empty)
		{ audioManager.PlayEvent("Play_MUS_" + underscoring, audioObject); }
	}
}
