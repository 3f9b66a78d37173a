using UnityEngine;
using Xunit;

// The engine in this test process, with the host's prefabs and scenes: for the rules of the game,
// set up exactly. Tests that use it run one at a time.
[CollectionDefinition("Engine", DisableParallelization = true)]
public class EngineCollection
{
}

static class Engine
{
	static Engine()
	{
		EngineHost.ResourcesFolder = System.IO.Path.Combine(System.AppContext.BaseDirectory, "Resources");
		Prefabs.Register();
		Scenes.Register();
	}

	// The game on level 1, its spawner gone so that a test places what it needs; answers the ship.
	public static PlayerScript Level()
	{
		GameManager.Instance.Level = 1;
		EngineHost.LoadScene("Level_01");
		EngineHost.Step();
		Object.Destroy(GameObject.Find("Spawner"));
		EngineHost.Step();
		EngineHost.TakeLog();
		return GameObject.Find("Player").GetComponent<PlayerScript>();
	}

	public static GameObject Spawn(string prefab, float x, float y)
	{
		return (GameObject)Object.Instantiate(Resources.Load("Prefabs/" + prefab), new Vector3(x, y, 0), Quaternion.identity);
	}

	public static bool Exists(string name)
	{
		return GameObject.Find(name) != null;
	}
}
