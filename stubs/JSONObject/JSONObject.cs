// Stand-in for the JSONObject JSON library for Unity: parses a text (System.Text.Json does the reading) into a tree of JSONObject nodes with the fields src/ reads.
using System.Collections.Generic;
using System.Text.Json;

public class JSONObject
{
	public List<JSONObject> list;
	List<string> keys;
	public string str;
	public float f;

	public JSONObject(string text)
	{
		using (JsonDocument doc = JsonDocument.Parse(text))
			Fill(doc.RootElement);
	}

	JSONObject(JsonElement e)
	{
		Fill(e);
	}

	public JSONObject this[string key]
	{
		get
		{
			if (keys == null) return null;
			int i = keys.IndexOf(key);
			return i < 0 ? null : list[i];
		}
	}

	public bool HasField(string key)
	{
		return keys != null && keys.Contains(key);
	}

	void Fill(JsonElement e)
	{
		switch (e.ValueKind)
		{
			case JsonValueKind.Object:
				list = new List<JSONObject>();
				keys = new List<string>();
				foreach (JsonProperty p in e.EnumerateObject())
				{
					keys.Add(p.Name);
					list.Add(new JSONObject(p.Value));
				}
				break;
			case JsonValueKind.Array:
				list = new List<JSONObject>();
				foreach (JsonElement item in e.EnumerateArray()) list.Add(new JSONObject(item));
				break;
			case JsonValueKind.String:
				str = e.GetString();
				break;
			case JsonValueKind.Number:
				f = (float)e.GetDouble();
				break;
		}
	}
}
