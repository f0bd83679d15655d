/*
 * A single flag telling whether win lines animate during respin rounds; the provider holds nothing
 * else.
 */
using Pulse.Entities;
using Pulse.Scene;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using AbstractAction = Pulse.Actions.AbstractAction;

namespace reelengine.pcl.src.GameComponentsProviders
{
    public interface IRespinFeatureProvider
    {
        bool RespinRoundWinLinesAnimationEnabled { get; }
    }
}
