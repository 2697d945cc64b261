// Stands in for Unity's services (UnityEngine): log, random numbers, the application's folders,
// preferences kept in a file, web requests and the waits a coroutine yields.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
	public static class Debug
	{
		/// <summary>One line of standard output.</summary>
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Random
	{
		static System.Random random = new System.Random();

		/// <summary>The upper bound is excluded.</summary>
		public static int Range(int min, int max)
		{
			return random.Next(min, max);
		}
	}

	public static class Application
	{
		/// <summary>The folder that the host picks for the game's files.</summary>
		public static string persistentDataPath = Path.GetTempPath();
		public static string dataPath = AppContext.BaseDirectory;
	}

	/// <summary>
	/// Kept in a file in the persistent data folder, so the next start sees them. Unset keys give 0
	/// and "".
	/// </summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, string> values;
		static string file;

		static Dictionary<string, string> Values()
		{
			string path = Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt");
			if (path != file) {
				file = path;
				values = File.Exists(path) ? File.ReadAllLines(path).Select(l => l.Split('\t', 2)).ToDictionary(p => p[0], p => p[1]) : new Dictionary<string, string>();
			}
			return values;
		}

		public static int GetInt(string key)
		{
			return Values().TryGetValue(key, out string value) ? int.Parse(value) : 0;
		}

		public static string GetString(string key)
		{
			return Values().TryGetValue(key, out string value) ? value : "";
		}

		public static void SetInt(string key, int value)
		{
			SetString(key, value.ToString());
		}

		public static void SetString(string key, string value)
		{
			Values()[key] = value;
			File.WriteAllLines(file, values.Select(p => p.Key + "\t" + p.Value));
		}
	}

	/// <summary>
	/// Fetches http for real. Any other scheme, such as the jar:file URL of a file packed in an
	/// Android package, ends at once with an error and empty bytes.
	/// </summary>
	public class WWW
	{
		readonly Task<byte[]> request;

		public WWW(string url)
		{
			if (url.StartsWith("http://") || url.StartsWith("https://")) {
				request = Task.Run(async () => {
					using (HttpClient client = new HttpClient()) {
						return await client.GetByteArrayAsync(url);
					}
				});
			} else {
				request = Task.FromException<byte[]>(new NotSupportedException("cannot read " + url));
			}
		}

		public bool isDone { get { return request.IsCompleted; } }
		public byte[] bytes { get { return request.IsCompletedSuccessfully ? request.Result : new byte[0]; } }
		public string text { get { return Encoding.UTF8.GetString(bytes); } }
		public string error { get { return request.IsFaulted ? request.Exception.InnerException.Message : null; } }
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class WaitForEndOfFrame
	{
	}
}
