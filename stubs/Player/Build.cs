// Stand-in for the Unity editor's scene files: helpers that create a scene's objects in code, with
// the names, tags, components and Inspector references the scripts look up.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public static class Build
{
	static readonly Dictionary<string, Sprite> sprites = new Dictionary<string, Sprite>();

	/// <summary>A new object under parent (or at the root), active or not, with a tag.</summary>
	public static GameObject Obj(string name, GameObject parent = null, bool active = true, string tag = null)
	{
		var o = new GameObject(name);
		if (parent != null) o.transform.SetParent(parent.transform);
		if (tag != null) o.tag = tag;
		if (!active) o.SetActive(false);
		return o;
	}

	/// <summary>Adds a component and sets its Inspector fields.</summary>
	public static T Add<T>(GameObject o, Action<T> set = null) where T : Component, new()
	{
		T c = o.AddComponent<T>();
		set?.Invoke(c);
		return c;
	}

	/// <summary>An object holding a Text.</summary>
	public static GameObject Label(string name, GameObject parent, string text = "", bool active = true)
	{
		var o = Obj(name, parent, active);
		Add<Text>(o, t => t.text = text);
		return o;
	}

	/// <summary>A button wired to the method the Inspector would name, with a child Text label.</summary>
	public static GameObject Btn(string name, GameObject parent, UnityAction onClick, string label = null, bool active = true)
	{
		var o = Obj(name, parent, active);
		Add<Image>(o);
		var button = Add<Button>(o);
		if (onClick != null) button.onClick.AddListener(onClick);
		if (label != null) Label(name + "Label", o, label);
		return o;
	}

	/// <summary>A blank placeholder sprite; one per name, so references compare as in the editor.</summary>
	public static Sprite Art(string name)
	{
		if (!sprites.TryGetValue(name, out Sprite s)) sprites[name] = s = new Sprite(name);
		return s;
	}

	/// <summary>An object with a SpriteRenderer, and a BoxCollider2D when clickable.</summary>
	public static GameObject Sprite(string name, GameObject parent = null, bool active = true, bool collider = false, string art = null, string tag = null)
	{
		var o = Obj(name, parent, active, tag);
		Add<SpriteRenderer>(o, r => r.sprite = art == null ? null : Art(art));
		if (collider) Add<BoxCollider2D>(o);
		return o;
	}
}
