/*
 * Inbox item view for one side-bet challenge, built on the shared side-bet base view and carrying
 * a priority and the machine id. Its ButtonClicked event is an alias for the base OkBtnClicked.
 */
using System;
using Solrivex.Features.Inapps.UI;
using Solrivex.FeaturePlugins.SideBet.BaseViews;
using Pulse.Components;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.SideBet.Inbox
{
    public class SideBetInboxView : SideBetItemsfinishUpChallengeInboxViewBase, ISideBetInboxView
    {
        public int Priority { get; set; }

        public string MachineId { get; set; }

        public SideBetInboxView(Node root) : base(root)
        {

        }

        #region ISideBetInboxView events

        /// <summary>
        /// There is no separate backing delegate: handlers are added to and removed from
        /// OkBtnClicked, so they run when the base view raises its OK button event.
        /// </summary>
        public event Action ButtonClicked
        {
            add { OkBtnClicked += value; }
            remove { OkBtnClicked -= value; }
        }

        #endregion

    }
}
