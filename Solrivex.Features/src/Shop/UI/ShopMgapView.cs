/*
 * Sets up the minigame button for each payment option and shows it only when the option has a
 * "minigame" extra item. Pressing one of the six buttons shows that index's tooltip and raises
 * MGAPBtnClicked. A touch on the paytable while the button is visible hides both the bundle
 * tooltips and the minigame tooltips.
 */
using System;
using System.Linq;
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Util;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Shared.Utils;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.Features.Shop.UI
{
    public class ShopMgapView : PopupsPaymentPageMGAPViewBase
    {
        public IPaymentPageView PaymentPageView { get; set; }

        public ShopMgapView(Node root) : base(root)
        {
        }

        public void SetupMgapItem(int optionIndex, PaymentOptionDTO paymentOption)
        {
            // Button ids come from the option index, so option 1 finds "MGAP_btn_1"; a missing
            // button leaves the option untouched and adds no touch handler.
            var mgapBtn = _root.BfSearch<ButtonNode>($"MGAP_btn_{optionIndex}");
            if (mgapBtn != null)
            {
                if (paymentOption.ExtraPurchaseItems != null && paymentOption.ExtraPurchaseItems.Any(item => item.Type == "minigame"))
                {
                    mgapBtn.SendEventIfNeeded("MGAP_show");
                    mgapBtn.IsTouchable = true;
                }
                else
                {
                    mgapBtn.IsTouchable = false;
                    mgapBtn.SendEventIfNeeded("MGAP_hide");
                }

                // Each call adds one paytable handler, and a disposal registered on the root
                // removes it.
                Action<Node, AbstractTouchEvent> tooltipTouched = (node, e) => OnTooltipTouch(mgapBtn, e);
                PaytableTouch.TouchEvent += tooltipTouched;
                _root.AddOwnerhip(new DisposeAction(() => PaytableTouch.TouchEvent -= tooltipTouched));
            }
        }

        public void HideTooltips()
        {
            MGAP_tooltips.SendEventIfNeeded("MGAP_tooltip_off");
        }

        private void OnTooltipTouch(Node sender, AbstractTouchEvent e)
        {
            // Cancel touches and hidden buttons are ignored; accepting the event claims the touch
            // before the tooltips are hidden.
            if (!sender.Hidden && sender.Visible && !(e is CancelTouchEvent))
            {
                e.Accept();
                PaymentPageView?.HideBundleTooltips();
                HideTooltips();
            }
        }

        /// <summary>
        /// Each of the six overrides forwards its fixed index and then calls the base handler.
        /// </summary>
        protected override void OnMGAP_btn_0Clicked()
        {
            OnMGAPButtonClicked(0);
            base.OnMGAP_btn_0Clicked();
        }

        protected override void OnMGAP_btn_1Clicked()
        {
            OnMGAPButtonClicked(1);
            base.OnMGAP_btn_1Clicked();
        }

        protected override void OnMGAP_btn_2Clicked()
        {
            OnMGAPButtonClicked(2);
            base.OnMGAP_btn_2Clicked();
        }

        protected override void OnMGAP_btn_3Clicked()
        {
            OnMGAPButtonClicked(3);
            base.OnMGAP_btn_3Clicked();
        }

        protected override void OnMGAP_btn_4Clicked()
        {
            OnMGAPButtonClicked(4);
            base.OnMGAP_btn_4Clicked();
        }

        protected override void OnMGAP_btn_5Clicked()
        {
            OnMGAPButtonClicked(5);
            base.OnMGAP_btn_5Clicked();
        }

        public event Action MGAPBtnClicked;

        private void OnMGAPButtonClicked(int index)
        {
            // The tooltip state is sent before subscribers are notified.
            MGAP_tooltips.SendEvent($"MGAP_tooltip_{index}");
            MGAPBtnClicked?.Invoke();
        }
    }
}
