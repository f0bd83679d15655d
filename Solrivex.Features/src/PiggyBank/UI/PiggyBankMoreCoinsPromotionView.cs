/*
 * Adapts the generated more-coins piggy bank popup view to IPiggyBankView by forwarding each
 * interface member explicitly to the base member of the same name. Because the implementation is
 * explicit, these members are reachable only through an IPiggyBankView reference; code holding the
 * concrete type uses the base members directly.
 */
using System;
using Solrivex.BaseViews.Popups;
using Pulse;
using Pulse.Scene;

namespace Solrivex.Features.PiggyBank.UI
{
    public class PiggyBankMoreCoinsPromotionView : PopupsPiggyBankPopupMoreCoinsViewBase, IPiggyBankView
    {
        public PiggyBankMoreCoinsPromotionView(Node root) : base(root) { }

        Node IPiggyBankView.SceneRoot => SceneRoot;
        Node IPiggyBankView.Scene => Scene;
        void IPiggyBankView.scene_info() => scene_info();
        void IPiggyBankView.scene_default() => scene_default();
        void IPiggyBankView.page_page_0() => page_page_0();
        BitmapTextNode IPiggyBankView.WinCounterText => WinCounterText;
        BitmapTextNode IPiggyBankView.LoyaltyPoints => LoyaltyPoints;
        BitmapTextNode IPiggyBankView.WinText => WinText;
        Node IPiggyBankView.PiggyBankTouch => PiggyBankTouch;
        Node IPiggyBankView.FullIndicator => FullIndicator;
        ButtonNode IPiggyBankView.BuyBtn => BuyBtn;
        /// <summary>
        /// Subscriptions pass straight through to the base events, so handlers added or removed
        /// through the interface change the same handler lists the base class raises.
        /// </summary>
        event Action IPiggyBankView.CloseInfoBtnClicked { add => CloseInfoBtnClicked += value;  remove => CloseInfoBtnClicked -= value; }
        event Action IPiggyBankView.PigBtnClicked { add => PigBtnClicked += value;  remove => PigBtnClicked -= value; }
        event Action IPiggyBankView.BuyBtnClicked { add => BuyBtnClicked += value;  remove => BuyBtnClicked -= value; }
        event Action IPiggyBankView.CloseBtnClicked { add => CloseBtnClicked += value;  remove => CloseBtnClicked -= value; }
        event Action IPiggyBankView.InfoBtnClicked { add => InfoBtnClicked += value;  remove => InfoBtnClicked -= value; }
        event Action IPiggyBankView.nextClicked { add => nextClicked += value;  remove => nextClicked -= value; }
        event Action IPiggyBankView.backClicked { add => backClicked += value;  remove => backClicked -= value; }
    }
}
