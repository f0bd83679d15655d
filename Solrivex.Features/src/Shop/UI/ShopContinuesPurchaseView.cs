/*
 * Sets up the per-purchase discount display for one payment option in a popup payment page. It
 * reads two extra params from the option, turns the JSON sales map into a dictionary, and finds
 * the states node for the option's index. It then sends a step event to that node's state machine,
 * fills the percentage labels, and wires a tooltip button. Clicking that button goes to whatever
 * PaymentPageView holds at click time.
 */
using System;
using System.Collections.Generic;
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Payments;
using Solrivex.Network;
using Solrivex.Network.Api.Payment.Dto;
using Solrivex.Shared.Utils;
using MetroLog;
using Pulse.Events;
using Pulse.Scene;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Features.Shop.UI
{
    public class ShopContinuesPurchaseView : PopupsPaymentPageContinuesPurchaseViewBase
    {
        /// <summary>
        /// Static, so all instances share one logger; only deserialization failures are logged.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(typeof(ShopContinuesPurchaseView));

        /// <summary>
        /// The tooltip handler reads this property when the button is clicked, not when it is
        /// wired, so it can be assigned later; if it is null, clicks do nothing.
        /// </summary>
        public IPaymentPageView PaymentPageView { get; set; }
        private const string PurchaseTooltipBtnName = "btnPurchaseTooltip";

        public ShopContinuesPurchaseView(Node root) : base(root)
        {
        }

        /// <summary>
        /// Shows the per-purchase discount steps. Both extra params are required; without them
        /// nothing is set up.
        /// </summary>
        public void SetupContinuesPurchaseSales(int optionIndex, PaymentPageDTO popupInfo, PaymentOptionDTO paymentOption)
        {
            // Also captured by the tooltip handler, so the tooltip gets the same index used for
            // the node lookup.
            int bundleIndex = optionIndex;
            string salesData = paymentOption.TryGetExtraParam("salesMap", string.Empty);
            string discountPurchase = paymentOption.TryGetExtraParam("discountForPurchase", string.Empty);

            Dictionary<string, double> salesDictionary = null;
            if (!string.IsNullOrEmpty(salesData) && !string.IsNullOrEmpty(discountPurchase))
            {
                try
                {
                    salesDictionary = new JsonSerializer().Deserialize<Dictionary<string, double>>(salesData);
                }
                catch (Exception e)
                {
                    Log.Error("Error on deserializing payment option sales", e);
                }

                // A parse failure or an empty-JSON null result leaves the node untouched.
                if (salesDictionary == null)
                    return;

                // Option 0 looks up "ContinuesPurchaseStates_0"; if there is no such node, the
                // state, labels and tooltip are all skipped.
                var continuesPurchaseStates = SceneRoot.FindById($"ContinuesPurchaseStates_{bundleIndex}");
                if (continuesPurchaseStates == null)
                    return;

                int lastPurchaseNumber;
                // A non-integer value skips only the state event; the labels and tooltip are still
                // set up.
                if (int.TryParse(discountPurchase, out lastPurchaseNumber))
                {
                    // Keys are treated as 1-based, states and labels as 0-based. A last purchase
                    // of 5 with 3 sales entries gives step_2. A value of 0 gives step_-1.
                    int buyStepNumber = Math.Min(lastPurchaseNumber, salesDictionary.Count);
                    continuesPurchaseStates.StateMachine?.SendEvent(new ParamEvent<string>($"step_{buyStepNumber - 1}"));
                }

                foreach (var sales in salesDictionary)
                {
                    int purchaseNumber;
                    if (int.TryParse(sales.Key, out purchaseNumber))
                    {
                        // Every node with this id gets the text, so duplicate label ids all show
                        // the same value; key "1" targets purchaseText_0.
                        foreach (var bitmapTextNode in continuesPurchaseStates.FindAllById<BitmapTextNode>($"purchaseText_{purchaseNumber - 1}"))
                        {
                            // A fraction becomes a truncated percentage: 0.255 shows "25%". Keys
                            // that do not parse as ints are skipped.
                            bitmapTextNode.Text = ((int)(sales.Value * 100)) + "%";
                        }
                    }
                }

                // Searched only under this option's states node, so each bundle uses its own
                // button.
                var purchaseTooltipBtn = continuesPurchaseStates.BfSearch<ButtonNode>(PurchaseTooltipBtnName);
                Action purchaseTooltipHandler = () =>
                {
                    PaymentPageView?.ShowTooltip(popupInfo, paymentOption.ExtraPurchaseItems, bundleIndex);
                };

                purchaseTooltipBtn.Clicked += purchaseTooltipHandler;
                // Each call adds its own handler and a matching action that unsubscribes it when
                // the ownership is disposed.
                purchaseTooltipBtn.AddOwnerhip(new DisposeAction(() => purchaseTooltipBtn.Clicked -= purchaseTooltipHandler));
            }
        }
    }
}
