// The example's build list: each scene made from its scripts' public fields, an object for each
// field named after it (hidden, as panels and texts start), with by hand what a level shows from
// the start, the tags and names the scripts test, colliders and positions.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	// Fields whose object goes by another name in the scene.
	static readonly Dictionary<string, string> Alias = new Dictionary<string, string>
	{
		["TextPanel"] = "PanelText", ["button1"] = "MoveLeft", ["button2"] = "MoveRight", ["button3"] = "MoveUp",
		["button4"] = "MoveDown", ["buttonscanvas"] = "CanvasButtons", ["selftext"] = "Text8Timer", ["gameover"] = "GameOverCanvas",
	};

	static readonly string[] MoveButtons = { "MoveLeft", "MoveRight", "MoveUp", "MoveDown" };

	public static void Register()
	{
		Engine.Scenes.Clear();
		Engine.Scenes.AddRange(new (string, Action)[]
		{
			("Menu", Menu), ("Level1", Level1), ("Level2", Level2), ("Level3", Level3), ("Level4", Level4),
			("RandomRoomIn4Level", RandomRoomIn4Level), ("level5", Level5),
		});
	}

	/// <summary>The scene's object of that name, the case aside; a new one starts hidden.</summary>
	public static GameObject O(string name)
	{
		name = Alias.TryGetValue(name, out string other) ? other : name;
		GameObject found = Engine.Objects.FirstOrDefault(o => string.Equals(o.name, name, StringComparison.OrdinalIgnoreCase));
		if (found != null) return found;
		found = new GameObject(name);
		found.SetActive(false);
		return found;
	}

	// Adds the component to the object and fills its fields from the scene.
	static T Add<T>(string name) where T : Component, new()
	{
		T component = O(name).GetComponent<T>() ?? O(name).AddComponent<T>();
		foreach (var field in typeof(T).GetFields())
			if (field.FieldType == typeof(GameObject)) field.SetValue(component, O(field.Name));
			else if (field.FieldType == typeof(AudioClip)) field.SetValue(component, new AudioClip { name = field.Name });
			else if (field.FieldType == typeof(Text)) field.SetValue(component, O(field.Name).GetComponent<Text>() ?? O(field.Name).AddComponent<Text>());
		return component;
	}

	static void Show(params string[] names)
	{
		foreach (string name in names) O(name).SetActive(true);
	}

	static void Place(string name, float x, float y, string parent = null)
	{
		if (parent != null) O(name).transform.parent = O(parent).transform;
		O(name).transform.position = new Vector3(x, y, 0);
	}

	// A box collider at (x, y); spots hang at head height (y 2.5), touched by a player passing under.
	static GameObject Solid(string name, float x, float y, float width, float height, string tag = "Untagged")
	{
		Place(name, x, y);
		Add<Collider2D>(name).size = new Vector3(width, height, 0);
		O(name).tag = tag;
		return O(name);
	}

	static GameObject Door(string name, float x, string tag = "DoorTag") => Solid(name, x, 1, 1, 2, tag);

	static GameObject Spot(string name, float x, string tag = "Untagged") => Solid(name, x, 2.5f, 1, 1, tag);

	static void Kit()
	{
		RealPlayerScript player = Add<RealPlayerScript>("Player");
		player.MaxJumps = 2;
		player.FireRate = 0.5f;
		Solid("Player", 0, 1, 1, 2, "Player");
		Add<Rigidbody2D>("Player");
		Add<AudioSource>("Player");
		foreach (string part in new[] { "Sprite_Idle", "Sprite_Run", "Sprite_Jump", "Sprite_Shoot", "Sprite_Die", "Sprite_DieSTUCK" })
		{
			Place(part, 0, 1, "Player");
			Add<SpriteRenderer>(part);
		}
		Place("Gun", 0.6f, 1, "Player");
		// The bullet is a prefab: active, and outside the scene until it is instantiated.
		O("bullet").SetActive(true);
		Engine.Objects.Remove(O("bullet"));
		Solid("ground", 0, -0.5f, 200, 1);
		Add<Animation>("MainCamrea");
		Add<CheckControlles>("Scripts");
		Add<GoogleServices>("Scripts");
		Add<AudioSource>("Scripts");
		foreach (string button in MoveButtons) Place(button, 0, 0, "CanvasButtons");
		Add<follwplayerlight>("PlayerLight");
		Add<CheckAchiDEAD>("GameOverCanvas");
		Show("Player", "Sprite_Idle", "Gun", "ground", "MainCamrea", "Scripts", "PlayerLight", "CanvasButtons");
		Show(MoveButtons);
	}

	static void Menu()
	{
		Add<ScriptsMenu>("Scripts");
		Add<GoogleServices>("Scripts");
		Add<AudioSource>("Scripts");
		Add<LoadingBar>("loadingBar");
		Show("Scripts", "CoinsAmount", "MainCamrea");
	}

	static void Level1()
	{
		Kit();
		Door("Door", 8);
		Spot("KeySpot", -4, "SearchColliderFINDKEY");
		Place("KeyOnCoustomLevel", -4, 2.5f, "KeySpot");
		Spot("SearchColliderFindBook", 4);
		Add<ManageBookDialog>("FindBook");
		Add<BookFollowPlayer>("FindBook");
		Add<FindBookAchi>("FindBook");
		Show("Door", "KeySpot", "SearchColliderFindBook");
	}

	static void Level2()
	{
		Kit();
		Door("Door", 6);
		Door("KillerDoor", -6);
		Door("Door2", 2).GetComponent<Collider2D>().enabled = false;
		Door("Door3", -2).GetComponent<Collider2D>().enabled = false;
		Add<Level2OpenAllDoors>("Scripts");
		Add<SlenderManScript>("SlenderManGameOver");
		Add<AudioSource>("SlenderManGameOver");
		Add<SlenderKillFollowPlayer>("Killer");
		Show("Door", "KillerDoor", "Door2", "Door3", "Killer");
	}

	static void Level3()
	{
		Kit();
		Door("Door", 6);
		Add<Level3KillerApears>("Scripts");
		foreach (string button in MoveButtons)
		{
			O(button).tag = "MovingButtonsUiTag";
			Add<Image>(button);
		}
		Show("Door");
	}

	static void Level4()
	{
		Kit();
		Add<Level4DeathQA>("Scripts").movespeed = 1;
		Add<Animation>("CanvasFatherAnimation");
		// Coming back from the random room puts the player at (1.07, 2.24), in front of its door.
		Place("Player", 3, 1);
		Door("RandomRoomDoor", 0.5f, "DoorTagRandomRoom");
		Door("WallsTrap", 5, "Untagged");
		Add<CollisonWallsTrapLEVEL4>("WallsTrap");
		Place("Wall1", -4, 1);
		Place("Wall2", 12, 1);
		Door("MainDoor", 8).GetComponent<Collider2D>().enabled = false;
		Door("Level4Door", 10);
		Door("Level4LiberyAnimation", 12, "SecretDoorMoving");
		Add<Animation>("Level4LiberyAnimation");
		O("LockIcon1").tag = O("LockIcon2").tag = "LockIcon";
		Show("WallsTrap", "MainDoor", "RandomRoomDoor", "Level4LiberyAnimation", "LockIcon1", "LockIcon2");
	}

	static void RandomRoomIn4Level()
	{
		Kit();
		Add<Level4DialogRandomRoom>("Scripts");
		Door("Door", -6);
		Spot("MissingBooksCollider", 3, "MissingBooks");
		Spot("ShoeSpot", -2, "FineShoeDialog");
		Add<FindShoeRandomlevel>("ShoeSpot");
		Show("Door", "MissingBooksCollider", "ShoeSpot");
	}

	static void Level5()
	{
		Kit();
		Add<Level5Engine>("Scripts");
		Place("Text8Timer", 0, 3, "TvScreen");
		Timer timer = Add<Timer>("Text8Timer");
		timer.StartBool = true;
		timer.number = 10;
		Add<AudioSource>("Text8Timer");
		Show("TvScreen", "GunSprite", "BGmusicHorror");
	}
}
