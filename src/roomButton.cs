/*
 * Takes the player to a room when this button is clicked. It plays footsteps and fades the
 * transition curtain's sprite to opaque. It then shows the location button and hands over to
 * TransitionCurtainScript.TransitionToRoom.
 */
using UnityEngine;
using System.Collections;

public class roomButton : MonoBehaviour {

    public GameObject map;
    public GameObject locationButton;
    public GameObject transitionCurtain;
    TransitionCurtainScript transitionCurtainScript;
    float alpha;
    GameObject audioObject;
    AudioManager audioManager;

	// Use this for initialization
	void Start () 
    {
        transitionCurtainScript = transitionCurtain.GetComponent<TransitionCurtainScript>();
        audioObject = GameObject.Find("AudioManager");
        audioManager = audioObject.GetComponent<AudioManager>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnMouseDown()
    {
        StartCoroutine(TransitionToRoom());
    }

    public IEnumerator TransitionToRoom()
    {
        audioManager.PlayEvent("Play_SFX_footsteps_shoes", audioObject);

        SpriteRenderer sprite = transitionCurtain.GetComponent<SpriteRenderer>();
        if (!GameDataScript.isIOS)
        {
            // Alpha rises by 0.03 per step, giving 34 steps with 0.99 as the last drawn value. The
            // 0.001s wait is usually shorter than a frame, so each step takes about one frame. The
            // iOS branch runs the same loop.
            alpha = 0;
            while (alpha < 1)
            {
                sprite.color = new Color(1, 1, 1, alpha);
                yield return new WaitForSeconds(.001f);
                alpha += .03f;
            }
        }

        if (GameDataScript.isIOS)
        {
            alpha = 0;
            while (alpha < 1)
            {
                sprite.color = new Color(1, 1, 1, alpha);
                yield return new WaitForSeconds(.001f);
                alpha += .03f;
            }
        }
        // Runs only after the curtain is opaque, so the room change happens behind it.
        locationButton.gameObject.SetActive(true);
        transitionCurtainScript.TransitionToRoom();
    }
    


}
