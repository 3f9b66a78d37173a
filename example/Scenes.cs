/*
 * Registers one builder per scene name. Each builder creates the scene's objects with Make and
 * fills the script fields an inspector would otherwise set, using blank named textures. Most
 * scenes first call Services for the text and sound helpers; Achievements does not. Level_01
 * builds the playing field: effects, camera, lights, the spawner, the player under a "Game"
 * parent, and four trigger removers around the field. Make is public because Prefabs also uses it
 * for enemy weapon children.
 */
using System;
using UnityEngine;

// The scenes, as the Unity player would load them: the objects each scene's scripts look up, with the
// names, tags, parents and inspector values they expect. Textures are blank placeholders named after their field.
public static class Scenes
{
	public static void Register()
	{
		EngineHost.RegisterScene("Menu", () =>
		{
			Services();
			MenuScript menu = Make("Menu").AddComponent<MenuScript>();
			menu.TitleImage = Texture("TitleImage");
			menu.SettingImage = Texture("SettingImage");
			menu.GameboardImage = Texture("GameboardImage");
			menu.ExitImage = Texture("ExitImage");
			menu.LeaderboardImage = Texture("LeaderboardImage");
			menu.AchievementImage = Texture("AchievementImage");
			menu.AboutImage = Texture("AboutImage");
			// Each particle system gets its own object, and the menu only holds references to
			// them.
			menu.psLeftParticleSystem = Make("LeftParticles").AddComponent<ParticleSystem>();
			menu.psRightParticleSystem = Make("RightParticles").AddComponent<ParticleSystem>();
		});
		EngineHost.RegisterScene("Mission", () =>
		{
			Services();
			Make("Mission").AddComponent<MissionScript>().ExitImage = Texture("ExitImage");
		});
		EngineHost.RegisterScene("Settings", () =>
		{
			Services();
			SettingScript settings = Make("Settings").AddComponent<SettingScript>();
			settings.TitleImage = Texture("TitleImage");
			settings.ExitImage = Texture("ExitImage");
		});
		EngineHost.RegisterScene("GameBoard", () =>
		{
			Services();
			GameBoardScript board = Make("GameBoard").AddComponent<GameBoardScript>();
			board.TitleImage = Texture("TitleImage");
			board.ExitImage = Texture("ExitImage");
		});
		EngineHost.RegisterScene("About", () =>
		{
			Services();
			AboutScript about = Make("About").AddComponent<AboutScript>();
			about.TitleImage = Texture("TitleImage");
			about.ExitImage = Texture("ExitImage");
			about.JalleroLogo = Texture("JalleroLogo");
		});
		EngineHost.RegisterScene("TestGooglePlay", () =>
		{
			Services();
			TestGooglePlayScript test = Make("TestGooglePlay").AddComponent<TestGooglePlayScript>();
			test.SettingImage = Texture("SettingImage");
			test.AboutImage = Texture("AboutImage");
			test.ExitImage = Texture("ExitImage");
			test.LeaderboardImage = Texture("LeaderboardImage");
			test.AchievementImage = Texture("AchievementImage");
		});
		// This is the one scene built without Services.
		EngineHost.RegisterScene("Achievements", () => Make("Achievements").AddComponent<AchivementScript>());
		// Every level is played in this one scene; MissionScript and GameOverScript both load
		// "Level_01".
		EngineHost.RegisterScene("Level_01", Level);
	}

	// The game: the spawner comes before the player, whose status bar reads the level time; the weapon
	// comes before PlayerScript, which sets its shot limit.
	static void Level()
	{
		Services();
		Make("SpecialEffects").AddComponent<SpecialEffectsHelper>();

		GameObject camera = Make("Main Camera", "MainCamera");
		// The camera is orthographic with a half-height of 5 units and follows the player at (0,
		// 3, -10).
		camera.AddComponent<Camera>().orthographicSize = 5;
		camera.AddComponent<FollowPlayerScript>().offset = new Vector3(0, 3, -10);

		Make("Background_01").AddComponent<SpriteRenderer>();
		Make("DirectionalLight").AddComponent<Light>();
		// Both lights are tagged with their own names and start switched off.
		Make("Spotlight", "Spotlight").AddComponent<Light>().enabled = false;
		Make("PointlightGreen", "PointlightGreen").AddComponent<Light>().enabled = false;

		// The spawner sits at y 6, above the player at y -3.
		Make("Spawner").AddComponent<SpawnerScript>().transform.position = new Vector3(0, 6, 0);

		// Make("Game") is evaluated first, so the player is made as a child of that new "Game"
		// object.
		GameObject player = Make("Player", "Player", Make("Game"));
		Make("Shield", null, player).AddComponent<SpriteRenderer>();
		player.transform.position = new Vector3(0, -3, 0);
		player.AddComponent<SpriteRenderer>();
		player.AddComponent<Rigidbody2D>();
		player.AddComponent<BoxCollider2D>();
		// The shield's collider, on only while the shield is.
		player.AddComponent<CircleCollider2D>().enabled = false;
		// GetComponent finds the circle added just above, since it is the player's only
		// CircleCollider2D.
		player.GetComponent<CircleCollider2D>().radius = 0.8f;
		// The player's weapon uses the PlayerShot prefab and, unlike enemy weapons, is not
		// rotated.
		player.AddComponent<WeaponScript>().shotPrefab = ((GameObject)Resources.Load("Prefabs/Shots/PlayerShot")).transform;
		HealthScript health = player.AddComponent<HealthScript>();
		// HealthScript takes its maximum from hp at Start, so 10 is also the ship's maximum
		// health.
		health.hp = 10;
		health.isEnemy = false;
		player.AddComponent<PlayerScript>();
		player.AddComponent<StatusBarTopScript>();
		player.AddComponent<ControlPlayerScript>();

		// Removers just outside the field, where the spawned objects and shots leave it.
		Remover(new Vector3(0, -12, 0), new Vector2(30, 2));
		Remover(new Vector3(0, 22, 0), new Vector2(30, 2));
		Remover(new Vector3(-17, 5, 0), new Vector2(2, 40));
		Remover(new Vector3(17, 5, 0), new Vector2(2, 40));
	}

	/// <summary>
	/// Each remover is a kinematic body with a trigger box. The four sit at y -12 and y 22 (30 by
	/// 2) and at x -17 and x 17 (2 by 40).
	/// </summary>
	static void Remover(Vector3 position, Vector2 size)
	{
		GameObject remover = Make("Remover");
		remover.transform.position = position;
		remover.AddComponent<Rigidbody2D>().isKinematic = true;
		BoxCollider2D box = remover.AddComponent<BoxCollider2D>();
		box.size = size;
		box.isTrigger = true;
		remover.AddComponent<RemoverScript>();
	}

	// What the screens ask for: their texts and their sounds.
	static void Services()
	{
		Make("TextLanguage").AddComponent<TextLanguageScript>();
		Make("SoundEffects").AddComponent<SoundEffectsHelper>();
	}

	/// <summary>
	/// The tag and parent are set only when given; the parent is attached through the transform.
	/// </summary>
	public static GameObject Make(string name, string tag = null, GameObject parent = null)
	{
		GameObject go = new GameObject(name);
		if (tag != null)
		{
			go.tag = tag;
		}
		if (parent != null)
		{
			go.transform.parent = parent.transform;
		}
		return go;
	}

	public static Texture2D Texture(string name)
	{
		// A 1 by 1 texture whose name is the only thing set.
		return new Texture2D(1, 1) { name = name };
	}
}
