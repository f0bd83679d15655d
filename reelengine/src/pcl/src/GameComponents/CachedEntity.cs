/*
 * Holds an entity together with an integer layer, both freely settable.
 */
using Pulse.Entities;

namespace reelengine.pcl.src.GameComponents
{
    public class CachedEntity
    {
        public Entity Entity { get; set; }
        public int Layer { get; set; }
    }
}
