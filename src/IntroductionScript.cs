/*
 * Runs the opening of a case. It fades a full-screen sprite (blackdrop) out and back in, posts
 * audio events through the AudioManager found by name, and shows two randomly assembled narration
 * passages in a text box. SetIntroductionText builds those passages from MysteryManager data and
 * wraps them with CarriageReturn, which hands its result back through the shared newLine field.
 * BeginIntro is a stage machine driven by introStage: stage 0 shows the first passage, and each
 * ContinueIntro call moves it on, first to the second passage and then to the exit fade. The alpha
 * and sprite fields are shared by every fade coroutine and by Update, which enables the
 * blackdrop's collider once alpha passes 0.1.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;


public class IntroductionScript : MonoBehaviour
{
	/// <summary>
	/// Scene object carrying the MysteryManager that SetIntroductionText reads the victim, weapon,
	/// room and puzzle data from.
	/// </summary>
	public GameObject GameManager;
	MysteryManager mysteryManager;
	GameDataScript gameDataScript;
	public GameObject tutorialObject;
	TutorialScript tutorialScript;
	public GameObject IntroTextObject;
	GameTextBoxScript textBox;
	/// <summary>
	/// Narration built and already line-wrapped by SetIntroductionText; BeginIntro shows introLine1
	/// in its opening block and introLine2 in its stage 2 block.
	/// </summary>
	string introLine1;
	string introLine2;
	/// <summary>
	/// Stage counter for BeginIntro. Only 0, 2 and 4 trigger a block, and 2 and 4 need tutorial
	/// off. BeginIntro itself moves 0 to 1 and 2 to 3, and ContinueIntro adds one, so the sequence
	/// runs 0, 1, 2, 3, 4.
	/// </summary>
	public int introStage;
	/// <summary>
	/// Object whose current sprite theBody copies onto VictimDead.
	/// </summary>
	public GameObject DeadBodySource;
	SpriteRenderer deadBodySprite;
	public GameObject VictimDead;
	/// <summary>
	/// X coordinate that theBody writes into bodyLocation; Start sets it again to the same 4.15.
	/// </summary>
	float objectLocation = 4.15f;
	Vector3 bodyLocation;
	public GameObject backdrop;
	public GameObject roomBackdrop;
	/// <summary>
	/// Overlay faded by every coroutine here; Awake caches its SpriteRenderer and BoxCollider2D.
	/// </summary>
	public GameObject blackdrop;
	SpriteRenderer sprite;
	/// <summary>
	/// Current opacity of the blackdrop sprite, shared by all fade loops and read by Update. It
	/// starts at 0, so the collider stays off until a fade first sets it to 1.
	/// </summary>
	float alpha;
	BoxCollider2D clickable;
	GameObject audioManager;
	AudioManager audio;
	/// <summary>
	/// Start sets this to true when GameDataScript.tutorial is true but never sets it to false, so
	/// a true value set in the Inspector also stays. When true, BeginIntro opens the tutorial
	/// object instead of the narration and skips stages 2 and 4.
	/// </summary>
	public bool tutorial;

	/// <summary>
	/// Caches components before Start and the coroutines use them. GameObject.Find needs an active
	/// object named AudioManager in the scene; without one, audioManager is null and the next line
	/// throws.
	/// </summary>
	void Awake ()
    {
		sprite = blackdrop.GetComponent<SpriteRenderer> ();
		textBox = IntroTextObject.GetComponent<GameTextBoxScript> ();
        mysteryManager = GameManager.GetComponent<MysteryManager> ();
		audioManager = GameObject.Find ("AudioManager");
		audio = audioManager.GetComponent <AudioManager> ();
		clickable = blackdrop.GetComponent<BoxCollider2D> ();
	}

	// Use this for initialization
	void Start ()
    {
        
        // Starts the in-game music as soon as the scene starts, before any intro stage runs.
        audio.PlayEvent("Play_MUS_InGame", audioManager.gameObject);
        if (GameDataScript.tutorial == true) {
            tutorial = true;
        }
        objectLocation = 4.15f;
		// Initial body position; theBody replaces it with VictimDead's position, keeping this same
		// x.
		bodyLocation = new Vector3 (objectLocation, 3.478f, 0.5f);
        // The sprite copy happens half a second later inside theBody, not here.
        StartCoroutine(theBody());
    }

    void Update()
    {
        // Once the overlay is visible enough, its collider is enabled. Nothing in this class turns
        // it back off, so after the first fade starts it stays enabled.
        if (alpha > 0.1)
        {
            clickable.enabled = true;
        }

    }

    /// <summary>
    /// Waits 0.5 s before reading DeadBodySource's sprite, so VictimDead gets whatever sprite that
    /// object holds at that moment rather than at Start.
    /// </summary>
    public IEnumerator theBody()
    {
        yield return new WaitForSeconds(0.50f);
        deadBodySprite = DeadBodySource.GetComponent<SpriteRenderer>();
        SpriteRenderer victimDeadSprite = VictimDead.GetComponent<SpriteRenderer>();
        victimDeadSprite.sprite = deadBodySprite.sprite;
        
        // Takes VictimDead's current position and overrides only x with objectLocation (4.15); y
        // and z come from the object.
        bodyLocation = VictimDead.transform.position;
        bodyLocation.x = objectLocation;
        // Logs both sprites to the Unity console.
        print(deadBodySprite.sprite);
        print(victimDeadSprite.sprite);
        

    }

    /// <summary>
    /// Runs the block for the current introStage. A single call runs at most one block, because the
    /// opening and stage 2 blocks set introStage to an odd value before the later checks are
    /// reached.
    /// </summary>
    public IEnumerator BeginIntro()
    {
		if (introStage == 0)
        {
			// Two-second pause before the scream plays and the overlay starts fading.
			yield return new WaitForSeconds (2);
            audio.PlayEvent("Play_VO_Scream", audioManager.gameObject);
            // Fade-out: alpha drops by 0.01 every 0.01 s, about 100 steps, so it takes at least
            // one second. The colour is written before each decrement, so the last alpha set on
            // the sprite is the final positive value, one step or less above zero.
            if (!GameDataScript.isIOS)
            {
                
                alpha = 1;
                while (alpha > 0) 
                {
					sprite.color = new Color(1, 1, 1, alpha);
					yield return new WaitForSeconds (.01f);
					alpha -= 0.01f;

                }

            }
            // On iOS the step is 0.03, so the same fade takes about 34 steps. The two isIOS tests
            // are complementary, so exactly one of them runs.
            if (GameDataScript.isIOS)
            {
                alpha = 1;
                while (alpha > 0)
                {
                    sprite.color = new Color(1, 1, 1, alpha);
                    yield return new WaitForSeconds(.01f);
                    alpha -= 0.03f;

                }
            }
            // In tutorial mode the narration is skipped, introStage stays 0 and the tutorial
            // object takes over.
            if (tutorial == true)
            {
                tutorialObject.SetActive(true);
                tutorialScript = tutorialObject.GetComponent<TutorialScript>();
            }

            if (tutorial == false)
            {
                // Setting 1 here means the next ContinueIntro call gives 2, which reaches the
                // second-passage block.
                introStage = 1;
                // Shows whatever introLine1 holds at this point, so SetIntroductionText must
                // already have run; otherwise the text box receives null.
                textBox.messageText = introLine1;

                yield return new WaitForSeconds(0.50f);
                // The text box is activated half a second after the fade ends and is then told to
                // display.
                IntroTextObject.SetActive(true);
                textBox.textOn = true;

            }

            
		}
			
		// Second passage. The stage moves to 3, so the next ContinueIntro call gives 4. The music
		// switches to the searching track, and introLine2 appears after a one-second pause.
		if (introStage == 2 && tutorial == false)
        {
			introStage = 3;
            audio.PlayEvent("Play_MUS_Searching", audioManager.gameObject);
            textBox.messageText = introLine2;
			yield return new WaitForSeconds (1f);
			IntroTextObject.SetActive (true);
			textBox.textOn = true;

		} 

		// Exit sequence: fade the overlay in from 0 to 1, swap the intro visuals for the room
		// while the screen is covered, then fade the overlay back out.
		if (introStage == 4 && tutorial == false)
        {
            if (!GameDataScript.isIOS)
            {
                alpha = 0f;
                while (alpha < 1) 
                {
					sprite.color = new Color(1, 1, 1, alpha);
					yield return new WaitForSeconds (.01f);
					alpha += 0.01f;

				}
            }
            if (GameDataScript.isIOS)
            {
                alpha = 0f;
                while (alpha < 1)
                {
                    sprite.color = new Color(1, 1, 1, alpha);
                    yield return new WaitForSeconds(.01f);
                    alpha += 0.03f;

                }
            }
            // Room ambience is posted on this object, not on the AudioManager.
            audio.PlayEvent("Play_Room_AMB", this.gameObject);
            // The body and both backdrops are hidden while the overlay is opaque, so the swap
            // isn't seen.
            VictimDead.SetActive(false);
			backdrop.SetActive (false);
			roomBackdrop.SetActive (false);
            
            if (!GameDataScript.isIOS)
            {
                alpha = 1;
                while (alpha > 0)
                {
                    sprite.color = new Color(1, 1, 1, alpha);
                    yield return new WaitForSeconds(.01f);
                    alpha -= 0.01f;

                }
            }
            if (GameDataScript.isIOS)
            {
                alpha = 1;
                while (alpha > 0)
                {
                    sprite.color = new Color(1, 1, 1, alpha);
                    yield return new WaitForSeconds(.01f);
                    alpha -= 0.03f;

                }
            }
            // Deactivates the intro object after the final fade. Unity stops coroutines on a
            // component whose GameObject is deactivated, so any other fade still running here also
            // ends.
            this.gameObject.SetActive(false);

		}
		
	} 

	/// <summary>
	/// Performs the same fade-out as the opening (0.01 step, or 0.03 on iOS) and then deactivates
	/// this object; it leaves introStage unchanged.
	/// </summary>
	public IEnumerator fadeOut()
    {
        if (!GameDataScript.isIOS)
        {
            alpha = 1;
            while (alpha > 0)
            {
                sprite.color = new Color(1, 1, 1, alpha);
                yield return new WaitForSeconds(.01f);
                alpha -= 0.01f;

            }
        }
        if (GameDataScript.isIOS)
        {
            alpha = 1;
            while (alpha > 0)
            {
                sprite.color = new Color(1, 1, 1, alpha);
                yield return new WaitForSeconds(.01f);
                alpha -= 0.03f;

            }
        }
        this.gameObject.SetActive(false);
		
	}
	/// <summary>
	/// Covers the screen: starts the searching music, fades the overlay in, then starts room
	/// ambience and hides the body and backdrops. It leaves the overlay opaque and this object
	/// active; a later fadeOut call would uncover the room and deactivate it.
	/// </summary>
	public IEnumerator fadeOutBody()
    {
        audio.PlayEvent("Play_MUS_Searching", audioManager.gameObject);
        if (!GameDataScript.isIOS)
        {
            alpha = 0f;
            while (alpha < 1)
            {
                sprite.color = new Color(1, 1, 1, alpha);
                yield return new WaitForSeconds(.01f);
                alpha += 0.01f;

            }
        }
        if (GameDataScript.isIOS)
        {
            alpha = 0f;
            while (alpha < 1)
            {
                sprite.color = new Color(1, 1, 1, alpha);
                yield return new WaitForSeconds(.01f);
                alpha += 0.03f;

            }
        }
        audio.PlayEvent("Play_Room_AMB", this.gameObject);
        VictimDead.SetActive(false);
		backdrop.SetActive (false);
		roomBackdrop.SetActive (false);
		
	}

	/// <summary>
	/// Advances one stage and starts BeginIntro again. From 1 this gives 2 (second passage), and
	/// from 3 it gives 4 (exit). From any other value no block matches and the coroutine ends at
	/// once. Each call starts a new coroutine, so a call made while a fade is still running gives
	/// two loops writing the same alpha.
	/// </summary>
	public void ContinueIntro()
    {
		
		introStage++;
		StartCoroutine (BeginIntro ());
	}

	/// <summary>
	/// Output buffer for CarriageReturn. SetIntroductionText copies it out right after each call,
	/// so each copy must directly follow its call.
	/// </summary>
	string newLine;


	/// <summary>
	/// Builds both passages by picking random sentences and appending them, then wraps each one.
	/// The integer Random.Range excludes its maximum, so Range(0, 10) yields 0–9 and each if-chain
	/// covers every result exactly once.
	/// </summary>
	public void SetIntroductionText()
    {
        string vicName = mysteryManager.victimName;
        string vicPro = mysteryManager.victimPronoun;
        string weapon = mysteryManager.murderWeaponName;
        string room = mysteryManager.crimeSceneName;
        // Where the body was found. An empty string falls back to the crime scene name; a null
        // value passes this check and concatenates as nothing.
        string body = mysteryManager.bodyLocation;
        if (body == string.Empty)
        {
            body = mysteryManager.crimeSceneName;
        }

        // Opening sentence, one of ten.
        int random1 = UnityEngine.Random.Range(0, 10);
        if (random1 == 0)
        {
            introLine1 = "Everyone loves a weekend house party. But it seems the gathering this weekend will be cut somewhat short.";
        }
        if (random1 == 1)
        {
            introLine1 = "There's nothing quite as enjoyable as a country house party. It's unfortunate this one will be ending so abruptly.";
        }
        if (random1 == 2)
        {
            introLine1 = "If there's anything more enjoyable than a weekend house party it's your host being murdered at a weekend house party.";
        }
        if (random1 == 3)
        {
            introLine1 = "Country house parties are often dreadful and uneventful. Not this weekend, however. Finally, there's a bit of excitement.";
        }
        if (random1 == 4)
        {
            introLine1 = "So often weekend house parties run the risk of boring one to tears. One really should do something entertaining with their weekend. Fortunately, someone has.";
        }
        if (random1 == 5)
        {
            introLine1 = "The entertainment at country house parties is often too boring for words. That is not the case in this instance.";
        }
        if (random1 == 6)
        {
            introLine1 = "Nobody likes house parties. They're a terrible bore, but one must go if invited. This party, however, is turning out to be a bit of a lark.";
        }
        if (random1 == 7)
        {
            introLine1 = "Social events like weekend house parties are obligations to avoid at all costs. One does like a bit of entertainment from time to time, though.";
        }
        if (random1 == 8)
        {
            introLine1 = "Social obligations are to be expected. They are unavoidable. Much like death and taxes. Fortunately for us, taxes weren't on the excursion list this weekend.";
        }
        if (random1 == 9)
        {
            introLine1 = "Country house parties are almost always a welcome diversion. There is such excitement in the whole affair. As it happens, this weekend is no exception.";
        }

        // Murder sentence, one of twenty: results 0–9 name only the victim, and 10–19 also name
        // the place held in body.
        int random2 = UnityEngine.Random.Range(0, 20);
        if (random2 == 0)
        {
            introLine1 = introLine1 + " It would appear that, " + vicName + ", spiced up the event and was killed.";
        }
        if (random2 == 1)
        {
            introLine1 = introLine1 + " As it happens, " + vicName + " has had the good sense to be murdered.";
        }
        if (random2 == 2)
        {
            introLine1 = introLine1 + " " + vicName + " has been brutally murdered.";
        }
        if (random2 == 3)
        {
            introLine1 = introLine1 + " As luck would have it, " + vicName + " chose tonight to be murdered.";
        }
        if (random2 == 4)
        {
            introLine1 = introLine1 + " Would you believe that " + vicName + " was murdered only a short while ago?";
        }
        if (random2 == 5)
        {
            introLine1 = introLine1 + " The most delightfully horrid thing has happened: " + vicName + " has just been murdered.";
        }
        if (random2 == 6)
        {
            introLine1 = introLine1 + " Quite unexpectedly, " + vicName + " has been found murdered.";
        }
        if (random2 == 7)
        {
            introLine1 = introLine1 + " It's most delightfully mysterious, but " + vicName + " has been found murdered.";
        }
        if (random2 == 8)
        {
            introLine1 = introLine1 + " What a diversion! " + vicName + " has gone and died. Murdered, actually.";
        }
        if (random2 == 9)
        {
            introLine1 = introLine1 + " We've been treated to a delightful puzzle. " + vicName + " has been found murdered.";
        }
        if (random2 == 10)
        {
            introLine1 = introLine1 + " Our host thought the best way to entertain us was to be murdered. " + vicName + " was found dead in the " + body + ".";
        }
        if (random2 == 11)
        {
            introLine1 = introLine1 + " Poor old " + vicName + " has been found in the " + body + ", murdered.";
        }
        if (random2 == 12)
        {
            introLine1 = introLine1 + " Quite unbelievably, " + vicName + " has been murdered. The body was found in the " + body + " a short time ago.";
        }
        if (random2 == 13)
        {
            introLine1 = introLine1 + " Shockingly, " + vicName + " has been found murdered in the " + body + ".";
        }
        if (random2 == 14)
        {
            introLine1 = introLine1 + " It's quite shocking. I'm afraid " + vicName + " is brown bread. Dead. The body was just found in the " + body + ".";
        }
        if (random2 == 15)
        {
            introLine1 = introLine1 + " It's delightfully ghastly. " + vicName + " has come to a sticky end, I'm afraid. Murdered in the " + body + ".";
        }
        if (random2 == 16)
        {
            introLine1 = introLine1 + " It's most outragous. " + vicName + "'s body has just been discovered in the " + body + ".";
        }
        if (random2 == 17)
        {
            introLine1 = introLine1 + " It's rather quite appalling. " + vicName + "'s body was found in the " + body + " just moments ago.";
        }
        if (random2 == 18)
        {
            introLine1 = introLine1 + " It seems we are being treated to a murder. " + vicName + " was just found dead in the " + body + ".";
        }
        if (random2 == 19)
        {
            introLine1 = introLine1 + " It's really rather delectably vulgar, but " + vicName + " has just been found murdered, in the " + body + ".";
        }
        // Extra sentence only when the suspect puzzle number is 3; some variants use room or
        // vicPro.
        if (mysteryManager.SuspectPuzzle == 3)
        {
            int random4 = UnityEngine.Random.Range(0, 10);
            if (random4 == 0)
            {
                introLine1 = introLine1 + " Peculiarly, all the doors were tightly locked. Absolutely too clever for words.";
            }
            if (random4 == 1)
            {
                introLine1 = introLine1 + " Interestingly, all the doors were locked from the inside. No idea how the killer got in and out.";
            }
            if (random4 == 2)
            {
                introLine1 = introLine1 + " It’s a befuddling case, make no mistake. The body was discovered locked in the " + room + ". ‘Had to break the door down to get inside.";
            }
            if (random4 == 3)
            {
                introLine1 = introLine1 + " Messy business though, what, what? As it happens, " + vicPro + " was found locked inside the room. No obvious means of entry or exit.";
            }
            if (random4 == 4)
            {
                introLine1 = introLine1 + " Interestingly, " + vicPro + " was discovered locked inside the " + room + ". The murderer must have been devilishly clever to get in and out of a locked room.";
            }
            if (random4 == 5)
            {
                introLine1 = introLine1 + " How it happened has everybody stumped because all the doors were locked.";
            }
            if (random4 == 6)
            {
                introLine1 = introLine1 + " What's peculiar is that each entrance was tightly locked from the inside.";
            }
            if (random4 == 7)
            {
                introLine1 = introLine1 + " But surely it was a suicide. All the doors were locked. There was no other apparent way in or out.";
            }
            if (random4 == 8)
            {
                introLine1 = introLine1 + " It’s anyone’s guess how it all happened because the body was found locked inside.";
            }
            if (random4 == 9)
            {
                introLine1 = introLine1 + " The thing of it is, all the doors were locked from the inside.";
            }
        }
        // Extra sentence naming the weapon, only when the weapon puzzle number is 3.
        if (mysteryManager.WeaponPuzzle == 3)
        {
            int random5 = UnityEngine.Random.Range(0, 10);
            if (random5 == 0)
            {
                introLine1 = introLine1 + " The " + weapon + ", apparently the murder weapon, was found by the body.";
            }
            if (random5 == 1)
            {
                introLine1 = introLine1 + " Apparently " + vicPro + " was killed with the " + weapon + ".";
            }
            if (random5 == 2)
            {
                introLine1 = introLine1 + " The " + weapon + ", apparently used to do the deed, was found next to the body.";
            }
            if (random5 == 3)
            {
                introLine1 = introLine1 + " Apparently done in with the " + weapon + ", no less.";
            }
            if (random5 == 4)
            {
                introLine1 = introLine1 + " It seems " + vicPro + " was killed with the " + weapon + " sometime this evening.";
            }
            if (random5 == 5)
            {
                introLine1 = introLine1 + " The " + weapon + " appears to be the modis operandi.";
            }
            if (random5 == 6)
            {
                introLine1 = introLine1 + " The " + weapon + " was found not far from the body.";
            }
            if (random5 == 7)
            {
                introLine1 = introLine1 + " The " + weapon + " dropped at the scene, was apparently used to commit the murder.";
            }
            if (random5 == 8)
            {
                introLine1 = introLine1 + " It would appear that the " + weapon + " was used to commit the dastardly deed.";
            }
            if (random5 == 9)
            {
                introLine1 = introLine1 + " The " + weapon + " was found at the scene of the crime.";
            }
        }
        //Introduction 2

        int random3 = UnityEngine.Random.Range(0, 20);
        // The second passage opens with one of twenty sentences about the player's evening.
        // Results 5 and 6 read the Character component on suspects[0], so that list must hold at
        // least one entry with that component.
        if (random3 == 0)
        {
            introLine2 = "Oblivious to the goings on of the house, you spent the entire evening quite immersed in the daily newspaper.";
        }
        if (random3 == 1)
        {
            introLine2 = "Unfortunately, you spent the evening quite alone. So you have no idea what might have happened.";
        }
        if (random3 == 2)
        {
            introLine2 = "As you fancied the idea of a quiet evening, you saw none of the other guests tonight and missed all the hullabaloo.";
        }
        if (random3 == 3)
        {
            introLine2 = "Having spent the evening occupied with your own affairs, you missed out on all the delightful hysteria.";
        }
        if (random3 == 4)
        {
            introLine2 = "Sadly, you were occupied all evening darning a pair of stockings and missed all the excitement.";
        }
        if (random3 == 5)
        {
            introLine2 = "You spent the evening restringing your tennis racket in anticipation of a match with " + mysteryManager.suspects[0].GetComponent<Character>().name + " tomorrow.";
        }
        if (random3 == 6)
        {
            introLine2 = "You were occupied for the evening reading a book highly recommended to you by " + mysteryManager.suspects[0].GetComponent<Character>().name + ".";
        }
        if (random3 == 7)
        {
            introLine2 = "Unfortunately, you didn't see any of the other guests all evening and missed out on all the commotion.";
        }
        if (random3 == 8)
        {
            introLine2 = "Having been occupied polishing your croquet mallet, you didn't see or hear anything unusual all evening.";
        }
        if (random3 == 9)
        {
            introLine2 = "Apart from the raging storm outside, you noticed nothing particularly unusual all evening.";
        }
        if (random3 == 10)
        {
            introLine2 = "Somewhat bored of the other guests, you passed the evening building castles with a deck of cards.";
        }
        if (random3 == 11)
        {
            introLine2 = "Seizing the opportunity, you spent the evening alone practicing your oboe.";
        }
        if (random3 == 12)
        {
            introLine2 = "Having spent the evening writing out suffragette brochures, you are completely unaware of the movements of the other guests.";
        }
        if (random3 == 13)
        {
            introLine2 = "You occupied yourself with some needlepoint all evening and were oblivious to the goings on of the house.";
        }
        if (random3 == 14)
        {
            introLine2 = "Fancying a snack, you occupied the evening with cucumber sandwhiches and were completely unaware of tonight's ghastly events.";
        }
        if (random3 == 15)
        {
            introLine2 = "Having been occupied all evening writing an epic poem, you have no idea as to what might have happened.";
        }
        if (random3 == 16)
        {
            introLine2 = "As you spent the evening drafting a letter to the London Times, you have no clues as to the movements of the other guests.";
        }
        if (random3 == 17)
        {
            introLine2 = "You spent the evening perusing your numismatic collection and have no knowledge of the other guests' activities.";
        }
        if (random3 == 18)
        {
            introLine2 = "You occupied the evening with some leisurely scrapbooking, and have no information on the details of the crime.";
        }
        if (random3 == 19)
        {
            introLine2 = "You fell asleep on the divan tonight and were completely unaware of the evening's events.";
        }




        // Next comes one of ten remarks that solving the murder will be fun.
        int random6 = UnityEngine.Random.Range(0, 10);
        if (random6 == 0)
        {
            introLine2 = introLine2 + " Still, it is a party. Solving a murder might be a nice change of pace, eh?";
        }
        if (random6 == 1)
        {
            introLine2 = introLine2 + " Nevertheless, everyone seems to love a good mystery. A puzzle that needs solving.";
        }
        if (random6 == 2)
        {
            introLine2 = introLine2 + " Nonetheless, solving a murder should be great fun! What wonderful entertainment.";
        }
        if (random6 == 3)
        {
            introLine2 = introLine2 + " Still and all, cracking a murder case should be a jolly fun way to pass the time.";
        }
        if (random6 == 4)
        {
            introLine2 = introLine2 + " Even so, disentangling this sordid affair should be just the thing to make this weekend tolerable.";
        }
        if (random6 == 5)
        {
            introLine2 = introLine2 + " However, deciphering this little mystery should be an amusing way to pass the time.";
        }
        if (random6 == 6)
        {
            introLine2 = introLine2 + " Although, spending the evening unraveling this matter should be quite enjoyable.";
        }
        if (random6 == 7)
        {
            introLine2 = introLine2 + " Still, there are more disagreeable ways of spending one's time than solving a horrid crime. ";
        }
        if (random6 == 8)
        {
            introLine2 = introLine2 + " Nevertheless, it seems to me that clearing up this matter would be a most pleasant way to spend the evening.";
        }
        if (random6 == 9)
        {
            introLine2 = introLine2 + " Notwithstanding, investigating this matter seems like a rollicking good time.";
        }


        // Then one of ten sentences saying the police arrive in about an hour.
        int random7 = UnityEngine.Random.Range(0, 10);
        if (random7 == 0)
        {
            introLine2 = introLine2 + " The police have been notified and are on their way. They should arrive within an hour's time.";
        }
        if (random7 == 1)
        {
            introLine2 = introLine2 + " The authorities were phoned. They are en route to the estate and are expected in sixty minutes.";
        }
        if (random7 == 2)
        {
            introLine2 = introLine2 + " The local law enforcement are on their way and should arrive in an hour.";
        }
        if (random7 == 3)
        {
            introLine2 = introLine2 + " The police are only an hour away and are currently making their way to the estate.";
        }
        if (random7 == 4)
        {
            introLine2 = introLine2 + " The police have been informed of the murder and are expected to arrive in about an hour.";
        }
        if (random7 == 5)
        {
            introLine2 = introLine2 + " The local constable has been informed of the crime and will arrive at the mansion in one hour's time.";
        }
        if (random7 == 6)
        {
            introLine2 = introLine2 + " The police have been informed of the deed and are traveling to the grounds. They should arrive in an hour.";
        }
        if (random7 == 7)
        {
            introLine2 = introLine2 + " The authorities are expected to appear on the scene in an hour.";
        }
        if (random7 == 8)
        {
            introLine2 = introLine2 + " The officers of the law were phoned and are en route. They should appear on the scene in an hour.";
        }
        if (random7 == 9)
        {
            introLine2 = introLine2 + " The police have been phoned and are expected to appear on the scene in an hour.";
        }


        // Closing call to action, one of ten.
        int random8 = UnityEngine.Random.Range(0, 10);
        if (random8 == 0)
        {
            introLine2 = introLine2 + " Now make haste! As Sir Arthur Connan Doyle said, “The game is afoot!”";
        }
        if (random8 == 1)
        {
            introLine2 = introLine2 + " There's no time to lose. Let the mysteries begin!";
        }
        if (random8 == 2)
        {
            introLine2 = introLine2 + " Time is your greatest resource. Do not lose any!";
        }
        if (random8 == 3)
        {
            introLine2 = introLine2 + " Time and tide wait for no man! Let the investigation commence!";
        }
        if (random8 == 4)
        {
            introLine2 = introLine2 + " Time is of the essence. Let the games begin.";
        }
        if (random8 == 5)
        {
            introLine2 = introLine2 + " Do hurry. As Dame Agatha Christie said, let us excercise the “little grey cells”.";
        }
        if (random8 == 6)
        {
            introLine2 = introLine2 + " Don't waste any time! Secrets are waiting to be revealed!";
        }
        if (random8 == 7)
        {
            introLine2 = introLine2 + " There's no time to be wasted! We don't want the killer to escape!";
        }
        if (random8 == 8)
        {
            introLine2 = introLine2 + " Hurry now! There is much detective work to be done.";
        }
        if (random8 == 9)
        {
            introLine2 = introLine2 + " Don't tarry. The clues are waiting to be unearthed!";
        }

        
        // Each call overwrites newLine, so each passage is read back before the next call.
        CarriageReturn(introLine1, introLine1.Length);
        introLine1 = newLine;
        CarriageReturn(introLine2, introLine2.Length);
        introLine2 = newLine;
    }

    /// <summary>
    /// Inserts line breaks by taking the text in fixed chunks, 33 characters first and 28 after
    /// that. After each chunk it turns the last space in the text built so far into a newline.
    /// Example with length 70: characters 0–32 are added and their last space becomes a newline;
    /// characters 33–60 are added and the last remaining space becomes a newline; then characters
    /// 61–69 are appended unchanged.
    /// </summary>
    void CarriageReturn(string line, int length)
    {
        newLine = string.Empty;
        int chunkLength = 33;
        int i = 0;
        // The loop runs only while a full chunk remains, so a passage of 33 characters or fewer is
        // copied without any break.
        while (i + chunkLength <= length)
        {
            newLine += line.Substring(i, chunkLength);
            // Searches all of newLine, not just the new chunk, so a chunk with no space breaks at
            // an earlier space. This needs at least one space left in newLine: otherwise index is
            // -1 and Remove throws ArgumentOutOfRangeException.
            int index = newLine.LastIndexOf(" ");
            newLine = newLine.Remove(index, 1);
            newLine = newLine.Insert(index, "\n");
            i += chunkLength;
            // Visible line lengths vary from the chunk sizes. If the first chunk's last space is
            // at index 29, line one holds 29 characters and the three after the space begin line
            // two.
            chunkLength = 28;
        }
        // Whenever the loop has exited this test holds, so the rest of the text from i to the end
        // is appended; when i equals length that rest is empty.
        if (i + chunkLength > length)
        {
            newLine += line.Substring(i);
        }
    }

}
