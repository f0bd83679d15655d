/*
 * Key for loader registration, built from a scene type and an item type; a null in one slot makes
 * a key that matches on the other alone. Deriving from Tuple gives value equality, so keys made
 * from equal strings find the same dictionary entry.
 */
using System;

namespace Solrivex.Features.Common.MarketingResources
{
	/// <summary>
	/// Used for registering and lookup of ISceneLoaders in ISceneLoaderResolver
	/// </summary>
	public class SceneLoaderKey : Tuple<string, string>
	{
		public string SceneType => Item1;
		public string ItemType => Item2;

		public SceneLoaderKey(string sceneType, string itemType) : base(sceneType, itemType)
		{}

		public static SceneLoaderKey BySceneType(string sceneType) => new SceneLoaderKey(sceneType, null);

		public static SceneLoaderKey ByItemType(string itemType) => new SceneLoaderKey(null, itemType);

		public static SceneLoaderKey BySceneAndItemTypes(string sceneType, string itemType) => new SceneLoaderKey(sceneType, itemType);
	}
}
