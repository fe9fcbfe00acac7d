/*
 * Picks, wraps and shows the sentence a player reads when examining a weapon, a body or a piece of
 * evidence, and files a matching notebook line when the box is clicked. A caller sets one
 * examining flag and textOn. Update then runs SetExaminationText once, which chooses a random
 * sentence by the puzzle numbers held in MysteryManager, wraps it through CarriageReturn and
 * writes examinationNotebookData. Update also positions and shows the box every frame. OnMouseDown
 * files the note with UIManagerScript, advances the turn clock and music for an object not yet
 * clicked, and deactivates the object, whose OnDisable clears every examining flag.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

/// <summary>
/// OnMouseDown and OnDisable are Unity messages: the first fires only when this object has a
/// collider under the mouse, the second whenever the object is deactivated, including by
/// OnMouseDown itself.
/// </summary>
public class ExaminationTextBox : MonoBehaviour
{
	//for mouse clicking on object
	private Transform goTransform;
	/// <summary>
	/// Pixel position of this object on the main camera, refreshed every frame in Update and used
	/// only to derive goViewportPos.
	/// </summary>
	private Vector3 goScreenPos = Vector3.zero;
	/// <summary>
	/// Despite the name, Update overwrites this with screen pixels divided by screen size, so x
	/// runs from 0 at the left edge to 1 at the right while the object is on screen.
	/// setTextBoxPosition reads only x.
	/// </summary>
	private Vector3 goViewportPos = Vector3.zero;
	private int boxWidth;     //box width
	private int boxHeight;
	/// <summary>
	/// Scratch reference for an object just looked up by name; every use in this class reassigns it
	/// right before reading it.
	/// </summary>
	private GameObject parentObject;
	/// <summary>
	/// Pronoun pair for victim sentences. It is set only when victimPronoun is exactly "he" or
	/// "she"; any other value leaves the last pair in place, which starts as null and then
	/// concatenates into the sentence as an empty string.
	/// </summary>
	private string himHer;
	private string heShe;
	/// <summary>
	/// These flags select which branches of SetExaminationText run and which notebook list
	/// OnMouseDown fills. The checks are independent ifs, so if two were set both branches would
	/// run and the later one's text would win. OnDisable clears all of them.
	/// </summary>
	public bool examiningWeapon;
	public bool examiningVictim;
	public bool examiningSecondVictim;
	public bool examiningThirdVictim;
	public bool examiningEvidence;
	/// <summary>
	/// Raised by SetExaminationText itself when the evidence found under objectName carries a
	/// motive, at the same moment examiningEvidence is lowered, so OnMouseDown files the note in
	/// motiveNotes rather than suspectNotes.
	/// </summary>
	public bool examiningMotiveEvidence;

	//GameObject references
	public GameObject TextBox;
	public GameObject textBoxText;
	/// <summary>
	/// Text component on textBoxText, cached in Awake; Update copies examinationText into it on
	/// every frame the box is shown.
	/// </summary>
	private Text text;
	/// <summary>
	/// Output buffer of CarriageReturn, which writes its result here instead of returning it. Each
	/// caller copies it back into examinationText straight after the call, so nothing else should
	/// write it in between.
	/// </summary>
	private string newLine;

	/// <summary>
	/// Source of the case data read throughout: victim names and pronoun, puzzle numbers, murder
	/// weapon name, handedness and parade scenario.
	/// </summary>
	private MysteryManager gameManager;
	public GameObject GameManager;
	/// <summary>
	/// Raised when SetExaminationText plays the thunderclap and stinger for a weapon or body whose
	/// clicked flag is still false. OnMouseDown reads it once to post the follow-up music track and
	/// lowers it again. Evidence never raises it, so evidence clicks post no music.
	/// </summary>
	private bool stingerPlayed;

	private int centerOffsetX;
	private int centerOffsetY;

	//Object Properties
	public string objectName;
	/// <summary>
	/// Holds the raw chosen sentence while SetExaminationText runs and the wrapped copy afterwards.
	/// When no branch matches the current object or puzzle, it keeps whatever it held before,
	/// including a value set in the inspector.
	/// </summary>
	public string examinationText;
	/// <summary>
	/// Notebook line for the current examination, always ending in a blank line. OnMouseDown files
	/// it only when it is non-empty. Nothing in this class clears it, so a branch that sets no note
	/// leaves the previous one in place.
	/// </summary>
	public string examinationNotebookData;

	/// <summary>
	/// Read only by the victim branch when WeaponPuzzle is 2: the testimony becomes the body text,
	/// and weaponQuality fills the blank in the note "Examining the body suggests that the weapon
	/// was ...".
	/// </summary>
	public string weaponTestimony;
	public string weaponQuality;
	public string weaponNotebookData;

	public GameObject UIManager;
	private UIManagerScript uiManager;

	private GameObject audioObject;
	private AudioManager audioManager;

	public GameObject TutorialObject;
	private TutorialScript tutorialScript;

	public GUISkin guiSkin;

	private Weapon weapon;
	/// <summary>
	/// While true, Update shows and refreshes the box. This class only ever clears it, in
	/// OnMouseDown and OnDisable; raising it is left to the caller.
	/// </summary>
	public bool textOn;
	/// <summary>
	/// Guards SetExaminationText so the random choice is made on the first shown frame and then
	/// kept while the box stays open. Both OnMouseDown and OnDisable reset it, so the next opening
	/// picks again.
	/// </summary>
	private bool textShown;
	/// <summary>
	/// Copied from the weapon's murderer status inside SetExaminationText and read afterwards by
	/// the weapon puzzle 5 branch and by the tutorial step in OnMouseDown.
	/// </summary>
	public bool isMurderWeapon;

	public GameObject Clock;
	/// <summary>
	/// Its turnCount is the turn counter that OnMouseDown advances on a first examination and
	/// compares against 12 and 19 to choose music.
	/// </summary>
	private ClockTic clockTic;


	/// <summary>
	/// Caches every component the class uses. Clock, GameManager, textBoxText and TutorialObject
	/// must be assigned, and an active object named AudioManager must exist when this awakes, or
	/// the chained GetComponent calls throw a null reference.
	/// </summary>
	void Awake()
	{
		goTransform = GetComponent<Transform>();
		weapon = GetComponent<Weapon>();
		clockTic = Clock.GetComponent<ClockTic>();
		gameManager = GameManager.GetComponent<MysteryManager>();
		audioObject = GameObject.Find("AudioManager");
		audioManager = audioObject.GetComponent<AudioManager>();
		text = textBoxText.GetComponent<Text>();
		tutorialScript = TutorialObject.GetComponent<TutorialScript>();
	}

	void Start()
	{

	}

	/// <summary>
	/// Runs every frame, whether or not the box is open: refreshes the object's screen position and
	/// pins its z. The text work happens only while textOn is set.
	/// </summary>
	void Update()
	{
		//positioning for Text Box object
		//screen position of this gameObject
		goScreenPos = Camera.main.WorldToScreenPoint(goTransform.position);

		//viewport position of this GameObject
		goViewportPos = Camera.main.WorldToViewportPoint(goTransform.position);

		//swap built in values, for some reason viewport position is wrong direction of screen position
		goViewportPos.x = goScreenPos.x / Screen.width;
		// Example: an object drawn at pixel x 480 on a 1920-wide screen gives 0.25, which
		// setTextBoxPosition places in the x 300 slot and mirrors because it is below 0.4.
		goViewportPos.y = goScreenPos.y / Screen.height;

		//z coordinate of game object on screen
		transform.position = new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, -6);


		if(textOn)
		{
			// SetExaminationText runs only on the first frame after textOn rises; later frames
			// skip it, so the random sentence and the turn-independent sound cues are produced
			// once per opening.
			if(textShown==false)
			{
				SetExaminationText();
			}
			// Repositioning every frame keeps the box on the correct side if the object's screen
			// position changes while the text is open.
			setTextBoxPosition();
			// Reassigned each frame, so any change to examinationText while the box is open shows
			// up on the next frame.
			text.text = examinationText;
			TextBox.SetActive(true);
			textShown = true;
		}
	}

	//for examinging weapons
	void SetExaminationTextWP2()
	{
		// Weapon puzzle 2 version of the weapon text: it replaces whatever SetExaminationText
		// chose with a sentence describing the weapon's physical qualities, and the note with its
		// three quality words. The Weapon is looked up by objectName, so an active object with
		// exactly that name and a Weapon component must exist.
		parentObject = GameObject.Find(objectName);
		Weapon weapon = parentObject.GetComponent<Weapon>();

		// Each weapon has four phrasings. The integer overload of Random.Range excludes its
		// maximum, so Range(0,4) yields 0 to 3, one per branch. A name not listed in this method
		// leaves examinationText as it was before the call.
		if(objectName == "pistol")
		{
			int rand = UnityEngine.Random.Range(0,4);
			if(rand == 0)
			{
				examinationText = "As you pick up the small pistol, you notice it is rather light and the metal makes it cool to the touch.";
			}
			if(rand == 1)
			{
				examinationText = "You marvel at how light the pistol is as you pick it up. You notice it's quite small and constructed of metal.";
			}
			if(rand == 2)
			{
				examinationText = "Examining the metal pistol you take note of how small and light it is.";
			}
			if(rand == 3)
			{
				examinationText = "You notice that the pistol, made mostly of metal, is also light and rather small.";
			}
		}

		if(objectName == "rifle")
		{
			int rand = UnityEngine.Random.Range(0,4);
			if(rand == 0)
			{
				examinationText = "As you raise the polished wooden rifle to your shoulder you notice how large and heavy it is.";
			}
			if(rand == 1)
			{
				examinationText = "The large, wooden rifle is cold to the touch. You also take note of how heavy it is.";
			}
			if(rand == 2)
			{
				examinationText = "You examine the wooden rifle and can't help but notice that it's both heavy and large.";
			}
			if(rand == 3)
			{
				examinationText = "Examining the heavy rifle you take note that it is also quite heavy and made of wood.";			
			}
		}

		if(objectName == "poison")
		{
			int rand = UnityEngine.Random.Range(0,4);
			if(rand == 0)
			{
				examinationText = "The virulent bottle of poison has a thick, treacly liquid inside.";
			}
			if(rand == 1)
			{
				examinationText = "As you open the bottle you notice the smell of its thick, treacly contents are quite strong and likely virulent.";
			}
			if(rand == 2)
			{
				examinationText = "You carefully examine the bottle's virulent contents. Its contents are of a tick, treacly nature.";
			}
			if(rand == 3)
			{
				examinationText = "Inspecting the bottle marked poison, you can't help but notice how thick and treacly its virulent contents are.";
			}
		}

		if(objectName == "rope")
		{
			int rand = UnityEngine.Random.Range(0,4);
			if(rand == 0)
			{
				examinationText = "As you examine the strong rope you notice how think and fiberous the coils are.";
			}
			if(rand == 1)
			{
				examinationText = "You examine the think rope and remark how fiberous and strong it appears.";
			}
			if(rand == 2)
			{
				examinationText = "Running your hands over the fibrerous rope you can't help but notice how strong and thick the cord is.";
			}
			if(rand == 3)
			{
				examinationText = "Examining the strong rope you take note of how thick and fiberous the twine feels.";
			}
		}

		if(objectName == "piano wire")
		{
			int rand = UnityEngine.Random.Range(0,4);
			if(rand == 0)
			{
				examinationText = "As you handle the small piano wire you are quite surprised at how light and sharp the cord is.";
			}
			if(rand == 1)
			{
				examinationText = "You carefully examine the light piano wire. It's small, sharp cord could do a lot of damage.";
			}
			if(rand == 2)
			{
				examinationText = "Carefully examining the sharp piano wire you take note of how small and light it is.";
			}
			if(rand == 3)
			{
				examinationText = "The small and light piano wire could do a lot of damage with that sharp cord.";			
			}
		}

		if(objectName == "pillow")
		{
			int rand = UnityEngine.Random.Range(0,4);
			if(rand == 0)
			{
				examinationText = "While certainly puffy, the large pillow is quite large and soft.";
			}
			if(rand == 1)
			{
				examinationText = "You examine the soft pillow and are surprised at how large and puffy it appears.";
			}
			if(rand == 2)
			{
				examinationText = "The large, puffy pillow makes a very soft cushion.";
			}
			if(rand == 3)
			{
				examinationText = "Examining the puffy pillow, you can see how the soft, large surface could easily smother a person.";
			}
		}

		if(objectName == "hammer")
		{
			int rand = UnityEngine.Random.Range(0,4);
			if(rand == 0)
			{
				examinationText = "You pick up the small hammer from the floor. You note that it is both light and a blunt instrument.";
			}
			if(rand == 1)
			{
				examinationText = "As you carefully examine the blunt hammer, you take note that it is also small and surprisingly light.";
			}
			if(rand == 2)
			{
				examinationText = "Examining the small, blunt hammer, you take note of how light the tool feels in your hand.";
			}
			if(rand == 3)
			{
				examinationText = "Trying out the weapon you swing the blunt hammer in a downward motion. It feels light and small in your grasp.";
			}
		}

		if(objectName == "poker")
		{
			int rand = UnityEngine.Random.Range(0,4);
			if(rand == 0)
			{
				examinationText = "While a surprisingly sharp weapon, the poker is also large and oddly light.";
			}
			if(rand == 1)
			{
				examinationText = "You examine the sharp fireplace poker. It is obviously large but you are surprised at how light it is. ";
			}
			if(rand == 2)
			{
				examinationText = "You notice how the poker appears sharp, it's point almost filed down. It's also quite light and rather large.";
			}
			if(rand == 3)
			{
				examinationText = "You swing the fireplace poker like a sword. It feels large and light in your hand, and is noticably sharp.";
			}
		}

		if(objectName == "cricket bat")
		{
			int rand = UnityEngine.Random.Range(0,4);
			if(rand == 0)
			{
				examinationText = "As you turn over the blunt cricket bat in your hands, you take note that it is small and quite heavy.";
			}
			if(rand == 1)
			{
				examinationText = "As you grasp the small cricket bat, you notice that it is also blunt and heavy.";
			}
			if(rand == 2)
			{
				examinationText = "Glancing around to be sure nobody is watching, you swing the small, blunt bat like your favorite cricket player. You note how heavy it is to handle.";
			}
			if(rand == 3)
			{
				examinationText = "You note how small and heavy the cricket bat feels as you try it out, swinging it at head level.";
			}
		}

		if(objectName == "candlestick")
		{
			int rand = UnityEngine.Random.Range(0,4);
			if(rand == 0)
			{
				examinationText = "You carefully examine the blunt candlestick. It is worth noting that it is large and surprisingly light.";
			}
			if(rand == 1)
			{
				examinationText = "As you carefully inspect the large candlestick you notice it is both a blunt instrument and quite light.";
			}
			if(rand == 2)
			{
				examinationText = "Turning the large gleaming candlestick over in your hands, you notice how light and blunt an instrument it is.";
			}
			if(rand == 3)
			{
				examinationText = "Auditioning the blunt candlestick as a weapon, you swing it in a downward motion. You can't help but notice how large and light it feels in your hands.";
			}
		}

		if(objectName == "oar")
		{
			int rand = UnityEngine.Random.Range(0,4);
			if(rand == 0)
			{
				examinationText = "As a bunt instrument, you notice that the oar is both large and heavy.";
			}
			if(rand == 1)
			{
				examinationText = "You examine the large oar. You can't help but notice how heavy and blunt it is.";
			}
			if(rand == 2)
			{
				examinationText = "Using both hands, you pick up the large oar. It's quite heavy for a blunt instrument.";
			}
			if(rand == 3)
			{
				examinationText = "You note how large and heavy it feels as you swing the blunt oar with both hands.";
			}
		}

		if(objectName == "axe")
		{
			int rand = UnityEngine.Random.Range(0,4);
			if(rand == 0)
			{
				examinationText = "Scrutinizing the large axe, you notice that it is heavy and also quite sharp.";
			}
			if(rand == 1)
			{
				examinationText = "After carefully examining the sharp axe, you observe that it is heavy and quite large.";
			}
			if(rand == 2)
			{
				examinationText = "Carefully tracing the edge of the heavy axe with your thumb, you note how sharp and large the blade appears.";
			}
			if(rand == 3)
			{
				examinationText = "Swinging the sharp axe as the murderer might have, you remark how large and heavy the weapon feels.";
			}
		}

		if(objectName == "knife")
		{
			int rand = UnityEngine.Random.Range(0,4);
			if(rand == 0)
			{
				examinationText = "You scrutinize the knife. Apart from being oddly heavy, you notice how small and sharp it is.";
			}
			if(rand == 1)
			{
				examinationText = "Being careful not to slice yourself, you inspect the sharp knife. Apart from being small it is strangely heavy.";
			}
			if(rand == 2)
			{
				examinationText = "You grasp the sharp knife as the murderer might have and make short downward motions. You notice how small and heavy the weapon feels in your hand.";
			}
			if(rand == 3)
			{
				examinationText = "Holding the small knife carefully you remark how heavy and sharp the weapon appears.";			
			}
		}


		// Needs weapon.quality to hold at least three entries. With qualities light, small and
		// metal, for example, the note reads "The pistol is light, small and metal." followed by a
		// blank line.
		examinationNotebookData = 
			"The " + objectName + " is " + 
				weapon.quality[0] + ", " + weapon.quality[1] + " and " + weapon.quality[2] + ".\n\n"; 

		// The wrapped copy lands in newLine rather than being returned, so the copy back on the
		// next line is what actually changes the shown text.
		CarriageReturn(examinationText, examinationText.Length);
		examinationText = newLine;
	}

	/// <summary>
	/// Chooses the sentence and notebook line for whichever examining flags are set. Sections run
	/// in order and later ones overwrite earlier results: for a weapon, the innocent or
	/// murder-weapon text first, then the puzzle 2 and puzzle 5 replacements; for a victim, the
	/// room text, then the puzzle 2 testimony, then the suspect puzzle 2 and 7 texts. Most sections
	/// end by wrapping through CarriageReturn. Weapons and bodies whose clicked flag is still false
	/// also get the thunderclap and stinger here.
	/// </summary>
	void SetExaminationText()
	{
		if(examiningWeapon)
		{
			// This local Weapon is found by name and shadows the component cached in Awake; its
			// murderer status decides between the innocent and murder-weapon branches below.
			Weapon weapon = GameObject.Find(objectName).GetComponent<Weapon>(); 
			isMurderWeapon=weapon.GetMurdererWeaponStatus();

			if(isMurderWeapon==false)
			{
				int rand = UnityEngine.Random.Range(0,20);

				if(rand == 0)
				{
					examinationText = "You examine the " + objectName + " carefully. But you don't notice anything unusual about it.";
				}
				if(rand == 1)
				{
					examinationText = "With great care you examine the " + objectName + ". Unfortunately, nothing seems unusual or unexpected.";
				}
				if(rand == 2)
				{
					examinationText = "The " + objectName + " appears well used. But there's nothing suspicious about it.";
				}
				if(rand == 3)
				{
					examinationText = "You scrutinze the " + objectName + " with great care, but you discover nothing noteworthy.";
				}
				if(rand == 4)
				{
					examinationText = "With great care you inspect the " + objectName + ". However, you notice nothing extraordinary about it.";
				}
				if(rand == 5)
				{
					examinationText = "Being exceptionally careful, you examine the " + objectName + ". Unfortunately, you notice nothing out of the ordinary.";
				}
				if(rand == 6)
				{
					examinationText = "Following a careful examination of the " + objectName + ", you discover nothing particularly noteworthy.";
				}

				if(rand == 7)
				{
					examinationText = "Apart from indications of a great deal of wear, the " + objectName + " yields no relevant information.";
				}

				if(rand==8)
				{
					examinationText = "After scrutinizing the "+ objectName + " very carefully, you are satisfied that it was not used to commit the murder.";
				}

				if(rand==9)
				{
					examinationText = "Scanning the "+ objectName + " yields very little new information.";
				}

				if(rand==10)
				{
					examinationText = "Carefully turning over the "+ objectName + " in your hands, you decide that it probably wasn't used to commit the murder.";
				}

				if(rand==11)
				{
					examinationText = "Grasping the "+ objectName + " as the killer might have, you decide that it is a rather unlikely murder weapon.";
				}

				if(rand==12)
				{
					examinationText = "After making sure nobody is watching, you audition the "+ objectName + ". But you decide that the " + objectName + " probably wasn't the weapon. ";
				}

				if(rand==13)
				{
					examinationText = "You hold the "+ objectName + " reenacting " + gameManager.victimName + "'s murder. However, you determine that it just doesn't quite fit the bill as the weapon.";
				}

				if(rand==14)
				{
					examinationText = "Scrutinizing the "+ objectName + " carefully, you conclude that it probably wasn't the murder weapon.";
				}

				if(rand==15)
				{
					examinationText = "After careful examination of the "+ objectName + " you gather that it wasn't the weapon used to kill " + gameManager.victimName + ".";
				}

				if(rand==16)
				{
					examinationText = "You scrutinize the "+ objectName + " and resolve that is an unlikely candidate for the murder weapon.";
				}

				if(rand==17)
				{
					examinationText = "You clasp the "+ objectName + " firmly in your hands and attempt to reconstruct the crime. But after much deliberation you conclude that it couldn't be the weapon in question.";
				}

				if(rand==18)
				{
					examinationText = "After thoroughly scanning the "+ objectName + ", you establish that is unlikely to have been used to kill " + gameManager.victimName + ".";
				}

				if(rand==19)
				{
					examinationText = "Following much scrutiny, you determine that the " + objectName + " probably wasn't used to commit the crime.";
				}
				// Every innocent weapon gets the same note apart from its name, for example "The
				// rope does not appear to be the murder weapon." followed by a blank line.
				examinationNotebookData = 
					"The " + objectName + " does not appear to be the murder weapon.\n\n";

				CarriageReturn(examinationText, examinationText.Length);
				examinationText = newLine;
			}


			else if(isMurderWeapon==true)
			{
				// Puzzles 2 and 5 write their own murder-weapon text further down, so the
				// per-weapon reveal and its note are skipped for them; the sound cue below still
				// runs for puzzle 5.
				if(gameManager.WeaponPuzzle != 2 && gameManager.WeaponPuzzle != 5)
				{
					// Pistol, rifle, poison, rope, piano wire and pillow each have four dedicated
					// lines, several naming the victim. The five blunt weapons share a pool of six
					// and the two blades a pool of four, with objectName spliced in.
					if(objectName == "pistol")
					{
						int rand = UnityEngine.Random.Range(0,4);
						if(rand == 0)
						{
							examinationText = "After handling the pistol you notice that it is still warm to the touch. It must have been fired recently!";
						}
						if(rand == 1)
						{
							examinationText = "Upon examining the pistol you smell the distinct odor of gunpowder. This gun was recently fired!";
						}
						if(rand == 2)
						{
							examinationText = "After examining the firearm you notice traces of gunpowder on the handle. It was fired not long ago!";
						}
						if(rand == 3)
						{
							examinationText = "Examining the pistol you notice evidence that it was recently fired. This must be the murder weapon!";
						}
					}

					if(objectName == "rifle")
					{
						int rand = UnityEngine.Random.Range(0,4);
						if(rand == 0)
						{
							examinationText = "When you examine the rifle you notice the bullents are missing! It must have been fired recently!";
						}
						if(rand == 1)
						{
							examinationText = "Upon examining the rifle you smell the distinct odor of gunpowder. This gun was recently fired!";
						}
						if(rand == 2)
						{
							examinationText = "As you raise the rifle to your shoulder you smell the faint odor of gunpowder. It's quite likely that the rifle was used to commit the murder!";
						}
						if(rand == 3)
						{
							examinationText = "Raising the rifle to your shoulder you can't help but notice how warm the barrel feels. Your eyes widen as you realize that it must have been fired recently!";
						}
					}

					if(objectName == "poison")
					{
						int rand = UnityEngine.Random.Range(0,4);
						if(rand == 0)
						{
							examinationText = "As you pick up the poison you notice that a substantial portion of liquid is missing. It must have been used to commit the crime!";
						}
						if(rand == 1)
						{
							examinationText = "As you examine the poison you notice the seal has been broken. You nearly drop the bottle when you realize this must be the murder weapon!";
						}
						if(rand == 2)
						{
							examinationText = "Popping the cork and peering inside the bottle, you notice a significant portion of liquid is missing. It seems likely that " + gameManager.victimName + " was poisoned!";
						}
						if(rand == 3)
						{
							examinationText = "Raising the bottle of poison to eye-level, you are surprised to realize that it's almost empty! Could it be the murder weapon?";
						}
					}

					if(objectName == "rope")
					{
						int rand = UnityEngine.Random.Range(0,4);
						if(rand == 0)
						{
							examinationText = "As you examine the rope you notice tears and signs of strain on the fibers. You gasp as you realize that you are holding the murder weapon!";
						}
						if(rand == 1)
						{
							examinationText = "Despite that it was recoiled, you are able to deduce that the rope was used recently. It must have been used to commit the murder!";
						}
						if(rand == 2)
						{
							examinationText = "Carefully scrutinizing the rope you notice a strand of hair caught in the fibers. It matches the hair color of " + gameManager.victimName + "!";
						}
						if(rand == 3)
						{
							examinationText = "You notice the rope's fibers bear significant tears and was obviously hastily recoiled. Could it have been used to commit the murder?";
						}
					}

					if(objectName == "piano wire")
					{
						int rand = UnityEngine.Random.Range(0,4);
						if(rand == 0)
						{
							examinationText = "When you pick up the piano wire you notice faint blood stains on the cord. Your eyes widen as you relize that this must be the murder weapon!";
						}
						if(rand == 1)
						{
							examinationText = "The piano wire exhibits signs of strain and traces of blood. Well done! You have found the murder weapon.";
						}
						if(rand == 2)
						{
							examinationText = "Examining the sharp piano wire you can't help but notice traces of blood left on the handle. Could this have been used to kill " + gameManager.victimName + "?";
						}
						if(rand == 3)
						{
							examinationText = "The piano wire could heasily have cut " + gameManager.victimName + " to the quick, and the blood on the cord proves it!"; 
						}
					}

					if(objectName == "pillow")
					{
						int rand = UnityEngine.Random.Range(0,4);
						if(rand == 0)
						{
							examinationText = "Upon examining the pillow you notice it is surprisingly damp in the center. It must have been used to smother " + gameManager.victimName + "!";
						}
						if(rand == 1)
						{
							examinationText = "There are traces of fibres and an unusual stain on the pillow. You realize it must have been used to commit the crime!";
						}
						if(rand == 2)
						{
							examinationText = "Caught in the pillow you notice a strand of hair matching the color of " + gameManager.victimName + "'s. Could the pillow actually be the murder weapon?";
						}
						if(rand == 3)
						{
							examinationText = "After careful examination, you determine that " + gameManager.victimName + " must have been smothered to death with this pillow!"; 
						}
					}

					// Range(0,6) gives 0 to 5, one index for each of the six shared blunt-weapon
					// lines.
					if(objectName == "oar"|| objectName == "candlestick" || objectName == "cricket bat" || objectName == "poker" || objectName == "hammer")
					{
						int rand = UnityEngine.Random.Range(0,6);
						if(rand == 0)
						{
							examinationText = "As you examine the " + objectName + " you notice blood stains on the edge. A shiver traces your spine as you realize that this must have been used to commit the murder!";
						}
						if(rand == 1)
						{
							examinationText = "You discover traces of blood on the " + objectName + "! You almost yelp at the realization that you have found the murder weapon!";
						}
						if(rand == 2)
						{
							examinationText = "A careful examination of the " + objectName + " reveals remnants of what appears to be blood. Could it have been used to kill " + gameManager.victimName + "?";
						}
						if(rand == 3)
						{
							examinationText = "After scrutinizing the " + objectName + " you conclude it must not have been wiped carefully enough, as there are still specks of blood remaining on the edge!";
						}
						if(rand == 4)
						{
							examinationText = "What you initially thought was remnants of paint appears to be bloodstains! Could the " + objectName + " have been used to commit the murder?";
						}
						if(rand == 5)
						{
							examinationText = "Under closer inspection, the " + objectName + " appears to be severely damaged. Could it have been used to murder " + gameManager.victimName + "?";
						}
					}

					if(objectName == "axe" || objectName == "knife")
					{
						int rand = UnityEngine.Random.Range(0,4);
						if(rand == 0)
						{
							examinationText = "As you turn over the " + objectName + " you notice bloodstains on the blade! Congratulations! You have discovered the murder weapon!";
						}
						if(rand == 1)
						{
							examinationText = "You discover traces of blood on the handle of the " + objectName + "! Could this have been used to commit the murder?";
						}
						if(rand == 2)
						{
							examinationText = "While scrutinizing the " + objectName + " you discover traces of dried blood carelessly left on the blade. Could this have been used to kill " + gameManager.victimName + "?";
						}
						if(rand == 3)
						{
							examinationText = "It becomes clear to you that the blade must not have been wiped carefully enough, for the killer left remnants of blood behind on the " + objectName + "!";  
						}
					}

					// One note for every murder weapon under these puzzles, for example "The axe
					// exhibits evidence of being used to commit the murder!" followed by a blank
					// line.
					examinationNotebookData = 
						"The " + objectName + " exhibits evidence of being used to commit the murder!\n\n";

					CarriageReturn(examinationText, examinationText.Length);
					examinationText = newLine;
				}
				//thunderclap
				parentObject = GameObject.Find(objectName);
				Weapon murderWeapon = parentObject.GetComponent<Weapon>();
				if(!murderWeapon.clicked && gameManager.WeaponPuzzle != 2)
				{
					audioManager.PlayEvent("Play_SFX_thunderClap", audioObject.gameObject);
					audioManager.PlayEvent ("Play_MUS_Stinger", audioObject.gameObject);
					stingerPlayed = true;
				}


			}



			//wp2 overwrites text here
			if(gameManager.WeaponPuzzle == 2)
			{
				// Runs for innocent and murder weapons alike, discarding the text and note chosen
				// above and wrapping its own result.
				SetExaminationTextWP2();
			}

			// Puzzle 5 describes on which side of the body the murder weapon was dropped, using
			// gameManager.murdererHanded. The pools are chosen by murderWeaponName rather than
			// objectName; a name outside the three lists, such as pistol, rifle, poison, rope or
			// pillow, leaves examinationText at its earlier value, which is then wrapped all the
			// same.
			if(gameManager.WeaponPuzzle == 5 && isMurderWeapon ==true)
			{
				if(gameManager.murderWeaponName == "knife" || gameManager.murderWeaponName == "axe"  || gameManager.murderWeaponName == "poker" )
				{
					int rand = UnityEngine.Random.Range(0,6);
					// Writes the chosen index to the Unity console; the same happens in the other
					// two puzzle 5 pools.
					print(rand);
					if(rand == 0)
					{
						examinationText = "The " + objectName +" is still wet with blood. It appears the killer must have discarded the weapon to the " + gameManager.murdererHanded +" of the victim.";
					}
					if(rand == 1)
					{
						examinationText = "The murderer appears to have stabbed " + gameManager.victimName + " with the " + objectName +" and dropped it at the scene, to the " + gameManager.murdererHanded + " of the body.";
					}
					if(rand == 2)
					{
						examinationText = "You surmise that the killer dropped the " + objectName +" to the " + gameManager.murdererHanded +" of the body after killing " + gameManager.victimName + ".";
					}
					if(rand == 3)
					{
						examinationText = "The "+ objectName +" was dropped to the " +gameManager.murdererHanded +" of " +gameManager.victimName+ "'s body.";
					}
					if(rand == 4)
					{
						examinationText ="It seems that after " +gameManager.victimName+" was murdered, the killer dropped the "+objectName+" to the "+gameManager.murdererHanded+" of the body.";
					}
					if (rand == 5)
					{
						examinationText= "After the killer stabbed "+gameManager.victimName+" from behind it appears they discarded the "+objectName+" to the "+gameManager.murdererHanded+" of the body.";
					}
				}

				// Only three wire lines, so Range(0,3) gives 0 to 2.
				if(gameManager.murderWeaponName == "piano wire")
				{
					int rand = UnityEngine.Random.Range(0,3);
					print(rand);
					if(rand == 0)
					{
						examinationText = "You note that the wire is still wet with blood. It seems that the killer dropped the weapon to the "+gameManager.murdererHanded +" of the victim.";
					}
					if(rand == 1)
					{
						examinationText = "The killer appears to have garroted "+gameManager.victimName+ " with the "+objectName +", and discarded it at the scene to the "+gameManager.murdererHanded+" of the body.";
					}
					if(rand == 2)
					{
						examinationText = "You surmise that the murderer left the "+objectName+" to the "+gameManager.murdererHanded+" of the body after strangling "+gameManager.victimName+".";
					}
				}

				// Six bludgeoning lines; some name the weapon through murderWeaponName and others
				// through objectName.
				if(gameManager.murderWeaponName == "candlestick"  || gameManager.murderWeaponName == "cricket bat"  || gameManager.murderWeaponName == "oar"  || gameManager.murderWeaponName == "hammer")
				{
					int rand = UnityEngine.Random.Range(0,6);
					print(rand);
					if(rand == 0)
					{
						examinationText = "After bludgeoning the victim with the "+gameManager.murderWeaponName+" the killer dropped the weapon on the "+gameManager.murdererHanded+
							" side of the body.";
					}
					if(rand == 1)
					{
						examinationText = "You surmise that the murderer struck "+gameManager.victimName+" and in their haste to leave the scene, discarded the "+gameManager.murderWeaponName+
							" to the "+gameManager.murdererHanded+" of the body.";
					}
					if(rand == 2)
					{
						examinationText = "It appears that after hitting "+gameManager.victimName+" over the head with the "+objectName+", the killer dropped the weapon to the "
							+gameManager.murdererHanded+" of the victim.";
					}
					if(rand == 3)
					{
						examinationText = "It would seem that after striking "+gameManager.victimName+" on the head, the killer dropped the "+objectName+" on the "
							+gameManager.murdererHanded+" side of the body.";
					}
					if(rand == 4)
					{
						examinationText = "It seems that the killer must have struck "+gameManager.victimName+" on the "+gameManager.murdererHanded+" side of the head and dropped the weapon at the scene.";
					}
					if(rand == 5)
					{
						examinationText = "Having dropped the weapon at the scene, you can tell that the killer struck "+gameManager.victimName+" on the "+
							gameManager.murdererHanded+" side, then dropped the "+objectName+" before fleeing.";
					}
				}


				// The note uses murderWeaponName and murdererHanded, for example knife and left
				// give "The knife appears to have been used to commit the murder, and was then
				// discarded to the left of the body." followed by a blank line.
				examinationNotebookData =
					"The "+gameManager.murderWeaponName+" appears to have been used to commit the murder, and was then discarded to the "+
						gameManager.murdererHanded+" of the body.\n\n";

				CarriageReturn(examinationText,examinationText.Length);
				examinationText = newLine;
			}
		}

		// Victim sections run in sequence. Each later one that applies overwrites examinationText
		// and usually the note, so the suspect puzzle text, when present, is what the player sees.
		if(examiningVictim)
		{
			
			if(gameManager.victimPronoun == "she")
			{
				heShe = "she";
				himHer = "her";
			}

			if(gameManager.victimPronoun == "he")
			{
				heShe = "he";
				himHer = "him";
			}

			// Under RoomPuzzle 0 the sentences and note name gameManager.crimeSceneName as the
			// murder room. Seven phrasings, so Range(0,7) gives 0 to 6; three of them mention no
			// room at all.
			if(gameManager.RoomPuzzle == 0)
			{
				string killRoom = gameManager.crimeSceneName;
				int rand = UnityEngine.Random.Range(0,7);
				if(rand == 0)
				{
					examinationText = "After examining the body, you conclude that the body was not relocated and that " + gameManager.victimName + " was killed here in the " + gameManager.crimeSceneName+".";
				}
				if(rand == 1)
				{
					examinationText = "You examine the body of " + gameManager.victimName + ", but can discern no additional clues as to what might have happened.";
				}
				if(rand == 2)
				{
					examinationText = "You examine the body of " + gameManager.victimName + ", and decide that " + heShe + " must have died here in the " +  gameManager.crimeSceneName+ ".";
				}
				if(rand == 3)
				{
					examinationText = "Examining the scene of the crime and searching "+gameManager.victimName +"'s body, reveals no additional clues.";
				}
				if(rand == 4)
				{
					examinationText = "After a thorough search you determine that based on the position of the body, " +gameManager.victimName+ " must have been killed in this room.";
				}
				if(rand == 5)
				{
					examinationText = "Unfortunately, a careful examination of the crime scene yields no additional information.";
				}
				if(rand == 6)
				{
					examinationText = gameManager.victimName+"'s body bears no additional clues as to the identity of the murderer.";
				}
				examinationNotebookData =
					"The "+killRoom+" appears to be the scene of the murder!\n\n";

				CarriageReturn(examinationText, examinationText.Length);
				examinationText = newLine;
			} 

			// Under RoomPuzzle 1 the room comes from the BloodStains component on the object named
			// deadBody, and the text and note say the body was killed elsewhere. Puzzle values
			// other than 0 and 1 set no room text here.
			if(gameManager.RoomPuzzle == 1)
			{
				GameObject foundBody = GameObject.Find("deadBody");
				string currentRoom = foundBody.GetComponent<BloodStains>().currentRoom;
				int rand = UnityEngine.Random.Range(0,7);
				if(rand == 0)
				{
					examinationText = "You can tell from the positioning of the body that " + gameManager.victimName + " was not killed here in the " + currentRoom + ".";
				}
				if(rand == 1)
				{
					examinationText = "After carefully examining the body, you deduce that " + gameManager.victimName + " must have been murdered elsewhere.";
				}
				if(rand == 2)
				{
					examinationText = "With great care you examine the body of " + gameManager.victimName + " and you determine that " + heShe + " could not have been killed here.";
				}
				if(rand == 3)
				{
					examinationText = "After a thorough inspection you surmise that the scene was staged so that it would appear as though " + gameManager.victimName + " died in the "+currentRoom+".";
				}
				if(rand == 4)
				{
					examinationText = "Based on the position of the body, you conclude that " + gameManager.victimName + " could not have been killed in this room.";
				}
				if(rand == 5)
				{
					examinationText = "Despite that the body was found here in the "+currentRoom+", evidence suggests that " + gameManager.victimName + " was killed elsewhere.";
				}
				if(rand == 6)
				{
					examinationText = gameManager.victimName + "'s body appears posed and you can tell that " + heShe + " was not killed in this room.";
				}

				examinationNotebookData =
					gameManager.victimName+"'s body was found in the "+currentRoom+", but was killed elsewhere.\n\n";

				CarriageReturn(examinationText, examinationText.Length);
				examinationText = newLine;
			}

			// The testimony replaces the room sentence as it stands; it is not passed through
			// CarriageReturn unless a suspect puzzle below overwrites it and wraps the new text.
			if(gameManager.WeaponPuzzle==2)
			{
				examinationText=weaponTestimony;

				examinationNotebookData=
					"Examining the body suggests that the weapon was "+weaponQuality+".\n\n";
			}

			// Unlike the weapon case, this cue plays for the body under every puzzle, as long as
			// OnMouseDown has not yet set the body's clicked flag.
			parentObject = GameObject.Find("deadBody");
			BloodStains bloodStains = parentObject.GetComponent<BloodStains>();
			if(!bloodStains.clicked)
			{
				audioManager.PlayEvent("Play_SFX_thunderClap", audioObject.gameObject);
				audioManager.PlayEvent ("Play_MUS_Stinger", audioObject.gameObject);
				stingerPlayed = true;
			}




			//Suspects Pointed out on the cirme scene
			if(gameManager.SuspectPuzzle ==2)
			{
				// paradeScenario picks the physical clue near the body: 0 a tumbler of brandy, 1
				// broken glass, 2 a stain. Any other value keeps the earlier text and note, and
				// the earlier text is wrapped again.
				if(gameManager.paradeScenario == 0)
				{
					examinationText = "You examine the body of poor "+ gameManager.victimName + " and find a small tumbler not far from the body. There are traces of brandy in the glass.";
				
				examinationNotebookData = "A tumbler of brandy was found near "+gameManager.victimName+"'s body.\n\n";
				}

				if(gameManager.paradeScenario==1)
				{
					examinationText = "Examining "+gameManager.victimName+"'s body, you can't help but notice shards of broken glass littered about the body.";
					examinationNotebookData = "Broken glass was found near the victim's body.\n\n";
				}

				if(gameManager.paradeScenario==2)
				{
					// The pool of blood is mentioned only when the murder weapon is something
					// other than the four names listed; for those four the stain sentence stands
					// alone.
					if(gameManager.murderWeaponName != "rope" && gameManager.murderWeaponName != "piano wire" && gameManager.murderWeaponName!="poison" && gameManager.murderWeaponName !="pillow")
					{
						examinationText = "Despite the pool of blood surrounding the victim, you notice a large stain on on the front of "+ gameManager.victimName+
							"'s evening wear.";
					}

					else
					{
						examinationText = "Examining the body, you notice a conspicuous stain on "+gameManager.victimName+"'s clothing.";
					}

					examinationNotebookData = "A beverage stain was found on "+gameManager.victimName+"'s body.\n\n";
				}

				CarriageReturn(examinationText,examinationText.Length);
				examinationText = newLine;
			}

			//Stab wounds or noggin wounds pointed out on crime scene
			if(gameManager.SuspectPuzzle==7)
			{
				// Suspect puzzle 7 describes the wound side from murdererHanded. The weapon groups
				// resemble the puzzle 5 ones, but here the poker has its own three-line pool while
				// puzzle 5 pools it with the blades.
				if(gameManager.murderWeaponName =="knife" || gameManager.murderWeaponName == "axe")
				{
					// Five lines, so Range(0,5) gives 0 to 4; two of them mention the throat
					// instead of a side.
					int rand = UnityEngine.Random.Range(0,5);
					if(rand ==0)
					{
						examinationText = "There is a great deal of blood, but it appears that "+gameManager.victimName +" was stabbed on the "+gameManager.murdererHanded+" side of the body.";
					}
					if(rand==1)
					{
						examinationText = "After examining the body, you deduce that the killer cut "+ gameManager.victimName + "'s throat from behind.";
					}
					if(rand == 2)
					{
						examinationText = "Studying the conditions of the crime scene, you can tell that the killer was behind "+gameManager.victimName + " and stabbed "+himHer+" on the back "+gameManager.murdererHanded+" side.";
					}
					if(rand == 3)
					{
						examinationText = "A thorough examination of the crime scene suggests that "+gameManager.victimName + "'s back was turned to the killer and "+heShe+" died of a stab wound to the "+gameManager.murdererHanded+" back.";
					}
					if(rand == 4)
					{
						examinationText = "From the slash wounds and the way the body has fallen you can tell that the murderer surprised the victim and cut "
							+gameManager.victimName + "'s throat from behind.";
					}
				}
				if(gameManager.murderWeaponName=="poker")
				{
					int rand = UnityEngine.Random.Range(0,3);
					if(rand == 0)
					{
						examinationText = "It appears that the killer ran "+gameManager.victimName+" through with the poker on the "+
							gameManager.murdererHanded+" of the body.";
					}
					if(rand == 1)
					{
						examinationText = "The wound is on the "+gameManager.murdererHanded+" side of the body suggesting that the "+gameManager.victimName+"'s back was turned away from the killer when "+heShe+" died.";
					}
					if(rand == 2)
					{
						examinationText = "Examining the body suggests that the killer thrust the poker through the "+gameManager.murdererHanded+
							" side of the victim's body.";					}
				}
				if(gameManager.murderWeaponName == "piano wire")
				{
					int rand = UnityEngine.Random.Range(0,3);
					if(rand == 0)
					{
						examinationText = "A brief examination of the body confirms that "+gameManager.victimName+" was garroted with the "+gameManager.murderWeaponName+".";
					}
					if(rand==1)
					{
						examinationText = "Inspecting the body you conclude that the murderer strangled "+gameManager.victimName+" with the "+gameManager.murderWeaponName+" and left it at the scene.";
					}
					if(rand==2)
					{
						examinationText = "Apart from confirming that "+gameManager.victimName+" died of strangulation, you can discern no additional clues.";
					}
				}
				if(gameManager.murderWeaponName == "candlestick"  || gameManager.murderWeaponName == "cricket bat"  || gameManager.murderWeaponName == "oar"  || gameManager.murderWeaponName == "hammer" )
				{
					// Five bludgeoning lines, four of them naming the side of the head from
					// murdererHanded.
					int rand= UnityEngine.Random.Range(0,5);
					if(rand== 0)
					{
						examinationText = "An examination of the body reveals that "+ gameManager.victimName+" was struck from behind on the "+gameManager.murdererHanded+
							" side of the head.";
					}
					if(rand ==1)
					{
						examinationText="Examining the wound you decide that "+gameManager.victimName+" died from being struck on the back "+gameManager.murdererHanded+" side of the head with the "+gameManager.murderWeaponName+".";
					}
					if(rand == 2)
					{
						examinationText = "After a brief inspection of the body, you deduce that "+gameManager.victimName+" died of a blow to the "+gameManager.murdererHanded+" side of the head.";
					}
					if(rand == 3)
					{
						examinationText = "After investigating the scene, you determine that the murderer struck the "+gameManager.murdererHanded+" back side of "+ gameManager.victimName +"'s head.";
					}
					if(rand==4)
					{
						examinationText= "Being careful not to disturb the scene, you examine "+gameManager.victimName+"'s body and decide that "+heShe+" died of a blow to the "+gameManager.murdererHanded+" side of the head.";
					}
				}



				// The note is the same for every weapon group, for example "Alice appears to have
				// suffered a wound to the right side of the body." followed by a blank line.
				examinationNotebookData =
					gameManager.victimName+" appears to have suffered a wound to the "+gameManager.murdererHanded+" side of the body.\n\n";

				CarriageReturn(examinationText, examinationText.Length);
				examinationText = newLine;
			}
		}

		if(examiningSecondVictim)
		{
			// Five phrasings naming gameManager.secondVictim. This branch sets no note, and
			// OnMouseDown files notes only under the weapon, victim and evidence flags, so nothing
			// reaches the notebook for this body.
			int rand = UnityEngine.Random.Range(0,5);
			if(rand == 0)
			{
				examinationText = "You notice " + gameManager.secondVictim + "'s body sprawled on the floor. It appears the murderer has struck again!";
			}
			if(rand == 1)
			{
				examinationText = "You inspect the body of " + gameManager.secondVictim + ". It would seem the murderer has claimed another victim.";
			}
			if(rand == 2)
			{
				examinationText = "You feel a rush of adrenaline as you examine " + gameManager.secondVictim + "'s body. It seems the murderer has struck again!";
			}
			if(rand == 3)
			{
				examinationText = "Your jaw drops as you realize that " + gameManager.secondVictim + " has become the killer's second victim!";
			}
			if(rand == 4)
			{
				examinationText = "The body of " + gameManager.secondVictim + " lies still on the floor. Apparently the murderer has killed again!";
			}

			CarriageReturn(examinationText, examinationText.Length);
			examinationText = newLine;

			parentObject = GameObject.Find("deadBody2");

			// The second and third victim branches accept whichever extra body exists, each trying
			// its own body first.
			if(parentObject==null)
			{
				parentObject = GameObject.Find("deadBody3");
			}

			// At least one of deadBody2 and deadBody3 must be active here; GameObject.Find returns
			// null for objects it cannot find, and the GetComponent call would then throw.
			BloodStains bloodStains = parentObject.GetComponent<BloodStains>();
			if(!bloodStains.clicked)
			{
				audioManager.PlayEvent("Play_SFX_thunderClap", audioObject.gameObject);
				audioManager.PlayEvent ("Play_MUS_Stinger", audioObject.gameObject);
				stingerPlayed = true;
			}
		}

		if(examiningThirdVictim)
		{
			// Five phrasings naming gameManager.thirdVictim; like the second body, this sets no
			// note.
			int rand = UnityEngine.Random.Range(0,5);
			if(rand == 0)
			{
				examinationText = "You can't help but notice the body of " + gameManager.thirdVictim + " motionless on the floor. This is getting serious!";
			}
			if(rand == 1)
			{
				examinationText = "You examine the body of " + gameManager.thirdVictim + ". The murderer has killed yet again!.";
			}
			if(rand == 2)
			{
				examinationText = "Now " + gameManager.thirdVictim + "has been brutally murdered! If only the police would arrive!";
			}
			if(rand == 3)
			{
				examinationText = "Your heart races when you realize " + gameManager.thirdVictim + " has become the killer's third victim!";
			}
			if(rand == 4)
			{
				examinationText = "The killer's done it again! You nervously inspect the lifeless body of " + gameManager.thirdVictim + ". But you discern no relevant clues.";
			}

			CarriageReturn(examinationText, examinationText.Length);
			examinationText = newLine;

			parentObject = GameObject.Find("deadBody3");

			if(parentObject==null)
			{
				parentObject = GameObject.Find("deadBody2");
			}

			// Same rule as for the second body: one of the two extra bodies must be active for
			// this lookup.
			BloodStains bloodStains = parentObject.GetComponent<BloodStains>();
			if(!bloodStains.clicked)
			{

				audioManager.PlayEvent("Play_SFX_thunderClap", audioObject.gameObject);
				audioManager.PlayEvent ("Play_MUS_Stinger", audioObject.gameObject);
				stingerPlayed = true;
			}
		}

		if(examiningEvidence)
		{

			// The object named objectName must carry an Evidence component; its owner, motive and
			// room feed every sentence and note below.
			GameObject foundObject = GameObject.Find(objectName);
			string suspectBelonging = foundObject.GetComponent<Evidence>().belongsTo;
			string motive = foundObject.GetComponent<Evidence>().motive;
			string currentRoom = foundObject.GetComponent<Evidence>().currentRoom;


			// A non-empty motive turns this into motive evidence: the flag swap below sends the
			// note to motiveNotes in OnMouseDown. A null motive also counts as non-empty here. The
			// sentence comes from the motive; only Love and Hatred then look at objectName, and an
			// unmatched combination keeps the earlier text.
			if(motive!= string.Empty)
			{
				// Changing these flags here also changes the branch OnMouseDown takes, since that
				// method reads them after this one has run.
				examiningEvidence = false;
				examiningMotiveEvidence = true;

				// Love evidence can be a locket, a ring or book1, each with its own lines and
				// note.
				if(motive == "Love")
				{
					if(objectName == "locket")
					{
						int rand = UnityEngine.Random.Range(0,4);
						if(rand == 0)
						{
							examinationText = "You are sure that you saw " + suspectBelonging + " carrying this locket earlier this evening. Inside you find a photo of "+
								gameManager.victimName+". What could it mean?";
						}
						if(rand == 1)
						{
							examinationText = "You recognize this locket as belonging to " + suspectBelonging + ". When you open the lid you are surprised to find a photo of "+
								gameManager.victimName+". Interesting.";
						}
						if(rand == 2)
						{
							examinationText = "The gold locket looks like the one " + suspectBelonging + " was wearing. Interestingly, inside you find a photo of "+
								gameManager.victimName+".";
						}
						if(rand == 3)
						{
							examinationText = "You don't recognize the locket. However, inside you notice a photo of "+gameManager.victimName+
								" and the words “with love - "+suspectBelonging+"” engraved.";
						}
						examinationNotebookData =
							"The locket suggests " + suspectBelonging + " might have done it out of Love.\n\n";
					}

					if(objectName == "ring")
					{
						int rand = UnityEngine.Random.Range(0,4);
						if(rand == 0)
						{
							examinationText = "You are certain you saw " + suspectBelonging + " wearing this ring earlier tonight. The inside band is inscribed “love always - "+
								gameManager.victimName+".”";
						}
						if(rand == 1)
						{
							examinationText = "You are positive you saw " +gameManager.victimName + " wearing this ring yesterday. The band is engragved “Forever yours, " + suspectBelonging + ".”";
						}
						if(rand == 2)
						{
							examinationText = "You recognize the ring as belonging to " + suspectBelonging + ". However, the inside band is engraved “always and forever - " + gameManager.victimName + ".”";
						}
						if(rand == 3)
						{
							examinationText = suspectBelonging + " was wearing this ring earlier this weekend. However, you are sure that it belonged to " + gameManager.victimName + ".";
						}						
						examinationNotebookData =
							"The ring suggests " + suspectBelonging + " might have done it for Love.\n\n";
					}

					if(objectName == "book1")
					{
						int rand = UnityEngine.Random.Range(0,3);
						if(rand == 0)
						{
							examinationText = "Pressed between the pages of the book you find a dried red rose. The tag attached reads “For my darling " +gameManager.victimName+ ". Forever yours, " + suspectBelonging + ".";
						}
						if(rand == 1)
						{
							examinationText = "Concealed between the pages of the book you find a love letter written to " + gameManager.victimName + 
								". It is signed " + suspectBelonging + ".";
						}
						if(rand == 2)
						{
							examinationText = "Hidden inside the book you discover a letter written by " + gameManager.victimName + ". It details the reasons " + gameManager.victimPronoun + 
								" rejected " + suspectBelonging + "'s affections.";
						}
						examinationNotebookData =
							"The book suggests " + suspectBelonging + " might have done it out of Love.\n\n";
					}
				}


				// Hatred evidence can be book2 or a letter.
				if(motive == "Hatred")
				{
					if(objectName == "book2")
					{
						int rand = UnityEngine.Random.Range(0,4);
						if(rand == 0)
						{
							examinationText = "You thumb through the book and discover that it is " +suspectBelonging +
							"'s personal journal. You are surprised to find whole entries devoted to how passionately "+suspectBelonging+" hated "+ gameManager.victimName+".";
						}
						if(rand == 1)
						{
							examinationText = "Skimming the book, you determine that it's the personal notebook of "+ suspectBelonging+". Oddly you notice several passages dedicated to the unbridled hatred of "+gameManager.victimName+".";
						}
						if(rand == 2)
						{
							examinationText = "Hidden between the pages of the forgotten book you discover a telegram sent by "+ suspectBelonging +". It reads: “My hatred of you, "+gameManager.victimName+" knows no limits. Stop. For the love of god stop!”";  
						}
						if(rand == 3)
						{
							examinationText = "Thumbing through the book you can't help but notice the most horrible things written about "+gameManager.victimName+" scrawled on the back inside cover. Your'e quite sure it's "+suspectBelonging+"'s hand."; 
						}
						examinationNotebookData =
							"The evidence discovered in the book suggests " + suspectBelonging + " might have done it out of Hatred.\n\n";
					}

					if(objectName == "letter")
					{
						int rand = UnityEngine.Random.Range(0,4);
						if(rand == 0)
						{
							examinationText = "Examining the parchment you discover it is a personal letter written to "+gameManager.victimName+". It is vitrolic in tone and seething with hatred. It is signed by "+suspectBelonging+".";
						}
						if(rand == 1)
						{
							examinationText = "You examine the discarded letter written by "+suspectBelonging+". In it are nearly incoherent ramblings indicating a deeply felt hatred for "+gameManager.victimName+".";
						}
						if(rand == 2)
						{
							examinationText = "Reviewing the discarded note you discover that "+suspectBelonging+" must have had a deep-seated hatred for "+gameManager.victimName+".";
						}
						if(rand == 3)
						{
							examinationText = "Under careful examination the bit of scrap paper bears lines repeated over and over again. As though the ink was venom, it reveals a fervent hatred for "+gameManager.victimName+". The hand writing is that of "+suspectBelonging+"'s.";
						}
						examinationNotebookData =
							"The letter suggests " + suspectBelonging + " might have done it out of Hatred.\n\n";
					}
				}


				// Revenge, Jealousy, Money, Blackmail and Insanity each use a single pool of four
				// lines and one note, whatever object carries the motive.
				if(motive == "Revenge")
				{
					int rand = UnityEngine.Random.Range(0,4);
					if(rand == 0)
					{
						examinationText = "Upon opening the book, you realize that it is "+suspectBelonging+"'s diary. It details plans to exact revenge on "+gameManager.victimName+".";
					}
					if(rand == 1)
					{
						examinationText = "Examining the book, you notice that it is "+suspectBelonging+"'s diary. You quickly discover that "+suspectBelonging+" has long wanted revenge on "+gameManager.victimName+".";
					}
					if(rand == 2)
					{
						examinationText = "The discarded book is "+suspectBelonging+"'s diary and details the deep seated feelings of revenge against "+gameManager.victimName+".";
					}
					if(rand == 3)
					{
						examinationText = "The inside cover reads “Diary of "+suspectBelonging+".” Skimming it, you discover "+suspectBelonging+" was plotting revenge on "+gameManager.victimName+".";
					}
					examinationNotebookData =
					"The diary indicates " + suspectBelonging + " might have done it for Revenge.\n\n";
				}


				if(motive == "Jealousy")
				{
					int rand = UnityEngine.Random.Range(0,4);
					if(rand == 0)
					{
						examinationText = "This is the pocket watch you saw "+suspectBelonging+" with earlier. It is inscribed “This is presented to "+gameManager.victimName+
							", for many years of faithful service.”";
					}
					if(rand == 1)
					{
						examinationText = "You noticed "+suspectBelonging+" clutching this watch earlier despite that it was given to "+gameManager.victimName+". Could "+suspectBelonging+" have been jealous?"; 
					}
					if(rand == 2)
					{
						examinationText = "You swear you saw "+suspectBelonging+" secrete this watch earlier. The inscription reads “Congratulations, "+gameManager.victimName+" on your great achievement.”";
					}
					if(rand == 3)
					{
						examinationText = "You were certain that this pocket watch belonged to "+suspectBelonging+". But the inscription reveals that it was gratefully presented to "+gameManager.victimName+".";
					}
					examinationNotebookData =
						"The pocket watch attests that " + suspectBelonging + " might have done it out of Jealousy.\n\n";
				}

				if(motive == "Money")
				{
					int rand = UnityEngine.Random.Range(0,4);
					if(rand == 0)
					{
						examinationText = "This is the same book "+suspectBelonging+" had earlier today. You discover it's a ledger of "+gameManager.victimName+"'s finances. Could "+suspectBelonging+" have been embezzling?";
					}
					if(rand == 1)
					{
						examinationText = "As you pick up the book you recognize it as "+gameManager.victimName+"'s financial ledger. Opening it you notice a number of suspicious investments made to "+suspectBelonging+".";
					}
					if(rand == 2)
					{
						examinationText = "Thumbing through the pages you find a copy of "+gameManager.victimName+"'s will. It suspiciously specifies "+suspectBelonging+" as the only beneficiary.";
					}
					if(rand == 3)
					{
						examinationText = "You are surprised to discover scrawled on the pages are "+gameManager.victimName+"'s last will and testament. The will names "+suspectBelonging+" as the sole inheritor.";
					}
					examinationNotebookData =
						suspectBelonging + " might have committed the murder for the Money.\n\n";
				}


				if(motive == "Blackmail")
				{
					int rand = UnityEngine.Random.Range(0,4);
					if(rand == 0)
					{
						examinationText = "Skimming the letter you discover that "+suspectBelonging+" was being blackmailed by "+gameManager.victimName+". Did "+suspectBelonging+" put an end to it once and for all?";
					}
					if(rand == 1)
					{
						examinationText = "The letter appears to be a blackmail note addressed to "+suspectBelonging+". You recognize the handwriting as that of "+gameManager.victimName+"'s.";
					}
					if(rand == 2)
					{
						examinationText = "The letter demands a large sum of money from "+suspectBelonging+" in return for silence. It is unsigned, but is written on "+gameManager.victimName+"'s stationary.";
					}
					if(rand == 3)
					{
						examinationText = "You read the letter and learn that "+gameManager.victimName+" was blackmailing "+suspectBelonging+". Perhaps it became too much?";
					}
					examinationNotebookData =
						"The note indicates " + suspectBelonging + " might have done it to get out of the Blackmail.\n\n";
				}



				if(motive == "Insanity")
				{
					int rand = UnityEngine.Random.Range(0,4);
					if(rand == 0)
					{
						examinationText = "The letter contains "+suspectBelonging+"'s medical information. It describes a brief stay at the Ashworth Mental Hospital.";
					}
					if(rand == 1)
					{
						examinationText = "You read the letter which discusses "+suspectBelonging+"'s previous residency at the the Mayberry Insane Asylum.";
					}
					if(rand == 2)
					{
						examinationText = "You begin to question "+suspectBelonging+"'s sanity as you review recent discharge papers from the Danvers Sanatorium.";
					}
					if(rand == 3)
					{
						examinationText = "You wonder about "+suspectBelonging+"'s mental state. The pages appear to be from "+suspectBelonging+"'s file at the Ashworth Mental Hospital.";
					}
					examinationNotebookData =
						"Documentation alludes that " + suspectBelonging + " might have done it out of Insanity.\n\n";
				}
					
				// Wraps whatever the motive branches produced, including an unchanged earlier text
				// when no branch matched.
				CarriageReturn(examinationText, examinationText.Length);
				examinationText = newLine;
			}	

			// Only one of the two evidence blocks runs, because the flag swap above leaves motive
			// itself unchanged. Motive-free evidence ties suspectBelonging to currentRoom: each
			// item has four lines and a note naming the room.
			if(motive == string.Empty)
			{

				if(objectName == "brooch")
				{
					int rand = UnityEngine.Random.Range(0,4);
					if(rand == 0)
					{
						examinationText = "You noticed " + suspectBelonging + " wearing this brooch earlier tonight. It must have been left here some time this evening.";
					}
					if(rand == 1)
					{
						examinationText = "You recognize the cameo brooch as belonging to " + suspectBelonging + ". How very careless to have dropped it here.";
					}
					if(rand == 2)
					{
						examinationText = suspectBelonging + " was wearing this brooch earlier this weekend. It's possible " + suspectBelonging + " left it here earlier tonight.";
					}
					if(rand == 3)
					{
						examinationText = "You notice " + suspectBelonging + "'s brooch forgotten on the floor of the " + currentRoom + ".";
					}
					examinationNotebookData =
						suspectBelonging + " left a brooch in the "+currentRoom+" some time this evening.\n\n";

				}

				if(objectName == "button")
				{
					int rand = UnityEngine.Random.Range(0,4);
					if(rand == 0)
					{
						examinationText = "You recognize the button as having come from " + suspectBelonging + "'s eveningwear. It must have come off some time tonight.";
					}
					if(rand == 1)
					{
						examinationText = "You keenly spot a button on the floor of the " + currentRoom + ". You recognize it as belonging to " + suspectBelonging + ".";
					}
					if(rand == 2)
					{
						examinationText = suspectBelonging + "'s button lies forgotten on the floor. It must have fallen off at some point this evening.";
					}
					if(rand == 3)
					{
						examinationText = "You find a button belonging to " + suspectBelonging + " on the floor. You wonder how it came to be here.";
					}
					examinationNotebookData =
						suspectBelonging + " appears to have lost a button in the "+currentRoom+" at some point this evening.\n\n";

				}

				if(objectName == "cigarette")
				{
					int rand = UnityEngine.Random.Range(0,4);
					if(rand == 0)
					{
						examinationText = "It appears as if " + suspectBelonging + " dropped a cigarette in here earlier this evening.";
					}
					if(rand == 1)
					{
						examinationText = "You notice a cigarette belonging to " + suspectBelonging + " carelessly discarded on the floor of the " + currentRoom + ".";
					}
					if(rand == 2)
					{
						examinationText = "Discarded on the floor of the " + currentRoom + " you find one of " + suspectBelonging + "'s cigarettes.";
					}
					if(rand == 3)
					{
						examinationText = "Sniffing the cigarette you discover it's of the brand that " + suspectBelonging + " usually smokes.";
					}
					examinationNotebookData =
						suspectBelonging + " dropped a cigarette this evening in the "+currentRoom+".\n\n";
				}

				if(objectName == "coins")
				{
					int rand = UnityEngine.Random.Range(0,4);
					if(rand == 0)
					{
						examinationText = "You examine the coins and discover they are francs. Wasn't " + suspectBelonging + " recently visiting France?";
					}
					if(rand == 1)
					{
						examinationText = "Upon closer inspection the coins appear to be drachmas. You also recall " + suspectBelonging + " returned from Greece last week.";
					}
					if(rand == 2)
					{
						examinationText = "As you pick up a coin you notice it is a peseta. Perhaps " + suspectBelonging + " acquired them on that recent trip to Spain?";
					}
					if(rand == 3)
					{
						examinationText = "Examining the coins you discover that they are dirham. Didn't " + suspectBelonging + " just return from Morocco?";
					}
					examinationNotebookData =
						"Sometime this evening "+ suspectBelonging + " left coins in the "+currentRoom+".\n\n";
				}

				if(objectName == "comb")
				{
					int rand = UnityEngine.Random.Range(0,4);
					if(rand == 0)
					{
						examinationText = "You notice a haircomb abandoned on the floor of the " + currentRoom + ". It looks just like the one " + suspectBelonging + " was using earlier.";
					}
					if(rand == 1)
					{
						examinationText = "You examine the haircomb left on the floor and you recognize it as belonging to " + suspectBelonging + ".";
					}
					if(rand == 2)
					{
						examinationText = "The comb lying on the floor belongs to " + suspectBelonging + ". It must have been left here some time this evening.";
					}
					if(rand == 3)
					{
						examinationText = "The neglected comb looks exactly like the one " + suspectBelonging + " was using earlier this weekend.";
					}
					examinationNotebookData =
						suspectBelonging + " left a haircomb in the "+currentRoom+" tonight.\n\n";
				}

				if(objectName == "handkerchief")
				{
					int rand = UnityEngine.Random.Range(0,4);
					if(rand == 0)
					{
						examinationText = "You examine the discarded handkerchief. You don't recognize it. However, it bears the embroidered initials of " + suspectBelonging + ".";
					}
					if(rand == 1)
					{
						examinationText = "As you pick up the handkerchief you notice that " + suspectBelonging + "'s family crest is embroidered in the corner.";
					}
					if(rand == 2)
					{
						examinationText = "It looks very much like the handerchief that " + suspectBelonging + " pocketed earlier. It must have been dropped here some time tonight.";
					}
					if(rand == 3)
					{
						examinationText = "You recognize the deserted handkerchief as belonging to " + suspectBelonging + ". It must have been dropped here accidentally.";
					}
					examinationNotebookData =
						"You found a handkerchief belonging to "+suspectBelonging+" in the "+currentRoom+".\n\n";
				}

				if(objectName == "opera glasses")
				{
					int rand = UnityEngine.Random.Range(0,4);
					if(rand == 0)
					{
						examinationText = "You find an ornate pair of opera glasses left in the " + currentRoom + ". You believe they belong to " + suspectBelonging + ".";
					}
					if(rand == 1)
					{
						examinationText = "You find " + suspectBelonging + "'s opera glasses, apparently forgotten on the floor of the " + currentRoom + ".";
					}
					if(rand == 2)
					{
						examinationText = "While searching the room for clues you notice the opera glasses that " + suspectBelonging + " had handled earlier this evening.";
					}
					if(rand == 3)
					{
						examinationText = "These beautiful opera glasses look just like the pair that belong to " + suspectBelonging + ". You wonder how they came to be here.";
					}
					examinationNotebookData =
						"A pair of opera glasses belonging to "+suspectBelonging+" were left in the "+currentRoom+".\n\n";
				}

				if(objectName == "pipe")
				{
					int rand = UnityEngine.Random.Range(0,4);
					if(rand == 0)
					{
						examinationText = "Searching the room you find a smoking pipe. You recognize it as belingong to " + suspectBelonging + ".";
					}
					if(rand == 1)
					{
						examinationText = "You notice someone left a pipe behind in the " + currentRoom + ". It looks very much like the one " + suspectBelonging + " uses.";
					}
					if(rand == 2)
					{
						examinationText = "As you pick up the pipe, you notice that the bowl is still warm. " +  suspectBelonging + " must have dropped it here recently.";
					}
					if(rand == 3)
					{
						examinationText = "You saw " + suspectBelonging + " carrying this pipe earlier this evening. You wonder how long ago it was left in the room.";
					}
					examinationNotebookData =
						suspectBelonging+"'s pipe was found in the "+currentRoom+".\n\n";
				}

				if(objectName == "snuff box")
				{
					int rand = UnityEngine.Random.Range(0,4);
					if(rand == 0)
					{
						examinationText = "As you examine the snuff box you suspect it may have fallen out of " + suspectBelonging + "'s pocket in the last few hours.";
					}
					if(rand == 1)
					{
						examinationText = "You examine the snuff box and discover " + suspectBelonging + "'s initials etched on the cover.";
					}
					if(rand == 2)
					{
						examinationText = "It appears that the snuff box was accidentally left behind in the room. It looks very similar to the one " + suspectBelonging + " carries.";
					}
					if(rand == 3)
					{
						examinationText = "The only guest that carries a snuff box is " + suspectBelonging + ". It must have been forgotten here sometime this evening.";
					}
					examinationNotebookData =
						suspectBelonging + " left a snuff box in the "+currentRoom+" earlier tonight.\n\n";
				}

				if(objectName == "spectacles")
				{
					int rand = UnityEngine.Random.Range(0,4);
					if(rand == 0)
					{
						examinationText = "You find a pair of forgotten specatacles in the " + currentRoom + ". They look very much like the pair " + suspectBelonging + " was wearing earlier.";
					}
					if(rand == 1)
					{
						examinationText = "Unless you're very much mistaken these are " + suspectBelonging + "'s reading glasses. You wonder why they've been left here.";
					}
					if(rand == 2)
					{
						examinationText = "The only guest in attendance this evening that wears spectacles is " + suspectBelonging + ". They must have forgotten them here very recently.";
					}
					if(rand == 3)
					{
						examinationText = "You saw " + suspectBelonging + " wearing these glasses earlier this evening. They must have been left here some time in the last few hours.";
					}
					examinationNotebookData =
						suspectBelonging+"'s spectacles were found in the "+currentRoom+".\n\n";
				}

				if(objectName == "toothpick")
				{
					int rand = UnityEngine.Random.Range(0,4);
					if(rand == 0)
					{
						examinationText = "You noticed " + suspectBelonging + " using a toothpick earlier this evening. Could it have been discarded here?";
					}
					if(rand == 1)
					{
						examinationText = suspectBelonging + " was using a toothpick after dinner. Could it be that this toothpick belongs to " + suspectBelonging + "?";
					}
					if(rand == 2)
					{
						examinationText = "You couldn't possibly prove it, but you did see " + suspectBelonging + " using a toothpick earlier. Could this be the same toothpick?";
					}
					if(rand == 3)
					{
						examinationText = "Searching the room you find a small toothpick left behind. You did see " + suspectBelonging + " using one of these earlier.";
					}
					examinationNotebookData =
						suspectBelonging+"'s toothpick was discarded in the "+currentRoom+".\n\n";
				}

				if(objectName == "fountain pen")
				{
					int rand = UnityEngine.Random.Range(0,4);
					if(rand == 0)
					{
						examinationText = "Someone was writing and left their fountain pen behind. You're almost positive you saw " + suspectBelonging 
							+ " pocket this pen earlier.";
					}
					if(rand == 1)
					{
						examinationText = suspectBelonging + " was using this fountain pen earlier this weekend. But it must have been left here within the last few hours.";
					}
					if(rand == 2)
					{
						examinationText = "You recognize the pen as beloning to " + suspectBelonging + ". But how did it end up on the floor in the " + currentRoom + "?";
					}
					if(rand == 3)
					{
						examinationText = "You see a fountain pen on the floor of the " + currentRoom + ". You recall seeing " + suspectBelonging + " writing with it earlier this evening.";
					}
					examinationNotebookData =
						"A fountain pen that belongs to "+suspectBelonging+" was found in the "+currentRoom+".\n\n";
				}


				// The note for this item says "hat" rather than "deerstalker cap".
				if(objectName == "deerstalker cap")
				{
					int rand = UnityEngine.Random.Range(0,4);
					if(rand == 0)
					{
						examinationText = "Isn't that " + suspectBelonging + "'s deerstalker cap discarded on the floor of the " + currentRoom + "?";
					}
					if(rand == 1)
					{
						examinationText = "The only guest in attendance tonight that owns a deerstalker cap like this is " + suspectBelonging + ". It must have been left here recently.";
					}
					if(rand == 2)
					{
						examinationText = suspectBelonging + " appears to have forgotten this deerstalker cap here earlier this evening. What could it mean?";
					}
					if(rand == 3)
					{
						examinationText = "You notice a deerstalker cap discarded on the floor of the " + currentRoom + ". Doesn't it belong to " + suspectBelonging + "?";
					}
					examinationNotebookData =
						suspectBelonging + " left a hat behind in the "+currentRoom+" earlier tonight.\n\n";
				}

				// Wraps the chosen line; an object name outside the list keeps the earlier text
				// and note.
				CarriageReturn(examinationText, examinationText.Length);
				examinationText = newLine;
			}
		}
	}

	/// <summary>
	/// Handles a click on the open box: files the note, runs tutorial steps, closes the box and
	/// advances the turn clock for an object whose clicked flag is still false. Deactivating the
	/// object at the end raises OnDisable, which clears all flags, so each opening starts from the
	/// flags the caller sets.
	/// </summary>
	void OnMouseDown()
	{
		// An empty note files nothing; the closing steps below still run.
		if(examinationNotebookData != string.Empty)
		{
			UIManagerScript uiManager = UIManager.GetComponent<UIManagerScript>();
			//weapon notes
			if(examiningWeapon || examiningVictim)
			{
				// The Contains check keeps each distinct note in the list at most once, however
				// many passes the loop makes; UpdateNotebook runs after each addition. Victim
				// notes share this list with weapon notes.
				for(int i=0;i<uiManager.weaponNotes.Count;++i)
				{
					if(uiManager.weaponNotes.Contains(examinationNotebookData)==false)
					{
						uiManager.weaponNotes.Add(examinationNotebookData);
						uiManager.UpdateNotebook();
					}
				}

				// Tutorial step for the first examined weapon; it is marked done before FTUE is
				// called so the step does not fire again.
				if(GameDataScript.tutorial && examiningWeapon==true && tutorialScript.weaponExamined==false)
				{
					tutorialScript.weaponExamined=true;
					tutorialScript.FTUE();
				}

				// Marks the tutorial's murder-weapon step and sets enterRoom; unlike the step
				// above, FTUE is not called here.
				if(GameDataScript.tutorial && examiningWeapon==true && isMurderWeapon==true && tutorialScript.murderWeaponExamined == false)
				{
					tutorialScript.murderWeaponExamined=true;
					tutorialScript.enterRoom=true;
				}
			}

			//suspect notes
			if(examiningEvidence)
			{
				// Plain evidence notes go to suspectNotes. Motive evidence was switched to
				// examiningMotiveEvidence in SetExaminationText, so only one of these two lists
				// receives the note.
				for(int i=0;i<uiManager.suspectNotes.Count;++i)
				{
					if(uiManager.suspectNotes.Contains(examinationNotebookData)==false)
					{
						uiManager.suspectNotes.Add(examinationNotebookData);
						uiManager.UpdateNotebook();
					}
				}
			}

			//motive notes
			if(examiningMotiveEvidence)
			{
				for(int i=0;i<uiManager.motiveNotes.Count;++i)
				{
					if(uiManager.motiveNotes.Contains(examinationNotebookData)==false)
					{
						uiManager.motiveNotes.Add(examinationNotebookData);
						uiManager.UpdateNotebook();
					}
				}
			}

		}

		// The closing steps run only when the box was open; a click with textOn false still falls
		// through to the final deactivation.
		if(textOn )
		{
			textOn = false;
			textShown = false;

			// name is this GameObject's own name, so this step fires only when the component sits
			// on an object called Cricket Bat.
			if(GameDataScript.tutorial && name == "Cricket Bat")
			{
				tutorialScript.weaponExamined = true;
				tutorialScript.FTUE();
			}
			// While the tutorial is pointing at the notebook, the clock and click flags are left
			// untouched. The box still closes.
			if(GameDataScript.tutorial && tutorialScript.notebookBeingReferenced == true)
			{
				TextBox.SetActive(false);
				gameObject.SetActive(false);
				return;
			}
			// A weapon costs a turn only while its clicked flag is false; that flag, set here,
			// also silences the thunderclap on later openings. On master detective difficulty each
			// such examination costs two turns, so turnCount 10 becomes 12.
			if(examiningWeapon)
			{
				GameObject parentObject = GameObject.Find(objectName);
				Weapon weapon = parentObject.GetComponent<Weapon>();
				if(!weapon.clicked)
				{
					clockTic.turnCount++;

					if(GameDataScript.masterDetDifficulty)
					{
						clockTic.turnCount+=1;
					}
					print(clockTic.turnCount);
					weapon.clicked=true;
					// Follows the stinger with a track chosen by turnCount: below 12 Searching, 12
					// or more Hurrying, and above 19 Racing is posted right after Hurrying. With
					// turnCount 20 both the Hurrying and Racing events are posted.
					if(stingerPlayed)
					{
						if(clockTic.turnCount<12)
						{
							audioManager.PlayEvent("Play_MUS_Searching", audioObject.gameObject);
						}
						if(clockTic.turnCount>=12)
						{
							audioManager.PlayEvent ("Play_MUS_Hurrying", audioObject.gameObject);
						}
						if(clockTic.turnCount>19)
						{
							audioManager.PlayEvent ("Play_MUS_Racing", audioObject.gameObject);

						}
						stingerPlayed =false;
					}
				}
			}
			// The body follows the same turn and music rules, keyed on the clicked flag of the
			// BloodStains component on deadBody.
			if(examiningVictim)
			{
				GameObject parentObject = GameObject.Find("deadBody");
				BloodStains bloodStains = parentObject.GetComponent<BloodStains>();
				if(!bloodStains.clicked)
				{
					clockTic.turnCount++;

					if(GameDataScript.masterDetDifficulty)
					{
						clockTic.turnCount+=1;
					}
					print(clockTic.turnCount);
					bloodStains.clicked=true;
					if(stingerPlayed)
					{
						if(clockTic.turnCount<12)
						{
							audioManager.PlayEvent("Play_MUS_Searching", audioObject.gameObject);
						}
						if(clockTic.turnCount>=12)
						{
							audioManager.PlayEvent ("Play_MUS_Hurrying", audioObject.gameObject);
						}
						if(clockTic.turnCount>19)
						{
							audioManager.PlayEvent ("Play_MUS_Racing", audioObject.gameObject);

						}
						stingerPlayed =false;
					}
				}
			}

			// Evidence costs a turn the same way but posts no music, since no stinger is played
			// for it.
			if(examiningEvidence || examiningMotiveEvidence)
			{
				GameObject parentObject = GameObject.Find(objectName);
				Evidence evidence = parentObject.GetComponent<Evidence>();
				if(!evidence.clicked)
				{
					clockTic.turnCount++;

					if(GameDataScript.masterDetDifficulty)
					{
						clockTic.turnCount+=1;
					}
					print(clockTic.turnCount);
					evidence.clicked=true;
				}
			}



		}
		// Runs on every path except the tutorial return above, which performs the same two steps
		// itself. Deactivating this object raises OnDisable.
		TextBox.SetActive(false);
		gameObject.SetActive(false);
	}


	//turns off text boxes when moving between rooms
	void OnDisable()
	{
		// Runs whenever this object is deactivated, including by OnMouseDown and when moving
		// between rooms. It leaves examinationNotebookData, isMurderWeapon and stingerPlayed
		// untouched.
		textOn=false;
		textShown=false;
		TextBox.SetActive(false);
		examiningEvidence=false;
		examiningMotiveEvidence=false;
		examiningVictim = false;
		examiningSecondVictim=false;
		examiningThirdVictim=false;
		examiningWeapon=false; 
	}

	void setTextBoxPosition()
	{
		// Writes the x position to the Unity console on every frame the box is shown.
		print(goViewportPos.x);
		// The desktop layout uses fixed slots at y 350 and z -6, chosen by cascading ifs where a
		// later match overwrites an earlier one: x below .1 gives 175, .1 up to .3 gives 300, .3
		// up to .4 gives 450, above .4 to .5 gives 525, above .5 to .6 gives 670, above .6 gives
		// 825. At exactly .4 no slot matches and the box keeps its last position.
		if(GameDataScript.mobileUI == false)
		{

			// Example: x 0.25 passes this test and the next, so 450 is set here and then
			// overwritten by 300.
			if(goViewportPos.x < .4) //box is left of item
			{	
				TextBox.gameObject.transform.position = new Vector3(450,350,-6);
			}

			if(goViewportPos.x<.3) //box is left of item
			{	
				TextBox.gameObject.transform.position = new Vector3(300,350,-6);
			}

			if(goViewportPos.x<.1) //box is left of item
			{	
				TextBox.gameObject.transform.position = new Vector3(175,350,-6);
			}

			if(goViewportPos.x > .4) //box is right of item
			{
				TextBox.gameObject.transform.position = new Vector3(525,350,-6);
			}

			if(goViewportPos.x > .5) //box is right of item
			{	
				TextBox.gameObject.transform.position = new Vector3(670,350,-6);
			}

			if(goViewportPos.x > .6) //box is right of item
			{	
				TextBox.gameObject.transform.position = new Vector3(825,350,-6);
			}
		}

		if(GameDataScript.mobileUI)
		{
			// On mobile the box is centred vertically and placed 100 pixels left of the screen
			// centre. A Vector2 converts to a Vector3 with z 0, so the desktop z of -6 does not
			// apply.
			TextBox.gameObject.transform.position = new Vector2((Screen.width/2)-100,(Screen.height/2));
		}

		// Mirrors the box horizontally when the object lies in the left part of the screen, and
		// flips the text by the same scale. At exactly .4 neither scale branch runs and the
		// previous scale stays.
		if(goViewportPos.x < .4) //box is left of item
		{	
			TextBox.gameObject.transform.localScale = new Vector3(-1,1,1);
			textBoxText.gameObject.transform.localScale = new Vector3(-1,1,1);

		}

		if(goViewportPos.x > .4) //box is right of item
		{
			TextBox.gameObject.transform.localScale = new Vector3(1,1,1);
			textBoxText.gameObject.transform.localScale = new Vector3(1,1,1);
		}
	}

	/// <summary>
	/// Wraps line into newLine by cutting it into fixed chunks, 30 characters first and 25 after,
	/// and turning the last space of the text built so far into a newline after each chunk. Chunk
	/// boundaries stay fixed, so rows have uneven lengths. Example with length 70: chunks 0 to 29
	/// and 30 to 54 each get one break, and characters 55 to 69 are appended unchanged. Text
	/// shorter than 30 characters is copied whole with no break.
	/// </summary>
	void CarriageReturn(string line, int length)
	{
		// Cleared first because newLine keeps the previous call's result until overwritten.
		newLine = string.Empty;

		int i = 30;
		int x = 0;
		// The update step sets i to 25 after the first pass, so only the first chunk is 30
		// characters wide.
		for(; (x+i) <= length; i = 25)
		{
			newLine = newLine + line.Substring(x,i);

			// LastIndexOf searches the whole accumulated string, so when the new chunk holds no
			// space the latest remaining space in earlier text becomes the break instead.
			int lastSpaceIndex = newLine.LastIndexOf(" ");
			newLine = newLine.Remove(lastSpaceIndex,1);
			newLine = newLine.Insert(lastSpaceIndex, "\n");
			x =  x + i;
		}

		// The loop only ends once x+i passes length, so this always appends the remainder; when x
		// equals length the remainder is empty.
		if((x+i) > length)
		{
			newLine = newLine + line.Substring(x);
		}

	}
}
