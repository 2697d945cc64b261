using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test plays on a new data folder, with the scenes of the example and its log captured.
/// </summary>
public abstract class GameTest : IDisposable
{
	readonly TextWriter console = Console.Out;
	protected readonly StringWriter log = new StringWriter();

	protected GameTest()
	{
		Application.persistentDataPath = Directory.CreateTempSubdirectory("ytquiz").FullName;
		Host.Reset();
		Scenes.Register();
		// No update server answers unless a test starts one.
		HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:9");
		Console.SetOut(log);
	}

	public void Dispose()
	{
		Console.SetOut(console);
		Directory.Delete(Application.persistentDataPath, true);
	}

	protected DataService db { get { return new DataService("db.db"); } }

	protected void Load(string scene)
	{
		SceneManager.LoadScene(scene);
		Host.Run(3);
	}

	/// <summary>Starts the game as a player does: the splash scene, then the menu.</summary>
	protected void StartGame()
	{
		Load("splash");
		Assert.Equal("menu", Host.scene);
	}

	protected static string Screen(string name)
	{
		return GameObject.Find(name)?.GetComponent<Text>().text;
	}

	protected static Transform Block(int index)
	{
		return GameObject.Find("container").transform.GetChild(index);
	}

	protected int Subs(Transform block)
	{
		return db.GetRecord(block.GetComponent<blockControler>().indexNumber).First().Subs;
	}

	/// <summary>Taps the right or the wrong answer for what the screen shows.</summary>
	protected void Answer(bool right)
	{
		gameControlerFast fast = GameObject.Find("gameController").GetComponent<gameControlerFast>();
		bool higher = fast != null ? fast.rand < fast.firstSubNo : Subs(Block(0)) < Subs(Block(1));
		Assert.True(Program.Tap(higher == right ? "higher" : "lower"));
		Host.Run(3);
	}
}
