using Solrivex.Features.Inapps.UI;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.SideBet.Inbox
{
    /// <summary>
    /// Inbox item for a side bet, tied to one slot machine through MachineId.
    /// </summary>
    public interface ISideBetInboxView : IInBoxItemView
    {
        string MachineId { get; set; }
        BitmapTextNode SlotName { get; }
    }
}
