using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Draws an IMGUI label with an arrow pointing at this object, placed below or above it depending
/// on its screen height.
/// </summary>
public class MarkerTextBox : MonoBehaviour {
	
	private Transform goTransform;
	private Vector3 goScreenPos;
	private Vector3 goViewportPos;
	
	// window
	public int boxWidth;
	public int boxHeight;
	
	public string suspectName;
	
	
	
	public Texture arrow;
	public Texture arrowV;
	
	public GUISkin guiSkin;
	
	void Awake() {
		// cache
		goTransform = GetComponent<Transform>();
	}
	
	void Start () {
		
	}
	
	void OnGUI() {
		GUI.skin = guiSkin;
		
		// Later checks override earlier ones, so the widest matching band wins; for example a
		// 14-character name gets width 220.
		if (suspectName.Length < 10) {
			boxWidth = 150;
			boxHeight = 75;
		}
		
		if (suspectName.Length >= 10) {
			boxWidth = 180;
			boxHeight = 75;
		}
		
		if (suspectName.Length >= 12) {
			boxWidth = 200;
			boxHeight = 75;
		}
		
		if (suspectName.Length >= 13) {
			boxWidth = 220;
			boxHeight = 75;
		}
		
		if (suspectName.Length >= 16) {
			boxWidth = 245;
			boxHeight = 75;
		}
		
		if (suspectName.Length >= 18) {
			boxWidth = 265;
			boxHeight = 75;
		}
		
		if (suspectName.Length >= 20) {
			boxWidth = 290;
			boxHeight = 75;
		}
		
		
		
		
		
		print (boxWidth);
		
		// find center of gameObject in screen space
		goScreenPos = Camera.main.WorldToScreenPoint(goTransform.position);
		goViewportPos = Camera.main.WorldToViewportPoint(goTransform.position);
		
		// Screen coordinates have y upward, so y below 0.5 means the object is in the lower half
		// of the screen.
		goViewportPos.x = goScreenPos.x / Screen.width;
		goViewportPos.y = goScreenPos.y / Screen.height;
		
		print (goViewportPos.y);
		
		// In the lower half the box sits above the object, with the downward arrow under it.
		if (goViewportPos.y < 0.5) {
			
			// start new GUI Group
			GUI.BeginGroup(new Rect(goScreenPos.x - (boxWidth / 2 + 10),  // horizontal offset plus center box
			                        Screen.height - goScreenPos.y - (boxHeight * 2),       // vertical flip and center
			                        boxWidth,  // width of box
			                        boxHeight+60)); // height of box
			
			// arrow
			if (GameDataScript.isIOS) {
				GUI.DrawTexture(new Rect(boxWidth/4, boxHeight - 20, 62, 58), arrow, ScaleMode.StretchToFill);
			}
			
			if (!GameDataScript.isIOS) {
				GUI.DrawTexture(new Rect(boxWidth/2 - 30, boxHeight - 10, 62, 58), arrow, ScaleMode.StretchToFill);
			}
			
			// window for dialog and text
			GUI.Label(new Rect(0, 0, boxWidth, boxHeight), "", guiSkin.customStyles[0]);
			
			// speech
			GUI.Label (new Rect(20, 20, boxWidth-38, 35), suspectName, guiSkin.label);
			
			
			// end group
			GUI.EndGroup();
		}
		
		// In the upper half the box sits below the object, with arrowV above it and the box
		// shifted down by the arrow's 58-pixel height.
		if (goViewportPos.y >= 0.5) {
			
			// start new GUI Group
			GUI.BeginGroup(new Rect(goScreenPos.x - (boxWidth / 2 + 10),  // horizontal offset plus center box
			                        Screen.height - goScreenPos.y + 25,       // vertical flip and center
			                        boxWidth,  // width of box
			                        boxHeight+60)); // height of box
			
			// arrow
			if (GameDataScript.isIOS) {
				GUI.DrawTexture(new Rect(boxWidth/4, 20, 62, 58), arrowV, ScaleMode.StretchToFill);
			}
			
			if (!GameDataScript.isIOS) {
				GUI.DrawTexture(new Rect(boxWidth/2 - 30, 10, 62, 58), arrowV, ScaleMode.StretchToFill);
			}
			
			// window for dialog and text
			GUI.Label(new Rect(0, 58, boxWidth, boxHeight), "", guiSkin.customStyles[0]);
			
			// speech
			GUI.Label (new Rect(20, 78, boxWidth-38, 35), suspectName, guiSkin.label);
			
			// end group
			GUI.EndGroup();
		}
	}
	
	
	
	
	/// <summary>
	/// Clicking the object's collider hides it, which also stops its label drawing.
	/// </summary>
	void OnMouseDown() {
		gameObject.SetActive(false);
	}
	
}
