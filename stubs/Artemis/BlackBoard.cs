// Stand-in for the Artemis entity system: BlackBoard, the named values that systems and commands share (working replacement).
using System.Collections.Generic;

namespace Artemis.System.BlackBoardSystem
{
	public sealed class BlackBoard
	{
		readonly Dictionary<string, object> entries = new Dictionary<string, object>();

		public void SetEntry<T>(string name, T value)
		{
			entries[name] = value;
		}

		public T GetEntry<T>(string name)
		{
			object value;
			if (name != null && entries.TryGetValue(name, out value) && value is T)
				return (T)value;
			return default(T);
		}

		public void RemoveEntry(string name)
		{
			if (name != null)
				entries.Remove(name);
		}
	}
}
