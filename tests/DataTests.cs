using UnityEngine;
using Xunit;

// The data the scripts load: every level loads and names only objects the game knows; every language
// file holds every text.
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

	[Fact]
	public void Every_language_file_holds_every_text_the_screens_ask_for()
	{
		Engine.Level();
		try
		{
			foreach (SystemLanguage language in System.Enum.GetValues<SystemLanguage>())
			{
				EngineHost.SetLanguage(language);
				TextLanguageScript texts = new GameObject("TextLanguage").AddComponent<TextLanguageScript>();
				foreach (string id in new[] { "4", "6", "7", "8", "10", "11", "14", "15", "16", "17", "18", "19", "20", "21", "22", "23", "24", "25", "26", "27", "28", "29" })
				{
					Assert.NotEqual("<UNKNOWN>", texts.GetText(id));
				}
			}
		}
		finally
		{
			EngineHost.SetLanguage(SystemLanguage.English);
		}
	}
}
