// Stand-in for the game's web server: dotnet run --project stubs/GameApi -- PORT
// [--uyari TYPE [--mesaj TEXT] [--mesaj-DIL TEXT]...] [--kod CODE=KEYS]...
using System;
using System.Collections.Generic;
using System.Threading;

namespace GameApi
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			int port;
			if (args.Length == 0 || !int.TryParse(args[0], out port))
			{
				Console.Error.WriteLine("usage: GameApi PORT [--uyari TYPE [--mesaj TEXT] [--mesaj-DIL TEXT]...] [--kod CODE=KEYS]...");
				return 2;
			}
			string uyari = null;
			Dictionary<string, string> mesaj = null;
			Dictionary<string, int> kodlar = new Dictionary<string, int>();
			for (int i = 1; i + 1 < args.Length; i += 2)
			{
				if (args[i] == "--uyari") uyari = args[i + 1];
				// --mesaj is the Turkish text; --mesaj-en and the like give another language's.
				else if (args[i].StartsWith("--mesaj")) (mesaj = mesaj ?? new Dictionary<string, string>())[args[i] == "--mesaj" ? "tr" : args[i].Substring(8)] = args[i + 1];
				else if (args[i] == "--kod") { string[] p = args[i + 1].Split('='); kodlar[p[0]] = int.Parse(p[1]); }
			}
			using (OyunSunucusu s = new OyunSunucusu(port, uyari, mesaj, kodlar))
			{
				s.Baslat();
				Console.WriteLine("GameApi on http://127.0.0.1:" + port + "/");
				Thread.Sleep(Timeout.Infinite);
			}
			return 0;
		}
	}
}
