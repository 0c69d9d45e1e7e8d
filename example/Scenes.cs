// The host's part of the engine: builds each scene's objects in code, as the scene files would.
// Art and sound are blank placeholders named after what they are.
using System.Linq;
using UnityEngine;

/// <summary>
/// Register hands the builds to the engine in this order, which fixes the build indices: 0 Menu, 1
/// to 5 Day_1 to Day_5, 6 Up_Stats, 7 Dead_Final, 8 Win_Final. Host.Start loads index 0.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Host.Start calls Register each time it runs. Without this flag, a second call would append
	/// all nine scenes again behind the first.
	/// </summary>
	static bool registered;

	public static void Register()
	{
		if (registered)
			return;
		registered = true;
		Engine.AddScene("Menu", Menu);
		// All five days are built by the same Day method, so each day starts with identical
		// objects.
		for (int day = 1; day <= 5; day++)
			Engine.AddScene("Day_" + day, Day);
		Engine.AddScene("Up_Stats", Up_Stats);
		Engine.AddScene("Dead_Final", Dead_Final);
		Engine.AddScene("Win_Final", Win_Final);
	}

	static T Add<T>(GameObject go) where T : Component, new() { return go.AddComponent<T>(); }
	/// <summary>
	/// An asset here carries nothing but its name. AudioSource records played clips by name, so the
	/// host's "played" line shows these names.
	/// </summary>
	static T Named<T>(string name) where T : Object, new() { return new T { name = name }; }
	static T[] Named<T>(params string[] names) where T : Object, new() { return names.Select(Named<T>).ToArray(); }
	/// <summary>
	/// Numbering starts at 1: Clips("zombie", 3) gives zombie_1, zombie_2 and zombie_3.
	/// </summary>
	static AudioClip[] Clips(string name, int count) { return Named<AudioClip>(Enumerable.Range(1, count).Select(i => name + "_" + i).ToArray()); }

	/// <summary>
	/// The parent is set before localPosition, so x and y are relative to it. A Bar at (0, 1.3)
	/// under a barricade at (-8, 3) sits at (-8, 4.3) in the world.
	/// </summary>
	static GameObject Make(string name, float x, float y, string tag = "Untagged", string layer = "Default", Transform parent = null)
	{
		// NameToLayer numbers a name on its first use and keeps that number, so a layer name gives
		// the same number in every scene.
		var go = new GameObject(name) { tag = tag, layer = LayerMask.NameToLayer(layer) };
		go.transform.parent = parent;
		go.transform.localPosition = new Vector3(x, y);
		return go;
	}

	/// <summary>
	/// In the engine's Step, non-trigger boxes block moving bodies of other layers, while trigger
	/// boxes only raise trigger messages.
	/// </summary>
	static Collider2D Box(GameObject go, float width, float height, bool trigger)
	{
		var box = Add<Collider2D>(go);
		box.size = new Vector2(width, height);
		box.isTrigger = trigger;
		return box;
	}

	static SpriteRenderer Sprite(GameObject go, string sprite)
	{
		var renderer = Add<SpriteRenderer>(go);
		renderer.sprite = Named<Sprite>(sprite);
		return renderer;
	}

	// A scene object with a sound source, for the script that the scene is about.
	static GameObject Scripted(string name)
	{
		Camera();
		var go = Make(name, 0, 0);
		Add<AudioSource>(go);
		return go;
	}

	static void Camera()
	{
		var go = Make("Main Camera", 0, 4.5f, "MainCamera");
		Add<Camera>(go);
		Add<AudioSource>(go);
	}

	static void Menu()
	{
		var menu = Add<Game_Menu>(Scripted("Game_Menu"));
		menu.Skin = new GUISkin("help", "LOADING");
		menu.Sound_Two_Show = Named<AudioClip>("show");
		menu.click = Named<AudioClip>("click");
		menu.heath_texture = Named<Texture2D>("health");
		menu.ammo_texture = Named<Texture2D>("ammo");
		menu.door_texture = Named<Texture2D>("door");
		menu.left_texture = Named<Texture2D>("left");
		menu.rigth_texture = Named<Texture2D>("rigth");

		var music = Make("Music", 0, 0, "Sound");
		Add<AudioSource>(music).clip = Named<AudioClip>("music");
		Add<Game_Play_Music>(music).Zombie_Sound = Clips("zombie", 3);

		var lightning = Make("Lightning", 0, 6);
		Sprite(lightning, "lightning");
		Add<AudioSource>(lightning);
		Add<Menu_Storm>(lightning).Storm = Clips("thunder", 2);
	}

	// Two floors: the lower at y 3, the upper at y 6; the house lies between the barricades.
	static void Day()
	{
		Camera();
		// Player() returns a template that is kept out of the scene's objects, so the level itself
		// holds no running player.
		Add<Instantiate_Player_in_Level>(Make("Level", 0, 0)).PlayerPrefab = Player();
		Barricade("Left_Barricade", -8, "Barricade_Left");
		Barricade("Right_Barricade", 8, "Barricade_Right");
		Door("Door_1", 3);
		Door("Door_2", 6);
		// Grass strips 21 wide at x ±19 cover -29.5 to -8.5 and 8.5 to 29.5, just outside the
		// barricades. In y they cover 1.1 to 1.9, which holds the player's isGround point at 3 -
		// 1.2 = 1.8.
		foreach (var x in new[] { -19f, 19f })
			Box(Make("Grass", x, 1.5f, layer: "Ground_Grass"), 21, 0.8f, true);
		// One zombie template serves both spawners, which stand beyond the barricades at x ±15.
		var zombie = Zombie();
		foreach (var x in new[] { -15f, 15f })
		{
			var spawner = Add<Enemy_Create>(Make("Enemy_Create", x, 3));
			spawner.count = 20;
			spawner.delayTime = 8;
			spawner.Zombie = new[] { zombie };
		}
	}

	static void Barricade(string name, float x, string layer)
	{
		// Each barricade gets its own layer, so Barricade_Left_Mask and Barricade_Right_Mask each
		// pick out one barricade.
		var go = Make(name, x, 3, "Barricade", layer);
		Sprite(go, "Barricade_1");
		// The solid box spans -8.5 to -7.5 for the left barricade and the trigger spans -8.7 to
		// -7.3. A zombie coming from the left enters the trigger once its centre passes -9.2 and
		// is stopped before -9.0, so it stays overlapping.
		Box(go, 1, 2, false);
		Box(go, 1.4f, 2, true);
		var barricade = Add<Game_Barricade>(go);
		barricade.Barricade_Level_Sprite = Named<Sprite>("Barricade_1", "Barricade_2", "Barricade_3", "Barricade_4");
		barricade.Bar = Sprite(Make("Bar", 0, 1.3f, parent: go.transform), "bar").transform;
	}

	static void Door(string name, float y)
	{
		// The door's tag is its own name, Door_1 or Door_2. With only a trigger box, a door never
		// blocks movement.
		var go = Make(name, 3, y, name);
		Sprite(go, "door");
		Box(go, 1, 2, true);
	}

	static GameObject Player()
	{
		var go = Make("Player", 0, 3, "Player", "Player");
		Add<Rigidbody2D>(go);
		Box(go, 1, 2, false);
		Box(go, 1.4f, 2, true);
		Add<Animator>(go);
		Add<AudioSource>(go);
		Sprite(go, "player");
		var skin = new GUISkin("OTHER", "left", "rigth", "MENU", "inDoor");
		var move = Add<Player_Move>(go);
		move.Skin = skin;
		move.Grass_Sound = Clips("grass", 2);
		move.Wood_Sound = Clips("wood", 4);
		move.Door_Sound = Named<AudioClip>("door");
		var attack = Add<Player_Attack>(go);
		attack.Bullet = Bullet();
		attack.Attack_Sound = Named<AudioClip>("shot");
		attack.Reload_Sound = Named<AudioClip>("reload");
		attack.Null_Ammunity_Sound = Named<AudioClip>("empty");
		var stats = Add<Player_Stats>(go);
		stats.label_Player = skin;
		stats.health_texture = Named<Texture2D>("health");
		stats.ammo_texture = Named<Texture2D>("ammo");
		Make("isGround", 0, -1.2f, parent: go.transform);
		var weapon = Make("Weapon", -0.3f, 0, parent: go.transform);
		var sprites = Named<Sprite>("pistol", "glock", "uzi");
		Add<SpriteRenderer>(weapon).sprite = sprites[0];
		Add<Player_Weapon>(weapon).weapons = sprites;
		// Prefab also marks the isGround and Weapon children, so they leave the scene's objects
		// along with the player.
		return Engine.Prefab(go);
	}

	/// <summary>
	/// Returns the bullet's Rigidbody2D. Instantiating a component copies its whole object and
	/// returns the matching component of the copy.
	/// </summary>
	static Rigidbody2D Bullet()
	{
		var blood = Make("Blood", 0, 0);
		Sprite(blood, "blood");
		Add<Instantiate_Blood_or_Boom>(blood);
		var go = Make("Bullet", 0, 0);
		Sprite(go, "bullet");
		Box(go, 0.2f, 0.2f, true);
		// Blood is not a child of the bullet, so every bullet copy keeps pointing at this one
		// blood template.
		Add<Player_Bullet>(go).Blood = Engine.Prefab(blood);
		Engine.Prefab(go);
		return Add<Rigidbody2D>(go);
	}

	// Sprites face left at first; the attack check stands just inside the front edge, so a zombie
	// stops with its body in the target's trigger.
	static Rigidbody2D Zombie()
	{
		var go = Make("Zombie", 0, 3, "Enemy", "Enemy");
		var body = Add<Rigidbody2D>(go);
		Box(go, 1, 2, false);
		Add<Animator>(go);
		Add<AudioSource>(go);
		Sprite(go, "zombie");
		var move = Add<Enemy_Move>(go);
		move.attackCheck = Make("attackCheck", -0.35f, 0, parent: go.transform).transform;
		// The masks are built from NameToLayer, so they match the layer numbers the barricades and
		// the player got when they were made.
		move.Barricade_Left_Mask = 1 << LayerMask.NameToLayer("Barricade_Left");
		move.Barricade_Right_Mask = 1 << LayerMask.NameToLayer("Barricade_Right");
		move.Player_Mask = 1 << LayerMask.NameToLayer("Player");
		Add<Enemy_Stats>(go).Dead_Sound = Clips("zombie_death", 2);
		var attack = Add<Enemy_Attack>(go);
		attack.Player_Attack_Sounds = Clips("bite", 3);
		attack.Barricade_Attack_Sounds = Clips("hit_wood", 5);
		Engine.Prefab(go);
		return body;
	}

	static void Dead_Final()
	{
		var loss = Add<Game_Loss>(Scripted("Game_Loss"));
		loss.Skin = new GUISkin("OTHER");
		loss.Click = Named<AudioClip>("click");
	}

	static void Win_Final()
	{
		var win = Add<Game_Win>(Scripted("Game_Win"));
		win.Skin = new GUISkin("OTHER");
		win.Click = Named<AudioClip>("click");
	}

	static void Up_Stats()
	{
		var stats = Add<The_Stats_Scene>(Scripted("The_Stats_Scene"));
		stats.Skin = new GUISkin("LOADING", "+", "l");
		stats.up_yes = Named<Texture2D>("up_yes");
		stats.up_no = Named<Texture2D>("up_no");
		stats.gun = Named<Texture2D>("Pistol", "Glock", "Storm", "Colt", "DesertEagle", "Uzi", "SteyrAUG", "M_16", "DSR");
		stats.click = Named<AudioClip>("click");
	}
}
