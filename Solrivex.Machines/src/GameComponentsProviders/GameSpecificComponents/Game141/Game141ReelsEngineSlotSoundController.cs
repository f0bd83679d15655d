/*
 * Extends the reel sound controller so that stopping win sounds also silences Game141's icon
 * sounds. After the base stop, it stops sounds 12 and 0, then walks every cell of the reel grid
 * and takes the first sound entity the icon animation helper returns for that cell. That entity's
 * drawable id decides which icon sounds to stop, and long icons also have the sounds of their
 * shorter ids stopped. Services are resolved once in the constructor and reused on every call.
 */
using Solrivex.Common;
using Solrivex.Machines.Slots.GameComponents;
using Solrivex.Machines.Slots.GameComponentsProviders;
using Pulse;
using Pulse.Actions;
using Pulse.Entities;
using Pulse.Events;
using reelengine.pcl;
using reelengine.pcl.src.DefaultGame.GameComponents;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.Actions;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using ReelEngine.Utils;
using System.Collections.Generic;
using System.Linq;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game141
{
    public class Game141ReelsEngineSlotSoundController : ReelsEngineSlotSoundController
    {
        private readonly ReelEngine.GameComponents.ReelsEngine _reelEngine;
        private readonly IIconsSoundModel _iconSoundModel;
        private readonly IconAnimationHelper _iconAnimationHelper;
        private readonly ReelsSlotGameParams _reelsSlotGameParams;

            public Game141ReelsEngineSlotSoundController(
            ServiceContainer container,
            List<SlotSoundConfigEntry> configEntries
        ) : base(container, configEntries)
        {
            // The game params must be ReelsSlotGameParams and the engine a ReelsEngine; these
            // direct casts throw otherwise.
            _reelsSlotGameParams = (ReelsSlotGameParams)container.GetService<ISlotGame>().GameParams;
            _reelEngine = (ReelEngine.GameComponents.ReelsEngine)container.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>().GameEngine;
            _iconAnimationHelper = _reelEngine.IconAnimationHelper;
            _iconSoundModel = container.GetService<IIconsSoundModelProvider>().IconsSoundModel;
        }

        protected override void StopWinSounds()
        {
            base.StopWinSounds();

            StopSoundIfExist(12);

            // Icon 0 is stopped here directly because StopSoundIfExist ignores ids below 1.
            if (_iconSoundModel.HasSound(0))
            {
                _iconSoundModel.GetIconSound(0).Stop(string.Empty);
            }

            // Cells are indexed from 0 to ReelCount * LineCount - 1, e.g. 0 to 14 for 5 reels of 3
            // lines.
            for (int i = 0; i < _reelEngine.ReelConfig.ReelCount * _reelEngine.ReelConfig.LineCount; i++)
            {
                var entity = _iconAnimationHelper.GetSoundEntities(i).FirstOrDefault();
                if (entity != null)
                {
                    var drawableIndexComponentIndex = _reelEngine.EntityEngine.GetComponentIndex("DrawableIndex");
                    var drawableId = entity.Get<int>(drawableIndexComponentIndex);
                    // For a long icon the id and every shorter id made by dropping trailing digits
                    // are stopped: 300 stops 300, 30 and 3 when each has a sound.
                    if (IsLongIcon(drawableId))
                    {
                        var otherDrawableId = drawableId;
                        StopSoundIfExist(otherDrawableId);
                        while (otherDrawableId >= 10) // as long with value 200 will have same sound as 20, 300 -> 30, etc   
                        {
                            otherDrawableId /= 10;
                            StopSoundIfExist(otherDrawableId);
                        }
                    }
                    else
                    {
                        StopSoundIfExist(drawableId);
                    }
                }
            }
        }

        private void StopSoundIfExist(int drawId)
        {
            // Zero and negative ids are skipped, so the digit-dropping loop never reaches sound 0.
            if (drawId < 1)
                return;

            if (_iconSoundModel.HasSound(drawId))
            {
                _iconSoundModel.GetIconSound(drawId).Stop(string.Empty);
            }
        }

        private bool IsLongIcon(int drawId)
        {
            // An id counts as long when its hundreds part matches a configured long icon index,
            // e.g. 250 / 100 = 2 matches an entry with IconIndex 2; ids below 100 can match only
            // an IconIndex of 0.
            return _reelsSlotGameParams.LongIcons.Any((p) => p.IconIndex == drawId / 100);
        }
    }
}
