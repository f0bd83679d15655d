/*
 * A coin scene element exposing its main, start, end and root nodes and two root calls.
 */
using Pulse.Scene;

namespace Solrivex.Lobby.Lobby
{
    public interface ICoinNode
    {
        void Root_anim();
        void Root_default();

        Node MainNode { get; }

        Node StartNode { get; }
        Node EndNode { get; }

        Node RootNode { get; }
    }
}
