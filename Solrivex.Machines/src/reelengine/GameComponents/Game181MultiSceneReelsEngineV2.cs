/*
 * Passes every argument unchanged to MultiSceneReelsEngineV2, including icon limits, animated
 * icons and the animation name, and adds no behavior of its own. Game 181 therefore runs exactly
 * as the base multi-scene engine.
 */
using System.Collections.Generic;
using Pulse;
using Pulse.Entities;
using ReelEngine.EntityComponents;

namespace ReelEngine.GameComponents
{
    public class Game181MultiSceneReelsEngineV2 : MultiSceneReelsEngineV2
    {
        public Game181MultiSceneReelsEngineV2(ServiceContainer container, Engine entityEngine, IIconsNode staticIconsNode, IIconsNode animIconsNode, IIconModel iconModel,
            IReelsConfig reelsConfig, IIconEnumerator iconsEnumerator, bool useSounds,
            Dictionary<int, int> iconsLimits = null, List<int> animatedIcons = null, string animName = "")
            : base(container, entityEngine, staticIconsNode, animIconsNode, iconModel, reelsConfig, iconsEnumerator, useSounds, iconsLimits, animatedIcons, animName)
        {

        }
    }
}
