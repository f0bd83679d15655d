/*
 * Slot engine updated with game time. It exposes the entity engine, an animation helper,
 * accelerated and stopped flags, and icon ids per position.
 */
using Pulse;
using Pulse.Entities;
using ReelEngine.NetAPI;
using reelengine.pcl.src.GameComponents;
using reelengine.pcl.src.Utils;
using System.Collections.Generic;

namespace reelengine.pcl.src.GameComponents
{
    public interface ISlotGameEngine
    {
        IIconAnimationHelper AnimationHelper { get; }
        bool IsSlotAccelerated { get; }
        bool IsSlotStoped { get; }
        void Update(GameTime time);
        Engine EntityEngine { get; }
        List<int> GetAnimationIconIds(int position);
        List<int> GetSoundIconIds(int position);
    }
}
