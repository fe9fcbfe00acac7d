/*
 * Holds inspector-assigned sprites for suspects, markers, weapons, rooms, corpses and evidence,
 * and uses a suspect's current character sprite as the key for per-character data. Awake keeps the
 * object alive across scene loads and caches the MysteryManager found on GameManager.
 * setFootstepAudio and setVOAudio walk mysteryManager.suspects and write a sound event name or a
 * voice set name into each Character. setCorpse reads the victim's sprite and gives corpseObject
 * the matching corpse sprite. All three need Awake to have run and their referenced objects to be
 * assigned.
 */
using UnityEngine;

public class SpriteDictionaryScript : MonoBehaviour {

	/// <summary>
	/// Cached in Awake and null until then, so the suspect methods must not be called before Awake.
	/// </summary>
	MysteryManager mysteryManager;

	public GameObject GameManager;

	[Header ("SUSPECTS")]
	public Sprite 	characterB;
	/// <summary>
	/// These sprites act as identity keys: the set methods compare a renderer's sprite to them with
	/// ==, so a separate asset showing the same image matches nothing.
	/// </summary>
	public Sprite 	characterC,
					characterD,
					characterE,
					characterF,
					characterH,
					characterI,
					characterK,
					characterM,
					characterN,
					characterO,
					characterP,
					characterQ,
					characterS,
					characterT;

	[Header ("SUSPECT MARKERS")]
	public Sprite 	markerB;
	public Sprite 	markerC,
					markerD,
					markerE,
					markerF,
					markerH,
					markerI,
					markerK,
					markerM,
					markerN,
					markerO,
					markerP,
					markerQ,
					markerS,
					markerT;

	[Header ("WEAPONS")]
	public Sprite 	candlestick;
	public Sprite	oar,
					cricketBat,
					pianoWire,
					axe,
					hammer,
					knife,
					pillow,
					pistol,
					poison,
					poker,
					rifle,
					rope;

	[Header ("SECRETPASSAGE")]
	public Sprite 	dining;
	public Sprite	billiard,
					hall,
					parlour,
					trophy,
					kitchen,
					music,
					drawing,
					study,
					gallery,
					ballroom;

    [Header("CORPSES")]
	public GameObject corpseObject;

	/// <summary>
	/// setCorpse picks one of these from the victim's current character sprite.
	/// </summary>
	public Sprite	corpseB;
	public Sprite	corpseC,
					corpseD,
					corpseE,
					corpseF,
					corpseH,
					corpseI,
					corpseK,
					corpseM,
					corpseN,
					corpseO,
					corpseP,
					corpseQ,
					corpseT;

    [Header("EVIDENCE")]
	public Sprite	brooch,
					button,
					cigarette,
					coins,
					comb,
					fountainPen,
					handkerchief,
					locket,
					operaGlasses,
					pipe,
					pocketWatch,
					ring,
					snuffBox,
					spectacles,
					toothpick,
					book,
					letter;

	/// <summary>
	/// setCorpse reads the SpriteRenderer on this transform, so it must be assigned before that
	/// call.
	/// </summary>
	public Transform victim;

	void Awake () {
		// The object stays loaded when scenes change, so its sprite references remain reachable
		// from later scenes.
		DontDestroyOnLoad(transform.gameObject);
		// GetComponent returns null if GameManager has no MysteryManager, and the suspect loops
		// would then throw on mysteryManager.suspects.
		mysteryManager = GameManager.GetComponent<MysteryManager>();
	}

	/// <summary>
	/// The checks are separate ifs rather than else-if, so a sprite that matches none leaves
	/// footstepAudio unchanged. If two fields hold the same asset, the later check wins. Each
	/// suspect needs a SpriteRenderer. For example, a suspect showing characterN ends with
	/// "SFX_footsteps_barefoot".
	/// </summary>
	public void setFootstepAudio() {

		foreach (Transform suspect in mysteryManager.suspects) {

                SpriteRenderer suspectSprite = suspect.GetComponent<SpriteRenderer>();
                Character currentSuspect = suspect.GetComponent<Character>();

                if (suspectSprite.sprite == characterB) {
				    currentSuspect.footstepAudio = "SFX_footsteps_highHeels";
                }
				if (suspectSprite.sprite == characterC) {
				    currentSuspect.footstepAudio = "SFX_footsteps_shoes";
                }
				if (suspectSprite.sprite == characterD) {
				    currentSuspect.footstepAudio = "SFX_footsteps_highHeels";
                }
				if (suspectSprite.sprite == characterE) {
				    currentSuspect.footstepAudio = "SFX_footsteps_shoes";
                }
				if (suspectSprite.sprite == characterF) {
				    currentSuspect.footstepAudio = "SFX_footsteps_shoes";
                }
				if (suspectSprite.sprite == characterH) {
                    currentSuspect.footstepAudio = "SFX_footsteps_highHeels";
                }
				if (suspectSprite.sprite == characterI) {
                    currentSuspect.footstepAudio = "SFX_footsteps_shoes";
                }
				if (suspectSprite.sprite == characterK) {
				    currentSuspect.footstepAudio = "SFX_footsteps_shoes";
                }
				if (suspectSprite.sprite == characterM) {
				    currentSuspect.footstepAudio = "SFX_footsteps_highHeels";
                }
				if (suspectSprite.sprite == characterN) {
                    currentSuspect.footstepAudio = "SFX_footsteps_barefoot";
                }
				if (suspectSprite.sprite == characterO) {
                    currentSuspect.footstepAudio = "SFX_footsteps_boots";
                }
				if (suspectSprite.sprite == characterP) {
                    currentSuspect.footstepAudio = "SFX_footsteps_boots";
                }
				if (suspectSprite.sprite == characterQ) {
				    currentSuspect.footstepAudio = "SFX_footsteps_shoes";
                }
				if (suspectSprite.sprite == characterS) {
				    currentSuspect.footstepAudio = "SFX_footsteps_shoes";
                }
                if (suspectSprite.sprite == characterT) {
                    currentSuspect.footstepAudio = "SFX_footsteps_highHeels";
                }
		}
	}

	/// <summary>
	/// Works like setFootstepAudio but writes VOAudio. Several characters share a voice set; for
	/// example, characterB and characterH both get "Female01". Unmatched sprites keep their
	/// previous value.
	/// </summary>
	public void setVOAudio() {

		foreach (Transform suspect in mysteryManager.suspects) {

                SpriteRenderer suspect_sprite = suspect.GetComponent<SpriteRenderer>();
                Character current_suspect = suspect.GetComponent<Character>();

                if (suspect_sprite.sprite == characterB) {
                    current_suspect.VOAudio = "Female01";
                }
				if (suspect_sprite.sprite == characterC) {
                    current_suspect.VOAudio = "Female02";
                }
				if (suspect_sprite.sprite == characterD) {
                    current_suspect.VOAudio = "Female03";
                }
				if (suspect_sprite.sprite == characterE) {
                    current_suspect.VOAudio = "Male01";
                }
				if (suspect_sprite.sprite == characterF) {
                    current_suspect.VOAudio = "Male03";
                }
				if (suspect_sprite.sprite == characterH) {
                    current_suspect.VOAudio = "Female01";
                }
				if (suspect_sprite.sprite == characterI) {
                    current_suspect.VOAudio = "Male02";
                }
				if (suspect_sprite.sprite == characterK) {
                    current_suspect.VOAudio = "Male05";
                }
				if (suspect_sprite.sprite == characterM) {
                    current_suspect.VOAudio = "Female02";
                }
				if (suspect_sprite.sprite == characterN) {
                    current_suspect.VOAudio = "Male06";
                }
				if (suspect_sprite.sprite == characterO) {
                    current_suspect.VOAudio = "Male02";
                }
				if (suspect_sprite.sprite == characterP) {
                    current_suspect.VOAudio = "Female06";
                }
				if (suspect_sprite.sprite == characterQ) {
                    current_suspect.VOAudio = "Male04";
                }
				if (suspect_sprite.sprite == characterS) {
                    current_suspect.VOAudio = "Female04";
                }
				if (suspect_sprite.sprite == characterT) {
				    current_suspect.VOAudio = "Female05";
                }
		}
	}

	/// <summary>
	/// A victim sprite that matches none of the listed characters leaves the corpse sprite as it
	/// was. For example, a victim showing characterE gives the corpse corpseE.
	/// </summary>
	public void setCorpse() {
		SpriteRenderer corpseSprite = corpseObject.GetComponent<SpriteRenderer>();
		SpriteRenderer victim_sprite = victim.GetComponent<SpriteRenderer>();

		if (victim_sprite.sprite == characterB) {
			corpseSprite.sprite = corpseB;
		}
		if (victim_sprite.sprite == characterC) {
			corpseSprite.sprite = corpseC;
		}
		if (victim_sprite.sprite == characterD) {
			corpseSprite.sprite = corpseD;
		}
		if (victim_sprite.sprite == characterE) {
			corpseSprite.sprite = corpseE;
		}
		if (victim_sprite.sprite == characterF) {
			corpseSprite.sprite = corpseF;
		}
		if (victim_sprite.sprite == characterH) {
			corpseSprite.sprite = corpseH;
		}
		if (victim_sprite.sprite == characterI) {
			corpseSprite.sprite = corpseI;
		}
		if (victim_sprite.sprite == characterK) {
			corpseSprite.sprite = corpseK;
		}
		if (victim_sprite.sprite == characterM) {
			corpseSprite.sprite = corpseM;
		}
		if (victim_sprite.sprite == characterN) {
			corpseSprite.sprite = corpseN;
		}
		if (victim_sprite.sprite == characterO) {
			corpseSprite.sprite = corpseO;
		}
		if (victim_sprite.sprite == characterP) {
			corpseSprite.sprite = corpseP;
		}
		if (victim_sprite.sprite == characterQ) {
			corpseSprite.sprite = corpseQ;
		}
		if (victim_sprite.sprite == characterS) {
			corpseSprite.sprite = corpseP;
		}
		if (victim_sprite.sprite == characterT) {
			corpseSprite.sprite = corpseT;
		}
	}

	void Update () {

	}
}
