/*
 * Multi-scene reels engine whose reels configuration can be swapped after construction.
 */
using System.Collections.Generic;
using Pulse;
using Pulse.Entities;
using ReelEngine.GameComponents;

namespace reelengine.pcl.GameComponents
{
    public class DynamicSizeMultiSceneReelsEngine : MultiSceneReelsEngineV2
    {
        public DynamicSizeMultiSceneReelsEngine(ServiceContainer container, Engine entityEngine,
            IIconsNode staticIconsNode, IIconsNode animIconsNode, IIconModel iconModel, IReelsConfig reelsConfig,
            IIconEnumerator iconsEnumerator, bool useSounds, Dictionary<int, int> iconsLimits = null,
            List<int> animatedIcons = null, string animName = "")
            : base(container, entityEngine, staticIconsNode, animIconsNode, iconModel, reelsConfig, iconsEnumerator, useSounds, 
                iconsLimits, animatedIcons, animName)
        {
        }

        /// <summary>
        /// Rebuilds the internal configuration from the new one, then hands that single instance to
        /// the braking, portal and icon check systems. It has to be built first, or those systems
        /// would keep the old one.
        /// </summary>
        public virtual void UpdateConfig(IReelsConfig config)
        {
            _reelsConfig = config;
            _internalConfig = new InternalReelsConfigV2(_reelsConfig);
            BeforeBrakingSystem.UpdateConfig(_internalConfig);
            Portal.UpdateConfig(_internalConfig);
            CheckIcon.UpdateConfig(_internalConfig);
        }
    }
}
