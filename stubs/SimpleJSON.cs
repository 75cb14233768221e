// Stand-in for SimpleJSON: the parsing is System.Text.Json's; only what AdsIds reads is here.
using System.Text.Json;

namespace SimpleJSON
{
	public static class JSON
	{
		public static JSONNode Parse(string json) { return new JSONNode(JsonDocument.Parse(json).RootElement); }
	}

	public class JSONNode
	{
		protected readonly JsonElement element;
		public JSONNode(JsonElement element) { this.element = element; }

		public JSONNode this[string key]
		{
			get { return new JSONNode(element.ValueKind == JsonValueKind.Object && element.TryGetProperty(key, out JsonElement e) ? e : default); }
		}

		/// <summary>
		/// This throws on a node that is not an array or on an index past the end; SimpleJSON does
		/// not throw there.
		/// </summary>
		public JSONNode this[int index] { get { return new JSONNode(element[index]); } }

		public int AsInt { get { return int.TryParse((string)this, out int v) ? v : 0; } }

		public JSONArray AsArray { get { return element.ValueKind == JsonValueKind.Array ? new JSONArray(element) : null; } }

		/// <summary>A string's value, or a number's text; null where there is no value.</summary>
		public static explicit operator string(JSONNode node)
		{
			JsonValueKind kind = node.element.ValueKind;
			return kind == JsonValueKind.String ? node.element.GetString() : kind == JsonValueKind.Undefined || kind == JsonValueKind.Null ? null : node.element.GetRawText();
		}

		public override string ToString() { return element.ValueKind == JsonValueKind.Undefined ? "" : element.GetRawText(); }
	}

	public class JSONArray : JSONNode
	{
		public JSONArray(JsonElement element) : base(element) { }
		public int Count { get { return element.GetArrayLength(); } }
	}
}
