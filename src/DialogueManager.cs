using UnityEngine;
using UnityEngine.UI;

public partial class DialogueManager : MonoBehaviour {

	MysteryManager mysteryManager;
	Character character;
	GameObject suspect;
	Weapon weapon;
	Room room;

	string murderWeapon;

	public string weaponQuality1;
	public string weaponQuality2;
	public string weaponQuality3;

	public string alibiNotebookData;
	public string weaponNotebookData;
	public string motiveNotebookData;

	public GameObject spriteDictionary;
	SpriteDictionaryScript spriteDictionaryScript;

	public GameObject exTextBox;

	public GameObject CharacterB;
	public GameObject CharacterC;
	public GameObject CharacterD;
	public GameObject CharacterE;
	public GameObject CharacterF;
	public GameObject CharacterH;
	public GameObject CharacterI;
	public GameObject CharacterK;
	public GameObject CharacterM;
	public GameObject CharacterN;
	public GameObject CharacterO;
	public GameObject CharacterP;
	public GameObject CharacterQ;
	public GameObject CharacterS;
	public GameObject CharacterT;

	GameObject alibiChar;
	GameObject orderChar;
	GameObject motiveChar;

	string newLine;

	/// <summary>
	/// The pronoun fields all start as "their", so text built before a guest's gender is known
	/// still reads as a neutral pronoun.
	/// </summary>
	string AlibisHimHer = "their";
	string AlibisHeShe = "their";
	string AlibisHisHer = "their";

	string OrderHimHer = "their";
	string OrderHeShe = "their";
	string OrderHisHer = "their";

	string MotiveHimHer = "their";
	string MotiveHeShe = "their";
	string MotiveHisHer = "their";

	string himHer;
	string heShe;
	string hisHer;

	/// <summary>
	/// Awake runs before any Start, so these lookups are in place before other scripts' Start
	/// methods can call the text setters. spriteDictionary must be assigned in the Inspector, or
	/// GetComponent throws here.
	/// </summary>
	void Awake() {
		mysteryManager = GetComponent<MysteryManager>();
		character = GetComponent<Character>();
		weapon = GetComponent<Weapon>();
		spriteDictionaryScript = spriteDictionary.GetComponent<SpriteDictionaryScript>();
		// The three character slots begin as CharacterB, so they are never null even before
		// anything else assigns them.
		alibiChar = CharacterB;
		orderChar = CharacterB;
		motiveChar = CharacterB;
	}

	void Start() {
	}

	void Update () {
	}
		
	public void SetDenialText() {

		// Read once per call, so every guest's line names the same victim even if the victim name
		// changes later.
		string victimName = mysteryManager.victimName;

		// Every guest in mysteryManager.suspects gets a fresh denial each call, so calling this
		// again re-rolls every line. The local named character hides the field of the same name
		// for the whole loop.
		foreach (Transform suspect in mysteryManager.suspects) {
			Character character = suspect.GetComponent<Character>();

			/* B - Looks More Bemused = 3 */

			if (character.sprite.sprite == spriteDictionaryScript.characterB) {
				// Random.Range with int arguments excludes the upper bound, so r is 0, 1 or 2, one
				// value for each of the three lines below. Adding a fourth line means raising the
				// 3 to 4, or the new line is never chosen.
				int r = Random.Range(0, 3);
				// Lines mix GameDataScript.playerFirstName, the victim name and the guest's names.
				// An empty player name leaves a stray ", ." in the text, so a value must be set
				// before accusing.
				if (r == 0) { character.denialText = "“Whatever made you think I was the murderer? Surely there’s a link missing in your chain of deduction, " + GameDataScript.playerFirstName + ".”"; }
				if (r == 1) { character.denialText = "The " + character.firstName + " looks more bemused than angry. “You’re accusing me of murder? Well I deny it, of course -- because I didn’t do it.”"; }
				if (r == 2) { character.denialText = "“I’ve been called a great many things in my day, " + GameDataScript.playerFirstName + ", but never a murderer.” She calmly puffs her cigarette. “I’m afraid you’re mistaken, I’m not the killer.”"; }
			}

			/* C - The Tearful Widow = 3 */
			if (character.sprite.sprite == spriteDictionaryScript.characterC) {
				int r = Random.Range(0, 3);
				if (r == 0) { character.denialText = "The " + character.firstName + " looks at you like you’ve just kicked her puppy. “Me? A murderer? Why, that’s just not possible! I can’t even kill the spiders running rampant in the coal bin.”";}
				if (r == 1) { character.denialText = "“You think I killed " + victimName + "?” and she bursts instantly into great blubbery tears. “You can’t really think that, " + GameDataScript.playerFirstName + "! Is this some clever attempt at confusing the real murderer?”"; }
				if (r == 2) { character.denialText = "“Wait -- you’re accusing me?” " + character.firstName + " looks around to see if you could possibly be pointing to someone else. “But I didn’t kill anyone. I swear to you.”";}	
			}

			/* D - The Haughty Intellectual = 3 */
			if (character.sprite.sprite == spriteDictionaryScript.characterD) {
				int r = Random.Range(0, 3);
				if (r == 0) { character.denialText = "The " + character.firstName + "’s face colors with a delicate pink blush. “You would accuse me of such a heinous crime, " + GameDataScript.playerFirstName + "? Why, I haven’t killed anyone! I can promise you that.”"; }
				if (r == 1) { character.denialText = "“You’ve quite the impressive nerve, " + GameDataScript.playerFirstName + ".” The " + character.firstName + "’s mouth clenches sourly. “If only you had the investigative skills to match. You see, I’m not your murderer.”"; }
				if (r == 2) { character.denialText = "“I didn’t kill " + victimName + ". Yes, you’re quite badly mistaken.” She lowers her eyebrows and fixes you with a sharp glare. “And, I assure you -- I have a very long memory for such insults.”"; }
			}

			/* E - The Indolent Ascot = 3 */
			if (character.sprite.sprite == spriteDictionaryScript.characterE) {
				int r = Random.Range(0, 3);
				if (r == 0) { character.denialText = "“Me?” The " + character.firstName + " barks. “Why, that’s absurd! Murder’s a crime of passion, and the only person I care passionately about is myself. I couldn’t have done it.”"; }
				if (r == 1) { character.denialText = "“An A for effort, " + GameDataScript.playerFirstName + ". Well, perhaps a B.” " + character.firstName + " takes a couple of casual practice swings with his racket. “I’m not your murderer.”"; }
				if (r == 2) { character.denialText = character.firstName + " looks peeved. “Well that’s a dull and disappointing conclusion. Not to mention an incorrect one. I’m not your chap. You’ve gotten it all wrong.”"; }
			}

			/* F - The Nervous Scribbler = 3 */
			if (character.sprite.sprite == spriteDictionaryScript.characterF) {
				int r = Random.Range(0, 3);
				if (r == 0) { character.denialText = "The " + character.firstName + " startles and he drops his fountain pen onto his shoe, where it promptly begins to leak. “Me? The murderer? Why, err, there must be some sort of mistake!”"; }
				if (r == 1) { character.denialText = "“I’m not the murderer!” the " + character.firstName + " squeaks indignantly. “Why, no, erm. Not at all! Whatever gave you such a ridiculous idea?”"; }
				if (r == 2) { character.denialText = "“Why, you -- you think that I -- I mean -- me? A killer? Wherever did you -- there’s no -- I didn’t do it! You must believe me, " + GameDataScript.playerFirstName + "!”"; }
			}

			/* H - the Querulous Old Bat = 3 */
			if (character.sprite.sprite == spriteDictionaryScript.characterH) {
				int r = Random.Range(0, 3);
				if (r == 0) { character.denialText = "The " + character.firstName + " sighs wearily. “Ent you started off so vell!” she laments. “But here you are completely wrong. I keelled no one, " + GameDataScript.playerFirstName + ".”"; }
				if (r == 1) { character.denialText = "“You think I am murderer? Nonsense! And just ven I thought this house had stooped as low as eet was able to go! I assure you, I haff murdered no one, " + GameDataScript.playerFirstName + ".”"; }
				if (r == 2) { character.denialText = "“Such a ridiculous accusation! I haff murdered no one.” " + character.lastName + " shakes her head in an emphatic denial. “You should check your notebook again.”"; }
			}

			/* I = The Keen-Eyed Botanist = 3 */
			if (character.sprite.sprite == spriteDictionaryScript.characterI) {
				int r = Random.Range(0, 3);
				if (r == 0) { character.denialText = "The " + character.firstName + " makes a great show of gasping and bugging out his eyes in disbelief. “You think that I -- I! -- had anything to do with dear " + victimName + "’s death? Well you’re as wrong as you could be.”"; }
				if (r == 1) { character.denialText = "“I’m afraid you’re dead wrong on this one, " + GameDataScript.playerFirstName + ".” The " + character.firstName + " clutches his bouquet like a drowning man his life jacket. “I’ve never killed anyone.”"; }
				if (r == 2) { character.denialText = "“You think I’m the murderer? Well I’m not.” " + character.lastName + "’s eyes mist over with unshed tears. “Such a betrayal! I’ve never felt so betrayed by betraying betrayers.”"; }
			}

			/* K = the Very Proper Clergyman = 3 */
			if (character.sprite.sprite == spriteDictionaryScript.characterK) {
				int r = Random.Range(0, 3);
				if (r == 0) { character.denialText = "The " + character.firstName + "'s face sags and he seems to be having some trouble parsing your words. “Are you saying -- are you saying that I’m the murderer? But I’m a man of the cloth. Doesn’t that mean anything to you?”"; }
				if (r == 1) { character.denialText = "“Me? The murderer?” The " + character.firstName + " looks like he might swoon. “But I didn’t do it! I swear on a stack of hymnals I didn’t!”"; }
				if (r == 2) { character.denialText = "“I deny it. Categorically!” The " + character.firstName + " draws himself up to his full height and tries to stand on his dignity. “And my word should be quite good enough for the likes of you.”"; }
			}

			/* M = The Vinegary Harridan = 3 */
			if (character.sprite.sprite == spriteDictionaryScript.characterM) {
				int r = Random.Range(0, 3);
				if (r == 0) { character.denialText = "The " + character.firstName + " folds her arms and her expression frosts over. “You would accuse me of such a horrible crime? I reject your finger pointing! I’ve murdered no one!”"; }
				if (r == 1) { character.denialText = "She bristles. “Choose your words carefully, " + GameDataScript.playerFirstName + ". You wouldn’t want to make an enemy of a woman like me with a false accusation.”"; }
				if (r == 2) { character.denialText = "“Ridiculous! The lunatic ramblings of a disturbed mind, obviously.” " + character.lastName + " shakes her head sadly. “I emphatically deny having anything to do with " + victimName + "’s death.”"; }
			}

			/* N = The Brute of an Ex-Sailor = 3 */
			if (character.sprite.sprite == spriteDictionaryScript.characterN) {
				int r = Random.Range(0, 3);
				if (r == 0) { character.denialText = "The " + character.firstName + "’s face turns an alarming shade of purple-red and the veins stand out on his neck like piano wires. “I had nothing to do with " + victimName + "’s murder, you dolt!”"; }
				if (r == 1) { character.denialText = "“You dare accuse me! You hack! I’ve seen keener observational skills on a brain- damaged lemur. I’m not your murderer, " + GameDataScript.playerFirstName + ".”"; }
				if (r == 2) { character.denialText = "“And now you think I’m the killer?” " + character.lastName + " slams a meaty fist down on the nearest flat surface. “You’re just plain wrong. I haven’t killed anyone.”"; }
			}

			/* O = The Happy Harpoonist = 3 */
			if (character.sprite.sprite == spriteDictionaryScript.characterO) {
				int r = Random.Range(0, 3);
				if (r == 0) { character.denialText = "The " + character.firstName + " looks confused and his mouth drops open. “I’m sorry, you think I killed " + victimName + "? Me? Yikes. You must have made some sort of mistake. I didn’t do it.”"; }
				if (r == 1) { character.denialText = "“Not that I’m not flattered, that you thought about me and all, and that you think I’m capable of such bold action -- but I really didn’t kill " + victimName + ".”"; }
				if (r == 2) { character.denialText = "“See, now I feel really bad because this is going to ruin your big moment, but I didn’t murder " + victimName + ".” He shrugs regretfully. “Sorry about that.”"; }
			}

			/* P = The Bossy Butch Paleontologist = 3 */
			if (character.sprite.sprite == spriteDictionaryScript.characterP) {
				int r = Random.Range(0, 3);
				if (r == 0) { character.denialText = "“Me?” " + character.firstName + " splutters. “Well, this is a fine thank you for all the help I’ve given you! I didn’t kill " + victimName + ". You know that, " + GameDataScript.playerFirstName + ".”"; }
				if (r == 1) { character.denialText = character.firstName + "’s mouth gapes open and she seems, for once, to be at a loss for words. You think I’m -- Me? -- The murderer? No!”"; }
				if (r == 2) { character.denialText = "“Don’t be a dolt. We’re in this detective game together, aren’t we? Sharing information? Pooling our deductions. Now how could I be the murderer?”"; }
			}

			/* Q - The Snooty Lord = 3 */
			if (character.sprite.sprite == spriteDictionaryScript.characterQ) {
				int r = Random.Range(0, 3);
				if (r == 0) { character.denialText = character.lastName + " pauses, his cigar half-way to his mouth. “I must have mis-heard you, " + GameDataScript.playerFirstName + ". I could have sworn you’d just accused me of murder. Which is patently ridiculous, of course.”"; }
				if (r == 1) { character.denialText = "“Why, you’ve got a nerve! Accusing me of murder, " + GameDataScript.playerFirstName + "?” " + character.lastName + " points menacingly at you with his cane. “I deny it, of course. Categorically!”"; }
				if (r == 2) { character.denialText = "“I won’t dignify such ugly accusations with a response.” He puffs his cigar threateningly. “But I will say that I haven’t murdered anyone. Yet.”"; }
			}

			/* S - The Dotty Debutante = 3 */
			if (character.sprite.sprite == spriteDictionaryScript.characterS) {
				int r = Random.Range(0, 3);
				if (r == 0) { character.denialText = "The " + character.firstName + " shifts awkwardly from foot to foot, unsure of what’s coming next. “You think I did what? Well, I didn’t. I didn’t do anything.”"; }
				if (r == 1) { character.denialText = "“Were you pointing at me, or my doll, Mrs. Pickles?” the " + character.firstName + " asks, apparently unsure of what all this means. “Well either way, we didn’t kill anyone.”"; }
				if (r == 2) { character.denialText = "“Is this some sort of game?” the " + character.firstName + " inquires, plaintively. “If it is, I don’t like it. Not one bit. And I’m not the murderer! I promise I’m not.”"; }
			}

			/* T - The Siren of the Suburbs = 3 */
			if (character.sprite.sprite == spriteDictionaryScript.characterT) {
				int r = Random.Range(0, 3);
				if (r == 0) { character.denialText = "“Well,” " + character.lastName + " purrs, “I certainly didn’t see that one coming. But rest assured, " + GameDataScript.playerFirstName + ", you’re quite wrong. I’m not the murderer you’re looking for.”"; }
				if (r == 1) { character.denialText = "The " + character.firstName + "’s throaty laugh cuts through the tension in the room like a silk knife through latté foam. “I’m many very bad things, " + GameDataScript.playerFirstName + ", but I’m not a murderer.”"; }
				if (r == 2) { character.denialText = "“Oh, my. We’ve known each other for such a small time and you’re already accusing me of unthinkable things? Well, you’ve accused the wrong person, " + GameDataScript.playerFirstName + ". I didn’t kill anyone.”"; }
			}
		  // CarriageReturn is not handed back a value here; its result is read from the newLine
		  // field on the next line, so the two statements must stay together and in this order.
		  CarriageReturn(character.denialText, character.denialText.Length);
			// This overwrites denialText with whatever CarriageReturn left in newLine. If
			// CarriageReturn ever skips setting newLine, the text from the previous suspect would
			// be copied onto this one.
			character.denialText = newLine;
		}
	}
	/// <summary>
	/// Mirrors SetDenialText but fills confessionText. It writes a confession for every suspect,
	/// guilty or not, so the caller decides which of the two texts is shown for each guest.
	/// </summary>
	public void SetConfessionText() {

		string victimName = mysteryManager.victimName;

		// As in the denial loop, the blocks are independent ifs rather than else-ifs. That is
		// harmless only while no two dictionary entries hold the same sprite; if two did, the
		// later block would win.
		foreach (Transform suspect in mysteryManager.suspects) {

			Character character = suspect.GetComponent<Character>();

			/* B */
			if (character.sprite.sprite == spriteDictionaryScript.characterB) {
				// r always falls in 0 to 2. The count of lines in each block must stay in step
				// with this upper bound.
				int r = Random.Range(0, 3);
				if (r == 0) { character.confessionText = "“Is this where I’m supposed to crack and confess everything? Tell you I’m the murderer and rave about how smart you are for catching me?” She pauses. “Well, actually -- I am. And you are.”";}
				if (r == 1) { character.confessionText = "The " + character.firstName + " stubs out her smoldering cigarette. “You’re quite right. I’m the killer. But you have to admit, " + GameDataScript.playerFirstName + ", I led you a merry chase.”";}
				if (r == 2) { character.confessionText = "She smiles a wistful, lonely smile. “I’ve learned over the years that there’s a time to press forward and there’s a time to admit defeat -- and now might be the time to admit to this particular defeat.”";}
			}
			/* C */
			if (character.sprite.sprite == spriteDictionaryScript.characterC) {
				int r = Random.Range(0, 3);
				if (r == 0) { character.confessionText = "She clutches at her throat with suddenly claw-like hands. “All, right! Fine! I admit it! You’ve caught me red-handed, as it were. I certainly hope you’re happy!”"; }
				if (r == 1) { character.confessionText = "“Oh, you think you’re so smart!” the " + character.firstName + " accuses. “So you’ve figured it all out and now you’ve told everyone that I’m the murderer. I bet that makes you feel ever so smart.”"; }
				if (r == 2) { character.confessionText = "The " + character.firstName + " dries her suddenly tearless eyes and musters up what dignity she can. “So it’s all out in the open now, isn’t it? And I don’t suppose I’ll get a letter of reference now, what with the murder and all...”"; }
			}
			/* D */
			if (character.sprite.sprite == spriteDictionaryScript.characterD) {
				int r = Random.Range(0, 3);
				if (r == 0) { character.confessionText = "“I suppose i must give you some credit, " + GameDataScript.playerFirstName + ". you managed to winkle out the most important bits of the story. More than I would have given you credit for. Congratulations.”"; }
				if (r == 1) { character.confessionText = character.lastName + " closes her fan with a delicious snap. “Quite right. I did the murderous deed. I must say I find myself astounded to be caught by the bumbling likes of you, however.”"; }
				if (r == 2) { character.confessionText = "“So what if I am the murderer?” she asks, her chin raised and her tone dripping hauteur. “I would have gotten quite away with it if you hadn’t turned up this weekend. My bad luck I suppose.”"; }
			}
			/* E */
			if (character.sprite.sprite == spriteDictionaryScript.characterE) {
				int r = Random.Range(0, 3);
				if (r == 0) { character.confessionText = character.lastName + " seems exasperated. “Now, if you just hadn’t been such a terrible nosy parker, I would surely have gotten away with this murder, too. Thanks ever so much!”"; }
				if (r == 1) { character.confessionText = "“I liked your story -- especially since it starred me -- so I’ll play it straight with you. I did murder " + victimName + ". It was all just the way you said it happened.”"; }
				// character.name is the name of the GameObject the component sits on, not
				// firstName or lastName, so renaming the object in the scene changes what this
				// guest says.
				if (r == 2) { character.confessionText = character.name + " starts a slow, annoying golf clap. “A compelling conclusion. Really. And what’s more, it’s completely true. I did kill " + victimName + ". Bravo!”"; }
			}
			/* F */
			if (character.sprite.sprite == spriteDictionaryScript.characterF) {
				int r = Random.Range(0, 3);
				// This line uses the GameObject name as well, here as the guest's own shouted
				// name.
				if (r == 0) { character.confessionText = "“Yes! YES! It was me. I did it! Me! " + character.name + "!” He’s practically hysterical. “I killed " + victimName + " and you can’t ever take that away from me! No. Never.”"; }
				if (r == 1) { character.confessionText = "The " + character.firstName + " begins to giggle and has to put a hand to his mouth to stop himself. “Yes. Why, you’re quite right, " + GameDataScript.playerFirstName + ". However did you see through my clever lies? Hmmm?”"; }
				if (r == 2) { character.confessionText = "The " + character.firstName + "’s smile is positively Arctic and his manner suddenly smooth, confident -- almost slick. “So you caught me, " + GameDataScript.playerFirstName + ". Who ever would have thought? Hmmm?”"; }
			}
			/* H */
			if (character.sprite.sprite == spriteDictionaryScript.characterH) {
				int r = Random.Range(0, 3);
				if (r == 0) { character.confessionText = "She seems to shrink down a bit into herself and her voice when she replies is reedy and thin. “Yes. You’ve deduced it all, all of eet, " + GameDataScript.playerFirstName + ". I deedn’t think you had eet in you.”"; }
				// Also uses the GameObject name rather than the character's first or last name.
				if (r == 1) { character.confessionText = character.name + " points a bony, wrathful finger at you. “Eef only you had not meddled in zis affair! I vould have gotten away free like zee Scotts! I won’t forget zis, " + GameDataScript.playerFirstName + ".”"; }
				if (r == 2) { character.confessionText = "“Such a nice story.” The " + character.firstName + " seems to be taking all this in stride. She swigs the dregs of her drink. “And perhaps eet is even true. I congratulate you on your powers of observation, " + GameDataScript.playerFirstName + ".”"; }
			}
			/* I */
			if (character.sprite.sprite == spriteDictionaryScript.characterI) {
				int r = Random.Range(0, 3);
				if (r == 0) { character.confessionText = "The " + character.firstName + " clenches fists trembling with barely suppressed rage. “I would have gotten away with killing " + victimName + " if you hadn’t been such a prying busybody! Always with the questions!”"; }
				if (r == 1) { character.confessionText = "The " + character.firstName + " gets a far-away look in his eye. “I’m writing a poem especially for you, " + GameDataScript.playerFirstName + ". ‘There once was a meddler from’ -- now what rhymes with ‘I’ll kill you for revealing me to be the murderer’ Hmmm?”"; }
				if (r == 2) { character.confessionText = "“Of course I killed " + victimName + "” He shrugs and turns his tiny notebook to face you so you can see the pages and pages filled with the scrawled words “KILL KILL KILL.”"; }
			}
			/* K */
			if (character.sprite.sprite == spriteDictionaryScript.characterK) {
				int r = Random.Range(0, 3);
				if (r == 0) { character.confessionText = "“As Saint Ernie once said ‘let he who is without stones cast the first sin.’ But in this case my sin wasn’t murdering " + victimName + " -- which I did, of course -- it was getting caught.”"; }
				if (r == 1) { character.confessionText = "“I don’t suppose you’re in the mood to be practicing any virtues -- like forgiveness? the " + character.firstName + " inquires. “Probably not, seeing as I did it. Congratulations on catching me. I honestly didn’t think you’d be able.”"; }
				if (r == 2) { character.confessionText = "The " + character.firstName + " rolls his eyes, practically overcome by disdain. “Well of course I’m guilty. I’m guilty as sin. Honestly, I can’t imagine what took you so long.”"; }
			}
			/* M */
			if (character.sprite.sprite == spriteDictionaryScript.characterM) {
				int r = Random.Range(0, 3);
				if (r == 0) { character.confessionText = "“Aren’t you at all ashamed of yourself? Inviting yourself to this party, insisting on asking indecorous questions, showing me to be the killer I am? Have you no remorse, " + GameDataScript.playerFirstName + "?”"; }
				if (r == 1) { character.confessionText = "The " + character.firstName + " won’t meet your gaze. “So it seems you have sewn this whole sorry affair up. My only regret, " + GameDataScript.playerFirstName + ", is that I didn’t also kill you while I was at it. Oh well, live and learn.”"; }
				if (r == 2) { character.confessionText = "“You’ve a talent for tying things up in a neat little bow, I’ll give you that.” She pauses and considers her options. “And -- since it will all come out eventually -- I’ll admit one other thing; I am the murderer.”"; }
			}
			/* N */
			if (character.sprite.sprite == spriteDictionaryScript.characterN) {
				int r = Random.Range(0, 3);
				if (r == 0) { character.confessionText = "“Fine. If it’ll make you stop badgering me, I’ll admit it. I killed " + victimName + ".” The " + character.firstName + " pauses to twirl his mustache. “Good on you for getting to the bottom of it.”"; }
				if (r == 1) { character.confessionText = "The " + character.firstName + " lunges at you threateningly and is restrained by nearby guests. “I’ve had enough of your interference, " + GameDataScript.playerFirstName + "! Yes. I murdered " + victimName + ". And I’d do it again!”"; }
				// Also uses the GameObject name rather than the character's first or last name.
				if (r == 2) { character.confessionText = "Pure rage seems to fill " + character.name + "’s eyes. “Well, you seem to have wrapped all this up, haven’t you? With your prying and your insinuations -- you’ve caught me. I did murder " + victimName + ".”"; }
			}
			/* O */
			if (character.sprite.sprite == spriteDictionaryScript.characterO) {
				int r = Random.Range(0, 3);
				if (r == 0) { character.confessionText = "A look of sudden and unexpected cunning flickers across the " + character.firstName + "’s face. “Convincing this room I’m guilty and convincing a jury are two very different things, " + GameDataScript.playerFirstName + ". Good luck with that.”"; }
				if (r == 1) { character.confessionText = "“Shucks. And I was having so much fun thinking you all were complete rubes.” He shrugs, amiably resigned. “That’s what I get for underestimating you, I suppose.”"; }
				if (r == 2) { character.confessionText = character.lastName + " looks stricken and panicky. “It wasn’t my fault! I had to kill " + victimName + ". You, of all people, " + GameDataScript.playerFirstName + ", you understand why I was driven to kill. Don’t you?”"; }
			}
			/* P */
			if (character.sprite.sprite == spriteDictionaryScript.characterP) {
				int r = Random.Range(0, 3);
				if (r == 0) { character.confessionText = character.lastName + " throws her hands up. “Fine! I’ll admit it! I killed " + victimName + "! At least now I can stop pretending to help you. God. that was the most annoying part of this whole irritating house party.”"; }
				if (r == 1) { character.confessionText = "“So you didn’t believe my earnest attempts to ‘help’ you solve the crime?” " + character.lastName + " asks wide-eyed. “Well good for you. Frankly I thought you were dumb enough to be buying it.”"; }
				if (r == 2) { character.confessionText = "“Now this is refreshing. Not only do you have a good, solid theory of the case, but your theory just happens to be correct! Surprised? I’m not. But then, I knew I was the murderer all along.”"; }
			}
			/* Q */
			if (character.sprite.sprite == spriteDictionaryScript.characterQ) {
				int r = Random.Range(0, 3);
				if (r == 0) { character.confessionText = "“That’s what you think happened? Truly?” " + character.lastName + " fixes you with a judging gaze. “Well, you’re spot on, actually. No point in denying it any further now, is there?”"; }
				if (r == 1) { character.confessionText = "“Blast! I really thought I’d bamboozled you and your little notebook, " + GameDataScript.playerFirstName + ". Yes, I admit it. I killed " + victimName + ", and I’d do it again given half a chance.”"; }
				if (r == 2) { character.confessionText = character.lastName + " lets his cane fall to the floor with a clattery bang. Silence descends. In a soft, regret-filled voice he confesses “Well, yes, actually. That’s just how it happened.”"; }
			}
			/* S */
			if (character.sprite.sprite == spriteDictionaryScript.characterS) {
				int r = Random.Range(0, 3);
				if (r == 0) { character.confessionText = "“So I suppose it wouldn’t do me any good if I tried to pin the blame on my doll, Mrs. Pickles?” The " + character.firstName + " scowls, annoyed. “And to think, I almost got away with it!”"; }
				if (r == 1) { character.confessionText = "The " + character.firstName + " stamps a petite shoe. “It’s not fair! You weren’t supposed to be smart enough to catch me. That’s not how the game was supposed to go!”"; }
				if (r == 2) { character.confessionText = "“So no one’s buying my innocence story? Well, that’s a relief.” She rolls her eyes. “It’s exhausting pretending to be all sweetness-and-light when you’re really a pitiless unrepentant killer.”"; }
			}
			/* T */
			if (character.sprite.sprite == spriteDictionaryScript.characterT) {
				int r = Random.Range(0, 3);
				if (r == 0) { character.confessionText = character.lastName + " pinches her mouth into a critical pucker. “So you’ve figured it out. Well that’s a surprise -- I had you pegged for a complete bungler. I guess I deserve to get caught.”"; }
				if (r == 1) { character.confessionText = "“It’s a pity, really. I had thought you and I could be good friends.” She winks at you, broadly. “And then you had to go and discover that I’m actually the murderer.”"; }
				if (r == 2) { character.confessionText = "“Are you expecting a tearful admission of guilt now?” There’s a pause and then " + character.lastName + " does indeed burst into great gasping sobs. “Oh God! I did it! I’m the murderess! You’ve caught me.”"; }
			}

			// As above, the wrapped text comes back through the newLine field rather than as a
			// return value, so these two lines must stay adjacent and in this order.
			CarriageReturn(character.confessionText, character.confessionText.Length);
			character.confessionText = newLine;
		}
	}
}
