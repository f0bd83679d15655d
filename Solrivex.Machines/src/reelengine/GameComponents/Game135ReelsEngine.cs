/*
 * Declares a reels engine that adds no behaviour to MultiSceneReelsEngine. Its constructor
 * forwards every argument to the base unchanged.
 */
using System.Collections.Generic;
using Pulse;
using Pulse.Entities;
using ReelEngine.GameComponents;

namespace ReelEngine.GameComponents
{
    public class Game135ReelsEngine : MultiSceneReelsEngine
    {
        /// <summary>
        /// The icon limits, animated icon list and animation name are optional and reach the base
        /// exactly as given.
        /// </summary>
        public Game135ReelsEngine(ServiceContainer container, Engine entityEngine, IIconsNode staticIconsNode, IIconsNode animIconsNode, IIconModel iconModel,
        IReelsConfig reelsConfig, IIconEnumerator iconsEnumerator, bool useSounds, Dictionary<int, int> iconsLimits = null,
        List<int> animatedIcons = null, string animName = "") : base(container, entityEngine, staticIconsNode, animIconsNode, iconModel, reelsConfig, iconsEnumerator, useSounds, iconsLimits, animatedIcons, animName)
        {                                        
            
        }
    }   
}
