// The host's part of Unity for the game: registers the scenes in build order, loads scene 0 and
// plays the player's typed commands (UI button calls, held buttons, taps, the back key, time).
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Player
{
	/// <summary>
	/// Prints one reply per command until standard input ends; the show reply spans several lines.
	/// </summary>
	public static void Main()
	{
		Start();
		string line;
		while ((line = Console.ReadLine()) != null)
			Console.WriteLine(Do(line));
	}

	/// <summary>
	/// The build list is registered only while it is empty, so a second Start reloads scene 0
	/// without adding every scene twice.
	/// </summary>
	public static void Start()
	{
		if (SceneManager.names.Count == 0)
			Scenes.Register();
		Engine.Load(0);
		Frame();
	}

	/// <summary>
	/// Engine.Frame clears loaded as it starts, and Load sets it again only when that frame ends in
	/// a scene load. A second frame then runs the new scene's Start and first Update before the
	/// reply.
	/// </summary>
	static void Frame()
	{
		Engine.Frame();
		if (Engine.loaded)
			Engine.Frame();
	}

	/// <summary>
	/// Escape and show must be the whole trimmed line. A command with the wrong word count falls
	/// through to the unknown-command reply. Click's numbers are pixel coordinates, and fire1 lasts
	/// one frame because Engine.Frame clears it.
	/// </summary>
	public static string Do(string line)
	{
		var w = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 2 && w[0] == "call")
			return Call(w[1]);
		if (w.Length == 3 && w[0] == "hold")
			return Hold(w[1], Seconds(w[2]));
		if (w.Length == 3 && w[0] == "click") {
			Input.mousePosition = new Vector3(Seconds(w[1]), Seconds(w[2]), 0);
			Input.fire1 = true;
			Frame();
			return "clicked " + w[1] + " " + w[2];
		}
		if (line.Trim() == "escape") {
			Input.escape = true;
			Frame();
			return "escape";
		}
		if (w.Length == 2 && w[0] == "run") {
			Engine.Run(Seconds(w[1]));
			return "ran " + w[1] + " s";
		}
		if (line.Trim() == "show")
			return Show();
		return "unknown command: " + line;
	}

	/// <summary>
	/// Invariant culture makes 0.5 parse the same on every locale; click reuses this for pixel
	/// coordinates.
	/// </summary>
	static float Seconds(string s)
	{
		return float.Parse(s, CultureInfo.InvariantCulture);
	}

	/// <summary>
	/// The target is TypeName.MethodName. A later component of that type replaces the pick only
	/// while the current pick is inactive. So the first active one wins, or the last if none is
	/// active. GetMethod here finds only public parameterless methods.
	/// </summary>
	static string Call(string target)
	{
		var parts = target.Split('.');
		MonoBehaviour script = null;
		foreach (var o in Engine.objects)
			foreach (var c in o.components)
				if (c.GetType().Name == parts[0] && (script == null || !script.gameObject.activeInHierarchy))
					script = (MonoBehaviour)c;
		var method = parts.Length == 2 && script != null ? script.GetType().GetMethod(parts[1], Type.EmptyTypes) : null;
		if (method == null)
			return "no " + target + " here";
		Engine.Send(script, parts[1]);
		Frame();
		return "called " + target;
	}

	/// <summary>
	/// The button stays pressed through every frame of the run: 0.5 s rounds to 25 frames of 0.02
	/// s.
	/// </summary>
	static string Hold(string name, float seconds)
	{
		var o = GameObject.Find(name);
		var button = o == null ? null : o.GetComponent<Button>();
		if (button == null)
			return "no button " + name + " here";
		button.pressed = true;
		Engine.Run(seconds);
		button.pressed = false;
		return "held " + name + " " + seconds.ToString(CultureInfo.InvariantCulture) + " s";
	}

	/// <summary>
	/// Objects come in Engine.objects order with inactive ones left out. Positions appear only for
	/// objects with a collider or renderer.
	/// </summary>
	static string Show()
	{
		var scene = SceneManager.GetActiveScene();
		string s = "scene " + scene.buildIndex + " " + scene.name + ", time scale " + Time.timeScale.ToString(CultureInfo.InvariantCulture);
		foreach (var o in Engine.objects) {
			if (!o.activeInHierarchy)
				continue;
			s += "\n" + o.name;
			if (o.GetComponent<Collider>() != null || o.GetComponent<Renderer>() != null)
				s += " " + o.transform.position;
			if (o.GetComponent<Text>() != null)
				s += " \"" + o.GetComponent<Text>().text + "\"";
			if (o.GetComponent<Button>() != null)
				s += o.GetComponent<Button>().enabled ? " button on" : " button off";
			if (o.GetComponent<Image>() != null)
				s += " sprite " + (o.GetComponent<Image>().sprite == null ? "none" : o.GetComponent<Image>().sprite.name);
			if (o.GetComponent<Renderer>() != null)
				foreach (var c in o.GetComponent<Renderer>().material.colors)
					s += " " + c.Key + " " + c.Value;
		}
		return s;
	}
}
