/*
 * Extends the base slot sound controller so that stopping win sounds also silences any per-icon
 * sound at each grid position. The engine, animation config and icon sound model are resolved once
 * in the constructor. The engine must be an AnimationBasedGameEngine, since the cast throws
 * otherwise.
 */
using Solrivex.Machines.Slots.AnimationBasedGameEngine.GameComponents;
using Solrivex.Machines.Slots.Common;
using Pulse;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using System.Collections.Generic;
using Solrivex.Machines.Slots.AnimationBasedGameEngine.GameComponentProviders;

namespace Solrivex.Machines.Slots.AnimationBasedGameEngine.DefaultGame.GameComponents
{   
    public class AnimationEngineSlotSoundController : BaseSlotSoundController
    {
        private readonly AnimationBasedGameEngine _gameEngine;
        private readonly IAnimationBasedGameConfig _gameConfig;
        private readonly IIconsSoundModel _iconSoundModel;

        public AnimationEngineSlotSoundController(ServiceContainer container, List<SlotSoundConfigEntry> configEntries)
            : base(container, configEntries)
        {
            _gameEngine = (AnimationBasedGameEngine)container.GetService<ISlotGameEngineProvider>().GameEngine;
            _gameConfig = container.GetService<IAnimationBasedGameConfigProvider>().GameConfig;
            _iconSoundModel = container.GetService<IIconsSoundModelProvider>().IconsSoundModel;
        }

        protected override void StopWinSounds()
        {
            base.StopWinSounds();

            // Walks every position index up to GroupsCount times MaxIconsPerGroup, e.g. 5 groups
            // of 3 give indices 0 to 14, and stops a position's icon sound only where the model
            // has one.
            for (var j = 0; j < _gameConfig.GroupsCount * _gameConfig.MaxIconsPerGroup; j++)
            {
                var iconId = _gameEngine.GetIconIdByPosition(j);

                if (_iconSoundModel.HasSound(iconId))
                {
                    _iconSoundModel.GetIconSound(iconId).Stop("");
                }
            }
        }
    }
}
