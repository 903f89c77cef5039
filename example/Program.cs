// The start: does the engine's part for the table. It builds the table's scene objects as the scene
// would hold them, runs the frame loop and takes typed button presses, printing the screen as text.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Table
{
	static readonly string[] Hidden = { "youWinText", "youWinCube", "youLoseText", "youLoseCube", "bustedText", "bustedCube",
		"pushText", "pushCube", "dBJText", "dBJCube", "pBJText", "pBJCube", "playerTextMesh", "dealerTextMesh",
		"textBackingPlayer", "textBackingDealer" };

	/// <summary>2 to 9 four times each, sixteen 10s and four aces as 11.</summary>
	public static readonly int[] StandardDeck = Enumerable.Range(2, 8).SelectMany(v => Enumerable.Repeat(v, 4))
		.Concat(Enumerable.Repeat(10, 16)).Concat(Enumerable.Repeat(11, 4)).ToArray();

	/// <summary>Launches the table afresh: the prefs from prefsPath, the ad manager, then Deal1 with
	/// every scene field filled by a blank object named after the field.</summary>
	public static Deal1 Build(int width, int height, string prefsPath, int[] deckValues = null)
	{
		EngineLoop.Reset();
		PlayerPrefs.Load(prefsPath);
		Screen.width = width;
		Screen.height = height;
		new GameObject("AdManager").AddComponent<GoogleAdmobManagerScript>();
		Deal1 table = new GameObject("Table").AddComponent<Deal1>();
		foreach (FieldInfo field in typeof(Deal1).GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			// blankCard and doubleDown hold cards at run time and are empty in the scene.
			object value = field.Name == "blankCard" || field.Name == "doubleDown" ? null : Blank(field);
			if (value != null) field.SetValue(table, value);
		}
		foreach (string name in Hidden)
		{
			object held = typeof(Deal1).GetField(name).GetValue(table);
			(held as GameObject ?? ((Component)held).gameObject).SetActive(false);
		}
		table.blank = Prefab(table.blank);
		table.deck = (deckValues ?? StandardDeck).Select(v =>
		{
			GameObject card = Prefab(new GameObject("card" + v));
			card.AddComponent<WhatCard1>().cardNumber = v;
			return card;
		}).ToList();
		Settle();
		return table;
	}

	static object Blank(FieldInfo field)
	{
		Type type = field.FieldType;
		if (type == typeof(GameObject)) return new GameObject(field.Name);
		if (type == typeof(Transform)) return new GameObject(field.Name).transform;
		if (type == typeof(TextMesh)) return new GameObject(field.Name).AddComponent<TextMesh>();
		if (type == typeof(AudioSource)) return new GameObject(field.Name).AddComponent<AudioSource>();
		if (type == typeof(Texture2D)) return new Texture2D { name = field.Name };
		if (type == typeof(GUISkin)) return new GUISkin { name = field.Name };
		if (type != typeof(GUIStyle)) return null;
		GUIStyle style = new GUIStyle { name = field.Name.Replace("Style", "") };
		style.normal.background = new Texture2D { name = style.name };
		return style;
	}

	/// <summary>A prefab is an asset, not a part of the scene, until it is instantiated.</summary>
	static GameObject Prefab(GameObject prefab)
	{
		GameObject.all.Remove(prefab);
		return prefab;
	}

	static bool IsCard(GameObject o)
	{
		return o.GetComponent<WhatCard1>() != null || o.name == "blank";
	}

	/// <summary>Runs frames until no coroutine waits, then one more so that Update shows the result.</summary>
	public static void Settle()
	{
		do EngineLoop.Frame(); while (EngineLoop.coroutinesWaiting);
		EngineLoop.Frame();
	}

	/// <summary>Carries out one typed command and returns the screen after it.</summary>
	public static string Command(Deal1 table, string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		string said = string.Empty;
		if (words.Length == 2 && words[0] == "wait")
		{
			for (float end = Time.time + float.Parse(words[1]); Time.time < end;) EngineLoop.Frame();
		}
		else if (words.Length == 2 && words[0] == "key")
		{
			EngineLoop.PressKey(Enum.Parse<KeyCode>(words[1]));
		}
		else
		{
			var button = GUI.buttons.FirstOrDefault(b => b.style.name == line);
			if (button.style == null) said = "No " + line + " button on the screen.\n";
			else EngineLoop.Click(button.rect.x + button.rect.width / 2, button.rect.y + button.rect.height / 2);
		}
		if (said == string.Empty) Settle();
		return said + Show(table);
	}

	/// <summary>The screen as text: texts, cards, shown objects, buttons, labels, sounds and scene.</summary>
	public static string Show(Deal1 table)
	{
		List<GameObject> scene = GameObject.all.Where(o => o.activeSelf).ToList();
		var shown = typeof(Deal1).GetFields().Select(f => f.GetValue(table) as GameObject)
			.Where(o => o != null && scene.Contains(o) && !IsCard(o)).Select(o => o.name);
		string text = "texts: " + string.Join(", ", scene.Select(o => o.GetComponent<TextMesh>())
				.Where(t => t != null && t.text != "").Select(t => t.gameObject.name + " " + t.text))
			+ "\ncards: " + string.Join(", ", scene.Where(IsCard).Select(o => (o.name + " " + o.GetComponent<WhatCard1>()?.cardNumber).Trim()))
			+ "\nshown: " + string.Join(", ", shown)
			+ "\nbuttons: " + string.Join(", ", GUI.buttons.Select(b => b.style.name).Distinct())
			+ "\nlabels: " + string.Join(", ", GUI.labels)
			+ "\nsounds: " + string.Join(", ", AudioSource.played)
			+ (UnityEngine.SceneManagement.SceneManager.loaded == null ? "" : "\nscene asked for: " + UnityEngine.SceneManagement.SceneManager.loaded);
		AudioSource.played.Clear();
		return text;
	}
}

public static class Program
{
	public static void Main(string[] args)
	{
		string[] size = (args.Length > 0 ? args[0] : "640x1136").Split('x');
		Deal1 table = Table.Build(int.Parse(size[0]), int.Parse(size[1]), "PlayerPrefs.txt");
		Console.WriteLine(Table.Show(table));
		string line;
		while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
		{
			Console.WriteLine("> " + line.Trim());
			Console.WriteLine(Table.Command(table, line.Trim()));
		}
		PlayerPrefs.Save();
	}
}
