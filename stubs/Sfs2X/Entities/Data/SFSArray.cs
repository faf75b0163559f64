// Stand-in for the SmartFox 2X client (Sfs2X): working replacement; SFSArray, a list of typed values.
using System.Collections.Generic;
using Sfs2X.Util;

namespace Sfs2X.Entities.Data
{
	public interface ISFSArray : System.Collections.IEnumerable
	{
		int Size();
		int Count { get; }
		bool IsNull(int index);
		object GetElementAt(int index);
		SFSDataWrapper GetWrappedElementAt(int index);
		void RemoveElementAt(int index);
		void Add(SFSDataWrapper val);
		string ToJson();

		bool GetBool(int index);
		int GetInt(int index);
		long GetLong(int index);
		float GetFloat(int index);
		double GetDouble(int index);
		string GetUtfString(int index);
		ByteArray GetByteArray(int index);
		int[] GetIntArray(int index);
		string[] GetUtfStringArray(int index);
		ISFSArray GetSFSArray(int index);
		ISFSObject GetSFSObject(int index);

		void AddNull();
		void AddBool(bool val);
		void AddInt(int val);
		void AddLong(long val);
		void AddFloat(float val);
		void AddDouble(double val);
		void AddUtfString(string val);
		void AddByteArray(ByteArray val);
		void AddIntArray(int[] val);
		void AddUtfStringArray(string[] val);
		void AddSFSArray(ISFSArray val);
		void AddSFSObject(ISFSObject val);
	}

	public class SFSArray : ISFSArray
	{
		readonly List<SFSDataWrapper> items = new List<SFSDataWrapper>();

		public static SFSArray NewInstance() { return new SFSArray(); }

		public static ISFSArray NewFromJsonData(string json)
		{
			var a = SFSJson.Parse(json) as ISFSArray;
			if (a == null) throw new System.FormatException("JSON text is not an array");
			return a;
		}

		// Enumerates the element values (an ISFSObject for each object element).
		public System.Collections.IEnumerator GetEnumerator() { foreach (SFSDataWrapper w in items) yield return w.Data; }

		public int Size() { return items.Count; }
		public int Count { get { return items.Count; } }
		public bool IsNull(int index) { return index < 0 || index >= items.Count || items[index].Data == null; }
		public object GetElementAt(int index) { return items[index].Data; }
		public SFSDataWrapper GetWrappedElementAt(int index) { return items[index]; }
		public void RemoveElementAt(int index) { items.RemoveAt(index); }
		public void Add(SFSDataWrapper val) { items.Add(val ?? new SFSDataWrapper(SFSDataType.NULL, null)); }
		public string ToJson() { return SFSJson.Write(this); }
		public override string ToString() { return ToJson(); }

		void Add(SFSDataType t, object v) { Add(v == null ? null : new SFSDataWrapper(t, v)); }

		public bool GetBool(int index) { return SFSConv.To<bool>(GetElementAt(index)); }
		public int GetInt(int index) { return SFSConv.To<int>(GetElementAt(index)); }
		public long GetLong(int index) { return SFSConv.To<long>(GetElementAt(index)); }
		public float GetFloat(int index) { return SFSConv.To<float>(GetElementAt(index)); }
		public double GetDouble(int index) { return SFSConv.To<double>(GetElementAt(index)); }
		public string GetUtfString(int index) { return SFSConv.To<string>(GetElementAt(index)); }
		public ByteArray GetByteArray(int index) { return SFSConv.Bytes(GetElementAt(index)); }
		public int[] GetIntArray(int index) { return SFSConv.Arr<int>(GetElementAt(index)); }
		public string[] GetUtfStringArray(int index) { return SFSConv.Arr<string>(GetElementAt(index)); }
		public ISFSArray GetSFSArray(int index) { return SFSConv.SfsArr(GetElementAt(index)); }
		public ISFSObject GetSFSObject(int index) { return GetElementAt(index) as ISFSObject; }

		public void AddNull() { Add(null); }
		public void AddBool(bool val) { Add(SFSDataType.BOOL, val); }
		public void AddInt(int val) { Add(SFSDataType.INT, val); }
		public void AddLong(long val) { Add(SFSDataType.LONG, val); }
		public void AddFloat(float val) { Add(SFSDataType.FLOAT, val); }
		public void AddDouble(double val) { Add(SFSDataType.DOUBLE, val); }
		public void AddUtfString(string val) { Add(SFSDataType.UTF_STRING, val); }
		public void AddByteArray(ByteArray val) { Add(SFSDataType.BYTE_ARRAY, val); }
		public void AddIntArray(int[] val) { Add(SFSDataType.INT_ARRAY, val); }
		public void AddUtfStringArray(string[] val) { Add(SFSDataType.UTF_STRING_ARRAY, val); }
		public void AddSFSArray(ISFSArray val) { Add(SFSDataType.SFS_ARRAY, val); }
		public void AddSFSObject(ISFSObject val) { Add(SFSDataType.SFS_OBJECT, val); }
	}
}
