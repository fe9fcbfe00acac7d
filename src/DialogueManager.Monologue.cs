/*
 * Builds, for each suspect flagged as the murderer, a confession line and a locked-door line that
 * match that character's portrait. The suspect list and victim name come from mysteryManager, the
 * player's name from GameDataScript, and the sprites to compare against from
 * spriteDictionaryScript. Each chosen pair of strings is then passed through CarriageReturn. The
 * stored text is replaced with the contents of the shared newLine field, so the final strings are
 * whatever that method leaves there.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class DialogueManager : MonoBehaviour
{
	/// <summary>
	/// mysteryManager, spriteDictionaryScript and every suspect's Character component must be set
	/// before this is called. Nothing is returned: the method works only by writing monologueText
	/// and doorText onto Character components, and suspects whose isMurderer is false are left
	/// untouched.
	/// </summary>
	public void SetMonologueText ()
	{
		string Victim;
		Character tempChar;
		// Read once before the loop, so every confession that names the victim uses the same
		// value. It is concatenated directly, so a null name appears as empty text rather than
		// throwing.
		Victim = mysteryManager.victimName;
		// Iterating a Transform visits only its direct children, in hierarchy order, not deeper
		// descendants.
		foreach (Transform child in mysteryManager.suspects) {
			// GetComponent returns null when a child has no Character, and the isMurderer read
			// below would then throw, so every child under suspects must carry one.
			tempChar = child.GetComponent<Character> ();
			// There is no early exit after a match. If more than one suspect is marked as the
			// murderer, each of them gets its own text.
			if (tempChar.isMurderer) {
				// The portrait is matched by comparing the assigned Sprite with the reference
				// stored in spriteDictionaryScript. These are separate ifs rather than an else-if
				// chain, so if two dictionary entries held the same sprite the later branch would
				// overwrite the earlier one. A portrait outside this list leaves both strings as
				// they were before the call.
				if (tempChar.sprite.sprite == spriteDictionaryScript.characterB) {
					// Wording and pronouns are fixed per portrait, so each text fits only the
					// character tied to that sprite. Here firstName follows "The ", as in several
					// branches, while other branches open with lastName instead.
					tempChar.monologueText = "The " + tempChar.firstName + "’s eyes fill with disappointment and she shakes her head in gentle disbelief. “If you had just left well enough alone -- I mean, does it really matter, in the bigger scheme of things, whether or not it was me who killed " + Victim + "? Oh, and it was me, by the way. Just in case you were wondering.”";
					tempChar.doorText = "“I’ve got something I need to share with you, " + GameDataScript.playerFirstName + ".” The " + tempChar.firstName + " closes the door and engages the lock. When she turns back to you, she’s got a dueling pistol clutched in one hand which she points at you. “I thought you might like to see my gun.”";
				}
				if (tempChar.sprite.sprite == spriteDictionaryScript.characterC) {
					// This confession does not name the victim; only the player's first name
					// varies.
					tempChar.monologueText = "“Ha! And here I thought you lot were supposed to be my betters. But I fooled you, " + GameDataScript.playerFirstName + "! You never suspected that I was the cold-blooded murderer. How it must gall you to know it was a lowly servant what bested you!”";
					tempChar.doorText = "The " + tempChar.firstName + " closes the door and you hear the discreet snick of the lock being turned. When she turns you see the pistol she had concealed in her feather duster. It’s pointed right at you.";
				}
				if (tempChar.sprite.sprite == spriteDictionaryScript.characterD) {
					tempChar.monologueText = "The " + tempChar.firstName + " considers you like a piece of dodgy meat in the butcher shop window. “It’s too bad really. I was just starting to like you, in spite of your endless and insufferable questions. I just can’t take the chance that you might stumble on the truth -- the truth being that I killed " + Victim + ", of course.”";
					tempChar.doorText = "The " + tempChar.firstName + " is crisp and business-like as she locks the room’s door behind her and turns, pistol in hand. She points the gun at your midsection and cocks the hammer.";
				}
				if (tempChar.sprite.sprite == spriteDictionaryScript.characterE) {
					// The quote marks and apostrophes in these strings are literal typographic
					// characters, and they count toward the Length later passed to CarriageReturn.
					tempChar.monologueText = tempChar.lastName + " smiles, sympathetically. “It’s time, " + GameDataScript.playerFirstName + " -- to sleep, perchance to dream -- but certainly not to tattle, am I right? Too bad. I’m afraid you’ll have to take the knowledge that I’m the murderer to your grave.”";
					tempChar.doorText = tempChar.lastName + " pauses, then doubles back to the door and locks it as if it’s an afterthought. You’re startled to see his trademark tennis racket replaced by a lethal-looking derringer. He points the gun at you.";
				}
				if (tempChar.sprite.sprite == spriteDictionaryScript.characterF) {
					tempChar.monologueText = "The " + tempChar.firstName + " tuts fussily, “Yet another time I’ll be forced to break my Hypothalamic Oath! But you were just getting too close, " + GameDataScript.playerFirstName + ". Ummm, yes, that’s it. Far too close to the truth about me being the murderer and all that. Ah. Yes. Too bad, really.”";
					tempChar.doorText = "You hear the click of the door being locked and turn to see the good " + tempChar.firstName + " fumbling distractedly in his bag. With a grunt of triumph he pulls a snub-nosed revolver out and aims it at your head.";
				}
				if (tempChar.sprite.sprite == spriteDictionaryScript.characterH) {
					tempChar.monologueText = "“You played ze good game, " + GameDataScript.playerFirstName + ". “ She puffs speculatively on a fresh Galoise “Too bad for you zat I’m smarter. And more ruthless. And perfectly willink to kill you to keep everyone from finding out zat I am ze murderer. You never even suspected me, did you?”";
					tempChar.doorText = tempChar.lastName + " smiles sadly at you. Almost as an afterthought, she closes the door behind her and quietly, furtively, rotates the key in the lock. The gun she turns on you is tiny, but still looks quite deadly in her steady hand.";
				}
				if (tempChar.sprite.sprite == spriteDictionaryScript.characterI) {
					// Victim is spliced inside a quoted title and followed by the possessive, so
					// the apostrophe after it is part of the literal text.
					tempChar.monologueText = "“You know, seeing you standing there, defeated, out of options, just seconds from stepping off this mortal coil -- it puts me in mind to write a poem. I could call it ‘" + Victim + "’s Murderer Strikes Again.’ What do you think, " + GameDataScript.playerFirstName + "? That’s got a rather lyrical ring to it, doesn’t it?”";
					tempChar.doorText = "With a theatrical flourish, the " + tempChar.firstName + " swings the door shut and turns the key, locking it. He holds up the key to show it to you and then pulls the gun out of his jacket pocket and shows that to you as well. Then he points the gun at your heart.";
				}
				if (tempChar.sprite.sprite == spriteDictionaryScript.characterK) {
					tempChar.monologueText = "The " + tempChar.firstName + " giggles inappropriately and even from across the room you can smell the liquor on his breath. “I have faith you won’t be talking to anybody else about this, so I’ll make a confession -- I killed " + Victim + ". Oh -- and I’m about to kill you. Shhhh, don’t tell anyone, now.”";
					tempChar.doorText = "With a thump and a click the " + tempChar.firstName + " locks the room’s door and turns to face you. He swigs from a tiny  ask before fishing a handgun from his coat pocket. Blearily he swings the gun up to point at you.";
				}
				if (tempChar.sprite.sprite == spriteDictionaryScript.characterM) {
					tempChar.monologueText = "“Too slow!” and the " + tempChar.firstName + " laughs, high-pitched and with an edge of hysteria. “I beat you, " + GameDataScript.playerFirstName + "! You thought you could prove that I was the murderer, but I got you first. I win! You must admit it! I win!”";
					tempChar.doorText = "“I’m glad I caught you alone, " + GameDataScript.playerFirstName + ",” the " + tempChar.firstName + " says as she locks the room’s door. From beneath her robe she draws the musket she had concealed there -- and aims it unswervingly at you.";
				}
				if (tempChar.sprite.sprite == spriteDictionaryScript.characterN) {
					tempChar.monologueText = "“Even a broken clock is right twice a day, so there was a chance -- a slim one, mind you, but a chance -- that your meddling might have led you to discover that I murdered " + Victim + ".” The " + tempChar.firstName + " cracks his knuckles idly. “So it’s just as well I kill you first. No hard feelings, eh?”";
					tempChar.doorText = "You’re surprised to see the " + tempChar.firstName + " lock the door to the room -- and even more surprised to see the revolver clutched in his meaty fist when he turns back to you. He waves the gun carelessly in your general direction.";
				}
				if (tempChar.sprite.sprite == spriteDictionaryScript.characterO) {
					tempChar.monologueText = "“Why couldn’t you have just left all this murder business alone?” He pulls frantically at his hair with his free hand. “But no! You had to pry, and pry and pry. So I have to shut you up. It’s for everyone’s good, really. I mean, what good would have come from everyone finding out that I’m the murderer?”";
					// The rank is written into the literal rather than drawn from a name field, so
					// it stays the same whatever lastName holds.
					tempChar.doorText = tempChar.lastName + " slips the door closed and you hear the lock being turned. And then you can’t help but wonder where the Lieutenant got that spear gun, and why he’s pointing it at you...";
				}
				if (tempChar.sprite.sprite == spriteDictionaryScript.characterP) {
					tempChar.monologueText = "“I’ll extend you one final professional courtesy, " + GameDataScript.playerFirstName + ".” She looks left and right, theatrically checking for non-existent listeners and drops her voice to a conspiratorial whisper. “I’m afraid I’m the murderer you didn’t quite catch. And now I’ll have to kill you.”";
					tempChar.doorText = "You watch curiously as " + tempChar.lastName + " closes the door and then locks it. You’re about to ask her why when she turns -- a pistol in one hand -- and you realize exactly what she’s doing.";
				}
				if (tempChar.sprite.sprite == spriteDictionaryScript.characterQ) {
					tempChar.monologueText = "“It’s really your own fault, " + GameDataScript.playerFirstName + ". If you hadn’t insisted on finding out who the murderer was -- me, of course -- then I wouldn’t be forced to kill you. Now, when I shoot you, do try not to bleed on my trouser cuffs -- these are my favorite pants...”";
					tempChar.doorText = tempChar.lastName + " closes the door with an authoritative thump and engages the lock before turning to face you once more. You can’t help but notice that he’s holding a nasty-looking little pistol -- and that it’s pointed directly at you.";
				}
				if (tempChar.sprite.sprite == spriteDictionaryScript.characterS) {
					// The victim's name sits mid-sentence here, so a long name lengthens the
					// string handed to CarriageReturn.
					tempChar.monologueText = tempChar.lastName + " regards you somberly, wide-eyed, her doll, Mrs. Pickles clutched tightly in her other hand. “Mrs. Pickles says I have to kill you now. It’s just like that time she made me kill " + Victim + "! I’m starting to think the maybe it’s not a good idea to take orders from a bit of yarn and fabric. But oh well.”";
					tempChar.doorText = "The gun " + tempChar.lastName + " holds in her tiny hand looks ridiculously oversized, but her aim is rock-steady as she trains it on you and you have no doubt she knows how to use it. With her free hand she deftly slips the door’s lock into place.";
				}
				if (tempChar.sprite.sprite == spriteDictionaryScript.characterT) {
					// Only the player's first name is inserted into this confession; the victim is
					// not named.
					tempChar.monologueText = "“Why " + GameDataScript.playerFirstName + "! I’m afraid you’re about to have a bit of an accident. An occupational hazard, you might say. But it’s just as well, really. You seemed absolutely determined to unmask the murderer, and I just couldn’t let that happen -- I like my mask far too much, you see.”";
					tempChar.doorText = "The " + tempChar.firstName + " puts a finger to her lips before bumping the door shut with one hip. She slips the lock into place and slowly, provocatively, hikes up her ruffles to get to the gun strapped in her garter. She points the weapon at you.";
				}
				// CarriageReturn receives the text and its length, and its output is read back
				// from the newLine field on the next line rather than returned. The call must
				// therefore finish before newLine is read. If monologueText is still null here
				// because no branch matched and nothing set it earlier, the Length access throws a
				// NullReferenceException.
				CarriageReturn (tempChar.monologueText, tempChar.monologueText.Length);
				tempChar.monologueText = newLine;
				// The same step for the door text. It has to come after monologueText has been
				// copied out of newLine, because this call reuses that shared field and its
				// earlier contents are replaced.
				CarriageReturn (tempChar.doorText, tempChar.doorText.Length);
				tempChar.doorText = newLine;
			}
		}
	}
}
