// Stand-in for the SmartFox 2X client (Sfs2X): working replacement; SFSObject, a keyed map of typed values.
using System.Collections.Generic;
using Sfs2X.Util;

namespace Sfs2X.Entities.Data
{
	public interface ISFSObject
	{
		bool ContainsKey(string key);
		bool IsNull(string key);
		int Size();
		string[] GetKeys();
		void RemoveElement(string key);
		SFSDataWrapper GetData(string key);
		void Put(string key, SFSDataWrapper val);
		string ToJson();

		bool GetBool(string key);
		int GetInt(string key);
		long GetLong(string key);
		float GetFloat(string key);
		double GetDouble(string key);
		string GetUtfString(string key);
		ByteArray GetByteArray(string key);
		int[] GetIntArray(string key);
		string[] GetUtfStringArray(string key);
		ISFSArray GetSFSArray(string key);
		ISFSObject GetSFSObject(string key);

		void PutNull(string key);
		void PutBool(string key, bool val);
		void PutInt(string key, int val);
		void PutLong(string key, long val);
		void PutFloat(string key, float val);
		void PutDouble(string key, double val);
		void PutUtfString(string key, string val);
		void PutByteArray(string key, ByteArray val);
		void PutIntArray(string key, int[] val);
		void PutUtfStringArray(string key, string[] val);
		void PutSFSArray(string key, ISFSArray val);
		void PutSFSObject(string key, ISFSObject val);
	}

	public class SFSObject : ISFSObject
	{
		readonly Dictionary<string, SFSDataWrapper> map = new Dictionary<string, SFSDataWrapper>();
		readonly List<string> keys = new List<string>();

		public static SFSObject NewInstance() { return new SFSObject(); }

		public static ISFSObject NewFromJsonData(string json)
		{
			var o = SFSJson.Parse(json) as ISFSObject;
			if (o == null) throw new System.FormatException("JSON text is not an object");
			return o;
		}

		public bool ContainsKey(string key) { return map.ContainsKey(key); }
		public bool IsNull(string key) { SFSDataWrapper w; return !map.TryGetValue(key, out w) || w.Data == null; }
		public int Size() { return keys.Count; }
		public string[] GetKeys() { return keys.ToArray(); }

		public void RemoveElement(string key)
		{
			if (map.Remove(key)) keys.Remove(key);
		}

		public SFSDataWrapper GetData(string key)
		{
			SFSDataWrapper w;
			return map.TryGetValue(key, out w) ? w : null;
		}

		public void Put(string key, SFSDataWrapper val)
		{
			if (key == null) throw new System.ArgumentNullException("key");
			if (!map.ContainsKey(key)) keys.Add(key);
			map[key] = val ?? new SFSDataWrapper(SFSDataType.NULL, null);
		}

		public string ToJson() { return SFSJson.Write(this); }
		public override string ToString() { return ToJson(); }

		object Val(string key) { var w = GetData(key); return w == null ? null : w.Data; }
		void Set(string key, SFSDataType t, object v) { Put(key, v == null ? null : new SFSDataWrapper(t, v)); }

		public bool GetBool(string key) { return SFSConv.To<bool>(Val(key)); }
		public int GetInt(string key) { return SFSConv.To<int>(Val(key)); }
		public long GetLong(string key) { return SFSConv.To<long>(Val(key)); }
		public float GetFloat(string key) { return SFSConv.To<float>(Val(key)); }
		public double GetDouble(string key) { return SFSConv.To<double>(Val(key)); }
		public string GetUtfString(string key) { return SFSConv.To<string>(Val(key)); }
		public ByteArray GetByteArray(string key) { return SFSConv.Bytes(Val(key)); }
		public int[] GetIntArray(string key) { return SFSConv.Arr<int>(Val(key)); }
		public string[] GetUtfStringArray(string key) { return SFSConv.Arr<string>(Val(key)); }
		public ISFSArray GetSFSArray(string key) { return SFSConv.SfsArr(Val(key)); }
		public ISFSObject GetSFSObject(string key) { return Val(key) as ISFSObject; }

		public void PutNull(string key) { Put(key, null); }
		public void PutBool(string key, bool val) { Set(key, SFSDataType.BOOL, val); }
		public void PutInt(string key, int val) { Set(key, SFSDataType.INT, val); }
		public void PutLong(string key, long val) { Set(key, SFSDataType.LONG, val); }
		public void PutFloat(string key, float val) { Set(key, SFSDataType.FLOAT, val); }
		public void PutDouble(string key, double val) { Set(key, SFSDataType.DOUBLE, val); }
		public void PutUtfString(string key, string val) { Set(key, SFSDataType.UTF_STRING, val); }
		public void PutByteArray(string key, ByteArray val) { Set(key, SFSDataType.BYTE_ARRAY, val); }
		public void PutIntArray(string key, int[] val) { Set(key, SFSDataType.INT_ARRAY, val); }
		public void PutUtfStringArray(string key, string[] val) { Set(key, SFSDataType.UTF_STRING_ARRAY, val); }
		public void PutSFSArray(string key, ISFSArray val) { Set(key, SFSDataType.SFS_ARRAY, val); }
		public void PutSFSObject(string key, ISFSObject val) { Set(key, SFSDataType.SFS_OBJECT, val); }
	}
}
