/*
 * View contract for one tournament list item, exposing layout, avatar, state nodes and text nodes,
 * plus three methods that switch its display state.
 */
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Tournaments.UI
{
    public interface ITournamentsItemView
    {
        Rectangle Bounds { get; }
        TransformModel Transform { get; }
        Node Avatar { get; }
        Node GiftStates { get; }
        Node UserPlaceStates { get; }
        BitmapTextNode PlaceText { get; }
        TtfTextNode PlayerName { get; }
        BitmapTextNode ItemAmount { get; }

        void ModesWaitingState();
        void VipShowState();
        void AvatarHolderState();
    }
}
