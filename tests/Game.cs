using System;
using System.Diagnostics;
using System.IO;

// Runs the host as a user would: a process of its own in a working folder of its own (its save file
// and the game's static state apart), fed typed commands; returns what it printed.
static class Game
{
	public static string NewFolder(string save = null)
	{
		string folder = Directory.CreateTempSubdirectory("game").FullName;
		if (save != null)
		{
			File.WriteAllText(Path.Combine(folder, "savedata"), save + "\n");
		}
		return folder;
	}

	public static string Run(string commands, string folder = null, params string[] args)
	{
		ProcessStartInfo start = new ProcessStartInfo("dotnet")
		{
			WorkingDirectory = folder ?? NewFolder(),
			RedirectStandardInput = true,
			RedirectStandardOutput = true,
		};
		start.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "Example.dll"));
		foreach (string arg in args)
		{
			start.ArgumentList.Add(arg);
		}
		using (Process process = Process.Start(start))
		{
			process.StandardInput.Write(commands.Replace(";", "\n") + "\n");
			process.StandardInput.Close();
			string output = process.StandardOutput.ReadToEnd();
			process.WaitForExit();
			return output;
		}
	}

	// The menu of a player whose saved progress has the given levels finished.
	public static string Progress(params int[] levels)
	{
		GameProgress progress = new GameProgress();
		foreach (int level in levels)
		{
			progress.UnlockLevelState(level);
		}
		return progress.ToString();
	}
}
