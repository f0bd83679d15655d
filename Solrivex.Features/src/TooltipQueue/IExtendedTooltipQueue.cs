/*
 * Queues tooltips by type string with a duration, optional parameters and an optional trigger. It
 * hides tooltips by type or by a set of types and fires triggers by name. It keeps the registered
 * views and is disposable.
 */
using System;
using System.Collections.Generic;

namespace Solrivex.Features.TooltipQueue
{
    public interface IExtendedTooltipQueue : IDisposable
    {
        void ShowTooltip(string tooltipType, float duration, object tooltipParams = null, string trigger = null);
        void HideTooltips(HashSet<string> tooltipTypes);
        void HideTooltip(string tooltipType);
        void FireTrigger(string trigger);
        void RegisterView(ITooltipView view);
        void UnregisterView(ITooltipView view);
    }
}
