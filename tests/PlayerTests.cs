/*
 * Drives the player through the level scenes and checks movement, jumps, shooting, sprites,
 * freezing, door and spot flags, and scene changes. Walk holds a move button for the given time
 * and then releases it for one frame, and Wait advances simulated time. Results are read from
 * positions, which sprite object is active, the Player script's counters and PlayerPrefs flags.
 * Each test starts from a fresh save, so flags set in one test don't carry over to the next.
 */
using UnityEngine;
using Xunit;

public class PlayerTests : Play
{
	[Fact]
	public void WalksLeftAndRightAndStops()
	{
		Engine.Load("Level1");
		Walk("Right", 0.5f);
		Assert.Equal(3.12, X("Player"), 2);
		Wait(0.5f);
		// The position is unchanged after another half second, which shows the player stopped when
		// the button was released.
		Assert.Equal(3.12, X("Player"), 2);
		Assert.True(Shown("Sprite_Idle"));
		Walk("Left", 0.5f);
		Assert.Equal(0, X("Player"), 2);
	}

	[Fact]
	public void ClimbsUpAndDown()
	{
		Engine.Load("Level1");
		Walk("Up", 0.2f);
		Assert.True(O("Player").transform.position.y > 1.8f);
		Walk("Down", 0.2f);
		Assert.True(O("Player").transform.position.y < 1.05f);
	}

	[Fact]
	public void JumpsFromTheGroundOnlyWhileUnderMaxJumps()
	{
		Engine.Load("Level1");
		Wait(0.1f);
		Send("Player", "Jump");
		// One jump from the ground gives 2, and landing brings the count back to 1.
		Assert.Equal(2, Player.NumberOfJumps);
		Wait(0.2f);
		Rigidbody2D body = O("Player").GetComponent<Rigidbody2D>();
		float rising = body.velocity.y;
		Assert.True(O("Player").transform.position.y > 1.5f);
		Send("Player", "Jump");
		// With the default MaxJumps a second jump leaves the velocity unchanged, and raising
		// MaxJumps to 3 lets the same jump go through.
		Assert.Equal(rising, body.velocity.y);
		Player.MaxJumps = 3;
		Send("Player", "Jump");
		Assert.Equal(3, Player.NumberOfJumps);
		Assert.True(body.velocity.y > rising);
		Wait(3);
		Assert.Equal(1, Player.NumberOfJumps);
		Assert.True(Shown("Sprite_Idle"));
	}

	[Fact]
	public void ShootsABulletAtTheGunAtTheFireRate()
	{
		Engine.Load("Level1");
		Send("Player", "Shoot");
		Assert.Equal(O("Gun").transform.position, O("bullet(Clone)").transform.position);
		Assert.True(Shown("Sprite_Shoot"));
		// RateDebug turns true between 0.48 and 0.52 s after the shot, which is when the idle
		// sprite returns.
		Wait(0.48f);
		Assert.False(Player.RateDebug);
		Wait(0.04f);
		Assert.True(Player.RateDebug);
		Assert.True(Shown("Sprite_Idle"));
		Assert.False(Shown("Sprite_Shoot"));
	}

	[Fact]
	public void ShowsOneSpriteAtATime()
	{
		Engine.Load("Level1");
		// Two other sprites are forced on, and after one frame only the idle one is left showing.
		O("Sprite_Jump").SetActive(true);
		O("Sprite_Run").SetActive(true);
		Wait(0.02f);
		Assert.True(Shown("Sprite_Idle"));
		Assert.False(Shown("Sprite_Jump") || Shown("Sprite_Run"));
	}

	[Fact]
	public void FreezesAndIsReleased()
	{
		Engine.Load("Level1");
		Send("Player", "RemoveSpeed");
		Walk("Right", 0.5f);
		// After RemoveSpeed the same walk leaves x at 0, and after ReturnSpeed it reaches 3.12
		// again.
		Assert.Equal(0, X("Player"), 2);
		Send("Player", "ReturnSpeed");
		Walk("Right", 0.5f);
		Assert.Equal(3.12, X("Player"), 2);
	}

	[Fact]
	public void LoadingALevelLeavesOnlyItsFlagAndNoDoorTouched()
	{
		PlayerPrefs.SetInt("Level1", 1);
		PlayerPrefs.SetInt("CorrectDoor", 1);
		Engine.Load("Level4");
		Assert.Equal(1, PlayerPrefs.GetInt("Level4"));
		// A zero sum means each of the three other level flags is 0.
		Assert.Equal(0, PlayerPrefs.GetInt("Level1") + PlayerPrefs.GetInt("Level2") + PlayerPrefs.GetInt("Level3"));
		Assert.Equal(0, PlayerPrefs.GetInt("CorrectDoor"));
	}

	[Fact]
	public void TouchingDoorsAndSpotsSetsTheirFlagsAndLeavingClearsThem()
	{
		Engine.Load("Level1");
		// Walking right for 1.5 s reaches the door, 0.2 s left moves off it, and a further 1.6 s
		// left reaches the key spot.
		Walk("Right", 1.5f);
		Assert.Equal(1, PlayerPrefs.GetInt("CorrectDoor"));
		Assert.True(Shown("PickUpOpenButton"));
		Walk("Left", 0.2f);
		Assert.Equal(0, PlayerPrefs.GetInt("CorrectDoor"));
		Assert.False(Shown("PickUpOpenButton"));
		Walk("Left", 1.6f);
		Assert.Equal(1, PlayerPrefs.GetInt("ShowKey"));
		Assert.True(Shown("SearchButton"));
		Walk("Right", 0.5f);
		Assert.Equal(0, PlayerPrefs.GetInt("ShowKey"));
		Assert.False(Shown("SearchButton"));
	}

	[Theory]
	[InlineData("Level1", "Right", 0, "Level2")]
	[InlineData("Level2", "Right", 1, "Level3")]
	[InlineData("Level2", "Right", 0, "Level2")]
	[InlineData("Level3", "Right", 0, "Level4")]
	[InlineData("Level4", "Left", 0.5f, "RandomRoomIn4Level")]
	[InlineData("RandomRoomIn4Level", "Left", 0, "Level4")]
	public void OpeningADoorGoesWhereTheLevelAndItsFlagsSay(string level, string direction, float seconds, string next)
	{
		Engine.Load(level);
		Walk(direction, seconds);
		Send("Player", "OpenDoorAnyLevel");
		// The 1.1 s wait gives the scene change time to happen before the loaded level's name is
		// read.
		Wait(1.1f);
		Assert.Equal(next, Engine.Scenes[Application.loadedLevel].name);
	}

	[Fact]
	public void TheKeyShowsTwelveSecondsAfterTheSearchOnLevel1()
	{
		Engine.Load("Level1");
		Send("Player", "showkey");
		// Waiting 11.98 s and then 0.04 s more pins the key's appearance to between 11.98 and
		// 12.02 s after the search.
		Wait(11.98f);
		Assert.False(Shown("KeyOnCoustomLevel"));
		Wait(0.04f);
		Assert.True(Shown("KeyOnCoustomLevel"));
	}
}
