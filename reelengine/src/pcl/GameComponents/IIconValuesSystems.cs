/*
 * Two per-entity steps for icon values: rendering the value and placing it.
 */
using Pulse.Entities;
using Pulse.Scene;
using ReelEngine.NetAPI;

namespace reelengine.pcl.GameComponents
{
    public interface IIconValuesSystems
    {
        void RenderIconValue(Entity entity);
        void PlacementIconValue(Entity entity);
    }
}
