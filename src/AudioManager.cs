/*
 * Wraps the Wwise AkSoundEngine calls the game uses. It loads the SFX and MUS sound banks once. It
 * posts named events on a given object, and it stops, pauses or resumes a named event with a
 * sine-curve fade. The object survives scene loads, and scripts such as Character find it by name
 * and pass event names built from strings.
 */
using UnityEngine;

public class AudioManager : MonoBehaviour
{
    uint bankID;
    public GameObject currentRoom;
    public GameObject leftRoom;
    public GameObject rightRoom;

    void Awake()
    {
        // Keeps this object across scene loads so the loaded banks and any playing events carry on
        // between scenes.
        DontDestroyOnLoad(transform.gameObject);
    }
    // Use this for initialization
    void Start()
    {
        // Both loads write the same field, so after Start bankID holds the MUS bank's id.
        AkSoundEngine.LoadBank("SFX", -1, out bankID);
        AkSoundEngine.LoadBank("MUS", -1, out bankID);
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void PlayEvent(string eventName, GameObject gameObject)
    {
        AkSoundEngine.PostEvent(eventName, gameObject);

    }

    public void StopEvent(string eventName, int fadeOut)
    {
        // The name is hashed to the same id PostEvent uses; fadeOut is the transition time passed
        // straight to the sound engine.
        uint myEvent = AkSoundEngine.GetIDFromString(eventName);
        // A null object applies the action to the event on every object it was posted on.
        AkSoundEngine.ExecuteActionOnEvent(myEvent, AkActionOnEventType.AkActionOnEventType_Stop, null, fadeOut, AkCurveInterpolation.AkCurveInterpolation_Sine);
    }

    public void PauseEvent(string eventName, int fadeOut)
    {
        uint myEvent = AkSoundEngine.GetIDFromString(eventName);
        AkSoundEngine.ExecuteActionOnEvent(myEvent, AkActionOnEventType.AkActionOnEventType_Pause, null, fadeOut, AkCurveInterpolation.AkCurveInterpolation_Sine);
    }

    public void ResumeEvent(string eventName, int fadeOut)
    {
        uint myEvent = AkSoundEngine.GetIDFromString(eventName);
        AkSoundEngine.ExecuteActionOnEvent(myEvent, AkActionOnEventType.AkActionOnEventType_Resume, null, fadeOut, AkCurveInterpolation.AkCurveInterpolation_Sine);
    }
}
