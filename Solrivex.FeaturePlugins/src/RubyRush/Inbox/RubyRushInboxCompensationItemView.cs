/*
 * Adapts the RubyRush inbox view to the compensation inbox interface. ButtonClicked forwards
 * subscriptions to the base view's OkBtnClicked event, and Priority and Gift are plain properties
 * that the inbox code fills in.
 */
using System;
using Solrivex.Features.Compensations.UI;
using Solrivex.Features.Inapps.UI;
using Solrivex.FeaturePlugins.RubyRush.BaseViews;
using Solrivex.Network.Api.Common.Dto;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.RubyRush.Inbox
{
    public class RubyRushInboxCompensationItemView : RubyRushInboxViewBase, IInboxCompensationView
    {
        /// <summary>
        /// Adding or removing a handler here attaches it to or detaches it from OkBtnClicked, so it
        /// fires whenever that base event does.
        /// </summary>
        public event Action ButtonClicked
        {
            add => OkBtnClicked += value;
            remove => OkBtnClicked -= value;
        }

        public int Priority
        {
            get;
            set;
        }

        public SimpleCompensationDTO Gift
        {
            get;
            set;
        }

        public Vector2D ButtonPosition
        {
            get;
        }

        public RubyRushInboxCompensationItemView(Node root) : base(root)
        {
        }
    }
}
