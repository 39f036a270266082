/*
 * Drives the game's scripts through the stub engine and checks what they show, print, keep in
 * PlayerPrefs and load. Each test loads a scene from the build list in Scenes.Register.
 * Application.loadedLevel reports that scene's position in the list: Level2 is 2, Level4 is 4 and
 * RandomRoomIn4Level is 5. Each test then sends messages, lets time pass and asserts on objects
 * and printed lines. Asserted positions follow from the colliders placed in Scenes and from the
 * push-out in Physics2D.Step.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests : Play
{
	[Fact]
	public void ControlsHideWhileAPanelIsUpAndOnLevel1UntilOn()
	{
		Engine.Load("Level2");
		O("PanelText").SetActive(true);
		// 0.02 s is one frame of the stub's fixed Time.deltaTime.
		Wait(0.02f);
		Assert.False(Shown("MoveLeft"));
		O("PanelText").SetActive(false);
		Wait(0.02f);
		Assert.True(Shown("MoveLeft"));
		Engine.Load("Level1");
		Wait(0.02f);
		Assert.False(Shown("MoveRight"));
		Send("Scripts", "on");
		Wait(0.02f);
		Assert.True(Shown("MoveRight"));
	}

	[Fact]
	public void TheLightAndTheKillerFollowThePlayer()
	{
		Engine.Load("Level2");
		Walk("Right", 0.5f);
		Wait(0.02f);
		Assert.Equal(X("Player") - 0.5f, X("PlayerLight"), 3);
		Assert.Equal(O("Player").transform.position.y + 1, O("PlayerLight").transform.position.y, 3);
		Assert.Equal(X("Player") - 1, X("Killer"), 3);
	}

	[Fact]
	public void Level2DoorsOpen()
	{
		Engine.Load("Level2");
		Send("Scripts", "OpenAllDoors");
		Walk("Right", 0.5f);
		// Door2 stands at x 2 and is one wide, and so is the player, so a player stopped against
		// it has its centre at 2 - 0.5 - 0.5 = 1. Scenes.Level2 starts Door2's collider disabled,
		// so stopping there shows it came on.
		Assert.Equal(1, X("Player"), 2);
		Assert.Equal(1, PlayerPrefs.GetInt("CorrectDoor"));
	}

	[Fact]
	public void TheKillerDoorEndsInTheScareAndGameOver()
	{
		Engine.Load("Level2");
		Walk("Left", 1);
		Assert.Equal(1, PlayerPrefs.GetInt("DoorThatsKill"));
		Assert.Equal(0, PlayerPrefs.GetInt("CorrectDoor"));
		Send("Player", "OpenDoorAnyLevel");
		Wait(0.02f);
		Assert.Contains("SlenderManGameOver plays sound Scream", Printed);
		Assert.True(Shown("DieEffectSprite"));
		Assert.False(Shown("Player") || Shown("CanvasButtons"));
		Wait(1.5f);
		Assert.True(Shown("GameOverCanvas"));
		Assert.False(Shown("PlayerLight"));
		// Index 2 is Level2, so no other scene has been loaded.
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void Level3OpensWithTheKillerAndTheDialogue()
	{
		Engine.Load("Level3");
		// Scenes.Level3 gives each move button an Image, and the level must start with those
		// switched off.
		Assert.False(O("MoveLeft").GetComponent<Image>().enabled);
		Wait(1.52f);
		Assert.True(Shown("Killer"));
		Assert.Contains("Scripts plays sound ScaryAppearingSound", Printed);
		Wait(2);
		Assert.False(Shown("Killer"));
		Wait(0.72f);
		Assert.True(Shown("PanelText") && Shown("WhatwasthatText"));
		Wait(5);
		Assert.False(Shown("PanelText"));
		Assert.True(Shown("MoveLeft"));
		Assert.DoesNotContain("no receiver", Printed);
	}

	[Fact]
	public void TheLevel4WallTrapClosesInAndPutsTheQuestions()
	{
		Engine.Load("Level4");
		Walk("Right", 0.3f);
		Assert.Contains("wallstrap", Printed);
		// WallsTrap stands at x 5, ahead of the player placed at 3, and must leave Engine.Objects
		// once it is touched.
		Assert.DoesNotContain(Engine.Objects, o => o.name == "WallsTrap");
		float wall1 = X("Wall1");
		Wait(2);
		Assert.True(X("Wall1") > wall1);
		Assert.True(Shown("Wall1") && Shown("DeathQACANVAS"));
		Assert.False(Shown("CanvasButtons"));
		Assert.Equal(0, Player.Speed);
		Wait(18);
		Assert.True(Shown("GameOverCanvas"));
		Assert.False(Shown("Player"));
	}

	[Fact]
	public void TheRightAnswerOpensTheMainDoor()
	{
		Engine.Load("Level4");
		Walk("Right", 0.3f);
		Wait(2);
		Send("Scripts", "OneOfAnswersEscape");
		Wait(1.02f);
		Assert.False(Shown("DeathQACANVAS"));
		Assert.True(Shown("CanvasButtons"));
		Assert.False(Shown("LockIcon1") || Shown("LockIcon2"));
		Wait(20);
		Assert.Contains("Wall1 destroyed", Printed);
		Assert.False(Shown("GameOverCanvas"));
		Walk("Right", 0.5f);
		Send("Player", "OpenDoorAnyLevel");
		Wait(1.1f);
		Assert.Equal("level5", Engine.Scenes[Application.loadedLevel].name);
	}

	[Fact]
	public void ComingBackFromTheRandomRoomSkipsTheTrapAndOpensTheShelf()
	{
		PlayerPrefs.SetInt("FoundedMissingBooks", 1);
		Engine.Load("RandomRoomIn4Level");
		Assert.False(Shown("MissingBooksCollider"));
		Send("Player", "OpenDoorAnyLevel");
		Wait(1.1f);
		Assert.Equal(4, Application.loadedLevel);
		Assert.DoesNotContain(Engine.Objects, o => o.name == "WallsTrap");
		// The return spot (1.07, 2.24) overlaps RandomRoomDoor, which is at x 0.5 and one wide, y
		// 1 and two high. The overlap is 0.43 on x and 0.76 on y. Physics2D.Step pushes along the
		// smaller one, x, to the right: 1.07 + 0.43 = 1.5.
		Assert.Equal(1.5, X("Player"), 2);
		Walk("Right", 1.8f);
		Send("Player", "OpenDoorAnyLevel");
		Assert.Contains("Level4LiberyAnimation plays animation LibaryMoving", Printed);
		Wait(0.02f);
		Send("Player", "OpenDoorAnyLevel");
		Wait(1.1f);
		Assert.Equal("level5", Engine.Scenes[Application.loadedLevel].name);
	}

	[Fact]
	public void TheMissingBooksAreFoundWithTheirDialogue()
	{
		Engine.Load("RandomRoomIn4Level");
		Walk("Right", 0.5f);
		// MissingBooksCollider's bottom is at y 2 and the standing player's top is also at y 2.
		// Physics2D.Step counts that as contact within its -0.01 margin without pushing the
		// player.
		Assert.True(Shown("PickUpOpenButton"));
		Send("Player", "OpenDoorAnyLevel");
		Assert.Equal(1, PlayerPrefs.GetInt("FoundedMissingBooks"));
		Assert.Equal(1, PlayerPrefs.GetInt("InDialog"));
		Assert.True(Shown("MissingBooks") && Shown("PanelText"));
		Assert.False(Shown("MissingBooksCollider"));
		Wait(4.02f);
		Assert.False(Shown("PanelText"));
		Assert.Equal(0, PlayerPrefs.GetInt("InDialog"));
		// Index 5 is RandomRoomIn4Level, so the dialogue ending does not change scene.
		Assert.Equal(5, Application.loadedLevel);
		Engine.Load("Level4");
		Wait(0.02f);
		Send("Player", "OpenDoorAnyLevel");
		Wait(1.1f);
		// Index 4 is Level4, whose player starts at x 3, clear of every enabled door there.
		Assert.Equal(4, Application.loadedLevel);
	}

	[Fact]
	public void TheBrothersShoeIsFoundWithItsDialogue()
	{
		Engine.Load("RandomRoomIn4Level");
		Walk("Left", 0.3f);
		Assert.True(Shown("SearchButton"));
		Send("ShoeSpot", "ShoeDialog");
		Assert.True(Shown("PanelText") && Shown("ThisIsmybrothershoeTEXT"));
		Wait(4.02f);
		Assert.True(Shown("whereisHeText"));
		Assert.False(Shown("ThisIsmybrothershoeTEXT"));
		Wait(3);
		Assert.False(Shown("PanelText"));
	}

	[Fact]
	public void TheShoeSpotStaysShutDuringADialogue()
	{
		Engine.Load("RandomRoomIn4Level");
		Send("Scripts", "MissingBooksDialog");
		Walk("Left", 0.3f);
		Assert.False(Shown("SearchButton"));
		// While a dialogue runs, touching ShoeSpot at x -2 must not mark the shoe found.
		Assert.Equal(0, PlayerPrefs.GetInt("FindShoe"));
	}

	[Fact]
	public void TheSecretBookIsRead()
	{
		Engine.Load("Level1");
		Walk("Right", 0.7f);
		Assert.Equal(1, PlayerPrefs.GetInt("FindBook"));
		O("FindBook").SetActive(true);
		Wait(0.02f);
		Assert.Equal(1, PlayerPrefs.GetInt("FindBookCantSeeAgain"));
		Assert.Equal(X("Player"), X("FindBook"));
		Assert.True(Shown("PanelText") && Shown("TEXT1") && Shown("BookSprite"));
		Assert.False(Shown("Player") || Shown("MoveRight"));
		Wait(18);
		Assert.True(Shown("TEXT3") && Shown("CloseButton"));
	}

	[Fact]
	public void Level5TellsTheStoryThenGivesTheGunAndTheChoice()
	{
		Engine.Load("level5");
		Wait(2.02f);
		Assert.True(Shown("PanelMatt") && Shown("Text1MATT"));
		Wait(35);
		Assert.True(Shown("Text2TV") && Shown("PickUpSpicealButton"));
		Send("Scripts", "TVMoreDialog");
		Assert.False(Shown("GunSprite"));
		Wait(28.02f);
		Assert.Contains("MainCamrea plays animation HeartBeep", Printed);
		Assert.True(Shown("JackName") && Shown("MattName") && Shown("Text8Timer"));
		Send("Scripts", "ShootOneOfThem");
		Assert.Contains("MainCamrea stops animation HeartBeep", Printed);
		Assert.False(Shown("JackName") || Shown("MattName") || Shown("TvScreen"));
		Assert.True(Shown("thanks") && Shown("namelogo"));
	}

	[Fact]
	public void TheLevel5CountdownEndsInGameOver()
	{
		Engine.Load("level5");
		O("Text8Timer").SetActive(true);
		Wait(10.98f);
		// The timer is set up in Scenes.Level5 with number 10. It must read 0.00 with no game over
		// yet, and the game over must appear a tenth of a second later.
		Assert.Equal("0.00", O("Text8Timer").GetComponent<Text>().text);
		Assert.False(Shown("GameOverCanvas"));
		Wait(0.1f);
		Assert.True(Shown("GameOverCanvas"));
		Assert.Contains("Done", Printed);
		Wait(2);
		Assert.Equal("-1.00", O("Text8Timer").GetComponent<Text>().text);
		// -1.00 shows the countdown going on past zero, yet the scream must still be printed only
		// once.
		Assert.Single(Printed.Split('\n'), line => line.Contains("plays sound Scream"));
	}

	[Fact]
	public void AchievementsReachTheServiceFromTheirSenders()
	{
		// The stub's Social.ReportProgress records nothing until the local user is authenticated,
		// so sign-in must come first.
		SignIn();
		Engine.Load("Level2");
		// Per Scenes, GameOverCanvas carries CheckAchiDEAD, FindBook carries FindBookAchi and
		// ShoeSpot carries FindShoeRandomlevel. Each is expected to report its achievement once
		// shown or touched.
		O("GameOverCanvas").SetActive(true);
		Wait(0.02f);
		Engine.Load("Level1");
		O("FindBook").SetActive(true);
		Wait(0.02f);
		Engine.Load("RandomRoomIn4Level");
		Walk("Left", 0.3f);
		foreach (string achievement in new[] { "GotKilledFirstTime", "FoundSecretBook", "FoundBrotherShoe" })
			Assert.Contains("achievement " + achievement + " reported at 100", Printed);
	}
}
