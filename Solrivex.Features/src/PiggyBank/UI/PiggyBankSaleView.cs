/*
 * Lets the piggy bank sale popup layout be used wherever an IPiggyBankView is expected, by
 * forwarding each interface member to the generated base view. The scene nodes, text fields, page
 * methods and click events all come from PopupsPiggyBankPopupSaleViewBase. This class only maps
 * them, with explicit implementations, and adds no state or logic of its own.
 */
using Pulse.Scene;
using Solrivex.BaseViews.Popups;
using Solrivex.Features.PiggyBank.Services;
using Solrivex.Features.PiggyBank.ClientEvents;

namespace Solrivex.Features.PiggyBank.UI {
    /// <summary>
    /// Because the implementations are explicit, a caller must cast to IPiggyBankView to reach
    /// these members. The base class's public members remain the ones seen on the concrete type.
    /// </summary>
    public class PiggyBankSaleView : PopupsPiggyBankPopupSaleViewBase, IPiggyBankView {
        public PiggyBankSaleView(Node root) : base(root) {
        }

        Node IPiggyBankView.SceneRoot => SceneRoot;
        Node IPiggyBankView.Scene => Scene;
        void IPiggyBankView.scene_info() => this.scene_info();
        void IPiggyBankView.scene_default() => this.scene_default();
        /// <summary>
        /// This forwards to the base class's page method. Calling it through the interface has the
        /// same effect as calling it on the base view.
        /// </summary>
        void IPiggyBankView.page_page_0() => this.page_page_0();
        BitmapTextNode IPiggyBankView.WinCounterText => WinCounterText;
        BitmapTextNode IPiggyBankView.LoyaltyPoints => LoyaltyPoints;
        BitmapTextNode IPiggyBankView.WinText => WinText;
        Node IPiggyBankView.PiggyBankTouch => PiggyBankTouch;
        Node IPiggyBankView.FullIndicator => FullIndicator;
        ButtonNode IPiggyBankView.BuyBtn => BuyBtn;
        /// <summary>
        /// Each event accessor passes the handler straight to the base event, so a handler added
        /// through the interface runs when the base view raises that click and stops after the
        /// matching remove.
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
