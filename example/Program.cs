// The start: plays Unity's part for the scripts on the stand-in. Arguments: Key=Value saves an int
// in PlayerPrefs; Script or Script:Name puts a script in the scene. Each line of standard input
// plays one frame of one second: "click X Y", "escape", or anything else to press nothing.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

List<MonoBehaviour> scripts = new List<MonoBehaviour>();
Inspector.AddCamera();
foreach (string arg in args)
{
	string[] pair = arg.Split('=');
	if (pair.Length == 2)
	{
		PlayerPrefs.SetInt(pair[0], int.Parse(pair[1]));
		continue;
	}
	string[] names = arg.Split(':');
	Type script = typeof(MenuLevelLock).Assembly.GetType(names[0]);
	if (script == null || !script.IsSubclassOf(typeof(MonoBehaviour)))
	{
		Console.Error.WriteLine("no script named " + names[0] + " in src/");
		return 1;
	}
	scripts.Add(Inspector.Put(script, names[names.Length - 1]));
}

Dictionary<string, string> shown = State();
PlayerLoop.LoadScene();
Show("load");
string line;
for (int frame = 1; !Application.isQuitting && (line = Console.ReadLine()) != null; frame++)
{
	string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	if (words.Length == 3 && words[0] == "click")
	{
		Input.mousePosition = new Vector3(float.Parse(words[1], CultureInfo.InvariantCulture),
			float.Parse(words[2], CultureInfo.InvariantCulture), 0);
		Input.PressMouseButton(0);
	}
	if (line.Trim() == "escape")
		Input.PressKey(KeyCode.Escape);
	PlayerLoop.Frame(1);
	Show("frame " + frame);
}
foreach (string key in new[] { "SavedLevel", "Savedcar1", "Savedcar2", "Savedcar3", "Savedcar4", "Savedcar5",
	"Savedcar6", "Savedcar7", "Savedcar8", "Savedcar9", "Savedcar10", "carSelect" })
	Console.WriteLine("saved " + key + " = " + PlayerPrefs.GetInt(key));
return 0;

// Prints each line of the state that differs from what was last shown.
void Show(string when)
{
	Dictionary<string, string> state = State();
	foreach (KeyValuePair<string, string> item in state)
	{
		if (item.Value != null && item.Value != shown[item.Key])
			Console.WriteLine(when + ": " + item.Value);
	}
	shown = state;
}

Dictionary<string, string> State()
{
	Dictionary<string, string> state = new Dictionary<string, string>();
	foreach (GameObject filled in Inspector.filled)
	{
		state[filled.name] = filled.name + (filled.active ? " on" : " off");
		Texture texture = filled.renderer == null ? null : filled.renderer.material.mainTexture;
		state[filled.name + " texture"] = texture == null ? null : filled.name + " shows " + texture.name;
	}
	foreach (MonoBehaviour script in scripts)
	{
		string text = ((GUIText) script.GetComponent(typeof(GUIText))).text;
		state[script.name + " text"] = text == null ? null : script.name + " text reads " + text;
		state[script.name + " faces"] = script.name + " faces " + (script.transform.rotation * Vector3.forward);
	}
	state["level"] = Application.loadedLevelName == null ? null : "LoadLevel " + Application.loadedLevelName;
	state["quit"] = Application.isQuitting ? "Quit" : null;
	return state;
}
