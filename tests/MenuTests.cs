/*
 * Checks the menu scene as a player sees it: the coin count from the save, sign-in timing, the
 * intro video, starting the game and the button sound. Each test loads Menu from a fresh save,
 * advances simulated time with Wait, then reads object state or the printed log.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Play
{
	[Fact]
	public void CoinsAreShownFromTheSave()
	{
		PlayerPrefs.SetInt("CoinsAmount", 7);
		Engine.Load("Menu");
		Wait(0.02f);
		// The saved integer is expected back as the label's text.
		Assert.Equal("7", O("CoinsAmount").GetComponent<Text>().text);
	}

	[Fact]
	public void SignsInOneSecondAfterStart()
	{
		Engine.Load("Menu");
		// Waiting 0.96 s and then 0.06 s more pins sign-in to between 0.96 and 1.02 s after load.
		Wait(0.96f);
		Assert.DoesNotContain("signed in", Printed);
		Wait(0.06f);
		Assert.Contains("local user signed in", Printed);
		Assert.True(Social.localUser.authenticated);
	}

	[Fact]
	public void IntroVideoOnARollOfOneIsHiddenAfterSixAndAHalfSeconds()
	{
		int tries = 0;
		// The video shows only on some loads, so the menu is reloaded until it does, at most 40
		// times.
		do Engine.Load("Menu");
		while (!Shown("videoCanvas") && ++tries < 40);
		// Waiting 6.4 s and then 0.12 s more pins the hide to between 6.4 and 6.52 s.
		Wait(6.4f);
		Assert.True(Shown("videoCanvas"));
		Wait(0.12f);
		Assert.False(Shown("videoCanvas"));
	}

	[Fact]
	public void StartShowsTheLoadingBarWhichLoadsLevel1()
	{
		Engine.Load("Menu");
		Send("Scripts", "StartGame");
		Assert.True(Shown("loadingBar"));
		Wait(0.02f);
		Assert.Equal(1, Application.loadedLevel);
		Assert.Contains("Level1 loaded", Printed);
	}

	[Fact]
	public void ButtonsClick()
	{
		Engine.Load("Menu");
		Send("Scripts", "ButtonClickedSound");
		Assert.Contains("Scripts plays sound ButtonClicked", Printed);
	}
}
