/*
 * Defines a round-change mode and a contract that stores property dictionaries under a round index
 * and reads them back by round and position, as a round's whole list, or last.
 */
using System.Collections.Generic;
using MinigameEngine.Components;

namespace MinigameEngine.Messaging
{
	public enum ChangeRoundType
	{
		Specific = 0, // execute round by specified number
		Next = 1 // execute the next round
	}

	public interface IBonusContext
	{
		IStorageRepositoryProvider StorageRepositoryProvider { get; set; }
		void AddProperties(int roundIndex, Dictionary<string, object> properties);
		Dictionary<string, object> GetProperties(int roundIndex, int propertiesIndex);
		List<Dictionary<string, object>> GetProperties(int roundIndex);
		Dictionary<string, object> GetLastProperties();
	}
}
