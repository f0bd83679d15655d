/*
 * Assigns each Type a sequential integer id, starting at 0 in order of first request, under a
 * lock. LastFreeId is the next id to hand out, which equals the number of types registered so far.
 */
using System;
using System.Collections.Generic;

namespace Pulse
{
	public class Type2Int
	{
		public static readonly Type2Int Default = new Type2Int();
        
		private readonly Dictionary<Type, int> _dictionary = new Dictionary<Type, int>(50);
        
		private int _lastFreeId;
        
		public int LastFreeId { get { return _lastFreeId;} }
        
		public int GetId<T>()
        {
            return GetId(typeof(T));
        }
        
        public int GetId(Type type)
		{
			int id;

			lock(_dictionary)
			{
				if(!_dictionary.TryGetValue(type, out id))
				{
					id = _lastFreeId;

					_dictionary.Add(type, id);
					_lastFreeId++;
				}
			}

			return id;
		}
	}
}
