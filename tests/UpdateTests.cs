/*
 * Runs a local Python stub as an HTTP proxy and checks that the splash screen takes a served count
 * list only when its version is newer and it holds all 83 counts.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class UpdateTests : GameTest
{
	int[] Counts()
	{
		return Enumerable.Range(1, 83).Select(id => db.GetRecord(id).First().Subs).ToArray();
	}

	[Fact]
	public void UpdateAtStartTakesOnlyANewerVersionWithEveryCount()
	{
		StartGame();
		int[] seed = Counts();
		int[] newer = seed.Select(s => s + 1000).ToArray();
		string file = Path.Combine(Application.persistentDataPath, "ytDB.txt");
		string root = AppContext.BaseDirectory;
		// Walks up from the build output until the stubs folder is found; the trailing slash is
		// trimmed so each step climbs a level.
		while (!Directory.Exists(Path.Combine(root, "stubs", "ytdb"))) {
			root = Path.GetDirectoryName(root.TrimEnd('/'));
		}
		ProcessStartInfo start = new ProcessStartInfo("python3") { RedirectStandardOutput = true };
		start.ArgumentList.Add(Path.Combine(root, "stubs", "ytdb", "server.py"));
		start.ArgumentList.Add("0");
		start.ArgumentList.Add(file);
		using (Process server = Process.Start(start)) {
			try {
				// Port 0 lets the stub pick a free port, which it prints as its first output line.
				HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + server.StandardOutput.ReadLine());
				// The same version is ignored, 82 counts are rejected, and a full newer list
				// replaces every count and version.
				var cases = new[] {
					(data: "1\n" + string.Join(";", newer) + ".", shown: false, logged: "Database is up to date", counts: seed, version: 1),
					(data: "2\n" + string.Join(";", newer.Skip(1)) + ".", shown: true, logged: "wrong numer of rows", counts: seed, version: 1),
					(data: "2\n" + string.Join(";", newer) + ".\n", shown: true, logged: "", counts: newer, version: 2),
				};
				foreach (var c in cases) {
					File.WriteAllText(file, c.data);
					SceneManager.LoadScene("splash");
					// A short run loads the splash so its update object can be read before the
					// three seconds that reach the menu.
					Host.Run(0.05);
					GameObject update = Camera.main.GetComponent<updateDB>().update;
					Host.Run(3);
					Assert.Equal("menu", Host.scene);
					Assert.Equal(c.shown, update.activeSelf);
					Assert.Contains(c.logged, log.ToString());
					Assert.Equal(c.counts, Counts());
					Assert.All(db.GetAllNames(), y => Assert.Equal(c.version, y.Version));
				}
			} finally {
				// Killed in finally so a failing case does not leave the stub running.
				server.Kill();
			}
		}
	}
}
