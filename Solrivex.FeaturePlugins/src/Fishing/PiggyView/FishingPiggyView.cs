/*
 * Adapts the generated fishing piggy main view to the headline piggy view interface. It exposes
 * buttons, nodes and button events under that interface's names and forwards display calls to a
 * FishingHeadlinePiggyView built over this instance. Collectible lists are ordered with this
 * class's comparer before being handed over, and collected values are first rebuilt as hook-typed
 * copies. Breaking the piggy also sends a tracking call through the fishing client events.
 */
namespace Solrivex.FeaturePlugins.Fishing.PiggyView
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Solrivex.Common.Payments.PriceFormatting;
    using Solrivex.Features.Common.BundleItems;
    using Solrivex.Features.Common.MarketingResources;
    using Solrivex.FeaturePlugins.Fishing.BaseViews;
    using Solrivex.FeaturePlugins.Fishing.Services;
    using Solrivex.FeaturePlugins.HeadlinePiggy;
    using Solrivex.FeaturePlugins.HeadlinePiggy.Views;
    using Solrivex.Network.Api.Common.Dto;
    using JetBrains.Annotations;
    using Pulse;
    using Pulse.Scene;

    public class FishingPiggyView : FishingPiggyfeaturePiggyMainViewBase,
                                    IHeadlinePiggyView,
                                    IComparer<HeadlinePiggyBankCollectibleDTO>
    {
        /// <summary>
        /// Used only when the piggy is broken through PiggyBreakInner.
        /// </summary>
        private readonly IFishingClientEvents _fishingClientEvents;
        private readonly AbstractHeadlinePiggyView<IFishingService> _piggyView;


        public FishingPiggyView(
            [NotNull] Node root,
            [NotNull] IPriceFormatter priceFormatter,
            [NotNull] IDefaultSceneLoaderConfiguration sceneLoaderConfiguration,
            [NotNull] IBundleItemParameterHelper bundleItemParameterHelper,
            [NotNull] IHeadlinePiggyConstants<IFishingService> piggyConstants,
            IFishingClientEvents fishingClientEvents) : base(root)
        {
            _fishingClientEvents = fishingClientEvents;
            // The helper is given this view, so it drives the buttons, nodes and events exposed by
            // this instance.
            _piggyView = new FishingHeadlinePiggyView(this,
                                                      priceFormatter,
                                                      sceneLoaderConfiguration,
                                                      bundleItemParameterHelper,
                                                      piggyConstants);
        }

        /// <summary>
        /// Orders collectibles by an ordinal comparison of the first currency parameter's value. A
        /// null collectible sorts first, and a non-null one needs a non-empty CurrencyParams list,
        /// or the indexer throws.
        /// </summary>
        public int Compare(HeadlinePiggyBankCollectibleDTO x, HeadlinePiggyBankCollectibleDTO y) =>
            string.CompareOrdinal(x?.CurrencyParams[0]?.Value, y?.CurrencyParams[0]?.Value);
        /// <summary>
        /// The base view's info and buy buttons are exposed under the names the piggy interface
        /// uses.
        /// </summary>
        public ButtonNode PiggyInfoBtn => _infoBtn;
        public ButtonNode PiggyBuyBtn => _buyBtn;
        public Game PiggyGame => Game;

        /// <summary>
        /// None of these six getter-only properties is ever assigned, so each always returns null.
        /// </summary>
        public BitmapTextNode Giftsamount_4
        {
            get;
        }

        public Node GiftsitemHolder_4
        {
            get;
        }

        public BitmapTextNode GiftsCollectamount_4
        {
            get;
        }

        public Node GiftsCollectitemHolder_4
        {
            get;
        }

        public Node MultiplierFlagStates_4
        {
            get;
        }

        public BitmapTextNode MultiplierFlagStates_4multiplierFlagText
        {
            get;
        }

        /// <summary>
        /// Each event forwards add and remove straight to a generated base event, so handlers
        /// attach to that event itself. The buy and pig events map to BuyBtnClicked and
        /// PigBtnClicked, and the others map to lowercase fields.
        /// </summary>
        public event Action PiggyCloseBtnClicked
        {
            add => closeBtnClicked += value;
            remove => closeBtnClicked -= value;
        }

        public event Action PiggyInfoBtnClicked
        {
            add => infoBtnClicked += value;
            remove => infoBtnClicked -= value;
        }

        public event Action PiggyBuyBtnClicked
        {
            add => BuyBtnClicked += value;
            remove => BuyBtnClicked -= value;
        }

        public event Action PiggyCollectBtnClicked
        {
            add => collectBtnClicked += value;
            remove => collectBtnClicked -= value;
        }

        public event Action PiggyBtnClicked
        {
            add => PigBtnClicked += value;
            remove => PigBtnClicked -= value;
        }

        /// <summary>
        /// These three calls forward unchanged to the helper, with no sorting or conversion.
        /// </summary>
        public void ShowMaxOut(HeadlinePiggyBankInfoDTO piggyInfo) => _piggyView.ShowMaxOut(piggyInfo);

        public void ShowPaymentInfo(HeadlinePiggyBankInfoDTO piggyDto) =>
            _piggyView.ShowPaymentInfo(piggyDto);

        public void PiggyShowLoyaltyPoints(double? points) => _piggyView.PiggyShowLoyaltyPoints(points);

        public void ShowCollectableValues(List<HeadlinePiggyBankCollectibleDTO> collectables,
                                          int multiplier,
                                          bool marshal)
        {
            // The caller's list is sorted in place before delegating, so its order changes for the
            // caller too. A null list throws here before the helper runs.
            collectables.Sort(this);
            _piggyView.ShowCollectableValues(collectables, multiplier, marshal);
        }

        public void PiggyShowCollectedValues(List<HeadlinePiggyBankCollectibleDTO> collectables,
                                             bool marshal)
        {
            // Builds new DTOs instead of editing the input. Each copy keeps Amount and PromoAmount
            // and gets CurrencyType fishing_hl_hooks. Every currency parameter becomes a hookType
            // entry whose value has each hook_type_ occurrence removed, so hook_type_gold becomes
            // gold. A null CurrencyParams list or a null parameter Value throws.
            List<HeadlinePiggyBankCollectibleDTO> ordered = collectables.Select(x =>
                                                                                    new HeadlinePiggyBankCollectibleDTO
                                                                                    {
                                                                                        Amount = x.Amount,
                                                                                        PromoAmount =
                                                                                            x.PromoAmount,
                                                                                        CurrencyType =
                                                                                            "fishing_hl_hooks",
                                                                                        CurrencyParams =
                                                                                            x.CurrencyParams.Select(y =>
                                                                                                    new MapEntryStringValueDTO
                                                                                                    {
                                                                                                        Key = "hookType",
                                                                                                        Value = y
                                                                                                                .Value
                                                                                                                .Replace("hook_type_",
                                                                                                                         string
                                                                                                                            .Empty)
                                                                                                    })
                                                                                                .ToList()
                                                                                    })
                                                                               .ToList();
            // Only the copy is sorted, so the caller's list keeps its order. Sorting uses the
            // stripped hookType values, not the original prefixed ones.
            ordered.Sort(this);
            _piggyView.PiggyShowCollectedValues(ordered, marshal);
        }

        public bool PiggyBreakInner(bool manualBreak = true)
        {
            // Tracking is sent before the break is attempted, so it is recorded even when the
            // helper returns false or throws.
            _fishingClientEvents.TrackPiggyBreak();
            return _piggyView.PiggyBreakInner(manualBreak);
        }
    }
}
