/*
 * Drives the game's scripts frame by frame in the stub engine. Each test sets up a level with
 * Engine.Level, which hands back the ship's PlayerScript, places prefabs by resource path and
 * position with Engine.Spawn, and advances time with EngineHost.Step. It then checks scene
 * objects, component state and the host's log. The engine's state is static and shared, so the
 * Engine collection keeps these tests from running in parallel with other classes in that
 * collection.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// Combat, the camera and the popups, and the texts' placeholders.
[Collection("Engine")]
public class CombatTests
{
	[Fact]
	public void Enemies_wake_on_screen_and_fire_and_a_kill_by_the_ship_scores()
	{
		PlayerScript ship = Engine.Level();
		// The enemy starts at y = 20. After 5 steps its collider is still off and no enemy shot
		// exists, while at y = 3 both change within 2 steps.
		GameObject enemy = Engine.Spawn("Enemys/EnemyFast", 0, 20);
		// A pointValue of 10 is what makes the score exactly 10 after the kill and the popup
		// ui_10Points.
		enemy.GetComponent<EnemyScript>().pointValue = 10;
		EngineHost.Step(5);
		Assert.False(enemy.GetComponent<Collider2D>().enabled);
		Assert.False(Engine.Exists("EnemyShot(Clone)"));

		enemy.transform.position = new Vector3(0, 3, 0);
		EngineHost.Step(2);
		Assert.True(enemy.GetComponent<Collider2D>().enabled);
		Assert.True(Engine.Exists("EnemyShot(Clone)"));

		// An enemy's own side's shot does not hurt it; the ship's does.
		Engine.Spawn("Shots/EnemyShot", 0, 3).GetComponent<ShotScript>().isEnemyShot = true;
		EngineHost.Step(2);
		// Object's == treats a destroyed object as null, so the kept reference can show whether
		// the enemy is still alive.
		Assert.True(enemy != null);
		ship.GetComponent<WeaponScript>().Attack(false, 100);
		EngineHost.Step(40);
		Assert.True(enemy == null);
		Assert.Equal(10, ship.GetComponent<HealthScript>().GetPlayerScore());
		Assert.True(Engine.Exists("ui_10Points(Clone)"));
		// AudioSource.PlayClipAtPoint writes "sound: " plus the clip name to the host's log, so
		// this checks that the Explosion clip was played.
		Assert.Contains("sound: Explosion", EngineHost.TakeLog());
	}

	[Fact]
	public void The_ship_is_hurt_by_enemies_and_rocks_unless_shielded_and_explodes_at_zero()
	{
		PlayerScript ship = Engine.Level();
		HealthScript health = ship.GetComponent<HealthScript>();
		GameObject enemy = Engine.Spawn("Enemys/EnemyFast", 0, -3);
		enemy.GetComponent<EnemyScript>().maxShot = 0;
		EngineHost.Step(3);
		Assert.True(enemy == null);
		Assert.Equal(8, health.GetHealth());
		// A red rock costs 5 health here: 8 before it, 3 after.
		Engine.Spawn("Rocks/RockRed", 0, -3);
		EngineHost.Step(2);
		Assert.Equal(3, health.GetHealth());

		// Once the shield present is collected, a second red rock is destroyed and health stays at
		// 3.
		Engine.Spawn("Player/PlayerShieldPresent", 0, -3);
		EngineHost.Step(2);
		Assert.True(ship.IsShieldActive());
		GameObject rock = Engine.Spawn("Rocks/RockRed", 0, -3);
		EngineHost.Step(2);
		Assert.True(rock == null);
		Assert.Equal(3, health.GetHealth());

		// Damage(3, false) takes the last 3 health. Two steps later the Player object is gone and
		// the Game object holds a GameOverScript.
		health.Damage(3, false);
		EngineHost.Step(2);
		Assert.False(Engine.Exists("Player"));
		Assert.NotNull(GameObject.Find("Game").GetComponent<GameOverScript>());
	}

	[Fact]
	public void Presents_give_their_powers()
	{
		PlayerScript ship = Engine.Level();
		WeaponScript weapon = ship.GetComponent<WeaponScript>();
		weapon.Attack(false, weapon.GetMaxShot());
		// Presents are spawned one at a time, each given 2 steps to be collected, so a failing
		// assert names the present under test.
		foreach (string present in new[] { "Light", "Radar", "RocksBlower", "DoubleFire", "Point", "Rocket" })
		{
			Engine.Spawn("Player/Player" + present + "Present", 0, -3);
			EngineHost.Step(2);
			Assert.False(Engine.Exists("Player" + present + "Present(Clone)"));
		}
		Assert.True(ship.IsPlayerLightActive() && GameObject.Find("Spotlight").GetComponent<Light>().enabled);
		Assert.True(ship.IsPlayerRadarActive() && GameObject.Find("PointlightGreen").GetComponent<Light>().enabled);
		Assert.True(ship.IsPlayerRocksBlowerActive());
		Assert.Equal(100, ship.GetComponent<HealthScript>().GetPlayerScore());
		Assert.True(Engine.Exists("ui_100Points(Clone)") && Engine.Exists("ui_50Shots(Clone)"));
		Assert.Equal(0, weapon.GetActualShots());
		// After 20 steps the PlayerShot clones are counted, so one more Attack must add exactly
		// two shots, which is the DoubleFire effect.
		EngineHost.Step(20);
		int shots = EngineHost.SceneObjects.Count(o => o.name == "PlayerShot(Clone)");
		weapon.Attack(false, weapon.GetMaxShot());
		Assert.Equal(shots + 2, EngineHost.SceneObjects.Count(o => o.name == "PlayerShot(Clone)"));
	}

	[Fact]
	public void Rocks_break_each_other_the_heavier_surviving_and_break_under_shots_only_with_the_rocks_blower()
	{
		PlayerScript ship = Engine.Level();
		// Both rocks start at (1, 2) and overlap at once; the red one is destroyed and the gray
		// one kept.
		GameObject light = Engine.Spawn("Rocks/RockRed", 1, 2);
		GameObject heavy = Engine.Spawn("Rocks/RockGray", 1, 2);
		EngineHost.Step(2);
		Assert.True(light == null);
		Assert.True(heavy != null);

		// Without the rocks blower, 30 steps of the ship's fire leave the red rock at (0, 0) in
		// place and no PlayerShot clone remains.
		ship.GetComponent<WeaponScript>().Attack(false, 100);
		GameObject rock = Engine.Spawn("Rocks/RockRed", 0, 0);
		EngineHost.Step(30);
		Assert.True(rock != null);
		Assert.False(Engine.Exists("PlayerShot(Clone)"));

		// After the rocks blower present is collected, the same volley destroys the rock.
		Engine.Spawn("Player/PlayerRocksBlowerPresent", 0, -3);
		EngineHost.Step(20);
		ship.GetComponent<WeaponScript>().Attack(false, 100);
		EngineHost.Step(30);
		Assert.True(rock == null);
	}

	[Fact]
	public void Fog_brightens_while_the_light_is_on_and_removers_clear_what_leaves_the_field()
	{
		Engine.Level();
		GameObject fog = Engine.Spawn("Fogs/FogGray", 0, 0);
		// Zeroing the fog's speed keeps it at (0, 0) while its material is checked.
		fog.GetComponent<MoveScript>().speed = Vector2.zero;
		EngineHost.Step(2);
		Assert.Null(fog.GetComponent<Renderer>().material);
		Engine.Spawn("Player/PlayerLightPresent", 0, -3);
		EngineHost.Step(2);
		// The fog has no material until the light present is collected, then the one named
		// Explosion, and after 760 more steps it is back to null.
		Assert.Equal("Explosion", fog.GetComponent<Renderer>().material.name);
		EngineHost.Step(760);
		Assert.Null(fog.GetComponent<Renderer>().material);

		// A galaxy spawned at y = -10 is removed within 100 steps.
		GameObject galaxy = Engine.Spawn("Galaxys/GalaxyBlue", 0, -10);
		EngineHost.Step(100);
		Assert.True(galaxy == null);
	}

	[Fact]
	public void Enemies_fly_their_curve_cross_from_their_side_or_hide_in_turn()
	{
		Engine.Level();
		MoveCurveScript curve = Engine.Spawn("Enemys/EnemyFastCurve", 0, 0).GetComponent<MoveCurveScript>();
		// The first start point is (-2, 4) and the last (2, -4); a speed of 10 on both axes lets
		// the enemy finish within 100 steps.
		curve.startP0 = new Vector2(-2, 4);
		curve.startP1 = new Vector2(-2, 0);
		curve.startP2 = new Vector2(2, 0);
		curve.startP3 = new Vector2(2, -4);
		curve.speed = new Vector2(10, 10);
		MoveHorizontalScript side = Engine.Spawn("Enemys/EnemyRedCompact", -12, 1).GetComponent<MoveHorizontalScript>();
		GameObject hiding = Engine.Spawn("Enemys/EnemyGreenPanter", 1, 2);
		hiding.GetComponent<MoveCamouflageScript>().speed = Vector2.zero;
		EngineHost.Step(2);
		// After 2 steps the enemy is still near the first point: x in -2 to -1.5, y in 3.5 to 4.
		Assert.InRange(curve.transform.position.x, -2f, -1.5f);
		Assert.InRange(curve.transform.position.y, 3.5f, 4f);
		EngineHost.Step(100);
		// It ends at x = 2 (to three decimals) and below y = -4, past the last point.
		Assert.Equal(2f, curve.transform.position.x, 3);
		Assert.True(curve.transform.position.y < -4);
		// The enemy spawned at x = -12 has moved right and kept y = 1.
		Assert.True(side.transform.position.x > -12 && side.transform.position.y == 1);
		// With its speed zeroed, the hiding enemy starts exposed, is hidden with its renderer off
		// after 60 more steps, and shows again 150 steps later.
		Assert.True(hiding.GetComponent<EnemyScript>().GOExpose);
		EngineHost.Step(60);
		Assert.False(hiding.GetComponent<EnemyScript>().GOExpose || hiding.GetComponent<Renderer>().enabled);
		EngineHost.Step(150);
		Assert.True(hiding.GetComponent<EnemyScript>().GOExpose && hiding.GetComponent<Renderer>().enabled);
	}

	[Fact]
	public void The_camera_follows_the_ship_and_score_popups_rise_or_sink_and_fade()
	{
		PlayerScript ship = Engine.Level();
		ship.transform.position = new Vector3(1, -2, 0);
		EngineHost.Step();
		// With the ship at (1, -2), one step puts the main camera at (1, 1, -10): same x, y three
		// above the ship, z at -10.
		Assert.Equal(new Vector3(1, 1, -10), Camera.main.transform.position);

		GameObject up = Engine.Spawn("UI/ui_10Points", 0, 0);
		GameObject down = Engine.Spawn("UI/ui_1live", 0, 0);
		EngineHost.Step(10);
		// From y = 0, ui_10Points rises and ui_1live sinks within 10 steps, the rising one already
		// fading; both are destroyed by step 110.
		Assert.True(up.transform.position.y > 0 && down.transform.position.y < 0);
		Assert.True(up.GetComponent<SpriteRenderer>().color.a < 1);
		EngineHost.Step(100);
		Assert.True(up == null && down == null);
	}

	[Fact]
	public void Texts_fill_in_their_placeholders()
	{
		EngineHost.SetLanguage(SystemLanguage.German);
		// The German asset is registered while the language is German. Switching back to English
		// after the component is added leaves the result unchanged, so the texts are read when the
		// component is added.
		EngineHost.RegisterAsset("sso_german", new TextAsset("1|%1 of %2, %3"));
		TextLanguageScript texts = new GameObject("Texts").AddComponent<TextLanguageScript>();
		EngineHost.SetLanguage(SystemLanguage.English);
		Assert.Equal("a of b, c", texts.GetText("1", "a", "b", "c"));
		// Placeholders without an argument become empty: "%1 of %2, %3" with only "a" gives "a of
		// , ".
		Assert.Equal("a of , ", texts.GetText("1", "a"));
	}
}
