/*
 * Game-specific reels engine type that adds no behaviour and passes every constructor argument
 * unchanged to the multi-scene reels engine.
 */
using System.Collections.Generic;
using Pulse;
using Pulse.Entities;
using ReelEngine.GameComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game115
{
    internal class Game115ReelsEngine : MultiSceneReelsEngine
    {
        /// <summary>
        /// The optional icon limits, animated icon list and animation name are passed as given,
        /// including null or empty values.
        /// </summary>
        public Game115ReelsEngine(
            ServiceContainer container,
            Engine entityEngine,
            IIconsNode staticIconsNode,
            IIconsNode animIconsNode,
            IIconModel iconModel,
            IReelsConfig reelsConfig,
            IIconEnumerator iconsEnumerator,
            bool useSounds,
            Dictionary<int, int> iconsLimits = null,
            List<int> animatedIcons = null,
            string animName = "")
            : base(
                container,
                entityEngine,
                staticIconsNode,
                animIconsNode,
                iconModel,
                reelsConfig,
                iconsEnumerator,
                useSounds,
                iconsLimits,
                animatedIcons,
                animName)
        {
        }
    }
}
