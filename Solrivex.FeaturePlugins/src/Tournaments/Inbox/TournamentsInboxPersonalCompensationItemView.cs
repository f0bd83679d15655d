/*
 * Inbox card for a tournament-cups compensation with no place attached. It forwards the base
 * view's OK button as ButtonClicked and otherwise matches the ranked card's members.
 */
using System;
using Solrivex.FeaturePlugins.Tournaments.BaseViews;
using Solrivex.Features.Compensations.UI;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Features.Inapps.UI;
using Pulse;

namespace Solrivex.FeaturePlugins.Tournaments.Inbox
{
    public class TournamentsInboxPersonalCompensationItemView : TournamentsItemspersonal_inboxViewBase, ITournamentsInboxView
    {
        public TournamentsInboxPersonalCompensationItemView(Pulse.Scene.Node root) : base(root)
        {
        }

        public event Action ButtonClicked
        {
            add => OkBtnClicked += value;
            remove => OkBtnClicked -= value;
        }

        public int Priority { get; set; }
        public SimpleCompensationDTO Gift { get; set; }
        public Vector2D ButtonPosition { get; }

        /// <summary>
        /// Place is ignored, since this card type has no place states to switch.
        /// </summary>
        public void SetPlace(int? place)
        {
        }

        public bool IsAnimation => false;
    }
}
