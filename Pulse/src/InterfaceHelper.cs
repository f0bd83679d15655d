using System;
using System.Collections.Generic;

namespace Pulse
{
	public static class InterfaceHelper
	{
		/// <summary>
		/// The interfaces that type stands for (itself when it is an interface, and everything it
		/// implements), leaving out those baseType already implements and those that another one
		/// in the result derives from. For example an interface IB : IA gives just IB.
		/// </summary>
		public static Type[] ExcludeBaseInterfaces(Type baseType, Type type)
		{
			var candidates = new List<Type>(type.GetInterfaces());
			if (type.IsInterface) candidates.Add(type);
			candidates.RemoveAll(t => Array.IndexOf(baseType.GetInterfaces(), t) >= 0);

			var result = new List<Type>();
			foreach (var candidate in candidates)
			{
				bool isBase = candidates.Exists(other => other != candidate && candidate.IsAssignableFrom(other));
				if (!isBase) result.Add(candidate);
			}
			return result.ToArray();
		}
	}
}
