/*
 * Fades sprites for the death scene. StartDeathSequence raises this sprite's alpha from 0 toward
 * 0.75, then sets playerKilled on MysteryManager. fadeOut shows fadeObject and raises its alpha to
 * 1 after a three-second wait. Both coroutines step the same alpha field.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class DeathVeilScript : MonoBehaviour {

	public float alpha;
	private SpriteRenderer sprite;
	public GameObject fadeObject;
	public GameObject GameManager;
	private MysteryManager gameManager;

	private void Awake () {
		sprite = gameObject.GetComponent<SpriteRenderer> ();
		sprite.color = new Vector4 (1, 1, 1, alpha);
		gameManager = GameManager.GetComponent<MysteryManager> ();
	}

	// Update is called once per frame
	void Update () {



	}

	public IEnumerator StartDeathSequence(){
		alpha = 0;
		while (alpha < 0.75) {
			sprite.color = new Vector4 (1, 1, 1, alpha);
			// A 0.001-second wait still lasts at least one frame, so each 0.01 step takes at least
			// a frame.
			yield return new WaitForSeconds (0.001f);
			alpha += 0.01f;
		}
		yield return new WaitForSeconds (1);
		gameManager.playerKilled = true;
	}

	public IEnumerator fadeOut(){
		
			SpriteRenderer fadeSprite = fadeObject.GetComponent<SpriteRenderer> ();
			fadeSprite.color = new Vector4 (1, 1, 1, 0);
			fadeObject.SetActive (true);
			yield return new WaitForSeconds (3);
			alpha = 0;
			while (alpha < 1) {
				fadeSprite.color = new Vector4 (1, 1, 1, alpha);
			yield return new WaitForSeconds (0.001f);
				alpha += 0.01f;
			}

	}



}
