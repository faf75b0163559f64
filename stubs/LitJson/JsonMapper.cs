// Stand-in for LitJson (as the game's renamed copy LitJson2): JsonMapper maps JSON text to the game's plain classes and back; Json.NET does the reading and writing.
using System;
using System.IO;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace LitJson2
{
	public static class JsonMapper
	{
		const int MaxDepth = 100;

		static readonly JsonSerializer reader = JsonSerializer.Create(new JsonSerializerSettings {
			ContractResolver = new PublicMembersResolver(),
			MissingMemberHandling = MissingMemberHandling.Ignore,
			NullValueHandling = NullValueHandling.Ignore,
			ObjectCreationHandling = ObjectCreationHandling.Replace,
			ConstructorHandling = ConstructorHandling.AllowNonPublicDefaultConstructor,
			DateParseHandling = DateParseHandling.None,
			FloatParseHandling = FloatParseHandling.Double,
			MaxDepth = MaxDepth
		});

		static readonly JsonSerializer writer = JsonSerializer.Create(new JsonSerializerSettings {
			ContractResolver = new PublicMembersResolver(),
			ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
			Formatting = Formatting.None
		});

		public static JsonData ToObject(string json)
		{
			using (var r = NewReader(json))
			{
				if (!r.Read()) return null;
				JsonData data = JsonData.Read(r);
				if (r.Read()) throw new JsonReaderException("Unexpected text after the JSON value: " + r.Path);
				return data;
			}
		}

		public static T ToObject<T>(string json)
		{
			using (var r = NewReader(json))
				return reader.Deserialize<T>(r);
		}

		public static string ToJson(object obj)
		{
			var sw = new StringWriter(System.Globalization.CultureInfo.InvariantCulture);
			using (var w = new DepthLimitedWriter(sw))
			{
				var data = obj as JsonData;
				if (data != null) data.Write(w);
				else writer.Serialize(w, obj);
			}
			return sw.ToString();
		}

		static JsonTextReader NewReader(string json)
		{
			if (json == null) throw new ArgumentNullException("json");
			return new IntReader(new StringReader(json)) { DateParseHandling = DateParseHandling.None, FloatParseHandling = FloatParseHandling.Double, MaxDepth = MaxDepth };
		}

		// LitJson hands out whole numbers as int when they fit and as long otherwise (an ArrayList of ids holds ints).
		class IntReader : JsonTextReader
		{
			public IntReader(TextReader r) : base(r) { }

			public override bool Read()
			{
				bool ok = base.Read();
				if (ok && TokenType == JsonToken.Integer && Value is long)
				{
					long v = (long)Value;
					if (v >= int.MinValue && v <= int.MaxValue) SetToken(JsonToken.Integer, (int)v, false);
				}
				return ok;
			}
		}

		// LitJson gives up past a fixed nesting depth instead of recursing without end (e.g. through a struct's properties).
		class DepthLimitedWriter : JsonTextWriter
		{
			public DepthLimitedWriter(TextWriter w) : base(w) { }

			public override void WriteStartObject() { Check(); base.WriteStartObject(); }
			public override void WriteStartArray() { Check(); base.WriteStartArray(); }

			void Check()
			{
				if (Top >= MaxDepth) throw new JsonWriterException("Max allowed object depth reached while trying to export from type");
			}
		}

		// Public fields and public properties, as LitJson maps them; a property with a non-public setter is still filled.
		class PublicMembersResolver : DefaultContractResolver
		{
			protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
			{
				JsonProperty p = base.CreateProperty(member, memberSerialization);
				var pi = member as PropertyInfo;
				if (pi != null && !p.Writable && pi.GetSetMethod(true) != null) p.Writable = true;
				return p;
			}
		}
	}
}
