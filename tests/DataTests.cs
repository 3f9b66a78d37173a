/*
 * Loads every level through the reader the game uses and checks its data against the object config
 * and a spawner. It compares each level read from the shipped files with a copy whose CRLF line
 * endings are turned into LF, drives a spawner time shift, and asks each language for a fixed set
 * of text ids. Each test first calls Engine.Level, which loads level 1 and destroys its spawner,
 * so tests that need one add their own. The tests share static engine state such as the resources
 * folder and the language, so they run one at a time in the Engine collection.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The data the scripts load: every level loads and names only objects the game knows, with either line
// ending, and a time shift spawns from it; every language file holds every text.
[Collection("Engine")]
public class DataTests
{
	[Fact]
	public void Every_level_has_a_time_lines_and_only_prefabs_the_game_configures_and_spawns()
	{
		Engine.Level();
		// A spawner is added because Engine.Level removed the scene's own, and the step lets the
		// engine run it once before its lookups are used.
		SpawnerScript spawner = new GameObject("Spawner").AddComponent<SpawnerScript>();
		EngineHost.Step();
		GameObjectConfig config = new GameObjectConfig();
		for (int level = 1; level <= GameConsts.Progression.LevelCount; level++)
		{
			// A new reader for each level, because GetLevelTime is asked of the same reader right
			// after GetLevelInfo, so the time belongs to the level just read.
			ReadLevelScript reader = new ReadLevelScript();
			LineInfo[] lines = reader.GetLevelInfo(level);
			Assert.True(reader.GetLevelTime() > 0, "level " + level);
			Assert.NotEmpty(lines);
			Assert.NotEmpty(new ReadLevelScript().GetLevelBackInfo(level));
			foreach (LineInfo line in lines)
			{
				// Each prefab named in a level line must be known to both the config and the
				// spawner, so a misspelt name in a level file fails here rather than during play.
				Assert.NotNull(config.GetGameObjectValue(line.GetPrefab()));
				Assert.NotNull(spawner.GetGameObject(line.GetPrefab()));
			}
		}
	}

	/// <summary>
	/// Flattens a level into one string: the time, then for every foreground and then background
	/// line its fields joined by ';' and each line prefixed with '|', so two reads are equal only
	/// if every parsed field matches in order.
	/// </summary>
	static string Read(int level)
	{
		ReadLevelScript reader = new ReadLevelScript();
		LineInfo[] lines = reader.GetLevelInfo(level).Concat(new ReadLevelScript().GetLevelBackInfo(level)).ToArray();
		return reader.GetLevelTime() + string.Concat(lines.Select(l => "|" + l.GetMilliSecond() + ";" + l.GetPrefab() + ";" + l.GetXPos() + ";" + l.GetCurveType() + ";" + l.GetYPos() + ";" + l.GetDirectionX()));
	}

	[Fact]
	public void Levels_saved_with_lf_line_endings_read_as_with_crlf()
	{
		Engine.Level();
		string crlf = EngineHost.ResourcesFolder;
		string lf = Directory.CreateTempSubdirectory("resources").FullName;
		foreach (string file in Directory.EnumerateFiles(Path.Combine(crlf, "LevelDesc"), "*.txt", SearchOption.AllDirectories))
		{
			// The copy keeps each file's path relative to the resources folder, so pointing
			// ResourcesFolder at the copy finds the same LevelDesc files.
			string copy = Path.Combine(lf, Path.GetRelativePath(crlf, file));
			Directory.CreateDirectory(Path.GetDirectoryName(copy));
			File.WriteAllText(copy, File.ReadAllText(file).Replace("\r\n", "\n"));
		}
		try
		{
			for (int level = 1; level <= GameConsts.Progression.LevelCount; level++)
			{
				// The folder is switched before each read because Read takes its files from
				// whatever ResourcesFolder holds at that moment.
				EngineHost.ResourcesFolder = crlf;
				string expected = Read(level);
				EngineHost.ResourcesFolder = lf;
				Assert.Equal(expected, Read(level));
			}
		}
		finally
		{
			// Restored even when an assertion fails, since the folder is static and later tests
			// would otherwise read the LF copy.
			EngineHost.ResourcesFolder = crlf;
		}
	}

	[Fact]
	public void A_time_shift_spawns_the_entry_of_the_new_time()
	{
		Engine.Level();
		SpawnerScript spawner = new GameObject("Spawner").AddComponent<SpawnerScript>();
		spawner.transform.position = new Vector3(0, 6, 0);
		EngineHost.Step();
		// Level 1 opens with an enemy at 1 s and a present of 100 points at 2.5 s.
		spawner.SpawnCounter = 2500;
		// With the counter at 2500 ms and TimeShift set, the spawner moves to the entry of that
		// time, the present at 2.5 s, rather than counting up from zero; six steps give it time to
		// spawn.
		spawner.TimeShift = true;
		EngineHost.Step(6);
		Assert.True(Engine.Exists("PlayerPointPresent(Clone)"));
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
				// A new TextLanguageScript for each language, created after SetLanguage so that it
				// reads that language's texts.
				TextLanguageScript texts = new GameObject("TextLanguage").AddComponent<TextLanguageScript>();
				foreach (string id in new[] { "4", "6", "7", "8", "10", "11", "14", "15", "16", "17", "18", "19", "20", "21", "22", "23", "24", "25", "26", "27", "28", "29" })
				{
					// GetText answers <UNKNOWN> for an id it cannot find, so any missing text in
					// any language fails here.
					Assert.NotEqual("<UNKNOWN>", texts.GetText(id));
				}
			}
		}
		finally
		{
			// The language is static, so English is put back even when an assertion fails.
			EngineHost.SetLanguage(SystemLanguage.English);
		}
	}
}
