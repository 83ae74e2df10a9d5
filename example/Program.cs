// Plays the Unity player's part: boots the game, makes each scene's objects as its scene file
// would, turns each typed button name into that ButtonActions click, and steps the frames.
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Game
{
	static readonly Dictionary<string, string[]> Buttons = new Dictionary<string, string[]>
	{
		["Menu"] = new[] { "MenuPlay", "MoreBtn", "StoreBtn" },
		["Store"] = new[] { "NoAds", "UnlockAllLevels", "HomeBtn" },
		["LevelSelection"] = new[] { "LvlSelPrev", "LvlSelNext" }.Concat(Enumerable.Range(1, 20).Select(n => "Level" + n)).Concat(new[] { "HomeBtn", "StoreBtn" }).ToArray(),
		["Mainscene"] = new[] { "LcNextBtn", "LcRetryBtn", "HomeBtn" },
	};

	public static ButtonActions buttons;
	public static CheckLevelLocks locks;

	/// <summary>One object carries GameConfigs and AndroidInApps, then frames run to the Menu.</summary>
	public static void Boot()
	{
		SceneManager.sceneLoaded += MakeScene;
		GameObject boot = new GameObject("GameConfigs");
		boot.AddComponent<GameConfigs>();
		boot.AddComponent<AndroidInApps>();
		Settle();
	}

	static void MakeScene(string scene)
	{
		buttons = null;
		locks = null;
		if (scene == "Menu")
			UnityEngine.Object.DontDestroyOnLoad(new GameObject("SoundObj"));
		if (scene == "Loading")
			new GameObject("Loading").AddComponent<Loading>();
		if (scene == "LevelSelection")
		{
			new GameObject("Levels");
			locks = new GameObject("LevelLocks").AddComponent<CheckLevelLocks>();
			foreach (string name in new[] { "HomeBtn", "StoreBtn" }.Concat(Enumerable.Range(2, 19).Select(n => "Lock" + n)))
				typeof(CheckLevelLocks).GetField(name).SetValue(locks, new GameObject(name));
		}
		if (Buttons.ContainsKey(scene))
			buttons = new GameObject("Buttons").AddComponent<ButtonActions>();
	}

	/// <summary>Steps frames until the scene is loaded and its Starts and tweens are done.</summary>
	public static void Settle()
	{
		do Engine.Step();
		while (SceneManager.activeScene == null || SceneManager.activeScene == "Loading" || Engine.pendingStarts > 0 || iTween.Count() > 0);
	}

	/// <summary>Clicks the named button of the scene on screen, or lists that scene's buttons.</summary>
	public static string Click(string name)
	{
		string[] names = Buttons.GetValueOrDefault(SceneManager.activeScene, new string[0]);
		if (!names.Contains(name))
			return SceneManager.activeScene + " has no button " + name + "; its buttons: " + string.Join(" ", names);
		typeof(ButtonActions).GetMethod(name).Invoke(buttons, null);
		Settle();
		return Status();
	}

	public static string Status()
	{
		string line = "scene " + SceneManager.activeScene + ", TotalLevelsUnlocked " + PlayerPrefs.GetInt("TotalLevelsUnlocked")
			+ ", CurrentLevel " + PlayerPrefs.GetInt("CurrentLevel") + ", NoAdsBuy " + PlayerPrefs.GetInt("NoAdsBuy");
		if (locks == null)
			return line;
		IEnumerable<int> locked = Enumerable.Range(2, 19).Where(n => GameObject.Find("Lock" + n) != null);
		return line + ", strip x " + GameObject.Find("Levels").transform.localPosition.x + ", locked " + (locked.Any() ? string.Join(" ", locked) : "none");
	}

	public static void Main()
	{
		Boot();
		Console.WriteLine(Status());
		for (string line; (line = Console.ReadLine()) != null;)
		{
			Console.WriteLine("> " + line);
			Console.WriteLine(Click(line.Trim()));
		}
	}
}
