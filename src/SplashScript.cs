/*
 * Plays the opening splash as one coroutine started from Start, then loads the Menu scene. It
 * waits a second, fades this object's sprite from opaque to clear, shows the headphones notice for
 * three seconds, and fades back to opaque. It then swaps the headphones for WMLogo and logoBkg,
 * sends a music event, fades clear again, holds 2.75 seconds and fades to opaque before loading.
 */
using UnityEngine;
using System.Collections;

public class SplashScript : MonoBehaviour {

	SpriteRenderer curtainUp;
	private float alpha = 1.0f;

	private float GUIalpha;
	public GameObject headphones;
	public GameObject headphonesTextBox;
	public GameObject WMLogo;
	public GameObject logoBkg;

	#region Audio
	GameObject audioManager;
	AudioManager audio;
	#endregion

	public bool textOn;
	// Use this for initialization
	void Start () {
		curtainUp = gameObject.GetComponent <SpriteRenderer> ();

		#region Audio
		audioManager = GameObject.Find("AudioManager");
		audio = audioManager.GetComponent ("AudioManager") as AudioManager;
		#endregion

		StartCoroutine (SplashStart());

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	IEnumerator SplashStart () {
		textOn = true;
		yield return new WaitForSeconds (1f);

		alpha = 1.0f;
		// Each fade moves alpha by 0.01 per wait of 0.01 seconds, about 100 steps, so a fade lasts
		// at least a second and longer when frames run slower.
		while (alpha > 0.0f)
		{
			curtainUp.color = new Color(1f, 1f, 1f, alpha);
			GUIalpha = GUIalpha + .01f;
			yield return new WaitForSeconds (.01f);
			alpha = alpha - .01f;
		}
		yield return new WaitForSeconds (.25f);

		//show headphones for a bit
		headphonesTextBox.SetActive (true);
		yield return new WaitForSeconds (3f);

		headphonesTextBox.SetActive (false);

		alpha = 0.0f;
		while (alpha < 1.0f)
		{
			curtainUp.color = new Color(1f, 1f, 1f, alpha);
			GUIalpha = GUIalpha - .01f;
			yield return new WaitForSeconds (.01f);
			alpha = alpha + .01f;
		}

		headphones.SetActive (false);
		headphonesTextBox.SetActive (false);
		WMLogo.SetActive (true);
		logoBkg.SetActive (true);
		//putting in a stinger

		audio.PlayEvent ("Play_MUS_RalreTor", audioManager.gameObject);

		alpha = 1.0f;
		while (alpha > 0.0f)
		{
			curtainUp.color = new Color(1f, 1f, 1f, alpha);
			GUIalpha = GUIalpha + .01f;
			yield return new WaitForSeconds (.01f);
			alpha = alpha - .01f;
		}
		yield return new WaitForSeconds (2.75f);
		alpha = 0.0f;
		while (alpha < 1.0f)
		{
			curtainUp.color = new Color(1f, 1f, 1f, alpha);
			GUIalpha = GUIalpha - .01f;
			yield return new WaitForSeconds (.01f);
			alpha = alpha + .01f;
		}
		Application.LoadLevel ("Menu");

	}


}
