using System;
using System.Collections.Generic;

namespace drataTo.Utils.Core
{
	public class Service
	{
		static readonly Dictionary<Type, object> services = new Dictionary<Type, object>();

		public static T Get<T>()
		{
			object service;
			if (services.TryGetValue(typeof(T), out service))
			{
				return (T)service;
			}
			// A service set under its own class also answers for a base class it derives from
			// (the client UserData is set as UserData and read by some files as rot.net.UserData).
			foreach (object value in services.Values)
			{
				if (value is T)
				{
					return (T)value;
				}
			}
			return default(T);
		}

		public static void Set<T>(T service)
		{
			services[typeof(T)] = service;
		}

		public static bool IsSet<T>()
		{
			return services.ContainsKey(typeof(T));
		}

		public static void Unset<T>()
		{
			services.Remove(typeof(T));
		}
	}
}
