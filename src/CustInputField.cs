/*
 * Lets the player rename suspects on the game-setup screen, with a title box and a surname box for
 * each suspect. Every method first compares the GameObject's name with a list of suspect names,
 * then works only on that suspect's GameDataScript field and PlayerPrefs key. On Start, the stored
 * full name is split at its first space and shown in the two placeholders. Submit joins the two
 * typed texts with one space and stores the result. Reset deletes the key, empties the stored name
 * and puts back a built-in placeholder pair. All three methods share the stored "title surname"
 * format.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Use one instance per suspect row. The GameObject's name must equal one of the compared strings
/// exactly, case included; otherwise no branch matches and the methods change nothing.
/// </summary>
public class CustInputField : MonoBehaviour {

	/// <summary>
	/// The Text holding the typed title. Submit reads it and Reset empties it.
	/// </summary>
	public Text titleText;
	/// <summary>
	/// The title and surname copied at the last Submit. They are copied before the empty-box check
	/// decides whether to save anything.
	/// </summary>
	private string suspectTitle;
	/// <summary>
	/// The Text holding the typed surname, paired with titleText.
	/// </summary>
	public Text surnameText;
	private string suspectSurname;
	/// <summary>
	/// Placeholders shown while the boxes are empty. Start fills them from the stored name and
	/// Reset sets them back to defaults.
	/// </summary>
	public Text titlePlaceHolder;
	public Text surnamePlaceHolder;
	/// <summary>
	/// Copied from the GameObject name in Start.
	/// </summary>
	private string objectName;
	/// <summary>
	/// index, customName, firstName and lastName are working values for SetSuspectNames, rewritten
	/// by whichever branch runs.
	/// </summary>
	int index;
	string customName;
	string firstName;
	string lastName;

	// Use this for initialization
	void Start () {
		objectName = this.gameObject.name;
		// The placeholders are filled only once, here, so they show the name GameDataScript holds
		// when this object starts. A later Submit does not change them.
		SetSuspectNames ();
	}

	// ================ S E T  S U S P E C T ' S  C U S T O M  N A M E S    R O U T I N E =================
	// Needed because each input box has unique first / last names with default surnames
	private void SetSuspectNames() {
		// A branch changes the placeholders only when the stored name is neither null nor empty.
		// ResetSuspectNames stores string.Empty, so after a reset the placeholders keep whatever
		// text they already have.
		if (this.name == "SuspectB") {
			customName = GameDataScript.characterBname;
			if (customName != null && customName != string.Empty) {
				// Only the first space separates the two parts. Example: "Heiress Von Pinch" gives
				// index 7, so Remove(7) keeps "Heiress" and Substring(8) yields "Von Pinch".
				index = customName.IndexOf (" ");
				firstName = customName.Remove (index);
				// Starting one past the space keeps the separator out of the surname; any later
				// spaces stay in it.
				lastName = customName.Substring (index + 1);
				titlePlaceHolder.text = firstName;
				// Only the placeholders are written; titleText and surnameText keep whatever they
				// already hold.
				surnamePlaceHolder.text = lastName;
			}
		}
		// These are separate ifs rather than else-if, so every comparison is evaluated. A name can
		// equal only one string, so at most one branch runs.
		if (this.name == "SuspectC") {
			customName = GameDataScript.characterCname;
			if (customName != null && customName != string.Empty) {
				index = customName.IndexOf (" ");
				firstName = customName.Remove (index);
				lastName = customName.Substring (index + 1);
				titlePlaceHolder.text = firstName;
				surnamePlaceHolder.text = lastName;
			}
		}
		// Every branch has the same shape; only the compared name and the GameDataScript field
		// change. The letter always matches between them, e.g. SuspectD reads characterDname.
		if (this.name == "SuspectD") {
			customName = GameDataScript.characterDname;
			if (customName != null && customName != string.Empty) {
				index = customName.IndexOf (" ");
				firstName = customName.Remove (index);
				lastName = customName.Substring (index + 1);
				titlePlaceHolder.text = firstName;
				surnamePlaceHolder.text = lastName;
			}
		}
		if (this.name == "SuspectE") {
			customName = GameDataScript.characterEname;
			if (customName != null && customName != string.Empty) {
				index = customName.IndexOf (" ");
				firstName = customName.Remove (index);
				lastName = customName.Substring (index + 1);
				titlePlaceHolder.text = firstName;
				surnamePlaceHolder.text = lastName;
			}
		}
		if (this.name == "SuspectF") {
			customName = GameDataScript.characterFname;
			if (customName != null && customName != string.Empty) {
				index = customName.IndexOf (" ");
				firstName = customName.Remove (index);
				lastName = customName.Substring (index + 1);
				titlePlaceHolder.text = firstName;
				surnamePlaceHolder.text = lastName;
			}
		}
		if (this.name == "SuspectH") {
			customName = GameDataScript.characterHname;
			if (customName != null && customName != string.Empty) {
				index = customName.IndexOf (" ");
				firstName = customName.Remove (index);
				lastName = customName.Substring (index + 1);
				titlePlaceHolder.text = firstName;
				surnamePlaceHolder.text = lastName;
			}
		}
		if (this.name == "SuspectI") {
			customName = GameDataScript.characterIname;
			if (customName != null && customName != string.Empty) {
				index = customName.IndexOf (" ");
				firstName = customName.Remove (index);
				lastName = customName.Substring (index + 1);
				titlePlaceHolder.text = firstName;
				surnamePlaceHolder.text = lastName;
			}
		}
		if (this.name == "SuspectK") {
			customName = GameDataScript.characterKname;
			if (customName != null && customName != string.Empty) {
				index = customName.IndexOf (" ");
				firstName = customName.Remove (index);
				lastName = customName.Substring (index + 1);
				titlePlaceHolder.text = firstName;
				surnamePlaceHolder.text = lastName;
			}
		}
		if (this.name == "SuspectM") {
			customName = GameDataScript.characterMname;
			if (customName != null && customName != string.Empty) {
				index = customName.IndexOf (" ");
				firstName = customName.Remove (index);
				lastName = customName.Substring (index + 1);
				titlePlaceHolder.text = firstName;
				surnamePlaceHolder.text = lastName;
			}
		}
		// A stored name that ends at its first space, such as "Major ", splits into "Major" and an
		// empty surname, because Substring at the string's length returns an empty string.
		if (this.name == "SuspectN") {
			customName = GameDataScript.characterNname;
			if (customName != null && customName != string.Empty) {
				index = customName.IndexOf (" ");
				firstName = customName.Remove (index);
				lastName = customName.Substring (index + 1);
				titlePlaceHolder.text = firstName;
				surnamePlaceHolder.text = lastName;
			}
		}
		if (this.name == "SuspectO") {
			customName = GameDataScript.characterOname;
			if (customName != null && customName != string.Empty) {
				index = customName.IndexOf (" ");
				firstName = customName.Remove (index);
				lastName = customName.Substring (index + 1);
				titlePlaceHolder.text = firstName;
				surnamePlaceHolder.text = lastName;
			}
		}
		if (this.name == "SuspectP") {
			customName = GameDataScript.characterPname;
			if (customName != null && customName != string.Empty) {
				index = customName.IndexOf (" ");
				firstName = customName.Remove (index);
				lastName = customName.Substring (index + 1);
				titlePlaceHolder.text = firstName;
				surnamePlaceHolder.text = lastName;
			}
		}
		if (this.name == "SuspectQ") {
			customName = GameDataScript.characterQname;
			if (customName != null && customName != string.Empty) {
				index = customName.IndexOf (" ");
				firstName = customName.Remove (index);
				lastName = customName.Substring (index + 1);
				titlePlaceHolder.text = firstName;
				surnamePlaceHolder.text = lastName;
			}
		}
		if (this.name == "SuspectS") {
			customName = GameDataScript.characterSname;
			if (customName != null && customName != string.Empty) {
				index = customName.IndexOf (" ");
				firstName = customName.Remove (index);
				lastName = customName.Substring (index + 1);
				titlePlaceHolder.text = firstName;
				surnamePlaceHolder.text = lastName;
			}
		}
		if (this.name == "SuspectT") {
			customName = GameDataScript.characterTname;
			if (customName != null && customName != string.Empty) {
				index = customName.IndexOf (" ");
				firstName = customName.Remove (index);
				lastName = customName.Substring (index + 1);
				titlePlaceHolder.text = firstName;
				surnamePlaceHolder.text = lastName;
			}
		}
		// This warning is logged on every call, including when no branch matched or the stored
		// name was empty. It shows that the routine ran, not that a name was applied.
		Debug.LogWarning ("Ran the SetSuspectNames Routine.");
	}
	// ================ S E T  S U S P E C T ' S  C U S T O M  N A M E S    R O U T I N E =================
	// Called from UI 'Submit' Button in Game-Setup.
	public void CustomizeSuspectName (){
		// Every branch follows this pattern: copy both typed texts, then save only when both are
		// non-empty. If either box is empty nothing is stored, and any earlier name stays in
		// PlayerPrefs and GameDataScript.
		if (this.name == "SuspectB") {
			suspectTitle = titleText.GetComponent<Text> ().text;
			suspectSurname = surnameText.GetComponent<Text> ().text;
			// The check reads titleText.text directly, the same value just copied, so a box
			// holding only spaces counts as filled.
			if (titleText.text != string.Empty && surnameText.text != string.Empty) {
				// The key is "Suspect", the letter and "name", which is the same key
				// ResetSuspectNames deletes. Example: title "Major" and surname "Thomas" store
				// "Major Thomas", which SetSuspectNames later splits back into those two parts.
				PlayerPrefs.SetString ("SuspectBname", suspectTitle + " " + suspectSurname);
				// Writing the static field as well lets the running game see the name at once.
				// This method does not call PlayerPrefs.Save.
				GameDataScript.characterBname = suspectTitle + " " + suspectSurname;
			}
		}
		if (this.name == "SuspectC") {
			suspectTitle = titleText.GetComponent<Text> ().text;
			suspectSurname = surnameText.GetComponent<Text> ().text;
			// The name is joined with one space, and SetSuspectNames splits at the first space, so
			// any space inside the title moves text into the surname on reload. For example, "Lt.
			// Col" with "Stoutheart" is stored as "Lt. Col Stoutheart" and read back as "Lt." and
			// "Col Stoutheart".
			if (titleText.text != string.Empty && surnameText.text != string.Empty) {
				PlayerPrefs.SetString ("SuspectCname", suspectTitle + " " + suspectSurname);
				GameDataScript.characterCname = suspectTitle + " " + suspectSurname;
			}
		}
		if (this.name == "SuspectD") {
			suspectTitle = titleText.GetComponent<Text> ().text;
			suspectSurname = surnameText.GetComponent<Text> ().text;
			if (titleText.text != string.Empty && surnameText.text != string.Empty) {
				PlayerPrefs.SetString ("SuspectDname", suspectTitle + " " + suspectSurname);
				GameDataScript.characterDname = suspectTitle + " " + suspectSurname;
				// Only the SuspectD branch logs the stored result.
				Debug.LogWarning ("SuspectD saved as: " + GameDataScript.characterDname + ".");
			}
		}
		if (this.name == "SuspectE") {
			suspectTitle = titleText.GetComponent<Text> ().text;
			suspectSurname = surnameText.GetComponent<Text> ().text;
			if (titleText.text != string.Empty && surnameText.text != string.Empty) {
				PlayerPrefs.SetString ("SuspectEname", suspectTitle + " " + suspectSurname);
				GameDataScript.characterEname = suspectTitle + " " + suspectSurname;
			}
		}
		if (this.name == "SuspectF") {
			suspectTitle = titleText.GetComponent<Text> ().text;
			suspectSurname = surnameText.GetComponent<Text> ().text;
			if (titleText.text != string.Empty && surnameText.text != string.Empty) {
				PlayerPrefs.SetString ("SuspectFname", suspectTitle + " " + suspectSurname);
				GameDataScript.characterFname = suspectTitle + " " + suspectSurname;
			}
		}
		if (this.name == "SuspectH") {
			suspectTitle = titleText.GetComponent<Text> ().text;
			suspectSurname = surnameText.GetComponent<Text> ().text;
			if (titleText.text != string.Empty && surnameText.text != string.Empty) {
				PlayerPrefs.SetString ("SuspectHname", suspectTitle + " " + suspectSurname);
				GameDataScript.characterHname = suspectTitle + " " + suspectSurname;
			}
		}
		if (this.name == "SuspectI") {
			suspectTitle = titleText.GetComponent<Text> ().text;
			suspectSurname = surnameText.GetComponent<Text> ().text;
			if (titleText.text != string.Empty && surnameText.text != string.Empty) {
				PlayerPrefs.SetString ("SuspectIname", suspectTitle + " " + suspectSurname);
				GameDataScript.characterIname = suspectTitle + " " + suspectSurname;
			}
		}
		if (this.name == "SuspectK") {
			suspectTitle = titleText.GetComponent<Text> ().text;
			suspectSurname = surnameText.GetComponent<Text> ().text;
			if (titleText.text != string.Empty && surnameText.text != string.Empty) {
				// The branches are independent ifs, and the compared names all differ, so one
				// Submit saves at most one suspect.
				PlayerPrefs.SetString ("SuspectKname", suspectTitle + " " + suspectSurname);
				GameDataScript.characterKname = suspectTitle + " " + suspectSurname;
			}
		}
		if (this.name == "SuspectM") {
			suspectTitle = titleText.GetComponent<Text> ().text;
			suspectSurname = surnameText.GetComponent<Text> ().text;
			if (titleText.text != string.Empty && surnameText.text != string.Empty) {
				PlayerPrefs.SetString ("SuspectMname", suspectTitle + " " + suspectSurname);
				GameDataScript.characterMname = suspectTitle + " " + suspectSurname;
			}
		}
		if (this.name == "SuspectN") {
			suspectTitle = titleText.GetComponent<Text> ().text;
			suspectSurname = surnameText.GetComponent<Text> ().text;
			if (titleText.text != string.Empty && surnameText.text != string.Empty) {
				PlayerPrefs.SetString ("SuspectNname", suspectTitle + " " + suspectSurname);
				GameDataScript.characterNname = suspectTitle + " " + suspectSurname;
			}
		}
		if (this.name == "SuspectO") {
			suspectTitle = titleText.GetComponent<Text> ().text;
			suspectSurname = surnameText.GetComponent<Text> ().text;
			if (titleText.text != string.Empty && surnameText.text != string.Empty) {
				PlayerPrefs.SetString ("SuspectOname", suspectTitle + " " + suspectSurname);
				GameDataScript.characterOname = suspectTitle + " " + suspectSurname;
			}
		}
		if (this.name == "SuspectP") {
			suspectTitle = titleText.GetComponent<Text> ().text;
			suspectSurname = surnameText.GetComponent<Text> ().text;
			if (titleText.text != string.Empty && surnameText.text != string.Empty) {
				PlayerPrefs.SetString ("SuspectPname", suspectTitle + " " + suspectSurname);
				GameDataScript.characterPname = suspectTitle + " " + suspectSurname;
			}
		}
		if (this.name == "SuspectQ") {
			suspectTitle = titleText.GetComponent<Text> ().text;
			suspectSurname = surnameText.GetComponent<Text> ().text;
			if (titleText.text != string.Empty && surnameText.text != string.Empty) {
				PlayerPrefs.SetString ("SuspectQname", suspectTitle + " " + suspectSurname);
				GameDataScript.characterQname = suspectTitle + " " + suspectSurname;
			}
		}
		if (this.name == "SuspectS") {
			suspectTitle = titleText.GetComponent<Text> ().text;
			suspectSurname = surnameText.GetComponent<Text> ().text;
			if (titleText.text != string.Empty && surnameText.text != string.Empty) {
				PlayerPrefs.SetString ("SuspectSname", suspectTitle + " " + suspectSurname);
				GameDataScript.characterSname = suspectTitle + " " + suspectSurname;
			}
		}
		// This is the last branch. The method returns nothing, so a caller cannot tell whether a
		// name was saved.
		if (this.name == "SuspectT") {
			suspectTitle = titleText.GetComponent<Text> ().text;
			suspectSurname = surnameText.GetComponent<Text> ().text;
			if (titleText.text != string.Empty && surnameText.text != string.Empty) {
				PlayerPrefs.SetString ("SuspectTname", suspectTitle + " " + suspectSurname);
				GameDataScript.characterTname = suspectTitle + " " + suspectSurname;
			}
		}

	}

	// ================ R E S E T    S U S P E C T ' S    C U S T O M    N A M E S    R O U T I N E =================
	// Called from UI 'Reset' button in Game-Setup.
	public void ResetSuspectNames() {

		// Both stores are cleared: the PlayerPrefs key Submit writes, and the GameDataScript
		// field, which is set to string.Empty. SetSuspectNames treats that empty value as having
		// no custom name.
		if (this.name == "SuspectB") {
			PlayerPrefs.DeleteKey ("SuspectBname");
			GameDataScript.characterBname = string.Empty;
			// The typed title and surname are cleared, so the placeholders show again.
			titleText.text = string.Empty;
			surnameText.text = string.Empty;
			// The defaults go straight to the placeholders as a separate title and surname, so no
			// split is involved and nothing is saved.
			titlePlaceHolder.text = "Ambassador";
			surnamePlaceHolder.text = "Woo";
		}
		if (this.name == "SuspectC") {
			PlayerPrefs.DeleteKey ("SuspectCname");
			GameDataScript.characterCname = string.Empty;
			titleText.text = string.Empty;
			surnameText.text = string.Empty;
			titlePlaceHolder.text = "Frau";
			surnamePlaceHolder.text = "Spillz";
		}
		if (this.name == "SuspectD") {
			PlayerPrefs.DeleteKey ("SuspectDname");
			GameDataScript.characterDname = string.Empty;
			titleText.text = string.Empty;
			surnameText.text = string.Empty;
			titlePlaceHolder.text = "Heiress";
			// A default surname can contain a space, as "Von Pinch" does, and it stays whole
			// because it is set directly. A saved surname also keeps its spaces, since only the
			// first space splits.
			surnamePlaceHolder.text = "Von Pinch";
		}
		if (this.name == "SuspectE") {
			PlayerPrefs.DeleteKey ("SuspectEname");
			GameDataScript.characterEname = string.Empty;
			titleText.text = string.Empty;
			surnameText.text = string.Empty;
			titlePlaceHolder.text = "Master";
			surnamePlaceHolder.text = "Percy";
		}
		if (this.name == "SuspectF") {
			PlayerPrefs.DeleteKey ("SuspectFname");
			GameDataScript.characterFname = string.Empty;
			titleText.text = string.Empty;
			surnameText.text = string.Empty;
			titlePlaceHolder.text = "Doctor";
			surnamePlaceHolder.text = "Weiner";
		}
		if (this.name == "SuspectH") {
			PlayerPrefs.DeleteKey ("SuspectHname");
			GameDataScript.characterHname = string.Empty;
			titleText.text = string.Empty;
			surnameText.text = string.Empty;
			titlePlaceHolder.text = "Madame";
			surnamePlaceHolder.text = "Dreary";
		}
		if (this.name == "SuspectI") {
			PlayerPrefs.DeleteKey ("SuspectIname");
			GameDataScript.characterIname = string.Empty;
			titleText.text = string.Empty;
			surnameText.text = string.Empty;
			titlePlaceHolder.text = "Don";
			surnamePlaceHolder.text = "Amore";
		}
		if (this.name == "SuspectK") {
			PlayerPrefs.DeleteKey ("SuspectKname");
			GameDataScript.characterKname = string.Empty;
			titleText.text = string.Empty;
			surnameText.text = string.Empty;
			titlePlaceHolder.text = "Rector";
			surnamePlaceHolder.text = "Qualms";
		}
		// Resetting one suspect leaves every other suspect's key and name untouched, because only
		// the branch for this object's name runs.
		if (this.name == "SuspectM") {
			PlayerPrefs.DeleteKey ("SuspectMname");
			GameDataScript.characterMname = string.Empty;
			titleText.text = string.Empty;
			surnameText.text = string.Empty;
			titlePlaceHolder.text = "Princess";
			surnamePlaceHolder.text = "Lam";
		}
		if (this.name == "SuspectN") {
			PlayerPrefs.DeleteKey ("SuspectNname");
			GameDataScript.characterNname = string.Empty;
			titleText.text = string.Empty;
			surnameText.text = string.Empty;
			titlePlaceHolder.text = "Major";
			surnamePlaceHolder.text = "Thomas";
		}
		if (this.name == "SuspectO") {
			PlayerPrefs.DeleteKey ("SuspectOname");
			GameDataScript.characterOname = string.Empty;
			titleText.text = string.Empty;
			surnameText.text = string.Empty;
			titlePlaceHolder.text = "Lt.";
			surnamePlaceHolder.text = "Stoutheart";
		}
		if (this.name == "SuspectP") {
			PlayerPrefs.DeleteKey ("SuspectPname");
			GameDataScript.characterPname = string.Empty;
			titleText.text = string.Empty;
			surnameText.text = string.Empty;
			titlePlaceHolder.text = "Airman";
			surnamePlaceHolder.text = "Penelope";
		}
		if (this.name == "SuspectQ") {
			PlayerPrefs.DeleteKey ("SuspectQname");
			GameDataScript.characterQname = string.Empty;
			titleText.text = string.Empty;
			surnameText.text = string.Empty;
			titlePlaceHolder.text = "Lord";
			surnamePlaceHolder.text = "Plaidington";
		}
		if (this.name == "SuspectS") {
			PlayerPrefs.DeleteKey ("SuspectSname");
			GameDataScript.characterSname = string.Empty;
			titleText.text = string.Empty;
			surnameText.text = string.Empty;
			titlePlaceHolder.text = "Ward";
			surnamePlaceHolder.text = "Constance";
		}
		// This is the last branch. Reset logs nothing, unlike SetSuspectNames.
		if (this.name == "SuspectT") {
			PlayerPrefs.DeleteKey ("SuspectTname");
			GameDataScript.characterTname = string.Empty;
			titleText.text = string.Empty;
			surnameText.text = string.Empty;
			titlePlaceHolder.text = "Diva";
			surnamePlaceHolder.text = "LaVoix";
		}
	}
		
	// Update is called once per frame
	void Update () {
		
	}
}
