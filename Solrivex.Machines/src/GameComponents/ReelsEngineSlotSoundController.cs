/*
 * Extends the base sound controller so that stopping win sounds also stops the sound of each icon
 * on the reels. It walks every cell index from 0 up to ReelCount times LineCount and takes the
 * first sound entity for that cell. It reads that entity's drawable id and stops any icon sound
 * registered for it. Long icons also stop the sounds of the shorter ids made by dropping trailing
 * digits.
 */
namespace Solrivex.Machines.Slots.GameComponents
{
    using System.Collections.Generic;
    using System.Linq;

    using Solrivex.Machines.Slots.Common;

    using Pulse;
    using Pulse.Entities;

    using reelengine.pcl;

    using ReelEngine.DefaultGame.GameComponents;
    using ReelEngine.GameComponents;
    using ReelEngine.GameComponentsProviders;
    using ReelEngine.NetAPI;
    using ReelEngine.Utils;

    public class ReelsEngineSlotSoundController : BaseSlotSoundController
    {
        private readonly ReelsEngine _reelEngine;
        private readonly IIconsSoundModel _iconSoundModel;
        private readonly IconAnimationHelper _iconAnimationHelper;
        private readonly ReelsSlotGameParams _reelsSlotGameParams;

        public ReelsEngineSlotSoundController(ServiceContainer container, List<SlotSoundConfigEntry> configEntries)
            : base(container, configEntries)
        {
            _reelsSlotGameParams = (ReelsSlotGameParams)container.GetService<reelengine.pcl.ISlotGame>().GameParams;

            _reelEngine = (ReelsEngine)container.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>().GameEngine;
            _iconAnimationHelper = _reelEngine.IconAnimationHelper;
            _iconSoundModel = container.GetService<IIconsSoundModelProvider>().IconsSoundModel;
        }

        protected override void StopWinSounds()
        {
            base.StopWinSounds();
            for (var i = 0; i < _reelEngine.ReelConfig.ReelCount * _reelEngine.ReelConfig.LineCount; i++)
            {
                var entity = _iconAnimationHelper.GetSoundEntities(i).FirstOrDefault();
                if (entity != null)
                {
                    var iconId = _reelEngine.EntityEngine.GetComponentIndex("DrawableIndex");
                    var drawbleId = entity.Get<int>(iconId);
                    if (IsLongIcon(drawbleId))
                    {
                        var id = drawbleId;
                        StopSoundIfExist(id);

                        // Example: a long icon with draw id 1234 stops 1234, then 123, 12 and 1;
                        // the loop ends once the id is below 10.
                        while (id >= 10)
                        {
                            id = id / 10;
                            StopSoundIfExist(id);
                        }
                    }
                    else
                    {
                        StopSoundIfExist(drawbleId);
                    }
                }
            }
        }

        private void StopSoundIfExist(int drawId)
        {
            // Ids below 1 are ignored, so no sound lookup is made for them.
            if (drawId < 1)
                return;
            if (_iconSoundModel.HasSound(drawId))
            {
                _iconSoundModel.GetIconSound(drawId).Stop("");
            }
        }

        private bool IsLongIcon(int drawId)
        {
            // An id counts as long when integer division by 100 gives the IconIndex of any
            // configured long icon; for 1234 that is 12.
            return _reelsSlotGameParams.LongIcons.Any(p => p.IconIndex == drawId / 100);
        }
    }
}
