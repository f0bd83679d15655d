/*
 * Fills the purchase-success popup from a FinishedPurchaseDTO. Setup picks the collectibles or
 * coins prize layout from the purchase item type, and for collectibles it puts a synthetic extra
 * item first so the purchase shows as a bundle item. It then sets the coin and loyalty point texts
 * and builds a scene node for each extra item, plus a stamp item when card data exists. Next it
 * switches the win state to the layout for that item count and places the items into numbered
 * holders. The view's treasure box place is registered only between OnInitialize and
 * OnDeinitialize.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Features.Challenges.TreasureBox;
using Solrivex.Features.Common.BundleItems;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.PersonalOffers.Services;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Payment.Dto;
using Pulse.Scene;

namespace Solrivex.Features.PaymentSituations.UI
{
    public class PurchaseSuccessfulView : PopupsPopupsPurchaseSuccessfulViewBase
    {
        private readonly ITreasureBox _treasureBox;
        private readonly IViewFactory _viewFactory;
        private readonly IDefaultSceneLoaderConfiguration _defaultSceneLoaderConfiguration;
        private readonly IBundleItemParameterHelper _parameterHelper;
        private readonly TreasurePlace _treasurePlace;
        /// <summary>
        /// Read once in the constructor: features marked for collectibles mode that have a
        /// non-empty purchase currency.
        /// </summary>
        private readonly List<IFeature> _collectibleModeFeatures;

        public PurchaseSuccessfulView(Node root, ITreasureBox treasureBox, IViewFactory viewFactory, IDefaultSceneLoaderConfiguration defaultSceneLoaderConfiguration, IBundleItemParameterHelper parameterHelper, IFeatureFactory featureFactory) : base(root)
        {
            _treasureBox = treasureBox;
            _viewFactory = viewFactory;
            _defaultSceneLoaderConfiguration = defaultSceneLoaderConfiguration;
            _parameterHelper = parameterHelper;
            _treasurePlace = new TreasurePlace(this, _treasureBoxPlacePopups1, new TreasurePlaceDescription(Places.PurchaseSuccessfull));
            _collectibleModeFeatures = featureFactory.GetFeatures().Where(f => f.SuccessPurchaseViewCollectibleMode && !string.IsNullOrEmpty(f.PurchaseCurrency)).ToList();
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            // Paired with the unregister in OnDeinitialize, so the place is known to the treasure
            // box only while the view is initialized.
            _treasureBox.RegisterPlace(_treasurePlace);
        }

        protected override void OnDeinitialize()
        {
            base.OnDeinitialize();
            _treasureBox.UnregisterPlace(_treasurePlace);
        }

        /// <summary>
        /// Changes the passed DTO by adding the synthetic item or replacing its extra item list, so
        /// calling it twice on the same DTO adds the synthetic item again.
        /// </summary>
        public void Setup(FinishedPurchaseDTO finishedPurchase)
        {
            if (finishedPurchase.PurchaseTransaction.PurchaseItemType == "free_spins")
            {
                prizeController_collectibles();
                AddFakeExtraItem(finishedPurchase, "free_spins");
            }
            else if (finishedPurchase.PurchaseTransaction.PurchaseItemType == "buy_feature_fs")
            {
                prizeController_collectibles();
                // The count comes from the freeSpinAmount parameter. When that entry is missing,
                // AddFakeExtraItem uses PurchaseItemValue instead.
                AddFakeExtraItem(finishedPurchase, "machine_free_spins", finishedPurchase.PurchaseTransaction.ExtraParams.FirstOrDefault(key => key.Key == "freeSpinAmount")?.Value);
            }
            else if (finishedPurchase.PurchaseTransaction.PurchaseItemType == "contest_booster")
            {
                prizeController_collectibles();
                AddFakeExtraItem(finishedPurchase, "contest_booster");
            }
            else if (finishedPurchase.PurchaseTransaction.PurchaseItemType == "experience_booster")
            {
                prizeController_collectibles();
                AddFakeExtraItem(finishedPurchase, "experience_booster");
            }
            else if (finishedPurchase.PurchaseTransaction.PurchaseItemType == "open_games")
            {
                prizeController_collectibles();
                AddFakeExtraItem(finishedPurchase, "open_games", "1");
            }
            else
            {
                // Types outside the fixed list use collectibles mode only if some feature lists
                // the type as its currency or as an additional currency; any other type is shown
                // as coins.
                var currentFeature = _collectibleModeFeatures.FirstOrDefault(f => f.PurchaseCurrency == finishedPurchase.PurchaseTransaction.PurchaseItemType || (f.AdditionalPurchaseCurrencies != null && f.AdditionalPurchaseCurrencies.Contains(finishedPurchase.PurchaseTransaction.PurchaseItemType)));

                if (currentFeature != null)
                {
                    prizeController_collectibles();
                    AddFakeExtraItem(finishedPurchase, finishedPurchase.PurchaseTransaction.PurchaseItemType);
                }
                else
                {
                    prizeController_coins();
                }
            }

            double amount = finishedPurchase.PurchaseTransaction.PurchaseItemValue.GetValueOrDefault();
            // A coins alternative replaces both the amount and the whole extra item list, so the
            // synthetic item added above is no longer shown.
            if (finishedPurchase.AlternativeOption != null && (finishedPurchase.AlternativeOption.Type == "coins" || finishedPurchase.AlternativeOption.Type == "coins_and_extra"))
            {
                amount = finishedPurchase.AlternativeOption.EndValue;
                finishedPurchase.PurchaseTransaction.ExtraPurchaseItems = finishedPurchase.AlternativeOption.ExtraPurchaseItems;
            }

            if (finishedPurchase.Contribution != null)
            {
                _loyaltyPointsText.Text = NumberFormatter.Format(finishedPurchase.Contribution.Points.GetValueOrDefault());
            }

            _coinsText.Text = NumberFormatter.Format(amount);

            // Items whose scene fails to load come back null and are dropped, so the count below
            // covers only items that will be displayed.
            var items = (finishedPurchase.PurchaseTransaction.ExtraPurchaseItems ?? new List<ExtraPurchaseItemDTO>())
                .Select(CreateBundleItem).Where(item => item != null).ToList();
            if (finishedPurchase.CpCardData != null)
            {
                var item = _viewFactory.CreateView<StampSuccessItem>();
                item.GStampCount.Text = finishedPurchase.CpCardData.UnseenPurchasesCount.ToString();
                items.Add(item);
            }

            // One item uses the default state and none uses bundle_0. Two or more send "bundle_"
            // plus one less than the count, so three items send "bundle_2".
            if (items.Count == 1)
            {
                WinStates_default_Sync();
            }
            else if(items.Count == 0)
            {
                WinStates_bundle_0_Sync();
            }
            else
            {
                _winStates.SendEvent("bundle_" + (items.Count - 1));
            }

            for (int i = 0; i < items.Count; i++)
            {
                // Holders are looked up by index; items with no matching holder in the current
                // state are not shown.
                var holder = WinStates.FindById("BoosterHolder_" + i);
                if (holder != null)
                {
                    holder.AddChild(items[i]);
                }
            }
        }

        /// <summary>
        /// Parameters are the transaction's extra params joined with a "count" entry, which is
        /// countString when given and otherwise PurchaseItemValue as text. Union drops entries it
        /// finds equal.
        /// </summary>
        private static void AddFakeExtraItem(FinishedPurchaseDTO finishedPurchase, string type, string countString = null)
        {
            var fakeExtraItem = new ExtraPurchaseItemDTO()
            {
                Type = type,
                Parameters = finishedPurchase.PurchaseTransaction.ExtraParams
                    .Union(new List<MapEntryStringValueDTO>()
                    {
                        new MapEntryStringValueDTO
                        {
                            Key = "count", Value = countString ?? finishedPurchase.PurchaseTransaction.PurchaseItemValue.ToString()
                        }
                    }).ToList()
            };
            if (finishedPurchase.PurchaseTransaction.ExtraPurchaseItems != null)
            {
                // Inserted at index 0 so the purchased item takes BoosterHolder_0.
                finishedPurchase.PurchaseTransaction.ExtraPurchaseItems.Insert(0, fakeExtraItem);
            }
            else
            {
                finishedPurchase.PurchaseTransaction.ExtraPurchaseItems = new List<ExtraPurchaseItemDTO>() {fakeExtraItem};
            }
        }

        private Node CreateBundleItem(ExtraPurchaseItemDTO purchaseItem)
        {
            var type = purchaseItem.Type;
            // Compensation items choose their scene by the currencyType parameter, falling back to
            // "compensation" when it is absent.
            if (purchaseItem.Type == "compensation")
            {
                type = purchaseItem.TryGetExtraParam<string>("currencyType", type);
            }

            // Can return null when no scene exists for the type; Setup filters those out.
            var scene = _defaultSceneLoaderConfiguration.LoadDefaultScene("paymentPage.purchaseSuccessItem", type);
            if (scene != null)
            {
                scene.Initialize();
                _parameterHelper.SetupExtraPurchaseItem(type, scene, purchaseItem);
            }
            return scene;
        }
    }
}
