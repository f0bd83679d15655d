/*
 * A resource entity that also raises EventProcessed with a string.
 */
using System;

namespace MinigameEngine.Resources
{
	public interface IResourceEntityListener : IResourceEntity
	{
		event Action<string> EventProcessed;
	}
}
