/*
 * Shows and hides the constable's name label at position 5. Enabling the object sets fadingIn, and
 * Update then turns the label on once the active recap screen, or otherwise the transition
 * curtain, drops below half opacity. The label turns off when the accusation or game-end overlay
 * passes half opacity, and on disable. SetPosition writes its text.
 */
using UnityEngine;
using UnityEngine.UI;

public class DetectiveLabel : MonoBehaviour {



	public int suspectPosition;
	public GameObject label5;
	public GameObject labelText5;
	private Text text;
	public string messageText;
	public bool textOn;
	private bool textShown;
	public bool playerAccusation;

	public GameObject transitionCurtain;
	private TransitionCurtainScript transitionCurtainScript;
	public GameObject accusationObject;
	private AccusationScript accusationScript;
	public GameObject recapObject;
	private RecapScript recapScript;
	public GameObject gameEndObject;
	private GameEndScript gameEndScript;

	private bool fadingIn;
	private bool fadingOut;

	// Use this for initialization
	void Awake () {
		transitionCurtainScript = transitionCurtain.GetComponent<TransitionCurtainScript> ();
		recapScript = recapObject.GetComponent<RecapScript> ();
		gameEndScript = gameEndObject.GetComponent<GameEndScript> ();
		accusationScript = accusationObject.GetComponent<AccusationScript> ();
	}

	void Start () {

	}

	// Update is called once per frame
	void Update () {

		// The recap screen takes priority when it is active and enabled; otherwise the curtain's
		// alpha decides.
		if (fadingIn && recapScript.isActiveAndEnabled ) {
			if (recapScript.alpha < 0.5)
			{
				label5.SetActive (true);
				fadingIn = false;
			}
		}
		else if (fadingIn && transitionCurtainScript.alpha < 0.5) {
			label5.SetActive (true);
			fadingIn = false;
		}

		if (accusationScript.alpha > 0.5 || gameEndScript.alpha > 0.5) {
			if (label5 != null) {
				label5 .SetActive (false); 
			}
		}
	}
		
	public void SetPosition () {
		
		messageText = this.transform.parent.GetComponent <Police>().name;
		// The label always ends up with this fixed text; the \n breaks it over two lines.
		messageText = "Constable\nBobby";

		if (GameDataScript.mobileUI == false) {
			if (suspectPosition == 5) {
				text = labelText5.GetComponent<Text> ();

			}
		}

		if (GameDataScript.mobileUI == true) {
			if (suspectPosition == 5) {
				text = labelText5.GetComponent<Text> ();

			}
		}
		text.text = messageText;

	}


	void OnDisable () {
		
		if (label5 != null) {
			label5 .SetActive (false); 
		}
	}

	void OnEnable () {
		fadingIn = true;
	}


}
