/*
 * Registers a builder with EngineHost for each prefab, under the path "Prefabs/<folder>/<name>",
 * and each builder adds the components that kind of object needs. Every folder's names come as one
 * space-separated string. Each name's builder gets the new GameObject and the name's position in
 * that string, and that position picks variants: the second shot is the enemy's, the first four
 * popups fade up, and rocks get heavier down the list. Enemies pick their move script by looking
 * up their name in the three arrays. All enemy weapons share one EnemyShot prefab, loaded once
 * after the Shots folder is registered.
 */
using System;
using UnityEngine;

// The prefabs, registered under the Resources paths the scripts load them from, made by kind.
public static class Prefabs
{
	// Enemies by the move script that fits how the level files use them; the others fly straight with MoveScript.
	static readonly string[] CurveEnemies = { "EnemyFastCurve", "EnemyKlingonWide", "EnemyKlingonNarrow" };
	static readonly string[] HorizontalEnemies = { "EnemyYellowRound", "EnemyRedCompact" };
	static readonly string[] CamouflageEnemies = { "EnemyGreenPanter", "EnemyPurpleFlower" };

	public static void Register()
	{
		// Index 0 is PlayerShot and index 1 is EnemyShot, so only the second is flagged as an
		// enemy shot, and it flies at (5, 5) instead of (10, 10).
		Register("Shots", "PlayerShot EnemyShot", (go, i) =>
		{
			go.AddComponent<SpriteRenderer>();
			go.AddComponent<Rigidbody2D>().isKinematic = true;
			CircleCollider2D circle = go.AddComponent<CircleCollider2D>();
			circle.radius = 0.1f;
			circle.isTrigger = true;
			go.AddComponent<ShotScript>().isEnemyShot = i == 1;
			go.AddComponent<MoveScript>().speed = i == 1 ? new Vector2(5, 5) : new Vector2(10, 10);
		});
		Register("Effects", "Explosion ExplosionBlue", (go, i) => go.AddComponent<SpriteRenderer>());
		Register("UI", "ui_100Points ui_10Points ui_15Points ui_20Points ui_50Shots ui_1live ui_2lives", (go, i) =>
		{
			go.AddComponent<SpriteRenderer>();
			// Indexes 0 to 3 (ui_100Points, ui_10Points, ui_15Points, ui_20Points) fade up;
			// ui_50Shots, ui_1live and ui_2lives fade down.
			go.AddComponent<UIAnimation>().AnimationType = i < 4 ? "FadeUp" : "FadeDown";
		});
		// Loaded once here and handed to every enemy weapon below as its shot prefab.
		Transform enemyShot = ((GameObject)Resources.Load("Prefabs/Shots/EnemyShot")).transform;
		Register("Enemys", "EnemyFast EnemyFastCurve EnemyKlingonWide EnemyKlingonNarrow EnemyRocket EnemyStarship EnemyRedCompact EnemyYellowRound EnemyGreenPanter EnemyGreen EnemyBlackDiamont EnemyPurpleFlower", (go, i) =>
		{
			go.tag = "Enemy";
			go.AddComponent<SpriteRenderer>();
			go.AddComponent<Rigidbody2D>().isKinematic = true;
			go.AddComponent<BoxCollider2D>();
			go.AddComponent<HealthScript>();
			// A name found in none of the three arrays, such as EnemyFast or EnemyRocket, falls
			// through to the plain MoveScript.
			if (Array.IndexOf(CurveEnemies, go.name) >= 0)
			{
				go.AddComponent<MoveCurveScript>();
			}
			else if (Array.IndexOf(HorizontalEnemies, go.name) >= 0)
			{
				go.AddComponent<MoveHorizontalScript>();
			}
			else if (Array.IndexOf(CamouflageEnemies, go.name) >= 0)
			{
				go.AddComponent<MoveCamouflageScript>();
			}
			else
			{
				go.AddComponent<MoveScript>();
			}
			// The weapon is a child of the enemy, made through Scenes.Make, and turned 180 degrees
			// about z. The player's weapon sits on the ship with no rotation.
			GameObject weapon = Scenes.Make("Weapon", null, go);
			weapon.transform.rotation = Quaternion.Euler(0, 0, 180);
			weapon.AddComponent<WeaponScript>().shotPrefab = enemyShot;
			go.AddComponent<EnemyScript>();
		});
		Register("Rocks", "RockRed RockGray RockCyan RockBlack RockBrown RockGrayBlue RockTiger RockBlackCyan RockPurple RockPurpleWhite RockBrownYellowOval RockFireball RockIce RockRugged RockGreenFelt RockBlackMagic", (go, i) =>
		{
			go.tag = "Rock";
			go.AddComponent<SpriteRenderer>();
			// The mass grows with the position in the list: RockRed weighs 1, RockGray 2, and so
			// on up to RockBlackMagic at 16.
			go.AddComponent<Rigidbody2D>().mass = 1 + i;
			go.AddComponent<CircleCollider2D>();
			go.AddComponent<RockScript>();
			go.AddComponent<MoveScript>();
		});
		// Shared by meteors, galaxies, planets and fogs: a trigger collider and a mover, but no
		// Rigidbody2D.
		Action<GameObject, int> scenery = (go, i) =>
		{
			go.AddComponent<SpriteRenderer>();
			go.AddComponent<BoxCollider2D>().isTrigger = true;
			go.AddComponent<MoveScript>();
		};
		Register("Meteors", "MeteorGray MeteorBrown MeteorBrownBlack MeteorRed MeteorFireLong_01 VeilBlue VeilBrown VeilCyan", scenery);
		Register("Galaxys", "GalaxyBlue GalaxyOrange GalaxyPink GalaxyYellow GalaxyBrown GalaxySpiral", scenery);
		Register("Planets", "PlanetRed PlanetSaturn PlanetVenus PlanetMercury PlanetUranus PlanetEarth PlanetMoon PlanetJupiter", scenery);
		Register("Fogs", "FogGray FogYellow FogRed FogGreenBlue FogYellowEdge", (go, i) =>
		{
			// A fog is built as scenery first and then gets FogScript on top.
			scenery(go, i);
			go.AddComponent<FogScript>();
		});
		// Presents are tagged with their own names, as PlayerScript compares them.
		Register("Player", "PlayerRocketPresent PlayerShieldPresent PlayerRadarPresent PlayerLightPresent PlayerRocksBlowerPresent PlayerDoubleFirePresent PlayerPointPresent", (go, i) =>
		{
			go.tag = go.name;
			go.AddComponent<SpriteRenderer>();
			go.AddComponent<BoxCollider2D>();
			go.AddComponent<MoveScript>();
		});
	}

	static void Register(string folder, string names, Action<GameObject, int> build)
	{
		string[] list = names.Split(' ');
		for (int i = 0; i < list.Length; i++)
		{
			// The loop variable is copied because a C# for loop keeps one variable for all
			// iterations. Without the copy, every builder would run later with i equal to
			// list.Length.
			int index = i;
			EngineHost.RegisterPrefab("Prefabs/" + folder + "/" + list[i], go => build(go, index));
		}
	}
}
