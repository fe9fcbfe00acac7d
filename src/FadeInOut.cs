using UnityEngine;

/// <summary>
/// Draws a full-screen black overlay whose alpha moves toward a target at a fixed rate per second.
/// A single texel is recoloured and stretched across the screen.
/// </summary>
public class FadeInOut : MonoBehaviour {
	
	private Texture2D m_FadeTexture;
	private GUIStyle m_BackgroundStyle = new GUIStyle();
	private Color m_CurrentScreenOverlayColor = new Color(0.0f, 0.0f, 0.0f, 0.0f);
	private Color m_TargetScreenOverlayColor = new Color(0.0f, 0.0f, 0.0f, 0.0f);
	private Color m_DeltaColor = new Color(0.0f, 0.0f, 0.0f, 0.0f);
	private int m_FadeGUIDepth = -1000;
	public bool finishedFading;
	
	private void Awake() {
		// A 1x1 texture is enough because the style background stretches it over the whole label
		// rect.
		m_FadeTexture = new Texture2D(1, 1);
		m_BackgroundStyle.normal.background = m_FadeTexture;
		SetScreenOverlayColor(m_CurrentScreenOverlayColor);
	}
	
	/// <summary>
	/// Starts fully transparent and reaches opaque black in 5 seconds.
	/// </summary>
	public void FadeIn() {
		finishedFading = false;
		SetScreenOverlayColor(new Color (0.0f,0.0f,0.0f,0.0f));
		StartFade(new Color (0.0f,0.0f,0.0f,1.0f), 5);
	}
	
	//for fading out
	public void FadeOut() {
		finishedFading = false;

		SetScreenOverlayColor(new Color (0.0f,0.0f,0.0f,1.0f));
		StartFade(new Color (0.0f,0.0f,0.0f,0.0f), 5);
	}
	
	private void OnGUI() {
		//If we need to actually fade the screen  then... fade the screen. 
		if (m_CurrentScreenOverlayColor != m_TargetScreenOverlayColor) {
			//If we are able to set the color of the screen in one frame, just do it.
			if (Mathf.Abs(m_CurrentScreenOverlayColor.a - m_TargetScreenOverlayColor.a) < Mathf.Abs(m_DeltaColor.a) * Time.deltaTime) {
				// Snaps once the remaining alpha gap is smaller than one frame's step, so alpha
				// lands exactly on the target and the inequality check above stops firing.
				m_CurrentScreenOverlayColor = m_TargetScreenOverlayColor;
				SetScreenOverlayColor(m_CurrentScreenOverlayColor);
				m_DeltaColor = new Color(0.0f, 0.0f, 0.0f, 0.0f);
				finishedFading = true;
			}
			// Otherwise, gradually change the color. 
			else {
				// Example: fading 0 to 1 over 5 s gives a delta alpha of 0.2 per second, about
				// 0.0033 per frame at 60 fps.
				SetScreenOverlayColor(m_CurrentScreenOverlayColor + m_DeltaColor * Time.deltaTime);
			}
		}
		
		//If the screen is not totally transparent then draw the texture all over the screen to make it fade.
		if (m_CurrentScreenOverlayColor.a > 0.0f) {
			// Lower GUI.depth draws on top, so -1000 keeps the overlay above other OnGUI output.
			GUI.depth = m_FadeGUIDepth;
			GUI.Label(new Rect(-10, -10, Screen.width+10, Screen.height+10), m_FadeTexture, m_BackgroundStyle);
		}
	}
	
	//Sets the color of the screen overlay  instantly
	public void SetScreenOverlayColor(Color newScreenOverlayColor) {     
		m_CurrentScreenOverlayColor = newScreenOverlayColor;
		// SetPixel only changes the CPU copy. Apply uploads it, and without it the overlay keeps
		// its old colour.
		m_FadeTexture.SetPixel(0, 0, m_CurrentScreenOverlayColor);
		m_FadeTexture.Apply();                      
	}           
	
	//Fades the screen in or out  depending on the input
	public void StartFade(Color newScreenOverlayColor, float fadeDuration) {
		//If the duration of the fade is 0 or less then just set the color instantly.
		if (fadeDuration <= 0.0f) {
			SetScreenOverlayColor(newScreenOverlayColor);
		}
		else {  
			//Otherwise figure out how to get there in the correct amount of time.                
			m_TargetScreenOverlayColor = newScreenOverlayColor;
			// Rate is per second and is scaled by Time.deltaTime in OnGUI, so the fade length does
			// not depend on frame rate.
			m_DeltaColor = (m_TargetScreenOverlayColor - m_CurrentScreenOverlayColor) / fadeDuration;
		}   
		
		if(newScreenOverlayColor == m_CurrentScreenOverlayColor)
		finishedFading = true;
	}
}
