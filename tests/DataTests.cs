using UnityEngine;
using Xunit;

// The level files the spawner rests on: every level loads and names only objects the game knows.
[Collection("Engine")]
public class DataTests
{
	[Fact]
	public void Every_level_has_a_time_lines_and_only_prefabs_the_game_configures_and_spawns()
	{
		Engine.Level();
		SpawnerScript spawner = new GameObject("Spawner").AddComponent<SpawnerScript>();
		EngineHost.Step();
		GameObjectConfig config = new GameObjectConfig();
		for (int level = 1; level <= GameConsts.Progression.LevelCount; level++)
		{
			ReadLevelScript reader = new ReadLevelScript();
			LineInfo[] lines = reader.GetLevelInfo(level);
			Assert.True(reader.GetLevelTime() > 0, "level " + level);
			Assert.NotEmpty(lines);
			Assert.NotEmpty(new ReadLevelScript().GetLevelBackInfo(level));
			foreach (LineInfo line in lines)
			{
				Assert.NotNull(config.GetGameObjectValue(line.GetPrefab()));
				Assert.NotNull(spawner.GetGameObject(line.GetPrefab()));
			}
		}
	}
}
