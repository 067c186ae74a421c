/*
 * Shared setup and helpers: each test starts from empty PlayerPrefs and a time scale of 1, then
 * sends text commands to Player and reads objects, prefs and UI state back.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Play
{
	/// <summary>
	/// xUnit builds a new instance for each test, so this reset runs before every test.
	/// </summary>
	public Play()
	{
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1;
		Player.Start();
	}

	protected static void Do(params string[] lines)
	{
		foreach (var line in lines)
			Player.Do(line);
	}

	protected static void Prefs(params (string key, int value)[] prefs)
	{
		foreach (var p in prefs)
			PlayerPrefs.SetInt(p.key, p.value);
	}

	protected static void Menu(params (string key, int value)[] prefs)
	{
		Prefs(prefs);
		Player.Start();
	}

	protected static void Level(int index)
	{
		SceneManager.LoadScene(index);
		// A short run first, then Continue, which starts the level past the shop panel.
		Do("run 0.04", "call Shop.Continue");
	}

	protected static int Pref(string key)
	{
		return PlayerPrefs.GetInt(key);
	}

	protected static int Scene
	{
		get { return SceneManager.GetActiveScene().buildIndex; }
	}

	/// <summary>
	/// Searches every object by name, active or not, and returns null when none matches. Shown and
	/// Count see only active objects.
	/// </summary>
	protected static GameObject Get(string name)
	{
		return Engine.objects.Find(o => o.name == name);
	}

	protected static bool Shown(string name)
	{
		return GameObject.Find(name) != null;
	}

	protected static string Sprite(string name)
	{
		var sprite = Get(name).GetComponent<Image>().sprite;
		return sprite == null ? null : sprite.name;
	}

	protected static string Label(string name)
	{
		return Get(name).GetComponent<Text>().text;
	}

	protected static bool On(string name)
	{
		return Get(name).GetComponent<Button>().enabled;
	}

	protected static Vector3 At(string name)
	{
		return Get(name).transform.position;
	}

	protected static void Hit(string what, string by = "Car")
	{
		// Puts the object on the target for one short run, then moves it away so later runs do not
		// collide again, unless the collision already removed it.
		Get(by).transform.position = GameObject.Find(what).transform.position;
		Do("run 0.02");
		if (Get(by) != null)
			Get(by).transform.position = new Vector3(-25, 0, 0);
		Do("run 0.02");
	}

	protected static int Count(string name)
	{
		return Engine.objects.FindAll(o => o.name == name && o.activeInHierarchy).Count;
	}
}
