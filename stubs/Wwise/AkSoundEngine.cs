// Stand-in for the Wwise sound engine: no sound is played; each posted event shows on the screen
// output as a sound cue, RTPC values are kept per name, banks get ids.
using System.Collections.Generic;
using UnityEngine;

public enum AkActionOnEventType { AkActionOnEventType_Stop, AkActionOnEventType_Pause, AkActionOnEventType_Resume }

public enum AkCurveInterpolation { AkCurveInterpolation_Sine }

public static class AkSoundEngine
{
	static readonly Dictionary<string, float> rtpcValues = new Dictionary<string, float>();
	static readonly Dictionary<string, uint> banks = new Dictionary<string, uint>();
	static readonly Dictionary<uint, string> eventNames = new Dictionary<uint, string>();

	public static uint LoadBank(string name, int memPoolId, out uint bankID)
	{
		if (!banks.TryGetValue(name, out bankID))
			banks[name] = bankID = (uint)banks.Count + 1;
		return bankID;
	}

	public static uint PostEvent(string eventName, GameObject gameObject)
	{
		Engine.Screen("[sound] " + eventName);
		return GetIDFromString(eventName);
	}

	public static void SetRTPCValue(string name, float value) { rtpcValues[name] = value; }

	/// <summary>The value last set for an RTPC (the stand-in's read-back).</summary>
	public static float GetRTPCValue(string name) { return rtpcValues.TryGetValue(name, out float v) ? v : 0; }

	public static uint GetIDFromString(string name)
	{
		uint hash = 2166136261;
		foreach (char c in name.ToLowerInvariant()) hash = (hash ^ c) * 16777619;
		eventNames[hash] = name;
		return hash;
	}

	public static void ExecuteActionOnEvent(uint eventId, AkActionOnEventType action, GameObject gameObject, int transitionDuration, AkCurveInterpolation curve)
	{
		string name;
		eventNames.TryGetValue(eventId, out name);
		Engine.Screen("[sound] " + action.ToString().Replace("AkActionOnEventType_", "").ToLowerInvariant() + " " + name);
	}
}
