/*
 * Exposes the piggy rush popup view through IPiggyBankView, so piggy bank code can drive this
 * layout the same way it drives other piggy bank views. Every interface member is implemented
 * explicitly and forwards to the matching member of the base view. Adding or removing a handler
 * through the interface attaches it to, or detaches it from, the base view's own event, so
 * subscribers see the clicks the base view raises.
 */
using Pulse.Scene;
using Solrivex.BaseViews.Popups;
using Solrivex.Features.PiggyBank.Services;
using Solrivex.Features.PiggyBank.ClientEvents;

namespace Solrivex.Features.PiggyBank.UI {
    /// <summary>
    /// The interface members are explicit, so they are reachable only through an IPiggyBankView
    /// reference. Code holding the concrete type uses the base members directly.
    /// </summary>
    public class PiggyBankRushPromotionView : PopupsPiggyBankPopupPiggyRushViewBase, IPiggyBankView {
        public PiggyBankRushPromotionView(Node root) : base(root) {
        }

        Node IPiggyBankView.SceneRoot => SceneRoot;
        Node IPiggyBankView.Scene => Scene;
        /// <summary>
        /// These calls go through this, so they reach the base view's methods rather than the
        /// interface members being defined here.
        /// </summary>
        void IPiggyBankView.scene_info() => this.scene_info();
        void IPiggyBankView.scene_default() => this.scene_default();
        void IPiggyBankView.page_page_0() => this.page_page_0();
        BitmapTextNode IPiggyBankView.WinCounterText => WinCounterText;
        BitmapTextNode IPiggyBankView.LoyaltyPoints => LoyaltyPoints;
        BitmapTextNode IPiggyBankView.WinText => WinText;
        Node IPiggyBankView.PiggyBankTouch => PiggyBankTouch;
        Node IPiggyBankView.FullIndicator => FullIndicator;
        ButtonNode IPiggyBankView.BuyBtn => BuyBtn;
        /// <summary>
        /// The custom add and remove accessors keep no handler list of their own. Each one changes
        /// the base event directly, so unsubscribing through the interface removes the same
        /// delegate that was added.
        /// </summary>
        event System.Action IPiggyBankView.CloseInfoBtnClicked {
            add { CloseInfoBtnClicked += value; }
            remove { CloseInfoBtnClicked -= value; }
        }
        event System.Action IPiggyBankView.PigBtnClicked {
            add { PigBtnClicked += value; }
            remove { PigBtnClicked -= value; }
        }
        event System.Action IPiggyBankView.BuyBtnClicked {
            add { BuyBtnClicked += value; }
            remove { BuyBtnClicked -= value; }
        }
        event System.Action IPiggyBankView.CloseBtnClicked {
            add { CloseBtnClicked += value; }
            remove { CloseBtnClicked -= value; }
        }
        event System.Action IPiggyBankView.InfoBtnClicked {
            add { InfoBtnClicked += value; }
            remove { InfoBtnClicked -= value; }
        }
        event System.Action IPiggyBankView.nextClicked {
            add { nextClicked += value; }
            remove { nextClicked -= value; }
        }
        event System.Action IPiggyBankView.backClicked {
            add { backClicked += value; }
            remove { backClicked -= value; }
        }
    }
}
