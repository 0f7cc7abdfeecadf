// Stand-in for the game's web server (game-api.example). It answers the four calls guiScr.AnaIslemler.cs
// makes, in the JSON the code reads: the version check (a notice of the type given at the start,
// with its text in each language given, none by default; an empty type lifts a stored
// forced-update notice), promo codes (each usable once), the support message (printed) and the
// special-permission check, which always refuses.
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Threading;

namespace GameApi
{
	public class OyunSunucusu : IDisposable
	{
		readonly HttpListener dinleyici = new HttpListener();
		readonly string uyariTur;
		readonly Dictionary<string, string> uyariMesaj;
		readonly Dictionary<string, int> kodlar;
		readonly HashSet<string> kullanilan = new HashSet<string>();
		Thread is_;

		/// <summary>The support messages received, in order.</summary>
		public readonly List<string> Mesajlar = new List<string>();

		/// <summary>uyariMesaj holds the notice's text by language code ("tr", "en" ...), or is null for none.</summary>
		public OyunSunucusu(int port, string uyariTur, Dictionary<string, string> uyariMesaj, Dictionary<string, int> kodlar)
		{
			this.uyariTur = uyariTur;
			this.uyariMesaj = uyariMesaj;
			this.kodlar = kodlar ?? new Dictionary<string, int>();
			dinleyici.Prefixes.Add("http://127.0.0.1:" + port + "/");
		}

		public void Baslat()
		{
			dinleyici.Start();
			is_ = new Thread(Dinle) { IsBackground = true };
			is_.Start();
		}

		void Dinle()
		{
			while (dinleyici.IsListening)
			{
				HttpListenerContext c;
				try { c = dinleyici.GetContext(); }
				catch (Exception) { return; }
				string cevap = Cevapla(c.Request.Url.AbsolutePath, c.Request.QueryString);
				byte[] b = Encoding.UTF8.GetBytes(cevap);
				c.Response.ContentType = "application/json";
				c.Response.OutputStream.Write(b, 0, b.Length);
				c.Response.Close();
			}
		}

		string Cevapla(string yol, System.Collections.Specialized.NameValueCollection q)
		{
			if (yol.EndsWith("/support/"))
			{
				string mesaj = q["spapi"] ?? string.Empty;
				lock (Mesajlar) Mesajlar.Add(mesaj);
				Console.WriteLine("destek [" + q["dil"] + "] " + q["cid"] + ": " + mesaj);
				return Json(new Dictionary<string, object> { { "onay", "true" } });
			}
			if (q["ver"] != null)
			{
				if (uyariTur == null) return Json(new Dictionary<string, object> { { "islem", "tamam" } });
				return Json(new Dictionary<string, object> { { "islem", "uyari" }, { "tur", uyariTur }, { "mesaj", uyariMesaj } });
			}
			if (q["pcode"] != null)
			{
				int adet;
				lock (kullanilan)
				{
					if (!kodlar.TryGetValue(q["pcode"], out adet)) return Json(new Dictionary<string, object> { { "islem", "gecersiz" } });
					if (!kullanilan.Add(q["pcode"])) return Json(new Dictionary<string, object> { { "islem", "bitti" } });
				}
				return Json(new Dictionary<string, object> { { "islem", "onay" }, { "tur", adet.ToString() } });
			}
			if (q["ozelizin"] != null) return Json(new Dictionary<string, object> { { "islem", "red" } });
			return Json(new Dictionary<string, object> { { "islem", "bilinmiyor" } });
		}

		static string Json(object o) { return JsonSerializer.Serialize(o); }

		public void Dispose() { if (dinleyici.IsListening) dinleyici.Stop(); dinleyici.Close(); }
	}
}
