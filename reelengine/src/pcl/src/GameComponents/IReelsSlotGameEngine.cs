/*
 * Reel engine built on the slot game engine. It starts and stops entity animations, converts a
 * flat position to a reel and a line, and finds, hides or shows stopped entities.
 */
using Pulse.Entities;
using Pulse.Scene;
using System;
using System.Collections.Generic;

namespace reelengine.pcl.src.GameComponents
{
    public interface IReelsSlotGameEngine : ISlotGameEngine
    {
        void StartAnimation(Entity entity, string animation);
        void StopAnimation(Entity entity, string animation, Func<int, List<Node>> getIconsFunc);

        void StopAnimation(Entity entity, string animation);
        int GetReelByPosition(int pos);
        int GetLineByPosition(int pos);

        /// <summary>
        /// topLayerOnly defaults to true on each lookup here.
        /// </summary>
        List<Entity> GetReelStopedEntities(int reelIndex, int lineIndex, bool topLayerOnly = true);
        List<Entity> GetReelStopedEntities(int pos, bool topLayerOnly = true);
        void HideEntity(Entity entity);
        void ShowEntity(Entity entity);
        List<Entity> GetStopedEntities(int reelIndex, int lineIndex, bool topLayerOnly = true);
    }
}
