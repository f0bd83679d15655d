/*
 * Builds the scene node for an end tooltip.
 */
using Pulse.Scene;

namespace Solrivex.Features.Toasts
{
    public interface IEndTooltipCreator
    {
        Node CreateEndToolTip();
    }
}
