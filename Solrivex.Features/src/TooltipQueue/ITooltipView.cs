using System.Collections.Generic;
using Pulse.Fsm;

namespace Solrivex.Features.TooltipQueue
{
    /// <summary>
    /// A view that names the tooltip types it handles and shows or hides each by type. It gives a
    /// state machine hide state per type and receives an AfterHide call.
    /// </summary>
    public interface ITooltipView
    {
        HashSet<string> TooltipTypes { get; }
        AbstractState GetHideState(string type);
        void ShowTooltip(string type, object tooltipParams);
        void HideTooltip(string type);
        void AfterHide();
    }
}
