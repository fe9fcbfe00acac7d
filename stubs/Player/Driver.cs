// Stand-in for the Unity player: registers the scenes built in code, runs frames and carries out
// the player's commands: click, type, slide, toggle, wait, look, quit.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Driver
{
	/// <summary>Frames each command runs after it acts, as the time a click takes.</summary>
	const int FramesPerCommand = 6;

	/// <summary>Starts the player afresh: as a new process, the game's static fields hold their initial values.</summary>
	public static void Boot()
	{
		foreach (var type in typeof(GameDataScript).Assembly.GetTypes().Where(t => !t.IsGenericTypeDefinition))
		{
			foreach (var field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				if (!field.IsLiteral && !field.IsInitOnly) field.SetValue(null, null);
			type.TypeInitializer?.Invoke(null, null);
		}
		Engine.Reset();
		Engine.RegisterScene("Splash", SplashScene.Build);
		Engine.RegisterScene("Menu", MenuScene.Build);
		Engine.RegisterScene("Map", MapScene.Build);
		Engine.RegisterScene("mobileMap", MapScene.Build);
		Engine.LoadScene("Splash");
	}

	/// <summary>Carries out one command line; false once the player has quit.</summary>
	public static bool Command(string line)
	{
		string[] words = line.Trim().Split(' ');
		string verb = words[0];
		string rest = line.Trim().Substring(verb.Length).Trim();
		switch (verb)
		{
			case "": break;
			case "quit": return false;
			case "look": Look(); return true;
			case "wait": Engine.Run(float.Parse(rest, System.Globalization.CultureInfo.InvariantCulture)); return !Engine.QuitRequested;
			case "click": Click(rest); break;
			case "type":
				int space = rest.IndexOf(' ');
				string name = space < 0 ? rest : rest.Substring(0, space);
				var text = Find(name)?.GetComponentInChildren<Text>();
				if (text == null) Engine.Screen("no input field " + name);
				else text.text = space < 0 ? "" : rest.Substring(space + 1);
				break;
			case "slide":
				var slider = Find(words.Length > 1 ? words[1] : "")?.GetComponent<Slider>();
				if (slider == null || words.Length < 3) Engine.Screen("no slider " + rest);
				else slider.value = float.Parse(words[2], System.Globalization.CultureInfo.InvariantCulture);
				break;
			case "toggle":
				var toggle = Find(rest)?.GetComponent<Toggle>();
				if (toggle == null) Engine.Screen("no toggle " + rest);
				else toggle.isOn = !toggle.isOn;
				break;
			default: Engine.Screen("commands: click NAME, type NAME TEXT, slide NAME VALUE, toggle NAME, wait SECONDS, look, quit"); break;
		}
		for (int i = 0; i < FramesPerCommand && !Engine.QuitRequested; i++) Engine.Frame();
		return !Engine.QuitRequested;
	}

	static GameObject Find(string name) { return Engine.Objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy); }

	static bool Clickable(GameObject o, List<GameObject> covers)
	{
		var button = o.GetComponent<Button>();
		if (button != null && button.isActiveAndEnabled && button.interactable) return true;
		var collider = o.GetComponent<Collider2D>();
		if (o.GetComponent<SpriteRenderer>() != null && covers.Any(c => c != o)) return false;
		return collider != null && collider.enabled && o.GetComponents<MonoBehaviour>().Any(b => b.enabled && (Engine.Handles(b, "OnMouseDown") || Engine.Handles(b, "OnMouseUp")));
	}

	/// <summary>Sprites whose enabled collider covers the screen: the sprites under them get no clicks; text boxes and UI lie above.</summary>
	static List<GameObject> Covers()
	{
		return Engine.Objects.Where(c => c.activeInHierarchy && c.GetComponent<SpriteRenderer>() != null && c.GetComponent<BoxCollider2D>() is BoxCollider2D box
			&& box.enabled && box.size.x * 100 >= Screen.width && box.size.y * 100 >= Screen.height).ToList();
	}

	/// <summary>A click on the active object of that name: its button, or the mouse down and up on its collider.</summary>
	static void Click(string name)
	{
		var covers = Covers();
		var target = Engine.Objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy && Clickable(o, covers));
		if (target == null) { Engine.Screen("nothing to click named " + name); return; }
		var button = target.GetComponent<Button>();
		if (button != null && button.isActiveAndEnabled && button.interactable) { button.onClick.Invoke(); return; }
		target.SendMessage("OnMouseDown");
		if (!target.activeInHierarchy) return;
		target.SendMessage("OnMouseUp");
	}

	/// <summary>Prints the screen: each active text and GUI label with its object's name, then what can be clicked.</summary>
	public static void Look()
	{
		foreach (var o in Engine.Objects.Where(o => o.activeInHierarchy))
			foreach (var t in o.GetComponents<Text>())
				if (t.enabled && t.text != "") Engine.Screen(o.name + ": " + t.text);
		foreach (var label in Engine.GuiLabels)
			Engine.Screen((label.Key == null ? "" : label.Key.name) + ": " + label.Value);
		var covers = Covers();
		Engine.Screen("[click] " + string.Join(", ", Engine.Objects.Where(o => o.activeInHierarchy && Clickable(o, covers)).Select(o => o.name)));
	}
}
