/*
 * Exposes the two parts of a popup operation: its controller and its scene node.
 */
using Solrivex.Common.Controllers;
using Pulse.Scene;

namespace Solrivex.Common.Operations
{
    public interface IPopupOperation
    {
        IController Controller { get; }
        Node View { get; }
    }
}
