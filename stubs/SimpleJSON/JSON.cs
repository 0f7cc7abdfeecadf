// Stand-in for the parts of the SimpleJSON library that the game calls: JSON.Parse, the chained
// string indexer, Value and AsInt. Parsing is System.Text.Json's.
using System.Globalization;
using System.Text.Json;

namespace SimpleJSON
{
	public static class JSON
	{
		public static JSONNode Parse(string aJSON)
		{
			using (JsonDocument belge = JsonDocument.Parse(aJSON))
			{
				return new JSONNode(belge.RootElement.Clone());
			}
		}
	}

	public class JSONNode
	{
		readonly JsonElement eleman;
		readonly bool var;

		internal JSONNode(JsonElement e) { eleman = e; var = true; }
		JSONNode() { }

		/// <summary>A missing key gives an empty node, so lookups can be chained.</summary>
		public JSONNode this[string aKey]
		{
			get
			{
				JsonElement alt;
				if (var && eleman.ValueKind == JsonValueKind.Object && eleman.TryGetProperty(aKey, out alt)) return new JSONNode(alt);
				return new JSONNode();
			}
		}

		/// <summary>A string as it is, a number or literal as written (a JSON null reads "null"); empty when missing.</summary>
		public string Value
		{
			get
			{
				if (!var) return string.Empty;
				switch (eleman.ValueKind)
				{
					case JsonValueKind.String: return eleman.GetString();
					case JsonValueKind.Object:
					case JsonValueKind.Array: return string.Empty;
					default: return eleman.GetRawText();
				}
			}
		}

		public int AsInt
		{
			get
			{
				int i;
				double d;
				if (int.TryParse(Value, NumberStyles.Integer, CultureInfo.InvariantCulture, out i)) return i;
				return double.TryParse(Value, NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? (int)d : 0;
			}
		}
	}
}
