// Stand-in for Unity's Application, SceneManager, Resources and PlayerPrefs. A scene load happens
// between frames through the builder the host registered (Host.RegisterScene); each load, quit
// and opened URL is recorded for the host.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Application
	{
		public static string loadedLevelName { get; internal set; } = "";
		public static void LoadLevel(int index) => Host.RequestLoad(index.ToString());
		public static void LoadLevel(string name) => Host.RequestLoad(name);
		public static AsyncOperation LoadLevelAsync(string name)
		{
			Host.RequestLoad(name);
			var op = new AsyncOperation();
			Host.pendingOperations.Add(op);
			return op;
		}
		public static void Quit() => Host.QuitRequested = true;
		public static void OpenURL(string url) => Host.OpenedUrls.Add(url);
	}

	public static class Resources
	{
		public static AsyncOperation UnloadUnusedAssets() => new AsyncOperation { isDone = true };
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		public static int GetInt(string key) => values.TryGetValue(key, out var v) && v is int i ? i : 0;
		public static void SetInt(string key, int value) => values[key] = value;
		public static string GetString(string key) => values.TryGetValue(key, out var v) && v is string s ? s : "";
		public static void SetString(string key, string value) => values[key] = value;
		public static void DeleteAll() => values.Clear();
		public static void Save() { }
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static void LoadScene(int sceneBuildIndex) => Host.RequestLoad(sceneBuildIndex.ToString());
	}
}
