/*
 * Gives two randomly chosen suspects a false clue about the murder weapon, then rewraps every
 * suspect's weapon testimony for display. SetRedHerringDialogue rolls two weapon qualities and
 * stores them on the Character components of two distinct suspects. It then walks all suspects:
 * each one with a non-empty weaponQuality gets a spoken line, picked by its sprite, plus a
 * notebook entry. Every suspect's testimony, changed or not, then goes through CarriageReturn,
 * which builds the wrapped text in the shared newLine field for the caller to copy back at once.
 * mysteryManager, spriteDictionaryScript and GameDataScript must already hold their data when this
 * runs.
 */
using System.Collections.Generic;
using UnityEngine;


public partial class DialogueManager : MonoBehaviour
{
    /// <summary>
    /// mysteryManager must already have victimName and a filled suspects list, and each suspect
    /// Transform must carry a Character component. Nothing here clears weaponQuality, so on a
    /// second call any suspect not picked again keeps its earlier quality and is treated as a
    /// herring once more.
    /// </summary>
    public void SetRedHerringDialogue()
    {
        //picks two suspects to be "red herrings" and changes their weapon testimony

        string victim = mysteryManager.victimName;

        // string.Empty is the "no quality" value that the suspect loop tests for, so these
        // starting values must stay empty rather than null or a placeholder word.
        string firstQuality = string.Empty;
        string secondQuality = string.Empty;

        // The integer overload of Random.Range excludes its upper bound, so this yields 0 to 6.
        // Each value maps to exactly one of the seven qualities below, so firstQuality is never
        // left empty.
        int qualityRoll = Random.Range(0, 7);

        // Rolls map to words as 0 heavy, 1 light, 2 small, 3 large, 4 strong, 5 metal, 6 sharp. To
        // add a word, widen the Random.Range bound and add a branch together; otherwise the new
        // word never comes up, or a roll sets nothing.
        if (qualityRoll == 0)
        {
            firstQuality = "heavy";
        }

        if (qualityRoll == 1)
        {
            firstQuality = "light";
        }

        if (qualityRoll == 2)
        {
            firstQuality = "small";
        }

        if (qualityRoll == 3)
        {
            firstQuality = "large";
        }

        if (qualityRoll == 4)
        {
            firstQuality = "strong";
        }

        if (qualityRoll == 5)
        {
            firstQuality = "metal";
        }

        if (qualityRoll == 6)
        {
            firstQuality = "sharp";
        }


        // Rolled independently of the first, so both herrings can get the same word; with seven
        // equally likely values that happens one time in seven.
        qualityRoll = Random.Range(0, 7);

        if (qualityRoll == 0)
        {
            secondQuality = "heavy";
        }

        if (qualityRoll == 1)
        {
            secondQuality = "light";
        }

        if (qualityRoll == 2)
        {
            secondQuality = "small";
        }

        if (qualityRoll == 3)
        {
            secondQuality = "large";
        }

        if (qualityRoll == 4)
        {
            secondQuality = "strong";
        }

        if (qualityRoll == 5)
        {
            secondQuality = "metal";
        }

        if (qualityRoll == 6)
        {
            secondQuality = "sharp";
        }

        // The integer Random.Range excludes its maximum. With 5 suspects, for example, this draws
        // an index from 0 to 4.
        int firstHerring = Random.Range(0, mysteryManager.suspects.Count);
        // The first word always goes to index firstHerring. For the second index, with 5 suspects
        // and firstHerring 3, the next statement adds an offset of 1 to 4 and wraps with %; an
        // offset of 4 gives (3 + 4) % 5 = 2. The offset never reaches the count, so with two or
        // more suspects the second index never equals the first.
        mysteryManager.suspects[firstHerring].GetComponent<Character>().weaponQuality = firstQuality;
        // The second suspect is drawn from the others, so two suspects hold a quality.
        mysteryManager.suspects[(firstHerring + Random.Range(1, mysteryManager.suspects.Count)) % mysteryManager.suspects.Count].GetComponent<Character>().weaponQuality = secondQuality;

        // Visits every suspect, not only the two herrings. The wrapping at the bottom of the loop
        // runs for each suspect, while the testimony and notebook steps run only for suspects that
        // hold a quality.
        foreach (Transform suspect in mysteryManager.suspects)
        {
            Character character = suspect.gameObject.GetComponent<Character>();

            // Any suspect whose weaponQuality is already non-empty passes this test, including one
            // given a quality before this call.
            if (character.weaponQuality != string.Empty)
            {
                // The sprite the Character currently shows picks the voice. The blocks are
                // independent ifs that compare against the dictionary's sprites, so a suspect
                // whose sprite matches none of them keeps its earlier weaponTestimony but still
                // gets the notebook entry below.
                if (character.sprite.sprite == spriteDictionaryScript.characterB)
                {
                    // Each sprite block rolls its own value from 0 to 2, choosing one of three
                    // lines with equal chance; exactly one branch matches because switchInt takes
                    // a single value.
                    int switchInt = Random.Range(0, 3);

                    if (switchInt == 0)
                    {
                        // This line uses GameDataScript.playerName, while most others use
                        // playerFirstName. Both are read when the text is built, so changing the
                        // player's name later does not alter testimony already stored.
                        character.weaponTestimony = "“It’s a simple matter of carefully observing the condition of the corpse, isn’t it, " + GameDataScript.playerName + "?” " + character.lastName + " nods crisply, business-like. “And my observations tell me the killer used a " + character.weaponQuality + " weapon.”";
                    }

                    if (switchInt == 1)
                    {
                        character.weaponTestimony = "“I’m no forensic specialist, you understand, so take this with a grain of salt, but the killing blow certainly looked like it was delivered by a " + character.weaponQuality + " weapon.”";
                    }

                    if (switchInt == 2)
                    {
                        // firstName follows "The" here and in several other blocks, so the value
                        // it holds has to read well after an article.
                        character.weaponTestimony = "The " + character.firstName + " shudders a bit and her eyes take on a far-away look. “If I could unsee that poor corpse, I would. But having seen it, it’s obvious to me that the murder weapon was very " + character.weaponQuality + ".”";
                    }
                }

                if (character.sprite.sprite == spriteDictionaryScript.characterC)
                {
                    int switchInt = Random.Range(0, 3);

                    if (switchInt == 0)
                    {
                        character.weaponTestimony = "“What do I know about these sorts of things? Not much, I’m sure. But it occurred to me that the murder weapon would have to have been quite " + character.weaponQuality + " to inflict a wound like that.”";
                    }

                    if (switchInt == 1)
                    {
                        // Every template splices in weaponQuality, so the rolled word reaches the
                        // player. A new template that leaves it out would hide the herring's clue.
                        character.weaponTestimony = "“Even without my glasses I could tell the killer used quite a " + character.weaponQuality + " weapon -- and you can take that to the bank.” The " + character.firstName + " notes your skeptical look. “Give me a little credit, " + GameDataScript.playerFirstName + "! I read, you know!”";
                    }

                    if (switchInt == 2)
                    {
                        character.weaponTestimony = "The " + character.firstName + " nods knowingly. “Aye, I’ve seen this sort of thing before. Amazingly common in the best houses, you know. And every time I seen a wound like that it was a very " + character.weaponQuality + " weapon what done it.”";

                    }
                }

                if (character.sprite.sprite == spriteDictionaryScript.characterD)
                {
                    int switchInt = Random.Range(0, 3);

                    if (switchInt == 0)
                    {
                        character.weaponTestimony = "Her fan flutters languidly for a bit before she deigns to speak. “If it wasn’t unladylike to admit an interest in such things -- I would say that the murder weapon would have had to have been quite " + character.weaponQuality + " to do what it did.”";
                    }

                    if (switchInt == 1)
                    {
                        character.weaponTestimony = "“Of course, this is a matter best left to the authorities, " + GameDataScript.playerFirstName + ". But if we’re just engaging in idle chatter while we wait for them to arrive, I’d suggest that the murder weapon seems to have been quite " + character.weaponQuality + ". But what do I know?”";
                    }

                    if (switchInt == 2)
                    {
                        character.weaponTestimony = "The " + character.firstName + " puts a perfect hand to her perfect hair and smooths it back perfectly. “Well, it was a " + character.weaponQuality + " object, that much should be obvious -- even to a plodding dolt like you, " + GameDataScript.playerFirstName + ".”";
                    }

                }

                if (character.sprite.sprite == spriteDictionaryScript.characterE)
                {
                    int switchInt = Random.Range(0, 3);

                    if (switchInt == 0)
                    {
                        character.weaponTestimony = "“Now what would I know about weapons?” " + character.lastName + " asks with a tone. “Beside the fact that the murderer used a " + character.weaponQuality + " weapon, of course. But then, you already knew that, didn’t you?”";
                    }

                    if (switchInt == 1)
                    {
                        character.weaponTestimony = character.lastName + " idly plucks his racket’s strings as if it was a less-than-usually tuneless banjo. “Whoever it was used a " + character.weaponQuality + " weapon. Obviously.”";

                    }

                    if (switchInt == 2)
                    {
                        character.weaponTestimony = "“Are you having me on?” " + character.lastName + " angles his head and seems to be reconsidering his opinion of you. “Or did you not notice the death blow inflicted by an obviously " + character.weaponQuality + " weapon?”";
                    }

                }

                if (character.sprite.sprite == spriteDictionaryScript.characterF)
                {
                    int switchInt = Random.Range(0, 3);

                    if (switchInt == 0)
                    {
                        character.weaponTestimony = "“Ahhh, erm, yes. The weapon.” " + character.lastName + " squints uncomfortably. “Not precisely my field, you understand, but it seems like it might have been rather a somewhat " + character.weaponQuality + " instrument to do that damage.”";
                    }

                    if (switchInt == 1)
                    {
                        character.weaponTestimony = character.lastName + " looks startled and a bit flattered that you would ask his professional opinion. “Well, yes. A " + character.weaponQuality + " weapon. That much is sure, given the, errr, damage. Yes, I can be quite confident in that.”";

                    }

                    if (switchInt == 2)
                    {
                        // The quality is spliced in three times, so with "sharp" the finished line
                        // says "sharp" three times.
                        character.weaponTestimony = "“A " + character.weaponQuality + " weapon. Erm, yes. That was the first thing I thought of when I saw the body. " + character.weaponQuality + ". Most definitely " + character.weaponQuality + ". Or at least, as definite as we can be, given the circumstances. Oh my, yes.”";
                    }

                }

                if (character.sprite.sprite == spriteDictionaryScript.characterH)
                {
                    int switchInt = Random.Range(0, 3);

                    if (switchInt == 0)
                    {
                        character.weaponTestimony = "“Ah, ze weapon. Now we get down to ze gritty nitty as zey say.” She swirls her drink contemplatively. “Surely it vas a " + character.weaponQuality + " weapon to make zat kind of mess, no?”";
                    }

                    if (switchInt == 1)
                    {
                        character.weaponTestimony = "The " + character.firstName + " wags an admonishing finger. “Now you are testing me, are you not, " + GameDataScript.playerFirstName + "? For who could have failed to conclude zat ze wound vas made by a terribly " + character.weaponQuality + " weapon.”";
                    }

                    if (switchInt == 2)
                    {
                        character.weaponTestimony = "“I don’t need voices from beyond ze grave to tell me zat ze wound we saw vas created by a " + character.weaponQuality + " weapon.” She tips her head. “Though my voices do happen to agree in zis case.”";
                    }

                }

                if (character.sprite.sprite == spriteDictionaryScript.characterI)
                {
                    int switchInt = Random.Range(0, 3);

                    if (switchInt == 0)
                    {
                        // victim is used in this block and in the characterK and characterT
                        // blocks, all reading the value captured at the top of the method.
                        character.weaponTestimony = "The " + character.firstName + " turns a bit green. “Ah yes, the wound, I saw it quite clearly. Too clearly. And it seems to me that whoever shuffled " + victim + " so forcefully off this mortal coil did so with a " + character.weaponQuality + " weapon.”";
                    }

                    if (switchInt == 1)
                    {
                        character.weaponTestimony = "“The frayed and slender thread of " + victim + "’s life was snipped far too soon, " + GameDataScript.playerFirstName + ".” The " + character.firstName + " sighs, crushed. “And the instrument the killer used to snip it was surely a " + character.weaponQuality + " one.”";

                    }

                    if (switchInt == 2)
                    {
                        character.weaponTestimony = "“I didn’t want to look at poor " + victim + "’s awful corpse, you understand, but -- as an artist -- I felt it important to be a witness to brutality. And while I was witnessing I couldn’t help but notice that the murder weapon just had to have been quite " + character.weaponQuality + ". Don’t you agree?”";
                    }

                }

                if (character.sprite.sprite == spriteDictionaryScript.characterK)
                {
                    int switchInt = Random.Range(0, 3);

                    if (switchInt == 0)
                    {
                        character.weaponTestimony = "The " + character.firstName + " appears a bit taken aback. “Weapons aren’t exactly my area of expertise, " + GameDataScript.playerFirstName + ". But I do recall thinking that the wound appeared to be made by a very " + character.weaponQuality + " instrument.”";
                    }

                    if (switchInt == 1)
                    {
                        character.weaponTestimony = "“I do believe you’re looking for a " + character.weaponQuality + " weapon.” When he sees your surprise at his seeming certainty he adds “A surprising number of families opt for open casket funerals, you see.”";
                    }

                    if (switchInt == 2)
                    {
                        character.weaponTestimony = "“It’s appalling that we even have to have this conversation. What’s the world coming to? It’s coming to a place where someone uses a " + character.weaponQuality + " weapon to murder our " + victim + ". Shocking.”";

                    }

                }

                if (character.sprite.sprite == spriteDictionaryScript.characterM)
                {
                    int switchInt = Random.Range(0, 3);

                    if (switchInt == 0)
                    {
                        character.weaponTestimony = "“I am no stranger to death, " + GameDataScript.playerName + ". And I doubt you are, so there’s no need for us to mince words, is there?” She fixes you with a steel-tinged glare. “A " + character.weaponQuality + " weapon was obviously used.”";
                    }

                    if (switchInt == 1)
                    {
                        character.weaponTestimony = "The " + character.firstName + " fixes her mouth in a sour line and she rolls her eyes. “A " + character.weaponQuality + " weapon did that deed. Obviously. Why would you ask me questions a child could answer?”";
                    }

                    if (switchInt == 2)
                    {
                        character.weaponTestimony = "“So squeamish! So soft! You people shy away. You don’t look. You don’t see. Well, I see. And what I see is a corpse obviously done in by someone wielding a " + character.weaponQuality + " weapon. Wielded with some skill.”";
                    }

                }

                if (character.sprite.sprite == spriteDictionaryScript.characterN)
                {
                    int switchInt = Random.Range(0, 3);

                    if (switchInt == 0)
                    {
                        character.weaponTestimony = "“In my time in Her Majesty’s service, I’ve seen men trampled, burst, strangled, crushed, pinwheeled, poison gassed, and dropped from great heights. And I can tell you that the weapon used here tonight was most certainly a " + character.weaponQuality + " one.”";
                    }

                    if (switchInt == 1)
                    {
                        character.weaponTestimony = "The " + character.firstName + "’s mocking laughter fills the room. “You couldn’t tell just from looking at the pathetic corpse? " + GameDataScript.playerFirstName + "! We’re clearly looking for a " + character.weaponQuality + " weapon. Even you should have known that.”";
                    }

                    if (switchInt == 2)
                    {
                        character.weaponTestimony = "“If it wasn’t a " + character.weaponQuality + " weapon at play in this ghastly case I’ll eat my hat.” The " + character.firstName + " realizes he’s not wearing a hat. “Or better yet, I’ll eat your hat, " + GameDataScript.playerFirstName + ".”";
                    }
                }

                if (character.sprite.sprite == spriteDictionaryScript.characterO)
                {
                    int switchInt = Random.Range(0, 3);

                    if (switchInt == 0)
                    {
                        character.weaponTestimony = character.lastName + " takes your elbow and leans in confidentially, his voice pitched low. “I don’t know if you noticed, but the death blow seems to have come from a pretty " + character.weaponQuality + " weapon. Don’t you think?”";

                    }

                    if (switchInt == 1)
                    {
                        character.weaponTestimony = "“I grew up on a Kansas farm and we had our share of nasty accidents -- and when I saw the body, I couldn’t help but think of the time my Cousin Enid was on the wrong side of a " + character.weaponQuality + " implement.”";
                    }

                    if (switchInt == 2)
                    {
                        character.weaponTestimony = "“Well golly. If you want my opinion as a Navy man,” and here the " + character.firstName + " shrugs modestly, “it seems to me that the weapon was probably pretty " + character.weaponQuality + " to do the kind of damage it did.”";
                    }

                }

                if (character.sprite.sprite == spriteDictionaryScript.characterP)
                {
                    int switchInt = Random.Range(0, 3);

                    if (switchInt == 0)
                    {
                        character.weaponTestimony = character.lastName + " pulls out a sheaf of diagrams and hand-drawn graphs. “Based on the splatter patterns and the rate of congealment -- I’d say we’re looking for a " + character.weaponQuality + " weapon, " + GameDataScript.playerFirstName + ".”";
                    }

                    if (switchInt == 1)
                    {
                        character.weaponTestimony = "“I’ve seen this kind of thing before.” She purses her lips and nods funereally. “It’s Basic Crime Scene Investigation 101, really. And going by the wound, I’d say it was a " + character.weaponQuality + " weapon that was used.”";
                    }

                    if (switchInt == 2)
                    {
                        character.weaponTestimony = "“I’ve been wanting to compare notes with you on this. I’d guess it was a " + character.weaponQuality + " weapon -- based on the velocity of the blow, the angle, and the killer’s likely hair color. But I wanted your take on it.”";

                    }
                }

                if (character.sprite.sprite == spriteDictionaryScript.characterQ)
                {
                    int switchInt = Random.Range(0, 3);

                    if (switchInt == 0)
                    {
                        character.weaponTestimony = character.lastName + " sniffs a bit, as if the question is somehow beneath him. “Child’s play, really. If you look at the wound it’s obvious it was made by a weapon that was most definitely " + character.weaponQuality + ".”";
                    }

                    if (switchInt == 1)
                    {
                        character.weaponTestimony = "“A " + character.weaponQuality + " weapon was used, that much is certain.” " + character.lastName + " shifts his cigar and eyes you with a testing glint. “Wouldn’t you agree, " + GameDataScript.playerFirstName + "?”";
                    }

                    if (switchInt == 2)
                    {
                        character.weaponTestimony = "“Do you do any of your own work in these cases, " + GameDataScript.playerFirstName + "? Or do you rely on the other guests to spoonfeed you clues? It was a " + character.weaponQuality + " weapon that was used. Just look at the corpse, for jiminy’s sake!”";

                    }

                }

                if (character.sprite.sprite == spriteDictionaryScript.characterS)
                {
                    int switchInt = Random.Range(0, 3);

                    if (switchInt == 0)
                    {
                        // As in the characterF block, the quality appears three times in this
                        // line.
                        character.weaponTestimony = character.lastName + " considers your question, as if it’s the most normal thing in the world to ask a child about such things. “Maybe " + character.weaponQuality + "?” she ventures. “To make such a " + character.weaponQuality + " wound? I’m thinking it was quite " + character.weaponQuality + ".”";
                    }

                    if (switchInt == 1)
                    {
                        character.weaponTestimony = "“I don’t know anything about weapons,” she confesses with a tiny shrug. “But my doll, Mrs. Pickles, is a licensed pathologist and she says you should be looking for a " + character.weaponQuality + " weapon. She’s quite sure.”";
                    }

                    if (switchInt == 2)
                    {
                        character.weaponTestimony = "Unnervingly, " + character.lastName + " begins to jab and stab the air experimentally, trying out different weapon characteristics. “It would have had to have been a " + character.weaponQuality + " weapon, to do that. Don’t you think?”";

                    }
                }

                if (character.sprite.sprite == spriteDictionaryScript.characterT)
                {
                    int switchInt = Random.Range(0, 3);

                    if (switchInt == 0)
                    {
                        character.weaponTestimony = "“I’m more an expert in breaking hearts, " + GameDataScript.playerFirstName + ".” She sighs, world-weary and martyred. “But sometimes that does lead to violence. Like the kind done to " + victim + " with a " + character.weaponQuality + " weapon earlier tonight.”";
                    }

                    if (switchInt == 1)
                    {
                        character.weaponTestimony = "“You’re definitely looking for a " + character.weaponQuality + " weapon.” She favors you with a juicy wink. “What? You’re surprised I know about these things? Well, show business is a cut-throat industry, darling.”";
                    }

                    if (switchInt == 2)
                    {
                        character.weaponTestimony = "“Let’s just say that my stage combat class was very comprehensive, " + GameDataScript.playerFirstName + ". And as a result of Professor Rapier’s able tutelage, I was able to determine that the murder weapon was definitely " + character.weaponQuality + ".”";
                    }


                }

                // Built from character.name, not firstName or lastName, and ended with two
                // newlines so the entry finishes with a blank line. This is an assignment, so it
                // replaces any earlier weaponNotebookData for this suspect.
                character.weaponNotebookData = character.name + " believes the weapon was " + character.weaponQuality + ".\n\n";

            }

            // CarriageReturn returns nothing and leaves its result in the newLine field, so the
            // copy on the next line must come straight after it, before any other call rebuilds
            // newLine. A 70-character testimony, for example, is split into pieces of 30, 25 and
            // the last 15 characters.
            CarriageReturn(character.weaponTestimony, character.weaponTestimony.Length);
            character.weaponTestimony = newLine;

        }

    }


    /// <summary>
    /// Wraps line for a narrow text box. It takes a first chunk of 30 characters and then chunks of
    /// 25, turns one space after each chunk into "\n", and appends the rest unchanged. length must
    /// not exceed line.Length, or Substring throws; the only caller passes line.Length.
    /// </summary>
    private void CarriageReturn(string line, int length)
    {
        // Cleared first because the result is built by appending to this shared field.
        newLine = string.Empty;
        // The first chunk is 30 characters; the for loop's step sets chunk to 25, so every later
        // chunk is 25.
        int chunk = 30;
        int s = 0;
        // Loops while a whole chunk still fits. Trace for length 70: s 0 takes characters 0 to 29,
        // s 30 takes 30 to 54, then at s 55 the test 55 + 25 = 80 > 70 ends the loop. A line
        // shorter than 30 characters skips the loop and gets no breaks.
        for (; s + chunk <= length; chunk = 25)
        {
            newLine += line.Substring(s, chunk);
            // Searches all of newLine, not only the chunk just added. If a chunk has no space, the
            // last space still left in an earlier chunk becomes the break instead.
            int space = newLine.LastIndexOf(" ");
            // Remove then Insert at the same index swaps that one space for a newline without
            // changing newLine's length.
            newLine = newLine.Remove(space, 1);
            newLine = newLine.Insert(space, "\n");
            s += chunk;
        }
        // The loop only ends when s + chunk exceeds length, so this test always holds here and the
        // tail from s is always appended. For a 70-character line that tail is the last 15
        // characters; when s equals length it is empty.
        if (s + chunk > length)
            {
                newLine += line.Substring(s);
            }

    }

}
