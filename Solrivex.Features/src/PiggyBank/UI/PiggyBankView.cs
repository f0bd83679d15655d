/*
 * Fits the main piggy bank popup base onto IPiggyBankView. Each interface member is an explicit
 * implementation that forwards to the base member of the same name. This mirrors
 * PiggyBankInitialBalanceMoreView over a different base, so code written against the interface
 * works with either layout.
 */
using System;
using Pulse.Scene;

namespace Solrivex.Features.PiggyBank.UI
{
    /// <summary>
    /// Because the implementation is explicit, these members are only visible through an
    /// IPiggyBankView reference.
    /// </summary>
    public class PiggyBankView : Solrivex.BaseViews.Popups.PopupsPiggyBankPopupViewBase, IPiggyBankView
    {
        public PiggyBankView(Node root)
            : base(root)
        {
        }

        Node IPiggyBankView.SceneRoot { get => SceneRoot; }
        Node IPiggyBankView.Scene { get => Scene; }

        /// <summary>
        /// The scene-switch methods only forward. Which nodes they show or hide is decided by the
        /// base.
        /// </summary>
        void IPiggyBankView.scene_info() => scene_info();

        void IPiggyBankView.scene_default() => scene_default();

        void IPiggyBankView.page_page_0() => page_page_0();

        BitmapTextNode IPiggyBankView.WinCounterText { get => WinCounterText; }

        BitmapTextNode IPiggyBankView.LoyaltyPoints { get => LoyaltyPoints; }

        BitmapTextNode IPiggyBankView.WinText { get => WinText; }

        Node IPiggyBankView.PiggyBankTouch { get => PiggyBankTouch; }

        Node IPiggyBankView.FullIndicator { get => FullIndicator; }

        ButtonNode IPiggyBankView.BuyBtn { get => BuyBtn; }

        /// <summary>
        /// Each event accessor passes the handler directly to the base event. Subscribers therefore
        /// end up on the base's own event, and removal needs the same delegate instance that was
        /// added.
        /// </summary>
        event Action IPiggyBankView.CloseInfoBtnClicked
        {
            add { CloseInfoBtnClicked += value; }
            remove { CloseInfoBtnClicked -= value; }
        }

        event Action IPiggyBankView.PigBtnClicked
        {
            add { PigBtnClicked += value; }
            remove { PigBtnClicked -= value; }
        }

        event Action IPiggyBankView.BuyBtnClicked
        {
            add { BuyBtnClicked += value; }
            remove { BuyBtnClicked -= value; }
        }

        event Action IPiggyBankView.CloseBtnClicked
        {
            add { CloseBtnClicked += value; }
            remove { CloseBtnClicked -= value; }
        }

        event Action IPiggyBankView.InfoBtnClicked
        {
            add { InfoBtnClicked += value; }
            remove { InfoBtnClicked -= value; }
        }

        /// <summary>
        /// nextClicked and backClicked keep lower-case names to match the interface and base
        /// members they forward to.
        /// </summary>
        event Action IPiggyBankView.nextClicked
        {
            add { nextClicked += value; }
            remove { nextClicked -= value; }
        }

        event Action IPiggyBankView.backClicked
        {
            add { backClicked += value; }
            remove { backClicked -= value; }
        }
    }
}
