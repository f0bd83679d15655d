/*
 * Scene view for the sale piggy bank inbox item. It exposes the base buy button event as
 * ButtonClicked and implements IInboxPiggyBankView by forwarding the scene root, coins text and
 * initialization to the base. It finds the points text by id, and its priority starts at 100.
 */
using System;
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Util;
using Solrivex.Features.Inapps.UI;
using Pulse.Scene;

namespace Solrivex.Features.Inbox.UI.Views
{
    public class InboxPiggyBankMoreCoinsView : PopupsPiggyBankPopupPiggyGenericInboxSaleViewBase, IInboxPiggyBankView,
        IInBoxItemView
    {
        public InboxPiggyBankMoreCoinsView(Node root) : base(root)
        {
            Priority = 100;
        }

        public new event Action ButtonClicked
        {
            add => base.buyBtnClicked += value;
            remove => base.buyBtnClicked -= value;
        }

        public int Priority { get; set; }
        /// <summary>
        /// Searched by id on each access; null when the scene lacks the node, which the controller
        /// tolerates.
        /// </summary>
        public BitmapTextNode PtsTxt => FindById<BitmapTextNode>("ptsTxt");
        Node IInboxPiggyBankView.SceneRoot => base.SceneRoot;
        BitmapTextNode IInboxPiggyBankView.CoinsTxt => base.CoinsTxt;
        void IInboxPiggyBankView.Initialize() => base.Initialize();
    }
}
