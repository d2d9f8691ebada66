using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The game has singletons and a static save path: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts a new run of the program on an empty save folder, and reaches its scene the
/// way the host does. Console output (what would sound, ads, URLs) is kept in Out.
/// </summary>
public abstract class GameTest : IDisposable
{
	/// <summary>One folder for the process: Global reads the path once.</summary>
	protected static readonly string DIR = Path.Combine(Path.GetTempPath(), "game-tests-" + Environment.ProcessId);

	protected GameHost Host;
	protected readonly StringWriter Out = new StringWriter();

	protected GameTest()
	{
		Application.persistentDataPath = DIR;
		Environment.SetEnvironmentVariable("LANG", "en_US.UTF-8");
		GameHost.Shutdown();
		if (Directory.Exists(DIR)) Directory.Delete(DIR, true);
		Directory.CreateDirectory(DIR);
		Console.SetOut(Out);
		Host = new GameHost();
	}

	/// <summary>Runs typed lines as the host does.</summary>
	protected void Run(params string[] lines)
	{
		foreach (string line in lines) Host.Execute(line);
	}

	/// <summary>Closes the program and starts it again on the same folder.</summary>
	protected void Restart()
	{
		GameHost.Shutdown();
		Host = new GameHost();
		Host.Start();
	}

	/// <summary>The shown text of the object at the end of a path, e.g. "DataBoard/BSF_LEVEL".</summary>
	protected static string Shown(string pathEnd)
	{
		return GameHost.Screen().Split('\n').Where(l => l.Contains("/" + pathEnd + ": "))
			.Select(l => l.Substring(l.IndexOf(": ") + 2)).FirstOrDefault();
	}

	public void Dispose()
	{
		Console.SetOut(new StreamWriter(Console.OpenStandardOutput()) { AutoFlush = true });
		Assert.Empty(Player.Errors);
	}
}
