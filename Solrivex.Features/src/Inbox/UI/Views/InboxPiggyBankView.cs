/*
 * Scene view for the standard piggy bank inbox item. It maps the base buy button event to
 * ButtonClicked and forwards the scene root, coins text, points text and initialization to the
 * base view for IInboxPiggyBankView. Its priority starts at 100.
 */
using System;
using Solrivex.BaseViews.Popups;
using Solrivex.Features.Inapps.UI;
using Pulse.Scene;

namespace Solrivex.Features.Inbox.UI.Views
{
    public class InboxPiggyBankView : PopupsPiggyBankPopupPiggyGenericInboxViewBase, IInboxPiggyBankView, IInBoxItemView
    {
        public InboxPiggyBankView(Node root) : base(root)
        {
            Priority = 100;
        }

        public new event Action ButtonClicked
        {
            add => base.buyBtnClicked += value;
            remove => base.buyBtnClicked -= value;
        }

        public int Priority { get; set; }
        Node IInboxPiggyBankView.SceneRoot => base.SceneRoot;
        BitmapTextNode IInboxPiggyBankView.CoinsTxt => base.CoinsTxt;
        /// <summary>
        /// Unlike the other two piggy bank views, the points text comes from the base view rather
        /// than an id lookup.
        /// </summary>
        BitmapTextNode IInboxPiggyBankView.PtsTxt => base.PtsTxt;
        void IInboxPiggyBankView.Initialize() => base.Initialize();
    }
}
