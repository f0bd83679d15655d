/*
 * Fills one payment option's bundle slot. It finds the "BundleStates_" node for the option index
 * and wires its tooltip button. It builds item views for the non-minigame extra items and places
 * them in numbered booster holders or in the subscribe holder. Finally it sends a state event
 * chosen by the item count. Tooltips go through PaymentPageView, which hides the other tooltip
 * kinds first.
 */
using System.Linq;
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Util;
using Solrivex.Features.Common.BundleItems;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Payment.Dto;
using Solrivex.Shared.Utils;
using Pulse.Scene;

namespace Solrivex.Features.Shop.UI
{
    public class ShopBundleItemsView : PopupsPaymentPageBundleViewBase
    {
        private const string BundleStatesName = "BundleStates_";
        private const string BoosterHolderName = "boosterHolder_";
        private const string BoosterSubscribeHolderName = "boosterSubscribeHolder";
        private const string BundleTooltipBtnName = "btnBundleTooltip";
        private readonly IPaymentPageResourceLoader _paymentPageResourceLoader;
        private readonly IBundleItemParameterHelper _parameterHelper;
        
        public IPaymentPageView PaymentPageView { get; set; }

        public ShopBundleItemsView(Node root, IPaymentPageResourceLoader paymentPageResourceLoader, IBundleItemParameterHelper parameterHelper) : base(root)
        {
            _paymentPageResourceLoader = paymentPageResourceLoader;
            _parameterHelper = parameterHelper;
        }

        public void SetupBundleItems(int optionIndex, PaymentPageDTO popupInfo, PaymentOptionDTO paymentOption)
        {
            // Node ids are built from the option index, so index 2 finds "BundleStates_2".
            var bundleNode = SceneRoot.FindById(BundleStatesName + optionIndex);
            var bundleTooltipBtn = bundleNode.BfSearch<ButtonNode>(BundleTooltipBtnName);

            // Minigame items are left out here; ShopMgapView handles items of that type. A null
            // list sends "hide".
            var bundleItems = paymentOption.ExtraPurchaseItems?.Where(i => i.Type != "minigame").ToList();
            if (bundleItems != null)
            {
                int bundleIndex = optionIndex;
                // The index is copied into a local for the closure; the disposal registered below
                // detaches the handler from the button.
                System.Action handler = () =>
                {
                    PaymentPageView?.HideTurboWinTooltips();
                    PaymentPageView?.HideMgapTooltips();
                    PaymentPageView?.ShowTooltip(popupInfo, bundleItems, bundleIndex);
                };
                bundleTooltipBtn.Clicked += handler;
                bundleTooltipBtn.AddOwnerhip(new DisposeAction(() => bundleTooltipBtn.Clicked -= handler));

                for (int i = 0; i < bundleItems.Count; i++)
                {
                    var extraPurchaseItem = bundleItems[i];
                    // A subscribe item after the first position is skipped. One at position 0 goes
                    // to the subscribe holder, and the loop then stops.
                    if (IsSubscribe(extraPurchaseItem) && i > 0)
                    {
                        continue;
                    }
                    var itemView = CreateBundleItemView(popupInfo, extraPurchaseItem.Type);
                    // No view is created for the item type, so nothing is placed and the loop
                    // moves on.
                    if (itemView == null)
                    {
                        continue;
                    }
                    if (IsSubscribe(extraPurchaseItem))
                    {
                        itemView.Initialize();
                        _parameterHelper.SetupExtraPurchaseItem(extraPurchaseItem.Type, itemView, extraPurchaseItem, true);
                        bundleNode.BfSearch(BoosterSubscribeHolderName).AddChild(itemView);
                        break;
                    }

                    // Holder numbers follow positions in the filtered list, so item 1 goes to
                    // "boosterHolder_1"; when that holder is missing, the item is not placed.
                    var root = bundleNode.BfSearch(BoosterHolderName + i);
                    if (root != null)
                    {
                        itemView.Initialize();
                        _parameterHelper.SetupExtraPurchaseItem(extraPurchaseItem.Type, itemView, extraPurchaseItem, true);
                        root.AddChild(itemView);
                    }
                }

                // A single subscribe item sends "bundle_subscribe"; an empty list sends "hide";
                // otherwise the filtered count is sent, so 3 items send "bundle_3", skipped items
                // included.
                if (bundleItems.Count == 1 && IsSubscribe(bundleItems[0]))
                {
                    bundleNode.SendEvent("bundle_subscribe");
                    return;
                }

                if (bundleItems.Count == 0)
                {
                    bundleNode.SendEvent("hide");
                    return;
                }

                bundleNode.SendEvent("bundle_" + bundleItems.Count);
            }
            else
            {
                bundleNode.SendEvent("hide");
            }
        }

        private static bool IsSubscribe(ExtraPurchaseItemDTO extraPurchaseItem)
        {
            // Any type containing "free_period" counts as a subscribe item.
            return extraPurchaseItem.Type.Contains("free_period");
        }

        private Node CreateBundleItemView(PaymentPageDTO popupInfo, string extraPurchaseItemName)
        {
            return _paymentPageResourceLoader.CreateBundleItemView(popupInfo, extraPurchaseItemName);
        }
    }
}
