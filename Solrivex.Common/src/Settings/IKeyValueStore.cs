/*
 * Lists, checks, reads, writes and deletes keys, with both typed and string access.
 */
using System.Collections.Generic;

namespace Solrivex.Common.Settings
{
	public interface IKeyValueStore
	{
		IReadOnlyList<string> ListKeys();

		bool KeyExists(string key);

		/// <summary>
		/// Get&lt;T&gt; cannot infer T from a string key, so a plain Get(key) binds to the string
		/// overload; Set(key, "x") fits both Set forms, and C# picks the non-generic one.
		/// </summary>
		T Get<T>(string key);

		void Set<T>(string key, T value);

		string Get(string key);

		void Set(string key, string value);

		void DeleteKey(string key);
	}
}
