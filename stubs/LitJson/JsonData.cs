// Stand-in for LitJson (as the game's renamed copy LitJson2): JsonData, the tree that JsonMapper.ToObject(string) gives.
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace LitJson2
{
	public class JsonData
	{
		object value;
		Dictionary<string, JsonData> members;
		List<JsonData> items;

		public ICollection<string> Keys
		{
			get
			{
				if (members == null) throw new InvalidOperationException("Instance of JsonData is not a dictionary");
				return members.Keys;
			}
		}

		public JsonData this[string key]
		{
			get
			{
				if (members == null) throw new InvalidOperationException("Instance of JsonData is not a dictionary");
				return members[key];
			}
		}

		public static explicit operator int(JsonData data)
		{
			if (data.value is int) return (int)data.value;
			throw new InvalidCastException("Instance of JsonData doesn't hold an int");
		}

		public static explicit operator string(JsonData data)
		{
			if (data == null) return null;
			if (data.value is string) return (string)data.value;
			throw new InvalidCastException("Instance of JsonData doesn't hold a string");
		}

		internal static JsonData Read(JsonReader r)
		{
			var d = new JsonData();
			switch (r.TokenType)
			{
				case JsonToken.StartObject:
					d.members = new Dictionary<string, JsonData>();
					while (r.Read() && r.TokenType != JsonToken.EndObject)
					{
						string key = (string)r.Value;
						r.Read();
						d.members[key] = Read(r);
					}
					break;
				case JsonToken.StartArray:
					d.items = new List<JsonData>();
					while (r.Read() && r.TokenType != JsonToken.EndArray) d.items.Add(Read(r));
					break;
				case JsonToken.Integer:
				case JsonToken.Float:
				case JsonToken.String:
				case JsonToken.Boolean:
					d.value = r.Value;
					break;
				case JsonToken.Null:
					return null;
				default:
					throw new JsonReaderException("Unexpected token " + r.TokenType + " at " + r.Path);
			}
			return d;
		}

		internal void Write(JsonWriter w)
		{
			if (members != null)
			{
				w.WriteStartObject();
				foreach (var kv in members)
				{
					w.WritePropertyName(kv.Key);
					if (kv.Value == null) w.WriteNull(); else kv.Value.Write(w);
				}
				w.WriteEndObject();
			}
			else if (items != null)
			{
				w.WriteStartArray();
				foreach (var item in items)
				{
					if (item == null) w.WriteNull(); else item.Write(w);
				}
				w.WriteEndArray();
			}
			else w.WriteValue(value);
		}

	}
}
