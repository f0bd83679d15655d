/*
 * Adds per-id icon checks with a count, the return of icon lists, and fetching of a single static
 * icon node.
 */
using Pulse;
using Pulse.Scene;
using System.Collections.Generic;

namespace reelengine.pcl.src.DefaultGame.GameComponentsProviders
{
    public interface IMultiSceneIconResourceProvider : IIconResourceProvider
    {
        void CheckAndCreate(string iconId, int count);
        void ReturnIcon(List<Node> icon);
        Node GetStaticIconNodes(string iconId);
    }
}
