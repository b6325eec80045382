// Does Unity's part for the scripts in src/: builds each scene's objects as its scene would, sends
// their messages, draws frames, hands in clicks and loads scenes.
// Arguments: Name=Value sets a saved PlayerPrefs int; a scene's name starts there. Each line of
// input clicks the button with that caption, or the ad for "ad".
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Game {
	// The end screen, which the last mission loads, under a name of the example's own.
	public const string EndScreen = "AC_EndScreen";
	public const string AdURL = "https://example.com/ad";
	public static readonly List<GameObject> objects = new List<GameObject>();
	static readonly AudioClip press = new AudioClip { name = "press" };

	// Scene names match without regard to case, as in Unity.
	static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>(StringComparer.OrdinalIgnoreCase) {
		{ "AC_MainMenu", MainMenu },
		{ "AC_Missionselect", () => PlaneSelect(Menu<AC_mission_select>()) },
		{ "AC_MenuSurvival", () => PlaneSelect(Menu<AC_survival_select>()) },
		{ EndScreen, () => Menu<AC_end_screen>().congratsMusic = new AudioClip { name = "congrats" } },
	};

	static GameObject Add(string name) {
		GameObject go = new GameObject(name);
		objects.Add(go);
		return go;
	}

	static T Menu<T>() where T : MonoBehaviour, new() {
		GameObject menu = Add("menu");
		menu.AddComponent<AudioSource>();
		return menu.AddComponent<T>();
	}

	static void MainMenu() {
		AC_main_menu menu = Menu<AC_main_menu>();
		menu.Logo = new Texture2D(256, 128) { name = "logo" };
		menu.btnPressSound = press;
		GameObject ad = Add("ad");
		ad.AddComponent<Image>();
		ad.AddComponent<GameAdButton>().adImages.AddRange(new[] { new Sprite { name = "ad0" }, new Sprite { name = "ad1" } });
		Add("rotator").AddComponent<ObjectRotator>();
	}

	static void PlaneSelect(dynamic select) {
		select.btnPressSound = press;
		select.Plane0 = Add("Plane0");
		select.Plane1 = Add("Plane1");
		select.Plane2 = Add("Plane2");
	}

	// Builds the scene, sends Awake and Start, and draws its first frame; false for a scene that
	// these files don't hold.
	public static bool Load(string scene) {
		if (!scenes.TryGetValue(scene, out Action build)) return false;
		objects.Clear();
		Application.levelAsked = null;
		Application.quitAsked = false;
		build();
		Send("Awake");
		Send("Start");
		Frame(null);
		return true;
	}

	static void Send(string message) {
		foreach (GameObject go in objects.ToArray()) go.SendMessage(message);
	}

	public static void Frame(Vector3? click) {
		Time.deltaTime = 0.02f;
		Time.time += Time.deltaTime;
		Send("Update");
		GUI.BeginFrame(click);
		Send("OnGUI");
	}

	// Clicks the centre of the button with this caption, or the ad for "ad", in the next frame.
	public static void Press(string line) {
		Vector3? click = null;
		if (line == "ad") Find<GameAdButton>()?.OpenURL(AdURL);
		foreach (GUIControl c in GUI.drawn)
			if (c.kind == "Button" && c.text == line)
				click = new Vector3(c.position.x + c.position.width / 2, c.position.y + c.position.height / 2, 0);
		Frame(click);
	}

	public static T Find<T>() {
		return objects.Select(go => go.GetComponent<T>()).FirstOrDefault(c => c != null);
	}

	public static string ActivePlanes() {
		return string.Join(" ", objects.Where(go => go.activeSelf && go.name.StartsWith("Plane")).Select(go => go.name));
	}

	static void Print() {
		foreach (GUIControl c in GUI.drawn)
			Console.WriteLine($"{c.kind} \"{c.text}\" at {c.position.x},{c.position.y} {c.position.width}x{c.position.height}");
		string planes = ActivePlanes();
		if (planes != "") Console.WriteLine("Active: " + planes);
		ObjectRotator rotator = Find<ObjectRotator>();
		if (rotator) Console.WriteLine("Rotator z: " + rotator.transform.eulerAngles.z);
		AudioSource audio = Find<AudioSource>();
		foreach (AudioClip clip in audio.played) Console.WriteLine("Played " + clip.name);
		audio.played.Clear();
		if (Application.urlAsked != null) Console.WriteLine("Opened " + Application.urlAsked);
		Application.urlAsked = null;
		if (Application.levelAsked != null) Console.WriteLine("Loaded " + Application.levelAsked);
		if (Application.quitAsked) Console.WriteLine("Quit");
		Console.WriteLine();
	}

	public static void Main(string[] args) {
		string scene = "AC_MainMenu";
		foreach (string arg in args) {
			string[] pair = arg.Split('=');
			if (pair.Length == 2) PlayerPrefs.SetInt(pair[0], int.Parse(pair[1]));
			else scene = arg;
		}
		string line;
		while (scene != null && Load(scene)) {
			Console.WriteLine("== " + scene);
			Print();
			while (Application.levelAsked == null && !Application.quitAsked && (line = Console.ReadLine()) != null) {
				Press(line);
				Print();
			}
			scene = Application.levelAsked;
		}
		if (scene != null) Console.WriteLine(scene + " is not in these scripts: the game ends here.");
		foreach (KeyValuePair<string, int> pref in PlayerPrefs.ints)
			Console.WriteLine($"PlayerPrefs \"{pref.Key}\" = {pref.Value}");
	}
}
