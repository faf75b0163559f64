// Stand-in for the SmartFox 2X client (Sfs2X): working replacement; user and room variables.
using System;
using Sfs2X.Entities.Data;

namespace Sfs2X.Entities.Variables
{
	public enum VariableType { NULL, BOOL, INT, DOUBLE, STRING, OBJECT, ARRAY }

	public interface Variable
	{
		string Name { get; }
		VariableType Type { get; }
		object Value { get; }
		bool IsNull();
		bool GetBoolValue();
		int GetIntValue();
		double GetDoubleValue();
		string GetStringValue();
		ISFSObject GetSFSObjectValue();
		ISFSArray GetSFSArrayValue();
	}

	public interface UserVariable : Variable { }

	public interface RoomVariable : Variable { }

	public class BaseVariable : Variable
	{
		public BaseVariable(string name, object val)
		{
			Name = name;
			Value = val;
			if (val == null) Type = VariableType.NULL;
			else if (val is bool) Type = VariableType.BOOL;
			else if (val is int) Type = VariableType.INT;
			else if (val is double || val is float) { Type = VariableType.DOUBLE; Value = Convert.ToDouble(val); }
			else if (val is string) Type = VariableType.STRING;
			else if (val is ISFSObject) Type = VariableType.OBJECT;
			else if (val is ISFSArray) Type = VariableType.ARRAY;
			else throw new ArgumentException("No variable type for " + val.GetType().Name);
		}

		public string Name { get; private set; }
		public VariableType Type { get; private set; }
		public object Value { get; private set; }
		public bool IsNull() { return Value == null; }
		public bool GetBoolValue() { return Value is bool && (bool)Value; }
		public int GetIntValue() { return Value == null ? 0 : Convert.ToInt32(Value); }
		public double GetDoubleValue() { return Value == null ? 0 : Convert.ToDouble(Value); }
		public string GetStringValue() { return Value as string; }
		public ISFSObject GetSFSObjectValue() { return Value as ISFSObject; }
		public ISFSArray GetSFSArrayValue() { return Value as ISFSArray; }
		public override string ToString() { return "[" + Type + "] " + Name + ": " + Value; }
	}

	public class SFSUserVariable : BaseVariable, UserVariable
	{
		public SFSUserVariable(string name, object val) : base(name, val) { }
	}

	public class SFSRoomVariable : BaseVariable, RoomVariable
	{
		public SFSRoomVariable(string name, object val) : base(name, val) { }
	}
}
