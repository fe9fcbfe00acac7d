/*
 * Moves this object toward a point while a footstep event plays through the AudioManager, so the
 * steps seem to come or go. Each play method sets a target and a flag, then Update walks the
 * object there each frame and stops the footsteps on arrival.
 */
using UnityEngine;

public class FootstepEmitterScript : MonoBehaviour {

	public string footstepAudio;
	private bool leaving;
	private bool entering;
	GameObject audioObject;
	AudioManager audioManager;
	Vector3 targetPosition;

	// Use this for initialization
	void Start () {
		// The play methods use audioManager, so an object named AudioManager must exist before
		// they are called.
		audioObject = GameObject.Find("AudioManager");
		audioManager = audioObject.GetComponent<AudioManager>();
	}

	public void playLeavingFootsteps(){
		audioManager.PlayEvent("Stop_SFX_footsteps", gameObject);
		audioManager.PlayEvent("Play_" + footstepAudio, gameObject);
			
		// Exits toward the side the object is on: x of 0 or below heads to -155, above 0 to 155.
		if(this.transform.position.x <= 0)
			targetPosition = new Vector3 (-155,0,0);

		if(this.transform.position.x > 0)
			targetPosition = new Vector3 (155,0,0);
			
		leaving = true;
	}
	public void playEnteringFootsteps(){
		// Entrance
		targetPosition = transform.position;

		// The old spot becomes the target and the walk starts 55 units out on the same side. After
		// the first branch x is -55, so the second branch cannot fire too.
		if(this.transform.position.x <= 0)
			this.transform.position = new Vector3 (-55,0,0);

		if(this.transform.position.x > 0)
			this.transform.position = new Vector3 (55,0,0);
		
		
		audioManager.PlayEvent("Play_" + footstepAudio, gameObject);
		entering = true;
	}
	
	void Update(){
	
		if(leaving){
			this.transform.position = Vector3.MoveTowards (this.transform.position, targetPosition, 20 * Time.deltaTime);
			
			// MoveTowards returns the exact target once it is within one step, so this equality
			// does end the walk.
			if(this.transform.position == targetPosition){
				audioManager.PlayEvent("Stop_SFX_footsteps", gameObject);
				leaving = false;
			}
		}

		if(entering){
			print ("Someone's coming!");
			this.transform.position = Vector3.MoveTowards (this.transform.position, targetPosition, 30 * Time.deltaTime);
			
			if(this.transform.position == targetPosition){
				audioManager.PlayEvent("Stop_SFX_footsteps", gameObject);
				entering = false;
			}
		}
	}
}
