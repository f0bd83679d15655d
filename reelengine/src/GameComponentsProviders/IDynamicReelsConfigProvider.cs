/*
 * A reels config provider whose config can be refreshed with new per-reel offsets.
 */
using Pulse;
using System.Collections.Generic;

namespace ReelEngine.GameComponentsProviders
{
    public interface IDynamicReelsConfigProvider : IReelsConfigProvider
    {
        void UpdateConfig(List<Vector2D> updatedReelsOffset);
    }
}
