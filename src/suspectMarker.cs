/*
 * Drives one clickable map marker: setMarkers picks the marker's sprite by matching the sprite
 * shown on a linked character object against sprite pairs held by a SpriteDictionaryScript,
 * OnMouseDown opens a text box over the marker, and Update snaps the marker every frame to a
 * hard-coded position. That position is chosen from three inputs read fresh each frame: the static
 * GameDataScript.EstateMap layout index (0, 1 or 2), this GameObject's own name, and the
 * currentRoom string, which this class only reads. State is held in inspector-set references plus
 * a few cached components; setMarkers must run before the marker's sprite reflects the character,
 * while Update and OnMouseDown do not depend on it having run.
 */
using UnityEngine;

public class suspectMarker : MonoBehaviour{

	/*
	*This Script sets what room and what suspect each marker is based from the prefab
	*/

	public string name;
	/// <summary>
	/// Room label compared exactly and case-sensitively against the room strings in Update, so
	/// whatever sets it must use the same spelling, e.g. "Billiard Room" with its space. A value
	/// that matches no entry for the current layout leaves the marker where it last was.
	/// </summary>
	public string currentRoom;
	/// <summary>
	/// Must carry a MarkerTextBox component, since OnMouseDown fetches it from this object; the
	/// object is only activated and moved, never created, so markers that reference the same object
	/// share one box.
	/// </summary>
	public GameObject TextBox; //this is the kind of clunky. When we click on the prefaab it needs to know which one to make active.
	/// <summary>
	/// Renderer on this marker's own GameObject; filled in by setMarkers and then given the chosen
	/// marker sprite.
	/// </summary>
	private SpriteRenderer sprite;
	/// <summary>
	/// Renderer taken from the character transform in setMarkers; its current sprite is the key
	/// used to choose this marker's sprite.
	/// </summary>
	private SpriteRenderer characterSprite;
	/// <summary>
	/// Object whose displayed sprite identifies who this marker stands for; it needs a
	/// SpriteRenderer for setMarkers to work.
	/// </summary>
	public Transform character;
	/// <summary>
	/// Object expected to carry a SpriteDictionaryScript holding matching character and marker
	/// sprite fields.
	/// </summary>
	public GameObject spriteDictionary;
	private SpriteDictionaryScript spriteDictionaryScript;
	/// <summary>
	/// Cached MysteryManager taken from the GameManager object below by OnAwake; GameManager must
	/// be assigned before that lookup, or the GetComponent call throws.
	/// </summary>
	private MysteryManager gameManager;
	public GameObject GameManager;


	/// <summary>
	/// Looks up the MysteryManager component on the GameManager object and stores it in
	/// gameManager.
	/// </summary>
	void OnAwake(){
		gameManager = GameManager.GetComponent<MysteryManager> ();
	}

	// Finding Markers
	public void setMarkers(){
		sprite = this.gameObject.GetComponent<SpriteRenderer> ();

		// A missing SpriteRenderer on the character leaves characterSprite null, and the first
		// comparison below would then throw.
		characterSprite = character.transform.GetComponent<SpriteRenderer> ();



		// Fetched here rather than at startup, so spriteDictionary must already be assigned
		// whenever setMarkers is called.
		spriteDictionaryScript = spriteDictionary.GetComponent<SpriteDictionaryScript> ();

		// Sprites are compared as asset references through UnityEngine.Object equality, not by
		// image content: if the character shows the asset stored in characterB the marker gets
		// markerB, while a visually identical but separate sprite would not match.
		if (characterSprite.sprite == spriteDictionaryScript.characterB) {
			sprite.sprite = spriteDictionaryScript.markerB;
		}
		if (characterSprite.sprite == spriteDictionaryScript.characterC) {
			sprite.sprite = spriteDictionaryScript.markerC;
		}
		if (characterSprite.sprite == spriteDictionaryScript.characterD) {
			sprite.sprite = spriteDictionaryScript.markerD;
		}
		if (characterSprite.sprite == spriteDictionaryScript.characterE) {
			sprite.sprite = spriteDictionaryScript.markerE;
		}
		if (characterSprite.sprite == spriteDictionaryScript.characterF) {
			sprite.sprite = spriteDictionaryScript.markerF;
		}
		// The listed letters skip some (there are no G, J, L or R pairs), so a character sprite
		// outside these fields never changes the marker.
		if(characterSprite.sprite == spriteDictionaryScript.characterH){
			sprite.sprite = spriteDictionaryScript.markerH;
		}
		if(characterSprite.sprite == spriteDictionaryScript.characterI){
			sprite.sprite = spriteDictionaryScript.markerI;
		}
		if(characterSprite.sprite == spriteDictionaryScript.characterK){
			sprite.sprite = spriteDictionaryScript.markerK;
		}
		if(characterSprite.sprite == spriteDictionaryScript.characterM){
			sprite.sprite = spriteDictionaryScript.markerM;
		}
		if(characterSprite.sprite == spriteDictionaryScript.characterN){
			sprite.sprite = spriteDictionaryScript.markerN;
		}
		if(characterSprite.sprite == spriteDictionaryScript.characterO){
			sprite.sprite = spriteDictionaryScript.markerO;
		}
		if(characterSprite.sprite == spriteDictionaryScript.characterP){
			sprite.sprite = spriteDictionaryScript.markerP;
		}
		if(characterSprite.sprite == spriteDictionaryScript.characterQ){
			sprite.sprite = spriteDictionaryScript.markerQ;
		}
		if(characterSprite.sprite == spriteDictionaryScript.characterS){
			sprite.sprite = spriteDictionaryScript.markerS;
		}
		if(characterSprite.sprite == spriteDictionaryScript.characterT){
			sprite.sprite = spriteDictionaryScript.markerT;
		}


	}

	/// <summary>
	/// Unity calls this when the mouse button is pressed while the pointer is over this object's
	/// collider, so the marker needs a Collider or Collider2D to react. When
	/// GameDataScript.mobileUI is true the body is skipped and no box is opened from here.
	/// </summary>
	void OnMouseDown(){
		//This handles assigning the textBox to the marker on click. https://docs.unity3d.com/ScriptReference/MonoBehaviour.OnMouseDown.html

		if(GameDataScript.mobileUI == false){
			
			// Local alias of the inspector reference; the same object is reused on every click
			// instead of a new one being made.
			GameObject textBox = TextBox;

			// GetComponent finds the script even while the box is still inactive, so fetching it
			// before SetActive works.
			MarkerTextBox textBoxScript = textBox.GetComponent<MarkerTextBox>();

			textBox.SetActive(true);
			// Uses the name field of this script, not the GameObject name, so the label shown
			// comes from that field.
			textBoxScript.suspectName = name;
			// Copies the full world position, z included, so the box lands exactly on the marker;
			// e.g. a marker at (-1.8, -0.6, -0.69) puts the box at that same point.
			textBoxScript.transform.position = this.gameObject.transform.position;

		}

	}


	/// <summary>
	/// Runs once per frame and re-applies the position every time, so anything else that moves this
	/// transform is overwritten on the next frame whenever a table entry matches. The lookup is a
	/// three-level table of layout index, then object name, then room; the branches are plain ifs,
	/// but the names and room strings within each group are distinct, so at most one assignment
	/// fires per frame. An object whose name is not one of the six listed, or an EstateMap value
	/// other than 0, 1 or 2, leaves the position untouched.
	/// </summary>
	void Update(){

		// Layout 0 knows nine rooms, including both Music Room and Parlour; every position here
		// and below shares z = -0.69, so markers always sit at that one depth.
		if (GameDataScript.EstateMap == 0) {
			// Each named marker has its own point inside every room, so markers in one room are
			// drawn apart; e.g. in the Dining Room suspect01Dot goes to (-1.8, -0.6) while
			// suspect02Dot goes to (-3, 0.5).
			if (this.gameObject.name == "suspect01Dot") {
				if (currentRoom == "Dining Room"){
					transform.position = new Vector3(-1.8f, -0.6f, -0.69f);
				}
				if (currentRoom == "Trophy Room"){
					transform.position = new Vector3(-5.5f, 2.5f, -0.69f);
				}
				if (currentRoom == "Music Room"){
					transform.position = new Vector3(-1.6f, 3.4f, -0.69f);
				}
				if (currentRoom == "Study"){
					transform.position = new Vector3(-0.5f, 2f, -0.69f);
				}
				if (currentRoom == "Front Hall"){
					transform.position = new Vector3(1f, 0.7f, -0.69f);
				}
				if (currentRoom == "Parlour"){
					transform.position = new Vector3(1f, -1.8f, -0.69f);
				}
				if (currentRoom == "Billiard Room"){
					transform.position = new Vector3(-2.4f, -1.8f, -0.69f);
				}
				if (currentRoom == "Kitchen"){
					transform.position = new Vector3(-5.5f, -2.7f, -0.69f);
				}
				if (currentRoom == "Drawing Room"){
					transform.position = new Vector3(-5.1f, -0.9f, -0.69f);
				}
			}
			if (this.gameObject.name == "suspect02Dot") {
				if (currentRoom == "Dining Room"){
					transform.position = new Vector3(-3f, 0.5f, -0.69f);
				}
				if (currentRoom == "Trophy Room"){
					transform.position = new Vector3(-3.8f, 1.4f, -0.69f);
				}
				if (currentRoom == "Music Room"){
					transform.position = new Vector3(-2f, 2.3f, -0.69f);
				}
				if (currentRoom == "Study"){
					transform.position = new Vector3(0.1f, 2.1f, -0.69f);
				}
				if (currentRoom == "Front Hall"){
					transform.position = new Vector3(0f, 0.5f, -0.69f);
				}
				if (currentRoom == "Parlour"){
					transform.position = new Vector3(0f, -1.8f, -0.69f);
				}
				if (currentRoom == "Billiard Room"){
					transform.position = new Vector3(-1.6f, -1.8f, -0.69f);
				}
				if (currentRoom == "Kitchen"){
					transform.position = new Vector3(-5.1f, -2f, -0.69f);
				}
				if (currentRoom == "Drawing Room"){
					transform.position = new Vector3(-6.1f, -0.9f, -0.69f);
				}
			}
			if (this.gameObject.name == "suspect03Dot") {
				if (currentRoom == "Dining Room"){
					transform.position = new Vector3(-2.5f, -0.8f, -0.69f);
				}
				if (currentRoom == "Trophy Room"){
					transform.position = new Vector3(-2.8f, 2.2f, -0.69f);
				}
				if (currentRoom == "Music Room"){
					transform.position = new Vector3(-2f, 2.9f, -0.69f);
				}
				if (currentRoom == "Study"){
					transform.position = new Vector3(0.8f, 2.1f, -0.69f);
				}
				if (currentRoom == "Front Hall"){
					transform.position = new Vector3(0f, -0.3f, -0.69f);
				}
				if (currentRoom == "Parlour"){
					transform.position = new Vector3(-0.2f, -2.6f, -0.69f);
				}
				if (currentRoom == "Billiard Room"){
					transform.position = new Vector3(-0.9f, -1.8f, -0.69f);
				}
				if (currentRoom == "Kitchen"){
					transform.position = new Vector3(-4.3f, -1.9f, -0.69f);
				}
				if (currentRoom == "Drawing Room"){
					transform.position = new Vector3(-6.6f, -0.2f, -0.69f);
				}
			}
			if (this.gameObject.name == "suspect04Dot") {
				if (currentRoom == "Dining Room"){
					transform.position = new Vector3(-1f, 0.25f, -0.69f);
				}
				if (currentRoom == "Trophy Room"){
					transform.position = new Vector3(-2.8f, 1.5f, -0.69f);
				}
				if (currentRoom == "Music Room"){
					transform.position = new Vector3(-2f, 1.5f, -0.69f);
				}
				if (currentRoom == "Study"){
					transform.position = new Vector3(0.9f, 1.5f, -0.69f);
				}
				if (currentRoom == "Front Hall"){
					transform.position = new Vector3(1.2f, -0.1f, -0.69f);
				}
				if (currentRoom == "Parlour"){
					transform.position = new Vector3(0f, -3.2f, -0.69f);
				}
				if (currentRoom == "Billiard Room"){
					transform.position = new Vector3(-2.4f, -2.8f, -0.69f);
				}
				if (currentRoom == "Kitchen"){
					transform.position = new Vector3(-3.6f, -2.7f, -0.69f);
				}
				if (currentRoom == "Drawing Room"){
					transform.position = new Vector3(-5.1f, 0.5f, -0.69f);
				}
			}
			if (this.gameObject.name == "suspect05Dot") {
				if (currentRoom == "Dining Room"){
					transform.position = new Vector3(-1f, -0.7f, -0.69f);
				}
				if (currentRoom == "Trophy Room"){
					transform.position = new Vector3(-5f, 1.5f, -0.69f);
				}
				if (currentRoom == "Music Room"){
					transform.position = new Vector3(-1.3f, 1.5f, -0.69f);
				}
				if (currentRoom == "Study"){
					transform.position = new Vector3(-0.4f, 1.5f, -0.69f);
				}
				if (currentRoom == "Front Hall"){
					transform.position = new Vector3(1.1f, -0.9f, -0.69f);
				}
				if (currentRoom == "Parlour"){
					transform.position = new Vector3(0.8f, -3.2f, -0.69f);
				}
				if (currentRoom == "Billiard Room"){
					transform.position = new Vector3(-1.5f, -3.3f, -0.69f);
				}
				if (currentRoom == "Kitchen"){
					transform.position = new Vector3(-5f, -3.2f, -0.69f);
				}
				if (currentRoom == "Drawing Room"){
					transform.position = new Vector3(-5.9f, 0.6f, -0.69f);
				}
			}
			// The detective marker uses the same room list with its own offsets; e.g. currentRoom
			// "Study" on layout 0 puts it at (0.2, 1.5, -0.69).
			if (this.gameObject.name == "detectiveDot") {
				if (currentRoom == "Dining Room"){
					transform.position = new Vector3(-3.75f, 0f, -0.69f);
				}
				if (currentRoom == "Trophy Room"){
					transform.position = new Vector3(-4.4f, 2.3f, -0.69f);
				}
				if (currentRoom == "Music Room"){
					transform.position = new Vector3(-1.2f, 2.7f, -0.69f);
				}
				if (currentRoom == "Study"){
					transform.position = new Vector3(0.2f, 1.5f, -0.69f);
				}
				if (currentRoom == "Front Hall"){
					transform.position = new Vector3(0.1f, -0.9f, -0.69f);
				}
				if (currentRoom == "Parlour"){
					transform.position = new Vector3(1.5f, -2.7f, -0.69f);
				}
				if (currentRoom == "Billiard Room"){
					transform.position = new Vector3(-0.7f, -2.7f, -0.69f);
				}
				if (currentRoom == "Kitchen"){
					transform.position = new Vector3(-4.2f, -3.2f, -0.69f);
				}
				if (currentRoom == "Drawing Room"){
					transform.position = new Vector3(-4.8f, -0.2f, -0.69f);
				}
			}
		}
		
		// Layout 1 has a Gallery and no Music Room, so a marker whose currentRoom is "Music Room"
		// keeps its previous position while this layout is active.
		if (GameDataScript.EstateMap == 1) {
			if (this.gameObject.name == "suspect01Dot") {
				if (currentRoom == "Dining Room"){
					transform.position = new Vector3(0.61f, -1.13f, -0.69f);
				}
				if (currentRoom == "Trophy Room"){
					transform.position = new Vector3(-3.85f, 2.62f, -0.69f);
				}
				if (currentRoom == "Parlour"){
					transform.position = new Vector3(-3.06f, -1.27f, -0.69f);
				}
				if (currentRoom == "Study"){
					transform.position = new Vector3(2.15f, 1.1f, -0.69f);
				}
				if (currentRoom == "Front Hall"){
					transform.position = new Vector3(-1.67f, 2.63f, -0.69f);
				}
				if (currentRoom == "Gallery"){
					transform.position = new Vector3(-0.21f, 0.74f, -0.69f);
				}
				if (currentRoom == "Billiard Room"){
					transform.position = new Vector3(-5.51f, -1.1f, -0.69f);
				}
				if (currentRoom == "Kitchen"){
					transform.position = new Vector3(-0.09f, 2.68f, -0.69f);
				}
				if (currentRoom == "Drawing Room"){
					transform.position = new Vector3(-6.02f, 1.06f, -0.69f);
				}
			}
			// Worked case: with EstateMap 1, this object named suspect02Dot and currentRoom
			// "Kitchen", the matching branch places the marker at (0.74, 2.85, -0.69).
			if (this.gameObject.name == "suspect02Dot") {
				if (currentRoom == "Dining Room"){
					transform.position = new Vector3(2.66f, -1.35f, -0.69f);
				}
				if (currentRoom == "Trophy Room"){
					transform.position = new Vector3(-2.75f, 2.57f, -0.69f);
				}
				if (currentRoom == "Parlour"){
					transform.position = new Vector3(-3.79f, -1.28f, -0.69f);
				}
				if (currentRoom == "Study"){
					transform.position = new Vector3(2.21f, -0.29f, -0.69f);
				}
				if (currentRoom == "Front Hall"){
					transform.position = new Vector3(-1.76f, 0.35f, -0.69f);
				}
				if (currentRoom == "Gallery"){
					transform.position = new Vector3(1.33f, 0.93f, -0.69f);
				}
				if (currentRoom == "Billiard Room"){
					transform.position = new Vector3(-4.78f, -1.09f, -0.69f);
				}
				if (currentRoom == "Kitchen"){
					transform.position = new Vector3(0.74f, 2.85f, -0.69f);
				}
				if (currentRoom == "Drawing Room"){
					transform.position = new Vector3(-5.41f, 1.11f, -0.69f);
				}
			}
			if (this.gameObject.name == "suspect03Dot") {
				if (currentRoom == "Dining Room"){
					transform.position = new Vector3(2.72f, -2.08f, -0.69f);
				}
				if (currentRoom == "Trophy Room"){
					transform.position = new Vector3(-3.92f, 1.3f, -0.69f);
				}
				if (currentRoom == "Parlour"){
					transform.position = new Vector3(-3.42f, -2.2f, -0.69f);
				}
				if (currentRoom == "Study"){
					transform.position = new Vector3(2.8f, -0.32f, -0.69f);
				}
				if (currentRoom == "Front Hall"){
					transform.position = new Vector3(-1.45f, -0.32f, -0.69f);
				}
				if (currentRoom == "Gallery"){
					transform.position = new Vector3(1.3f, -0.04f, -0.69f);
				}
				if (currentRoom == "Billiard Room"){
					transform.position = new Vector3(-4.63f, -2.17f, -0.69f);
				}
				if (currentRoom == "Kitchen"){
					transform.position = new Vector3(1.9f, 2.13f, -0.69f);
				}
				if (currentRoom == "Drawing Room"){
					transform.position = new Vector3(-4.82f, 0.98f, -0.69f);
				}
			}
			if (this.gameObject.name == "suspect04Dot") {
				if (currentRoom == "Dining Room"){
					transform.position = new Vector3(1.97f, -2.48f, -0.69f);
				}
				if (currentRoom == "Trophy Room"){
					transform.position = new Vector3(-2.55f, 1.4f, -0.69f);
				}
				if (currentRoom == "Parlour"){
					transform.position = new Vector3(-3f, -2.7f, -0.69f);
				}
				if (currentRoom == "Study"){
					transform.position = new Vector3(3.13f, 0.31f, -0.69f);
				}
				if (currentRoom == "Front Hall"){
					transform.position = new Vector3(-0.69f, 0.31f, -0.69f);
				}
				if (currentRoom == "Gallery"){
					transform.position = new Vector3(0.6f, -0.23f, -0.69f);
				}
				if (currentRoom == "Billiard Room"){
					transform.position = new Vector3(-5.56f, -2.7f, -0.69f);
				}
				if (currentRoom == "Kitchen"){
					transform.position = new Vector3(1.56f, 2.82f, -0.69f);
				}
				if (currentRoom == "Drawing Room"){
					transform.position = new Vector3(-6.07f, 0.1f, -0.69f);
				}
			}
			if (this.gameObject.name == "suspect05Dot") {
				if (currentRoom == "Dining Room"){
					transform.position = new Vector3(0.61f, -2f, -0.69f);
				}
				if (currentRoom == "Trophy Room"){
					transform.position = new Vector3(-3.61f, 0.59f, -0.69f);
				}
				if (currentRoom == "Parlour"){
					transform.position = new Vector3(-3.79f, -2.71f, -0.69f);
				}
				if (currentRoom == "Study"){
					transform.position = new Vector3(2.79f, 0.98f, -0.69f);
				}
				if (currentRoom == "Front Hall"){
					transform.position = new Vector3(-1.03f, 2.12f, -0.69f);
				}
				if (currentRoom == "Gallery"){
					transform.position = new Vector3(0.47f, 1.07f, -0.69f);
				}
				if (currentRoom == "Billiard Room"){
					transform.position = new Vector3(-4.98f, -2.68f, -0.69f);
				}
				if (currentRoom == "Kitchen"){
					transform.position = new Vector3(1.13f, 1.91f, -0.69f);
				}
				if (currentRoom == "Drawing Room"){
					transform.position = new Vector3(-5.45f, -0.3f, -0.69f);
				}
			}
			if (this.gameObject.name == "detectiveDot") {
				if (currentRoom == "Dining Room"){
					transform.position = new Vector3(1.7f, -1.15f, -0.69f);
				}
				if (currentRoom == "Trophy Room"){
					transform.position = new Vector3(-2.9f, 0.76f, -0.69f);
				}
				if (currentRoom == "Parlour"){
					transform.position = new Vector3(-3.42f, -0.77f, -0.69f);
				}
				if (currentRoom == "Study"){
					transform.position = new Vector3(1.86f, 0.39f, -0.69f);
				}
				if (currentRoom == "Front Hall"){
					transform.position = new Vector3(-1.36f, -1.26f, -0.69f);
				}
				// Gallery entries exist only under layout 1; layouts 0 and 2 have no branch for
				// that room string, so a marker in the Gallery is not moved there.
				if (currentRoom == "Gallery"){
					transform.position = new Vector3(-0.14f, 0.01f, -0.69f);
				}
				if (currentRoom == "Billiard Room"){
					transform.position = new Vector3(-5.61f, -2.09f, -0.69f);
				}
				if (currentRoom == "Kitchen"){
					transform.position = new Vector3(0.19f, 1.89f, -0.69f);
				}
				if (currentRoom == "Drawing Room"){
					transform.position = new Vector3(-4.86f, -0.18f, -0.69f);
				}
			}
		}
		
		
		// Layout 2 has a Grand Ballroom and no Parlour, so a currentRoom of "Parlour" or "Gallery"
		// matches nothing here and the marker stays where it was.
		if (GameDataScript.EstateMap == 2) {
			if (this.gameObject.name == "suspect01Dot") {
				if (currentRoom == "Dining Room"){
					transform.position = new Vector3(1.67f, 3.08f, -0.69f);
				}
				if (currentRoom == "Trophy Room"){
					transform.position = new Vector3(2.1f, -0.37f, -0.69f);
				}
				if (currentRoom == "Music Room"){
					transform.position = new Vector3(-5.29f, 2.21f, -0.69f);
				}
				if (currentRoom == "Study"){
					transform.position = new Vector3(3.5f, 1.24f, -0.69f);
				}
				if (currentRoom == "Front Hall"){
					transform.position = new Vector3(-2.43f, 3.31f, -0.69f);
				}
				// Grand Ballroom appears only under layout 2; layouts 0 and 1 leave a marker with
				// this room where it last was.
				if (currentRoom == "Grand Ballroom"){
					transform.position = new Vector3(-2.43f, 0.87f, -0.69f);
				}
				if (currentRoom == "Billiard Room"){
					transform.position = new Vector3(-4.15f, -0.86f, -0.69f);
				}
				if (currentRoom == "Kitchen"){
					transform.position = new Vector3(3.5f, 2.04f, -0.69f);
				}
				if (currentRoom == "Drawing Room"){
					transform.position = new Vector3(-3.89f, 2.21f, -0.69f);
				}
			}
			if (this.gameObject.name == "suspect02Dot") {
				if (currentRoom == "Dining Room"){
					transform.position = new Vector3(1.61f, 0.62f, -0.69f);
				}
				if (currentRoom == "Trophy Room"){
					transform.position = new Vector3(1.39f, -0.8f, -0.69f);
				}
				if (currentRoom == "Music Room"){
					transform.position = new Vector3(-6.1f, 0.62f, -0.69f);
				}
				if (currentRoom == "Study"){
					transform.position = new Vector3(2.44f, 1.23f, -0.69f);
				}
				if (currentRoom == "Front Hall"){
					transform.position = new Vector3(-0.14f, 2.59f, -0.69f);
				}
				if (currentRoom == "Grand Ballroom"){
					transform.position = new Vector3(-0.14f, 0.87f, -0.69f);
				}
				if (currentRoom == "Billiard Room"){
					transform.position = new Vector3(-4.18f, -1.59f, -0.69f);
				}
				if (currentRoom == "Kitchen"){
					transform.position = new Vector3(2.46f, 3.06f, -0.69f);
				}
				if (currentRoom == "Drawing Room"){
					transform.position = new Vector3(-4.44f, 0.62f, -0.69f);
				}
			}
			if (this.gameObject.name == "suspect03Dot") {
				if (currentRoom == "Dining Room"){
					transform.position = new Vector3(1.08f, 0.96f, -0.69f);
				}
				if (currentRoom == "Trophy Room"){
					transform.position = new Vector3(2.91f, -1.6f, -0.69f);
				}
				if (currentRoom == "Music Room"){
					transform.position = new Vector3(-5.43f, 0.96f, -0.69f);
				}
				if (currentRoom == "Study"){
					transform.position = new Vector3(3.52f, 0.61f, -0.69f);
				}
				if (currentRoom == "Front Hall"){
					transform.position = new Vector3(-2.02f, 2.58f, -0.69f);
				}
				if (currentRoom == "Grand Ballroom"){
					transform.position = new Vector3(-1.74f, 1.24f, -0.69f);
				}
				if (currentRoom == "Billiard Room"){
					transform.position = new Vector3(-5.64f, -1.76f, -0.69f);
				}
				if (currentRoom == "Kitchen"){
					transform.position = new Vector3(3.03f, 2.89f, -0.69f);
				}
				if (currentRoom == "Drawing Room"){
					transform.position = new Vector3(-3.93f, 0.96f, -0.69f);
				}
			}
			if (this.gameObject.name == "suspect04Dot") {
				if (currentRoom == "Dining Room"){
					transform.position = new Vector3(1.69f, 2.33f, -0.69f);
				}
				if (currentRoom == "Trophy Room"){
					transform.position = new Vector3(2.95f, -0.98f, -0.69f);
				}
				if (currentRoom == "Music Room"){
					transform.position = new Vector3(-6.12f, 2.33f, -0.69f);
				}
				if (currentRoom == "Study"){
					transform.position = new Vector3(2.39f, 0.63f, -0.69f);
				}
				if (currentRoom == "Front Hall"){
					transform.position = new Vector3(-0.55f, 3.25f, -0.69f);
				}
				if (currentRoom == "Grand Ballroom"){
					// Worked case: with EstateMap 2, suspect04Dot in the Grand Ballroom ends up at
					// (-0.55, -1.44, -0.69), below the other suspects' ballroom points.
					transform.position = new Vector3(-0.55f, -1.44f, -0.69f);
				}
				if (currentRoom == "Billiard Room"){
					transform.position = new Vector3(-4.81f, -1.85f, -0.69f);
				}
				if (currentRoom == "Kitchen"){
					transform.position = new Vector3(3.55f, 3.08f, -0.69f);
				}
				if (currentRoom == "Drawing Room"){
					transform.position = new Vector3(-4.46f, 2.27f, -0.69f);
				}
			}
			if (this.gameObject.name == "suspect05Dot") {
				if (currentRoom == "Dining Room"){
					transform.position = new Vector3(1.13f, 2.72f, -0.69f);
				}
				if (currentRoom == "Trophy Room"){
					transform.position = new Vector3(2.21f, -1.68f, -0.69f);
				}
				if (currentRoom == "Music Room"){
					transform.position = new Vector3(-5.34f, 2.86f, -0.69f);
				}
				if (currentRoom == "Study"){
					transform.position = new Vector3(2.94f, 1.26f, -0.69f);
				}
				if (currentRoom == "Front Hall"){
					transform.position = new Vector3(-0.81f, 2.34f, -0.69f);
				}
				if (currentRoom == "Grand Ballroom"){
					transform.position = new Vector3(-2.94f, -0.68f, -0.69f);
				}
				if (currentRoom == "Billiard Room"){
					transform.position = new Vector3(-4.89f, -0.82f, -0.69f);
				}
				if (currentRoom == "Kitchen"){
					transform.position = new Vector3(2.94f, 1.98f, -0.69f);
				}
				if (currentRoom == "Drawing Room"){
					transform.position = new Vector3(-3.86f, 3.1f, -0.69f);
				}
			}
			// Last group: as with the suspects, a detective whose currentRoom is not among layout
			// 2's nine rooms is left in place.
			if (this.gameObject.name == "detectiveDot") {
				if (currentRoom == "Dining Room"){
					transform.position = new Vector3(0.53f, 1.69f, -0.69f);
				}
				if (currentRoom == "Trophy Room"){
					transform.position = new Vector3(1.44f, -1.6f, -0.69f);
				}
				if (currentRoom == "Music Room"){
					transform.position = new Vector3(-6f, 2.97f, -0.69f);
				}
				if (currentRoom == "Study"){
					transform.position = new Vector3(2.95f, 0.52f, -0.69f);
				}
				if (currentRoom == "Front Hall"){
					transform.position = new Vector3(-2.61f, 2.25f, -0.69f);
				}
				if (currentRoom == "Grand Ballroom"){
					transform.position = new Vector3(-1.72f, -1.59f, -0.69f);
				}
				if (currentRoom == "Billiard Room"){
					transform.position = new Vector3(-5.6f, -0.78f, -0.69f);
				}
				if (currentRoom == "Kitchen"){
					transform.position = new Vector3(2.36f, 2.14f, -0.69f);
				}
				if (currentRoom == "Drawing Room"){
					transform.position = new Vector3(-4.44f, 2.89f, -0.69f);
				}
			}
		}
	}

} // end of the class
