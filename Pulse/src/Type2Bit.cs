/*
 * Maps each Type to a single-bit mask in order of first request (1, 2, 4, ...), under a lock so
 * that concurrent callers agree.
 */
using System;
using System.Collections.Generic;

namespace Pulse
{
	public class Type2Bit
	{
		public static readonly Type2Bit Default = new Type2Bit();
        
		private readonly Dictionary<Type, ulong> _dictionary = new Dictionary<Type, ulong>();
		private int _currentBit;
        
        public ulong GetBit<T>()
        {
            return GetBit(typeof(T));
        }
        
        public ulong GetBit(Type type)
		{
			ulong id;

			lock(_dictionary)
			{
				if(!_dictionary.TryGetValue(type, out id))
				{
					// C# takes a ulong shift count modulo 64, so only the first 64 types get
					// distinct bits and later types reuse them.
					id = 1UL << _currentBit;

					_dictionary.Add(type, id);
					_currentBit++;
				}
			}

			return id;
		}
	}
}
