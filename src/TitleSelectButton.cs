/*
 * Copies this button's own child label into the Title object's Text, then asks MainMenuIntro to
 * toggle the title. Both components are cached in Start, so titleSelect works only after Start has
 * run.
 */
using UnityEngine;
using UnityEngine.UI;

public class TitleSelectButton : MonoBehaviour {

	public GameObject MainMenu;
	MainMenuIntro menuScript;
	public GameObject Title;
	Text titleText;

	GameObject audioManager;
	AudioManager audio;

	// Use this for initialization
	void Start () {
		menuScript = MainMenu.GetComponent<MainMenuIntro>();
		titleText = Title.GetComponentInChildren<Text>();
	}
	
	public void titleSelect () {
		titleText.text = gameObject.GetComponentInChildren<Text>().text;
		menuScript.titleToggle();
	}
	
	void Update () {
	}
}
