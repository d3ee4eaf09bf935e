using System.IO;
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void FirstStartWithoutProfileOpensTheCreateBoxThenTheMenuShowsTheName()
	{
		Play.Start();
		Assert.True(Play.Shows("Enter your name"));
		Assert.Equal("MainMenu", Application.loadedLevelName);

		Play.CreateProfile("Anna");
		Assert.Equal("Anna", PlayerPrefs.GetString("User"));
		Assert.Equal("Anna", GameObject.Find("NickName").GetComponent<TextMesh>().text);
		Assert.False(Play.Shows("Enter your name"));
	}
}

public class ResumeTests
{
	[Fact]
	public void PlayOnAProfileWithASavedSceneLoadsThatScene()
	{
		Play.ResumeIn("Bob", "scene");
		Assert.NotNull(GameObject.Find("Background").GetComponent<LoadScenes>());
		Assert.True(GameObject.Find("Menu") != null);
	}
}
