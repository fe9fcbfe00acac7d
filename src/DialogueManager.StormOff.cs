/*
 * Builds each suspect's refusal lines: three for walking out of an interview, three for dodging
 * the weapon question and three for dodging the motive question. SetStormOffDialogue reads the
 * victim's name and pronoun from mysteryManager and the player's first name from GameDataScript.
 * It picks a hand-written set of nine lines by comparing each suspect's displayed sprite with
 * entries in spriteDictionaryScript, and stores them on that suspect's Character. Each line is
 * then passed through CarriageReturn, and the wrapped result is read back from the shared newLine
 * field, so each call must be followed at once by its read.
 */
using UnityEngine;
using UnityEngine.UI;  

public partial class DialogueManager : MonoBehaviour
{
	/// <summary>
	/// Fills in, for every suspect, three storm-off lines, three weapon dodges and three motive
	/// dodges. The lines are chosen by the suspect's portrait sprite, then each is wrapped for
	/// display. Names are read at call time, so this must run after the victim and
	/// the player's first name are set. Running it again rebuilds and rewraps every line from
	/// scratch.
	/// </summary>
	public void SetStormOffDialogue()
	{
		// The victim's name is copied once per call and baked into the strings below, so a later
		// change to mysteryManager.victimName is not reflected until this method runs again.
		string victimName = mysteryManager.victimName;
		// Only the exact, case-sensitive values "she" and "he" are mapped. Any other pronoun value
		// leaves heShe and himHer holding whatever they held before this call.
		if (mysteryManager.victimPronoun == "she")
		{	
			heShe = "she";
			himHer = "her";
		}
		// This is a separate test rather than an else branch, but it cannot also fire for "she"
		// because string == compares whole values, so the two cases never overlap.
		if (mysteryManager.victimPronoun == "he")
		{
			heShe = "he";
			himHer = "him";
		}
		// Every Transform in mysteryManager.suspects is handled in turn, and each gets its own
		// nine lines built from the same victimName and player name.
		foreach (Transform transform in mysteryManager.suspects)
		{
			// Each suspect must carry a Character component, because the result of the cast is
			// used on the next line without a null check.
			Character characterTemp = transform.GetComponent(typeof (Character)) as Character;
			// The shown sprite is tested against each dictionary entry with a chain of independent
			// ifs, not else-ifs. If two entries held the same sprite, the later block would
			// overwrite the earlier one's lines. If no entry matches, the nine fields keep their
			// previous contents and still go through the wrapping step below.
			if(characterTemp.sprite.sprite == spriteDictionaryScript.characterB)
			{
				characterTemp.stormOffText0 = "“There is a right way to ask that sort of question, and a wrong way.” The " + characterTemp.firstName + " chides. “And that was definitely the wrong way.”";
				characterTemp.stormOffText1 = characterTemp.lastName + " winces and turns her head. “A bridge too far with that question, I’m afraid, " + GameDataScript.playerFirstName + ". If you’ll excuse me.”";
				characterTemp.stormOffText2 = "Without a word, the " + characterTemp.firstName + " scornfully extinguishes her cigarette in your glass and glides out of the room.";

				characterTemp.weaponDialogue0 = "“In my field, the weapons are a bit more -- subtle, if you get my meaning. So I can’t tell you what was used in this crime.”";
				characterTemp.weaponDialogue1 = "The " + characterTemp.firstName + " considers the question very carefully. “No. I can’t tell you anything about the weapon used.”";
				characterTemp.weaponDialogue2 = "“I only got a quick glimpse of the corpse, I’m sorry.” And she shakes her head minutely. “I can’t help you.”";

				// motiveDialogue1 uses characterTemp.name, which is a separate member from
				// firstName and lastName, so it can read differently from the other lines for the
				// same suspect.
				characterTemp.motiveDialogue0 = "“All I can tell you is that I had no motive to kill " + victimName + ". When it comes to the others,” she flaps a dismissive hand, “it’s anyone’s guess.”";
				characterTemp.motiveDialogue1 = characterTemp.name + " pauses to light a fresh cigarette. “You’re wasting your time asking me -- no one ever tells me anything.”";
				characterTemp.motiveDialogue2 = "“A motive? For murdering " + victimName + "? Now that’s a good question -- and one I can’t answer.”";
			}
			// Same pattern for this sprite: each of the nine fields is overwritten with new text,
			// whatever it held before.
			if(characterTemp.sprite.sprite == spriteDictionaryScript.characterC)
			{
				characterTemp.stormOffText0 = "The " + characterTemp.firstName + " executes the hastiest of curtsies and practically flees the room. “I’m needed in the scullery!”";
				characterTemp.stormOffText1 = "She cocks an ear. “Oh, my. I think I hear the bell, that’s someone wanting me then. Do excuse me, " + GameDataScript.playerFirstName + ".”";
				characterTemp.stormOffText2 = "“I really shouldn’t be wasting my time in idle gossip.” The " + characterTemp.firstName + " whispers as she looks around the room nervously. “It’s not right for the staff to be mingling with guests.”";

				// The first weapon line starts with lastName, so it reads "<lastName> purses her
				// lips". The last weapon line inserts no names at all.
				characterTemp.weaponDialogue0 = characterTemp.lastName + " purses her lips and stares at you blankly. “I’m sure I’ve no idea what weapon was used. How could I?”";
				characterTemp.weaponDialogue1 = "The " + characterTemp.firstName + " appears horrified and her eyes fill with unshed tears. “How would I know anything about weapons? Silver polish and feather dusters, yes. Weapons? No.”";
				characterTemp.weaponDialogue2 = "“I’m afraid I can’t help you with that.” She pauses tactfully. “I mean, did you really expect the maid to have an answer to that sort of question?”";
				
				// motiveDialogue0 combines characterTemp.name with the player's first name.
				// motiveDialogue1 is fixed text, and motiveDialogue2 inserts the victim's name.
				characterTemp.motiveDialogue0 = characterTemp.name + " sighs like a heartbroken teakettle “I don’t know why anyone does anything around this house, " + GameDataScript.playerFirstName + ".”";
				characterTemp.motiveDialogue1 = "“A motive? For murder” and she wrings her hands like escaping eels. “I’m sure I don’t know anything about that.”";
				characterTemp.motiveDialogue2 = "“Well, of course, one hears things... Except in this case, one didn’t. I mean, I have no idea why someone might have wanted " + victimName + " dead.”";
			}
			// In this set, stormOffText2 and weaponDialogue1 have no inserted names.
			// motiveDialogue0 is the one line that uses both the player's and the victim's names.
			if(characterTemp.sprite.sprite == spriteDictionaryScript.characterD)
			{
				characterTemp.stormOffText0 = "The " + characterTemp.firstName + " puts a hand to her chest, aghast. “Why -- the implication! I could have you thrown out of this house!”";
				characterTemp.stormOffText1 = "She leans in confidingly. “You’re wasting your time with this line of questioning, " + GameDataScript.playerFirstName + " -- and mine, too.” And before you know it, she’s out the door.";
				characterTemp.stormOffText2 = "“The nerve! The gall! The positive cheek! I’ll just pretend you didn’t just say that!”";

				characterTemp.weaponDialogue0 = "The " + characterTemp.firstName + " looks at you like you are literally not speaking English. “Weapon? You’re asking me about a weapon? What weapon?”";
				characterTemp.weaponDialogue1 = "“You want me to tell you what weapon some maniac used to do that -- that hideous crime? I’m astonished at your cheek!”";
				// lastName opens this line, giving "<lastName> gives it a good try", while the
				// other two weapon lines use firstName or nothing.
				characterTemp.weaponDialogue2 = characterTemp.lastName + " gives it a good try. “The weapon? Well it would have had to be something -- rather -- murdery. Lethal? Something deadly-ish? Right?”";
				
				characterTemp.motiveDialogue0 = "“I’ve a hard enough time keeping track of why I do the things I do, " + GameDataScript.playerFirstName + ". How would I know why someone else wanted to kill " + victimName + "?”";
				characterTemp.motiveDialogue1 = "The " + characterTemp.firstName + " looks as if she wants to slap you. “What do I know about other people’s motives for murder? Stop asking foolish questions.”";
				characterTemp.motiveDialogue2 = "She tucks an errant wisp of hair back behind one ear, “Motives have never been my strong suit, I’m afraid, " + GameDataScript.playerFirstName + ".”";
			}
			// Most lines in this set open with lastName, often followed by the player's first
			// name. Two of the three storm-off lines take both names.
			if(characterTemp.sprite.sprite == spriteDictionaryScript.characterE)
			{
				// The possessive is built by appending "’s" straight after lastName, so a lastName
				// of L yields "L’s easy smile fades."
				characterTemp.stormOffText0 = characterTemp.lastName + "’s easy smile fades. “Now " + GameDataScript.playerFirstName + ", I’m not quite sure I like your tone. Or your fashion sense, for that matter.”";
				characterTemp.stormOffText1 = "“You’re not the police, though, are you? So I don’t have to answer any of your questions, now do I?”";
				characterTemp.stormOffText2 = "With a disdainful sniff, " + characterTemp.lastName + " replies “You’ll make sweeter cocktails with honey, " + GameDataScript.playerFirstName + ", as the old saying goes. And now I really must be off.”";

				characterTemp.weaponDialogue0 = "“A sharp jibe or a cutting remark’s about where my knowledge of weaponry ends, " + GameDataScript.playerFirstName + ". Wish I could help.”";
				characterTemp.weaponDialogue1 = characterTemp.lastName + " wrinkles his perfect nose in perfect distaste. “I would have had to have looked at the body to be able to tell you what the murder weapon was.”";
				characterTemp.weaponDialogue2 = "“You’re barking up the wrong tree on this one, " + GameDataScript.playerFirstName + "” " + characterTemp.lastName + " assures you, patronizingly. “I’ve no idea what the murder weapon might have been.”";
				
				characterTemp.motiveDialogue0 = "“Ah, you see, " + GameDataScript.playerFirstName + " -- for me to know about someone else’s motive, I’d have to care about someone else -- and that simply isn’t the case.”";
				characterTemp.motiveDialogue1 = characterTemp.lastName + " balances his tennis racket idly on the tip of one finger. “A motive? For killing " + victimName + "? I’d imagine there’s a million of them, but I can’t single one out.”";
				characterTemp.motiveDialogue2 = "“A motive?” " + characterTemp.lastName + "’s tone is incredulous. “I don’t know why I do half the things I do -- and I’m supposed to know why someone killed " + victimName + "? Ridiculous!”";
			}
			if(characterTemp.sprite.sprite == spriteDictionaryScript.characterF)
			{
				characterTemp.stormOffText0 = "The " + characterTemp.firstName + " pulls a hand from his coat pocket. It’s covered in fountain pen ink. “If you’ll err, excuse me. I ah -- well.” And helplessly he exits.";
				characterTemp.stormOffText1 = "“Hmmm, well. Now.” The " + characterTemp.firstName + " stammers to a halt. There’s an awkward silence. He slips out of the room without another word.";
				characterTemp.stormOffText2 = "“Ah! Look at that large, err, something!” And when you turn to look where the " + characterTemp.firstName + " pointed, he bolts from the room.";

				characterTemp.weaponDialogue0 = "“Ah, yes, very interesting! The murder weapon. Yes. Well in my professional opinion -- I didn’t examine the body well enough to tell.”";
				characterTemp.weaponDialogue1 = "The " + characterTemp.firstName + " appears taken aback by the blunt question. “Surely that’s a question for the -- well the coroner?”";
				characterTemp.weaponDialogue2 = "“Well, errm, no. You see, I’m not that kind of " + characterTemp.firstName + " really.” He fidgets, awkwardly. “Not the kind who can give answers, when you need them.”";
				
				characterTemp.motiveDialogue0 = "“A motive? Ah well, yes. You know... Even for a professional -- determining why one kills -- it can be a tricky business. So, err, no, I have no idea.”";
				// victimName is followed directly by "’s death", so the possessive is formed the
				// same way as the lastName possessives elsewhere.
				characterTemp.motiveDialogue1 = characterTemp.name + " thumps a hefty leather-bound book. “Now, I’ve no personal insight into the motive behind " + victimName + "’s death, errr, yes -- but I’ll do some research and get back to you.”";
				characterTemp.motiveDialogue2 = "“You’re asking me?” The " + characterTemp.firstName + " takes a tentative, defensive step back. “Why would you ask me? I, emmm, well, I know nothing about a motive, " + GameDataScript.playerFirstName + ".”";
			}
			if(characterTemp.sprite.sprite == spriteDictionaryScript.characterH)
			{
				characterTemp.stormOffText0 = "“Ze time to talk is over. My dreenk, she is empty and zis cannot be tolerated.” And with that the " + characterTemp.firstName + " takes her martini glass and her hauteur and sweeps out.";
				characterTemp.stormOffText1 = "The " + characterTemp.firstName + " gives you a look usually reserved for week-old fish. “Ya, you are doink your job, I know -- I just don’t need to be here vhile you do eet.”";
				characterTemp.stormOffText2 = "“If I vas an insecure person, I would be vorried zat you have ze wrong idea about me, " + GameDataScript.playerFirstName + ".” And off she goes.";

				characterTemp.weaponDialogue0 = "“Ya, because I seem zee sort to know cause of death just by lookink at body! I have no inklink which veapon vas used.”";
				characterTemp.weaponDialogue1 = "The " + characterTemp.firstName + " fishes the olive out of her drink and points at you with it. “Unless zee murder veapon vas a cocktail toothpick, I can’t help you, " + GameDataScript.playerFirstName + ".”";
				characterTemp.weaponDialogue2 = "“Who told you I vas expert in veapons?” She shoots you an accusing look. “But in zis case, I didn’t get a good enough look to form ze definite opinion.”";

				characterTemp.motiveDialogue0 = "“Zere are so many reasons why someone vould vant to kill -- the asking of annoyink questions for example -- but in zis case, I know nothink.”";
				characterTemp.motiveDialogue1 = "The " + characterTemp.firstName + " fixes you with a fishy glare. “Motive? Why does anyone do anythink? How do I know? Now vere is zat servant with my drink?”";
				// This is the only line in this set that uses lastName. The others use firstName
				// after "The".
				characterTemp.motiveDialogue2 = "“A vital question, " + GameDataScript.playerFirstName + ".” " + characterTemp.lastName + " nods gravely. “Unfortunately, eet’s a vital question I can’t answer for you. Seek your motive elsewhere.”";	
			}
			// All three storm-off lines insert firstName. weaponDialogue2 uses characterTemp.name
			// instead, and motiveDialogue1 appends the victim's name with "’s"-free wording.
			if(characterTemp.sprite.sprite == spriteDictionaryScript.characterI)
			{
				characterTemp.stormOffText0 = "The " + characterTemp.firstName + " is taken aback. “I’m sorry, what did you just ask me? Your question, she is -- impertinent!”";
				characterTemp.stormOffText1 = "“Ah yes. Let us first suspect the foreigner, am I right? Well, perhaps I should place a call to my solicitor -- just in case.” And the " + characterTemp.firstName + " storms off.";
				characterTemp.stormOffText2 = "“No! The time for petty questions is past!” With an aggrieved huff the " + characterTemp.firstName + " executes a pert half-bow and leaves the room.";
				
				characterTemp.weaponDialogue0 = "“You ask me about the weapon? I wish I knew. But the Angel of Death arrives with her dark kiss and shares not her secrets with the likes of me.”";
				characterTemp.weaponDialogue1 = "The " + characterTemp.firstName + " raises perplexed eyebrows. “But I know nothing of weapons and the instruments of hate, I’m afraid, " + GameDataScript.playerFirstName + ".”";
				characterTemp.weaponDialogue2 = "“The weapon?” inquires a suddenly anxious " + characterTemp.name + ". “I don’t know any more about the murder weapon than any of the others, I’m sure.”";
				
				characterTemp.motiveDialogue0 = "“The motive -- a black flower blooming in the heart of our murderer -- it is hidden, yes? Even from you. Even from me.”";
				characterTemp.motiveDialogue1 = "The " + characterTemp.firstName + "’s face clouds over in dismay. “I’ve gone over and over it -- I can think of nothing about " + victimName + " that would inspire such malice.”";
				characterTemp.motiveDialogue2 = "“Motives are tricky, " + GameDataScript.playerFirstName + ",” the " + characterTemp.firstName + " intones funereally. “A clever murderer will make sure their true motivations are not known by the likes of me.”";
			}
			if(characterTemp.sprite.sprite == spriteDictionaryScript.characterK)
			{
				characterTemp.stormOffText0 = "The " + characterTemp.firstName + "’s mouth forms a perfect “O” of outrage. “Now, that’s one question too many, " + GameDataScript.playerFirstName + ". If you’ll excuse me.”";
				// lastName is placed after "And", so this storm-off line reads "And <lastName>
				// scuttles out."
				characterTemp.stormOffText1 = "“Well, all this cops and robbers play is very interesting, I’m sure, but I have some bereaved to counsel.” And " + characterTemp.lastName + " scuttles out.";
				characterTemp.stormOffText2 = "“I do believe I’ve been very cooperative with you, haven’t I? But perhaps we should leave this to the professionals?”";
				
				characterTemp.weaponDialogue0 = "“There’s not much call for forensic identification of weapons in my line of work, " + GameDataScript.playerFirstName + ". Perhaps you should consult an expert?”";
				characterTemp.weaponDialogue1 = "The " + characterTemp.firstName + " blanches. “Which weapon? Why, I’m at a loss for how to answer that. Maybe you should ask the murderer?”";
				characterTemp.weaponDialogue2 = characterTemp.lastName + " is boggled. “I can’t answer that! I can barely even look at the unfortunate corpse without getting a trifle queasy.”";
				
				characterTemp.motiveDialogue0 = "“Dark things lurk in the hearts of men -- and women,” the " + characterTemp.firstName + " hastens to add. “But which dark thing led to murder in this case? Who can say?”";
				characterTemp.motiveDialogue1 = "The " + characterTemp.firstName + " steeples his fingers. “A true motive can be a difficult thing to find. Especially when it comes to murder, " + GameDataScript.playerFirstName + ".”";
				characterTemp.motiveDialogue2 = "“Am I my father’s keeper?” The " + characterTemp.firstName + " asks rhetorically. “Perhaps you should ask the murderer what their motive was?”";
			}
			// stormOffText0 inserts only the player's first name, and stormOffText2 only lastName.
			// The weapon lines mix the player's name and firstName.
			if(characterTemp.sprite.sprite == spriteDictionaryScript.characterM)
			{
				characterTemp.stormOffText0 = "“Do you know what we would do to the asker of such questions in my country, " + GameDataScript.playerFirstName + "? You don’t want to know.”";
				characterTemp.stormOffText1 = "“This interview is over!” seethes the " + characterTemp.firstName + ", and with a swirl of silk she turns and bustles out of the room.";
				characterTemp.stormOffText2 = characterTemp.lastName + " turns a burning gaze on you, half furious, half challenging. “Ask your rude questions of the peasants, but leave me out of it.”";

				characterTemp.weaponDialogue0 = "“I can’t help you in this line of inquiry, " + GameDataScript.playerFirstName + ". I had only the most fleeting glimpse of the corpse.”";
				characterTemp.weaponDialogue1 = "The " + characterTemp.firstName + " spares you a smile which doesn’t quite reach her eyes. “I couldn’t even make a guess as to the murder weapon.”";
				characterTemp.weaponDialogue2 = "“You ask me this question?” barks the " + characterTemp.firstName + ". “Even if I knew the weapon that was used I wouldn’t tell the likes of you!”";
				
				characterTemp.motiveDialogue0 = "“Your system of justice -- it is obsessed with the why!” the " + characterTemp.firstName + " purrs. “And I’m not interested in the why, " + GameDataScript.playerFirstName + ".”";
				// characterTemp.name opens this line with an appended "’s". motiveDialogue2
				// inserts victimName between fixed phrases.
				characterTemp.motiveDialogue1 = characterTemp.name + "’s face betrays no emotion. “Many people in this house prattle on about this petty grievance or that. I pay no attention.”";
				characterTemp.motiveDialogue2 = "“A motive to kill the loathsome " + victimName + "?” the " + characterTemp.firstName + " seems amused by this question. “There are so many, I’d imagine -- take your pick!”";
			}
			// motiveDialogue0 inserts three values in order: characterTemp.name, victimName and
			// the player's first name. All three motive lines in this set mention the victim.
			if(characterTemp.sprite.sprite == spriteDictionaryScript.characterN)
			{
				characterTemp.stormOffText0 = "The " + characterTemp.firstName + " trembles on the verge of poking you in the chest. “You’ve no RIGHT, " + GameDataScript.playerFirstName + ". And I won’t stay here to be talked to like this!”";
				// This storm-off line and weaponDialogue0 are fixed text with no inserted names.
				characterTemp.stormOffText1 = "“People with good manners know enough to avoid questions like these.” He smiles humorlessly and leaves.";
				characterTemp.stormOffText2 = "The " + characterTemp.firstName + "’s answer is whisper quiet and laced with unspoken menace. “These are the sorts of questions that get people hurt, " + GameDataScript.playerFirstName + ".”";

				characterTemp.weaponDialogue0 = "“So the great amateur detective is unable to determine which weapon was used?” He smiles. “Color me shocked...”";
				characterTemp.weaponDialogue1 = "“I can’t answer that question, " + GameDataScript.playerFirstName + "! Any number of weapons might have done that cowardly deed! Any number.”";
				characterTemp.weaponDialogue2 = "The " + characterTemp.firstName + "’s admission seems to pain him. “You see, I wasn’t exactly a front-line officer, so I didn’t see a lot of weapons being used first-hand, as it were.”";
				
				characterTemp.motiveDialogue0 = characterTemp.name + " pauses, teacup halfway to his lips. “A motive? For " + victimName + "’s murder? I’m sure I can’t help you with that, " + GameDataScript.playerFirstName + ".”";
				characterTemp.motiveDialogue1 = "“Queer to think that anyone would want " + victimName + " dead, isn’t it?” " + characterTemp.lastName + " muses. “I can’t even begin to imagine why anyone would go to all the trouble.”";
				characterTemp.motiveDialogue2 = "“Hardly the type to inspire that degree of passion -- our " + victimName + " -- driving someone to murder? What could the motive possibly be?”";
			}
			// Every motive line in this set inserts victimName. stormOffText2 and weaponDialogue2
			// contain no names.
			if(characterTemp.sprite.sprite == spriteDictionaryScript.characterO)
			{
				characterTemp.stormOffText0 = "“I’d love to stay and help,” the " + characterTemp.firstName + " assures you, “but I’ve got so much to write in my journal. It’s been a busy day!”";
				characterTemp.stormOffText1 = characterTemp.lastName + " looks torn. “Much as I’d like to talk more, there something in the other room that I promised to do. Earlier.”";
				characterTemp.stormOffText2 = "“Wow. If I didn’t know better I’d swear you thought I was a suspect in this murder,or something. And that would hurt my feelings.”";

				characterTemp.weaponDialogue0 = characterTemp.lastName + " scratches his head -- he actually, literally scratches his head while he thinks. “I wish I could help, but I haven’t got any idea which weapon was used.”";
				characterTemp.weaponDialogue1 = "“Golly! Identifying murder weapons? That’s a little above my pay-grade,” the " + characterTemp.firstName + " replies, sheepishly.";
				characterTemp.weaponDialogue2 = "“Well, it wasn’t a harpoon, or a pneumatic speargun, I can tell you that much. Yikes. Sorry I can’t help more.”";
				
				characterTemp.motiveDialogue0 = "“Wow,” " + characterTemp.lastName + " says, gently shaking his head, “I can’t understand why anyone would want to murder anyone at all -- nevermind someone like " + victimName + ".”";
				characterTemp.motiveDialogue1 = "The " + characterTemp.firstName + "’s earnest face appears to be an open book. “I’ve been thinking and thinking, and I can’t come up with one single reason why anyone would kill " + victimName + ".”";
				characterTemp.motiveDialogue2 = "“I appreciate your including me in the investigation, " + GameDataScript.playerFirstName + ", but I haven’t got the foggiest idea why someone would want " + victimName + " dead.”";
			}
			// Lines here mostly insert lastName. stormOffText1, weaponDialogue0 and
			// motiveDialogue0 are fixed text. motiveDialogue2 inserts only the victim's name.
			if(characterTemp.sprite.sprite == spriteDictionaryScript.characterP)
			{
				characterTemp.stormOffText0 = characterTemp.lastName + " gapes. “If I didn’t know better, I would think you thought I was an actual suspect here! Get with the program, " + GameDataScript.playerFirstName + ".”";
				characterTemp.stormOffText1 = "“I’ll just go into the other room -- to compile my notes or something -- until you’re in a mood to talk civilly.”";
				characterTemp.stormOffText2 = "“I don’t appreciate being on the wrong side of your interrogation technique! It’s not at all helpful.” And " + characterTemp.lastName + " huffs out of the room.";

				characterTemp.weaponDialogue0 = "“I’ve been triangulating possible entry wounds and conjectured blood spatters with likely heights for potential murderers and -- well, I’ve come up with nothing.”";
				characterTemp.weaponDialogue1 = characterTemp.lastName + " warms to her topic. “Funny you should ask -- I’ve been giving the murder weapon a lot of thought -- and I thought I should ask you what you think, " + GameDataScript.playerFirstName + ".”";
				characterTemp.weaponDialogue2 = "“You don’t know the murder weapon?” " + characterTemp.lastName + " looks as though her faith in you has been badly shaken. “Well, I’m sure you’ll figure it out soon enough.”";
				
				characterTemp.motiveDialogue0 = "She shows you a messy grid of crossed-out text and question marks in her notebook. “I’ve been working on a motives matrix -- but so far -- no joy.”";
				characterTemp.motiveDialogue1 = "“The motive?” " + characterTemp.lastName + " seems confused. “I was hoping you’d tell me the motive, " + GameDataScript.playerFirstName + ".”";
				characterTemp.motiveDialogue2 = "“What could " + victimName + " have done to drive someone to kill? -- No, seriously, I’m asking you. I have no idea.”";
			}
			if(characterTemp.sprite.sprite == spriteDictionaryScript.characterQ)
			{
				characterTemp.stormOffText0 = "With a huff, " + characterTemp.name + " turns on one well-heeled heel and stalks off. “You’d do well to mind the tone you use with me, " + GameDataScript.playerFirstName + ".”";
				characterTemp.stormOffText1 = "“I’m not sure I like what you’re insinuating. Or, for that matter, how you’re doing your insinuating.” And off he goes, grumbling foul-temperedly.";
				characterTemp.stormOffText2 = "“What what? You’ve quite a NERVE to grill me like a common criminal! I’ve no need to stand here and take this!”";

				characterTemp.weaponDialogue0 = characterTemp.name + "’s attention is focused on lighting his reluctant pipe. “No idea, really. Isn’t that your job -- figuring out the murder weapon and such?”";
				characterTemp.weaponDialogue1 = "“Well just at look at the body! It’s obvious that the murderer used a -- well there was clearly a -- they must have -- hmmm. Perhaps I can’t help you after all.”";
				characterTemp.weaponDialogue2 = characterTemp.lastName + " smiles smugly. “Ah, yes. First I answer questions about weapons, and the next thing you know I’m your prime suspect. No thank you.”";
				
				characterTemp.motiveDialogue0 = "“Well, of course, everyone would have liked to see " + victimName + " dead -- as a general principal -- but a specific motive? No, I can’t help you.”";
				// This line inserts lastName at the start and victimName near the end.
				// motiveDialogue2 pairs lastName with the player's first name.
				characterTemp.motiveDialogue1 = characterTemp.lastName + " absently pets his hunting dog -- which is, itself, entirely absent. “No idea why anyone would want to kill " + victimName + ". None whatsoever.”";
				characterTemp.motiveDialogue2 = "“S’wounds!” " + characterTemp.lastName + " thunders. “Am I expected to know everything that happens in this house, " + GameDataScript.playerFirstName + "?”";
			}
			if(characterTemp.sprite.sprite == spriteDictionaryScript.characterS)
			{
				characterTemp.stormOffText0 = "She cocks her head to one side. “Boring.” the " + characterTemp.firstName + " declares and she scampers off to another room.";
				characterTemp.stormOffText1 = "The " + characterTemp.firstName + " shrugs helplessly. “It’s past my bedtime, I’m afraid, and my Governess will be ever so cross. I must go!”";
				characterTemp.stormOffText2 = "“Why would you ask me all these questions? I don’t think I like you any more!” And clutching her doll, she darts from the room.";

				characterTemp.weaponDialogue0 = "There’s an awkward moment of silence. “But... I’m just a child. However would I know what weapon was used to kill poor " + victimName + "?”";
				characterTemp.weaponDialogue1 = "“I’ve thought about it very hard,” the " + characterTemp.firstName + " begins haltingly, “and I’ve decided that I don’t want to answer the question about the murder weapon.”";
				characterTemp.weaponDialogue2 = "The " + characterTemp.firstName + " holds up her doll, Mrs. Pickles, and in a disconcertingly adult voice says “Stop asking me about scary things like weapons. I don’t know!”";
				
				characterTemp.motiveDialogue0 = "The " + characterTemp.firstName + " scowls. “Aren’t you even a little bit embarrassed to be asking a child questions like this?”";
				characterTemp.motiveDialogue1 = "“A reason to kill?” the " + characterTemp.firstName + " hovers on the edge of bursting into tears. “I’m sure I wouldn’t know anything about that.”";
				characterTemp.motiveDialogue2 = "“I’ve no idea why anyone would want " + victimName + " to die.” And the " + characterTemp.firstName + " continues on with her complicated game of jumping across cracks in the floor.";
			}
			if(characterTemp.sprite.sprite == spriteDictionaryScript.characterT)
			{
				characterTemp.stormOffText0 = characterTemp.lastName + " closes her eyes and half-smiles sadly. “Now the gloves come off. Well, it’s better that I find out the beast you are now, before things got out of hand.”";
				characterTemp.stormOffText1 = "“If this is your idea of flirtation, " + GameDataScript.playerFirstName + ", I’d like to suggest you go do something anatomically difficult to yourself.” And the " + characterTemp.firstName + " storms out.";
				characterTemp.stormOffText2 = "“If you’re trying to play rough, " + GameDataScript.playerFirstName + ", you should know, I can play rough, too -- or at least I can play hard to get.” The " + characterTemp.firstName + " stalks elegantly from the room.";

				characterTemp.weaponDialogue0 = "She caresses the long line of her neck meditatively. “The weapon? Well, I suppose it could be anything.”";
				characterTemp.weaponDialogue1 = "“I don’t want to talk about weapons.” " + characterTemp.lastName + " admonishes you through fluttering lashes. “I want to talk about you, " + GameDataScript.playerFirstName + ".”";
				characterTemp.weaponDialogue2 = "“Weapons aren’t exactly my strong suit, " + GameDataScript.playerFirstName + ". I’ve always been more of a lover than a fighter. So I’m afraid you’ll have to ask someone else.”";
				
				// Unlike most lines, firstName is inserted here without a preceding "The", and the
				// next line does the same after victimName.
				characterTemp.motiveDialogue0 = "“I’m usually pretty good at reading people,” " + characterTemp.firstName + " says in her smoky contralto. “But in this case, I’ve no information on a motive to share with you.”";
				characterTemp.motiveDialogue1 = "“" + victimName + " must have done something, the poor dear.” " + characterTemp.firstName + " sounds anything but sympathetic. “But I can’t imagine what it was.”";
				characterTemp.motiveDialogue2 = "“You’re asking me about the motive for the murder, " + GameDataScript.playerFirstName + "? Why, that’s rich! I haven’t got a clue.”";
			}

			// Wrapping runs after the sprite blocks, so it sees the freshly assigned text. The
			// full string length is passed as the second argument. For a suspect whose sprite
			// matched no block, the text wrapped here is whatever the field already held, possibly
			// text wrapped on an earlier call, and a field still null would throw when .Length is
			// read.
			CarriageReturn(characterTemp.stormOffText0, characterTemp.stormOffText0.Length);
			// newLine is a single field shared by every CarriageReturn call. It must be copied out
			// before the next call, or each later call replaces the previous result. Reordering
			// these pairs would store one line's wrapping in another field.
			characterTemp.stormOffText0 = newLine;
			CarriageReturn(characterTemp.stormOffText1, characterTemp.stormOffText1.Length);
			characterTemp.stormOffText1 = newLine;
			CarriageReturn(characterTemp.stormOffText2, characterTemp.stormOffText2.Length);
			characterTemp.stormOffText2 = newLine;

			// The weapon lines follow the same call-then-read pairing, one field at a time, in
			// index order 0 to 2.
			CarriageReturn(characterTemp.weaponDialogue0, characterTemp.weaponDialogue0.Length);
			characterTemp.weaponDialogue0 = newLine;
			CarriageReturn(characterTemp.weaponDialogue1, characterTemp.weaponDialogue1.Length);
			characterTemp.weaponDialogue1 = newLine;
			CarriageReturn(characterTemp.weaponDialogue2, characterTemp.weaponDialogue2.Length);
			characterTemp.weaponDialogue2 = newLine;

			// The motive lines are wrapped last. When the loop moves to the next suspect, newLine
			// still holds this suspect's wrapped motiveDialogue2 until that suspect's first
			// CarriageReturn call.
			CarriageReturn(characterTemp.motiveDialogue0, characterTemp.motiveDialogue0.Length);
			characterTemp.motiveDialogue0 = newLine;
			CarriageReturn(characterTemp.motiveDialogue1, characterTemp.motiveDialogue1.Length);
			characterTemp.motiveDialogue1 = newLine;
			CarriageReturn(characterTemp.motiveDialogue2, characterTemp.motiveDialogue2.Length);
			characterTemp.motiveDialogue2 = newLine;
		}
	}
}
