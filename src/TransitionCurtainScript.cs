/*
 * Fades a sprite curtain from opaque to clear when entering a room, hiding the map first and
 * stopping the footsteps sound when the fade ends. Update enables the collider only while the
 * curtain is mostly opaque, so it blocks clicks during the fade.
 */
using UnityEngine;
using System.Collections;


public class TransitionCurtainScript : MonoBehaviour {

	public float alpha;
	SpriteRenderer sprite;
	public GameObject map;
	BoxCollider2D clickableArea;

	GameObject audioObject;
	AudioManager audioManager;

	// Use this for initialization
	void Start () {
		sprite = gameObject.GetComponent<SpriteRenderer>();
		sprite.color = new Color(1f, 1f, 1f, alpha);

		clickableArea = gameObject.GetComponent<BoxCollider2D>();

		audioObject = GameObject.Find("AudioManager");
		audioManager = audioObject.GetComponent<AudioManager>();
	}
	
	public void TransitionToRoom () {
		StartCoroutine(CurtainUp());
	}

	IEnumerator CurtainUp () {
		map.SetActive(false);
		alpha = 1f;
		// There are about 100 steps of 0.01. WaitForSeconds cannot resume before the next frame,
		// so each step takes at least one frame. The last colour set has alpha near 0.01, not
		// exactly 0.
		while (alpha > 0f) {
			sprite.color = new Color(1f, 1f, 1f, alpha);
			yield return new WaitForSeconds(0.001f);
			alpha = alpha - 0.01f;
        }


        audioManager.PlayEvent("Stop_SFX_footsteps", gameObject);
    }

		
	// Update is called once per frame
	void Update () {
		// The collider is on above 0.1 and off below 0.1. At exactly 0.1 it keeps its previous
		// state.
		if (alpha > 0.1) {
			clickableArea.enabled = true;
		}
		if (alpha < 0.1) {
			clickableArea.enabled = false;
		}
	}
}
