// Stand-in for the Unity engine (UnityEngine): the application, level loading, PlayerPrefs kept
// in a file, device facts, logging and WWW (a real HTTP GET to the host that GAME_API names).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net.Http;
using System.Text.Json;
using System.Threading.Tasks;

namespace UnityEngine
{
	public enum RuntimePlatform { IPhonePlayer = 8, Android = 11, LinuxPlayer = 13 }
	public enum SystemLanguage { English = 10, French = 14, German = 15, Spanish = 34, Turkish = 37, Unknown = 42 }

	public class AsyncOperation : YieldInstruction
	{
		internal string seviye;
		int adim;
		public float progress { get; private set; }
		public bool isDone { get; private set; }

		// First frame: half way; second frame: the old scene goes and the level is built.
		internal void Ilerle()
		{
			if (++adim == 1) { progress = 0.5f; return; }
			foreach (GameObject g in PlayerLoop.TumNesneler(false).ToArray())
				if (g.transform.parent == null && !g.kalici) PlayerLoop.HemenYokEt(g);
			Action kur;
			if (PlayerLoop.seviyeler.TryGetValue(seviye, out kur)) PlayerLoop.LoadScene(kur);
			else Debug.LogError("Level '" + seviye + "' couldn't be loaded because it has not been added to the build settings.");
			progress = 1; isDone = true;
		}
	}

	public static class Application
	{
		public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }

		public static SystemLanguage systemLanguage
		{
			get
			{
				switch (CultureInfo.CurrentCulture.TwoLetterISOLanguageName)
				{
					case "tr": return SystemLanguage.Turkish;
					case "de": return SystemLanguage.German;
					case "fr": return SystemLanguage.French;
					case "es": return SystemLanguage.Spanish;
					case "en": return SystemLanguage.English;
					default: return SystemLanguage.Unknown;
				}
			}
		}

		public static AsyncOperation LoadLevelAsync(string ad)
		{
			AsyncOperation a = new AsyncOperation { seviye = ad };
			PlayerLoop.yuklenecek.Add(a);
			return a;
		}
	}

	/// <summary>Kept in a file: the path from the setting UNITY_PLAYERPREFS, else PlayerPrefs.json in the working folder.</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, JsonElement> veri;
		static string yol;
		static bool kirli;

		public static string FilePath
		{
			get { return yol ?? Environment.GetEnvironmentVariable("UNITY_PLAYERPREFS") ?? "PlayerPrefs.json"; }
			set { yol = value; veri = null; }
		}

		static Dictionary<string, JsonElement> Veri
		{
			get
			{
				if (veri == null)
				{
					veri = File.Exists(FilePath) ? JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(FilePath)) : null;
					veri = veri ?? new Dictionary<string, JsonElement>();
				}
				return veri;
			}
		}

		static void Koy(string k, object v) { Veri[k] = JsonSerializer.SerializeToElement(v); kirli = true; }
		public static void SetInt(string k, int v) { Koy(k, v); }
		public static void SetFloat(string k, float v) { Koy(k, v); }
		public static void SetString(string k, string v) { Koy(k, v ?? string.Empty); }
		public static int GetInt(string k) { JsonElement e; int d; return Veri.TryGetValue(k, out e) && e.ValueKind == JsonValueKind.Number && e.TryGetInt32(out d) ? d : 0; }
		public static float GetFloat(string k) { return GetFloat(k, 0); }
		public static float GetFloat(string k, float d) { JsonElement e; return Veri.TryGetValue(k, out e) && e.ValueKind == JsonValueKind.Number ? e.GetSingle() : d; }
		public static string GetString(string k) { return GetString(k, string.Empty); }
		public static string GetString(string k, string d) { JsonElement e; return Veri.TryGetValue(k, out e) && e.ValueKind == JsonValueKind.String ? e.GetString() : d; }
		public static bool HasKey(string k) { return Veri.ContainsKey(k); }
		public static void DeleteAll() { Veri.Clear(); kirli = true; }
		public static void Save()
		{
			if (!kirli) return;
			File.WriteAllText(FilePath, JsonSerializer.Serialize(Veri));
			kirli = false;
		}
	}

	public static class SystemInfo
	{
		public static string deviceModel { get { return "PC"; } }
		public static string deviceName { get { return Environment.MachineName; } }
		public static string processorType { get { return "CPU"; } }
		public static int processorCount { get { return Environment.ProcessorCount; } }
		/// <summary>The same on every start on one machine, as the engine's is.</summary>
		public static string deviceUniqueIdentifier { get { return Convert.ToHexString(System.Security.Cryptography.SHA1.HashData(System.Text.Encoding.UTF8.GetBytes(Environment.MachineName + Environment.UserName))).ToLowerInvariant(); } }
	}

	public static class Debug
	{
		/// <summary>How many exceptions the scripts have thrown and the loop has caught.</summary>
		public static int ExceptionCount;
		public static void Log(object o) { Console.Error.WriteLine(o); }
		public static void LogWarning(object o) { Console.Error.WriteLine(o); }
		public static void LogError(object o) { Console.Error.WriteLine(o); }
		public static void LogException(Exception e) { ExceptionCount++; Console.Error.WriteLine(e); }
	}

	/// <summary>A real HTTP GET. The host the code names is replaced by the address in the setting
	/// GAME_API; with none the request fails at once and text is empty.</summary>
	public class WWW
	{
		static readonly HttpClient istemci = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
		Task<string> is_;
		public WWW(string url)
		{
			string api = Environment.GetEnvironmentVariable("GAME_API");
			if (string.IsNullOrEmpty(api)) { is_ = Task.FromResult(string.Empty); return; }
			Uri u = new Uri(url);
			is_ = Getir(api.TrimEnd('/') + u.PathAndQuery);
		}
		async Task<string> Getir(string adres)
		{
			try { return await istemci.GetStringAsync(adres).ConfigureAwait(false); }
			catch (Exception) { return string.Empty; }
		}
		public bool isDone { get { return is_.IsCompleted; } }
		public string text { get { return is_.IsCompleted ? is_.Result : string.Empty; } }
		public static string EscapeURL(string s) { return Uri.EscapeDataString(s ?? string.Empty); }
	}
}
