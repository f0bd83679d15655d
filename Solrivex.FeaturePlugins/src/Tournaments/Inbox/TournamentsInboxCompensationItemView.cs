/*
 * Inbox card for a tournament-cups compensation that comes with a place. It exposes the base
 * view's OK button as ButtonClicked and switches the card's place states from the rank it is
 * given.
 */
using System;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.Tournaments.BaseViews;
using Solrivex.Features.Compensations.UI;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Features.Inapps.UI;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Tournaments.Inbox
{
    public class TournamentsInboxCompensationItemView : TournamentsItemswinner_inboxViewBase, ITournamentsInboxView
    {
        public TournamentsInboxCompensationItemView(Node root) : base(root)
        {
        }

        /// <summary>
        /// Handlers are attached straight to the base view's OkBtnClicked event, so subscribers run
        /// when that button is clicked.
        /// </summary>
        public event Action ButtonClicked
        {
            add => OkBtnClicked += value;
            remove => OkBtnClicked -= value;
        }

        public int Priority { get; set; }
        public SimpleCompensationDTO Gift { get; set; }
        public Vector2D ButtonPosition { get; }

        public void SetPlace(int? place)
        {
            if (place == null)
                return;

            // Ranks up to 3 get their own state: for example, 2 gives place_2, while 7 gives
            // place_another. A null place returns early and leaves the states as they are.
            var stateName = place <= 3 ? $"place_{place}" : "place_another";
            UserPlaceStates.SendEventIfNeeded(stateName);
        }
        public bool IsAnimation => false;
    }
}
