// Stand-in for the SmartFox 2X client (Sfs2X): working replacement; JSON text of SFSObject/SFSArray (plain values by name) and back.
using System;
using System.Collections;
using System.Globalization;
using System.Text;
using Sfs2X.Util;

namespace Sfs2X.Entities.Data
{
	// The game's own helpers: src/ turns a received object into JSON for its JSON mapper.
	public static class ISFSObjectSerializer
	{
		public static string ToJson(ISFSObject obj) { return obj == null ? "null" : obj.ToJson(); }
	}

	public static class ISFSArraySerializer
	{
		public static string ToJson(ISFSArray arr) { return arr == null ? "null" : arr.ToJson(); }
	}

	internal static class SFSJson
	{
		static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

		public static string Write(object v)
		{
			var sb = new StringBuilder();
			Write(sb, v);
			return sb.ToString();
		}

		static void Write(StringBuilder sb, object v)
		{
			if (v == null) { sb.Append("null"); return; }
			if (v is ByteArray) v = ((ByteArray)v).Bytes;
			var o = v as ISFSObject;
			if (o != null)
			{
				sb.Append('{');
				var keys = o.GetKeys();
				for (int i = 0; i < keys.Length; i++)
				{
					if (i > 0) sb.Append(',');
					Str(sb, keys[i]);
					sb.Append(':');
					Write(sb, o.GetData(keys[i]).Data);
				}
				sb.Append('}');
				return;
			}
			var a = v as ISFSArray;
			if (a != null)
			{
				sb.Append('[');
				for (int i = 0; i < a.Size(); i++)
				{
					if (i > 0) sb.Append(',');
					Write(sb, a.GetElementAt(i));
				}
				sb.Append(']');
				return;
			}
			if (v is string) { Str(sb, (string)v); return; }
			if (v is bool) { sb.Append((bool)v ? "true" : "false"); return; }
			if (v is float || v is double)
			{
				double d = Convert.ToDouble(v, Inv);
				if (double.IsNaN(d) || double.IsInfinity(d)) sb.Append("null");
				else sb.Append(v is float ? ((float)v).ToString("R", Inv) : d.ToString("R", Inv));
				return;
			}
			var arr = v as Array;
			if (arr != null)
			{
				sb.Append('[');
				for (int i = 0; i < arr.Length; i++)
				{
					if (i > 0) sb.Append(',');
					Write(sb, arr.GetValue(i));
				}
				sb.Append(']');
				return;
			}
			if (v is IConvertible) { sb.Append(Convert.ToString(v, Inv)); return; }
			Str(sb, v.ToString());
		}

		static void Str(StringBuilder sb, string s)
		{
			sb.Append('"');
			foreach (char c in s)
			{
				switch (c)
				{
					case '"': sb.Append("\\\""); break;
					case '\\': sb.Append("\\\\"); break;
					case '\n': sb.Append("\\n"); break;
					case '\r': sb.Append("\\r"); break;
					case '\t': sb.Append("\\t"); break;
					case '\b': sb.Append("\\b"); break;
					case '\f': sb.Append("\\f"); break;
					default:
						if (c < 0x20) sb.Append("\\u").Append(((int)c).ToString("x4"));
						else sb.Append(c);
						break;
				}
			}
			sb.Append('"');
		}

		// JSON to SFS values: objects become SFSObject, arrays SFSArray, whole numbers INT (or LONG
		// when too big), other numbers DOUBLE, strings UTF_STRING, true/false BOOL, null NULL.
		public static object Parse(string json)
		{
			if (json == null) throw new ArgumentNullException("json");
			int p = 0;
			var v = Value(json, ref p);
			Ws(json, ref p);
			if (p != json.Length) throw Err(json, p);
			return v;
		}

		static Exception Err(string s, int p) { return new FormatException("Bad JSON at " + p); }

		static void Ws(string s, ref int p) { while (p < s.Length && char.IsWhiteSpace(s[p])) p++; }

		static object Value(string s, ref int p)
		{
			Ws(s, ref p);
			if (p >= s.Length) throw Err(s, p);
			char c = s[p];
			if (c == '{')
			{
				var o = new SFSObject();
				p++; Ws(s, ref p);
				if (p < s.Length && s[p] == '}') { p++; return o; }
				while (true)
				{
					Ws(s, ref p);
					if (p >= s.Length || s[p] != '"') throw Err(s, p);
					string k = Text(s, ref p);
					Ws(s, ref p);
					if (p >= s.Length || s[p] != ':') throw Err(s, p);
					p++;
					o.Put(k, SFSConv.Wrap(Value(s, ref p)));
					Ws(s, ref p);
					if (p < s.Length && s[p] == ',') { p++; continue; }
					if (p < s.Length && s[p] == '}') { p++; return o; }
					throw Err(s, p);
				}
			}
			if (c == '[')
			{
				var a = new SFSArray();
				p++; Ws(s, ref p);
				if (p < s.Length && s[p] == ']') { p++; return a; }
				while (true)
				{
					a.Add(SFSConv.Wrap(Value(s, ref p)));
					Ws(s, ref p);
					if (p < s.Length && s[p] == ',') { p++; continue; }
					if (p < s.Length && s[p] == ']') { p++; return a; }
					throw Err(s, p);
				}
			}
			if (c == '"') return Text(s, ref p);
			if (Word(s, ref p, "true")) return true;
			if (Word(s, ref p, "false")) return false;
			if (Word(s, ref p, "null")) return null;
			int st = p;
			while (p < s.Length && "+-0123456789.eE".IndexOf(s[p]) >= 0) p++;
			string n = s.Substring(st, p - st);
			long l;
			if (n.IndexOfAny(new[] { '.', 'e', 'E' }) < 0 && long.TryParse(n, NumberStyles.AllowLeadingSign, Inv, out l))
				return l >= int.MinValue && l <= int.MaxValue ? (object)(int)l : l;
			double d;
			if (n.Length > 0 && double.TryParse(n, NumberStyles.Float, Inv, out d)) return d;
			throw Err(s, st);
		}

		static bool Word(string s, ref int p, string w)
		{
			if (string.CompareOrdinal(s, p, w, 0, w.Length) != 0) return false;
			p += w.Length;
			return true;
		}

		static string Text(string s, ref int p)
		{
			var sb = new StringBuilder();
			p++;
			while (p < s.Length)
			{
				char c = s[p++];
				if (c == '"') return sb.ToString();
				if (c != '\\') { sb.Append(c); continue; }
				if (p >= s.Length) break;
				char e = s[p++];
				switch (e)
				{
					case 'n': sb.Append('\n'); break;
					case 'r': sb.Append('\r'); break;
					case 't': sb.Append('\t'); break;
					case 'b': sb.Append('\b'); break;
					case 'f': sb.Append('\f'); break;
					case 'u':
						if (p + 4 > s.Length) throw Err(s, p);
						sb.Append((char)int.Parse(s.Substring(p, 4), NumberStyles.HexNumber, Inv));
						p += 4;
						break;
					default: sb.Append(e); break;
				}
			}
			throw Err(s, p);
		}
	}
}
