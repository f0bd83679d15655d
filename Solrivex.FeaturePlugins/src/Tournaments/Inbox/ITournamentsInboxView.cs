/*
 * Inbox view for tournaments that combines three inbox interfaces and adds an OK button, a gift
 * state node and a nullable place setter.
 */
using Solrivex.Features.Compensations.UI;
using Solrivex.Features.Inapps.UI;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Tournaments.Inbox
{
    public interface ITournamentsInboxView : IInboxCompensationView, IInBoxItemView, IInboxCompensationCoinsAnimationEnabler
    {
        ButtonNode OkBtn { get; }
        Node GiftStates { get; }
        void SetPlace(int? place);
    }
}
