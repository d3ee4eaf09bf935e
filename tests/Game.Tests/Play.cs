// Starts the game as the example does, in a fresh user folder, and reads what it shows.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Play
{
	/// <summary>A new user folder (PlayerPrefs and saves), then the main menu scene with focus.</summary>
	public static void Start()
	{
		string home = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(home);
		Environment.SetEnvironmentVariable("HOME", home);
		Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(home, ".config"));
		Directory.CreateDirectory(Path.Combine(home, ".config"));
		Launch();
	}

	/// <summary>Starts the game again in the same user folder, as a new launch of the program.</summary>
	public static void Launch()
	{
		Directory.SetCurrentDirectory(AppContext.BaseDirectory);
		Host.Reset();
		GlobalConstant.FirstStart = true;
		Scenes.Register();
		Host.Load("MainMenu");
		Host.Focus(true);
		Host.Wait(1f);
	}

	/// <summary>Starts with one profile already made through the create box.</summary>
	public static void StartWithProfile(string name)
	{
		Start();
		CreateProfile(name);
	}

	/// <summary>
	/// A profile whose save says it left the game in that scene; Play on the main menu resumes there
	/// (the scene's builder must be registered).
	/// </summary>
	public static void ResumeIn(string profile, string scene, Action build = null)
	{
		StartWithProfile(profile);
		if (build != null) Host.RegisterScene(scene, build);
		CoreGame.SaveProfile.CreateAccountSave(profile);
		CoreGame.SaveProfile.SaveCurrentScenes(scene);
		Click("btn_Play");
		Host.Wait(2f);
		Assert.Equal(scene, Application.loadedLevelName);
	}

	/// <summary>Runs frames until the level is loaded (a fade and a load take a second or two), and the next one.</summary>
	public static void Until(string level)
	{
		for (int i = 0; i < 200 && Application.loadedLevelName != level; i++) Host.Frame();
		Assert.Equal(level, Application.loadedLevelName);
		Host.Frame();
	}

	/// <summary>Pause menu, "Save and exit", then Play on the main menu, which resumes the saved scene.</summary>
	public static void SaveExitAndPlay(string level)
	{
		Click("Menu");
		Button("Save and exit");
		Until("MainMenu");
		Host.Wait(1f);
		Click("btn_Play");
		Until(level);
	}

	public static void CreateProfile(string name)
	{
		Host.Type(name);
		Button("Ok");
	}

	public static void Button(string text)
	{
		Assert.True(Host.ClickButton(text), "no button " + text + " among: " + string.Join(" | ", Host.Texts()));
		Host.Wait(0.5f);
	}

	public static void Click(string name)
	{
		GameObject go = GameObject.Find(name);
		Assert.True(go != null, "no object " + name);
		Host.Click(go);
		Host.Wait(0.5f);
	}

	/// <summary>Clicks through the open talk's lines until it closes.</summary>
	public static void Talk()
	{
		Host.Wait(0.6f);
		for (int i = 0; i < 10 && Host.ClickButton(" "); i++) Host.Wait(0.2f);
		Host.Wait(0.5f);
	}

	/// <summary>Picks the item and takes it from its window into the inventory.</summary>
	public static void Pick(string item)
	{
		Click(item);
		Click("BtnWindowIco");
		Host.Wait(3f);
	}

	/// <summary>No script threw since the test began (the engine logs what scripts throw); shows the first that did.</summary>
	public static void NoExceptions()
	{
		string e = Debug.Lines.FirstOrDefault(l => l.StartsWith("Exception"));
		Assert.True(e == null, e);
	}

	public static bool Shows(string text) { return Host.Texts().Contains(text); }

	public static string SaveFile(string profile)
	{
		return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "GarraRen", "Weeping Skies", "save", profile + ".ws");
	}
}
