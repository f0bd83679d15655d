/*
 * Exposes the scene Node that gets minimized for a panel implementing this contract.
 */
using Pulse.Scene;

namespace Solrivex.Machines.Common
{
    public interface IMinimizablePanel
    {
        Node MinimizableNode { get; }
    }
}
