/*
 * A two-part lookup key built on Tuple, so equality and hashing cover both the scene type and the
 * display type, which makes it usable as a dictionary key. Each factory fills one part and leaves
 * the other null.
 */
using System;

namespace Solrivex.Features.Common.MarketingResources
{
    public class DisplayTypeLoaderKey : Tuple<string, string>
    {
        public string SceneType => Item1;
        public string DisplayType => Item2;

        /// <summary>
        /// The itemType argument becomes DisplayType.
        /// </summary>
        public DisplayTypeLoaderKey(string sceneType, string itemType) : base(sceneType, itemType)
        {
        }

        public static DisplayTypeLoaderKey BySceneType(string sceneType) => new DisplayTypeLoaderKey(sceneType, null);
        public static DisplayTypeLoaderKey ByDisplayType(string itemType) => new DisplayTypeLoaderKey(null, itemType);
        public static DisplayTypeLoaderKey BySceneAndDisplayTypes(string sceneType, string itemType) => new DisplayTypeLoaderKey(sceneType, itemType);
    }
}
