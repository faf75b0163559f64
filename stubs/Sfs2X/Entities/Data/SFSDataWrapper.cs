// Stand-in for the SmartFox 2X client (Sfs2X): working replacement; the typed value cells of SFSObject/SFSArray.
using System;
using System.Collections;
using System.Globalization;
using Sfs2X.Util;

namespace Sfs2X.Entities.Data
{
	public enum SFSDataType
	{
		NULL, BOOL, BYTE, SHORT, INT, LONG, FLOAT, DOUBLE, UTF_STRING,
		BOOL_ARRAY, BYTE_ARRAY, SHORT_ARRAY, INT_ARRAY, LONG_ARRAY, FLOAT_ARRAY, DOUBLE_ARRAY, UTF_STRING_ARRAY,
		SFS_ARRAY, SFS_OBJECT, CLASS, TEXT
	}

	public class SFSDataWrapper
	{
		public int Type { get; private set; }
		public object Data { get; private set; }

		public SFSDataWrapper(int type, object data)
		{
			Type = type;
			Data = data;
		}

		public SFSDataWrapper(SFSDataType type, object data) : this((int)type, data) { }

		public override string ToString()
		{
			return "(" + (SFSDataType)Type + ") " + SFSJson.Write(Data);
		}
	}

	// Reads a stored value as the type the caller asks for. Values read from JSON lose their exact
	// SFS type (every integer is INT or LONG, every list an SFSArray), so numbers convert between
	// widths and lists convert to typed arrays and back.
	internal static class SFSConv
	{
		static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

		public static T To<T>(object v)
		{
			if (v == null) return default(T);
			if (v is T) return (T)v;
			if (typeof(T) == typeof(string)) return (T)(object)Convert.ToString(v, Inv);
			if (v is IConvertible && typeof(IConvertible).IsAssignableFrom(typeof(T)))
				return (T)Convert.ChangeType(v, typeof(T), Inv);
			throw new InvalidCastException("SFS value of type " + v.GetType().Name + " read as " + typeof(T).Name);
		}

		public static T[] Arr<T>(object v)
		{
			if (v == null) return null;
			if (v is T[]) return (T[])v;
			if (v is ByteArray) v = ((ByteArray)v).Bytes;
			var sa = v as ISFSArray;
			if (sa != null)
			{
				var r = new T[sa.Size()];
				for (int i = 0; i < r.Length; i++) r[i] = To<T>(sa.GetElementAt(i));
				return r;
			}
			var a = v as Array;
			if (a != null)
			{
				var r = new T[a.Length];
				for (int i = 0; i < r.Length; i++) r[i] = To<T>(a.GetValue(i));
				return r;
			}
			throw new InvalidCastException("SFS value of type " + v.GetType().Name + " read as " + typeof(T).Name + "[]");
		}

		public static ByteArray Bytes(object v)
		{
			if (v == null || v is ByteArray) return (ByteArray)v;
			return new ByteArray(Arr<byte>(v));
		}

		public static ISFSArray SfsArr(object v)
		{
			if (v == null || v is ISFSArray) return (ISFSArray)v;
			if (v is ByteArray) v = ((ByteArray)v).Bytes;
			var a = v as Array;
			if (a == null) return null;
			var r = new SFSArray();
			foreach (var e in a) r.Add(Wrap(e));
			return r;
		}

		public static SFSDataWrapper Wrap(object v)
		{
			if (v == null) return new SFSDataWrapper(SFSDataType.NULL, null);
			if (v is SFSDataWrapper) return (SFSDataWrapper)v;
			if (v is bool) return new SFSDataWrapper(SFSDataType.BOOL, v);
			if (v is int) return new SFSDataWrapper(SFSDataType.INT, v);
			if (v is long) return new SFSDataWrapper(SFSDataType.LONG, v);
			if (v is float) return new SFSDataWrapper(SFSDataType.FLOAT, v);
			if (v is double) return new SFSDataWrapper(SFSDataType.DOUBLE, v);
			if (v is string) return new SFSDataWrapper(SFSDataType.UTF_STRING, v);
			if (v is ByteArray) return new SFSDataWrapper(SFSDataType.BYTE_ARRAY, v);
			if (v is byte[]) return new SFSDataWrapper(SFSDataType.BYTE_ARRAY, new ByteArray((byte[])v));
			if (v is int[]) return new SFSDataWrapper(SFSDataType.INT_ARRAY, v);
			if (v is string[]) return new SFSDataWrapper(SFSDataType.UTF_STRING_ARRAY, v);
			if (v is ISFSObject) return new SFSDataWrapper(SFSDataType.SFS_OBJECT, v);
			if (v is ISFSArray) return new SFSDataWrapper(SFSDataType.SFS_ARRAY, v);
			if (v is decimal) return Wrap(Convert.ToDouble(v, Inv));
			if (v is IConvertible) return Wrap(Convert.ToInt64(v, Inv));
			if (v is Array) return new SFSDataWrapper(SFSDataType.SFS_ARRAY, SfsArr(v));
			throw new ArgumentException("No SFS type for " + v.GetType().Name);
		}
	}
}
