/*
 * Builds inbox cards for tournament compensations. CreateItemViews takes the available
 * compensations that include a tournament_cups gift and turns each into a card. A card is the
 * ranked variant when a numeric place is attached and the personal variant otherwise. Each gift
 * fills the card slot matching its index with an icon and an amount, and the card's gift-count and
 * place states are set last.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.Features.Common.BundleItems;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.Features.Compensations;
using Solrivex.Features.Compensations.Services;
using Solrivex.Features.FeatureSystem;
using Solrivex.FeaturePlugins.Tournaments.BaseViews;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Features.Inapps.UI;
using Solrivex.Shared.Utils;
using Pulse;
using Pulse.Components;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Tournaments.Inbox
{
    public class TournamentsInboxItemViewConfiguration : IInboxItemViewConfiguration
    {
        private const string PlaceKey = "place";

        private readonly IViewFactory _viewFactory;
        private readonly ICompensationHolder _compensationHolder;
        private readonly IDefaultSceneLoaderConfiguration _defaultSceneLoaderConfiguration;
        private readonly IBundleItemParameterHelper _bundleItemParameterHelper;

        public TournamentsInboxItemViewConfiguration(IViewFactory viewFactory,
            ICompensationHolder compensationHolder,
            IDefaultSceneLoaderConfiguration defaultSceneLoaderConfiguration,
            IBundleItemParameterHelper bundleItemParameterHelper)
        {
            _viewFactory = viewFactory;
            _compensationHolder = compensationHolder;
            _defaultSceneLoaderConfiguration = defaultSceneLoaderConfiguration;
            _bundleItemParameterHelper = bundleItemParameterHelper;
        }

        public async Task<List<IInBoxItemView>> CreateItemViews()
        {
            var collection = new List<IInBoxItemView>();

            // Awaits the cards one compensation at a time. The resulting list keeps the holder's
            // order and may be empty.
            var compensationInboxItems = await CreateCompensationItems().ConfigureAwait(false);
            if (compensationInboxItems.Count > 0)
            {
                collection.AddRange(compensationInboxItems);
            }

            return collection;
        }

        private async Task<List<IInBoxItemView>> CreateCompensationItems()
        {
            var collection = new List<IInBoxItemView>();

            // A compensation qualifies if any of its gifts has BonusType tournament_cups; those
            // with a null Gifts list are dropped. Because of this filter, the gift loop below
            // never sees a null list.
            var compensations = _compensationHolder.GetAvailableCompensations()
                .Where(p => p.Gifts != null && p.Gifts.Any(k => k.BonusType == "tournament_cups"))
                .ToList();

            foreach (var compensation in compensations)
            {
                // Awaited in sequence, so each card is fully built before the next one starts.
                var compensationItemInbox = await CreateCompensationItem(compensation).ConfigureAwait(false);
                collection.Add(compensationItemInbox);
            }

            return collection;
        }

        private async Task<ITournamentsInboxView> CreateCompensationItem(SimpleCompensationDTO compensation)
        {
            // The place chooses both the card type and the state SetPlace sets later.
            var place = TryToGetPlace(compensation);
            var itemView = CreateCompensationItemView(place);
            // The cast assumes both card types are Nodes, which the two view classes are.
            var itemViewNode = (Node) itemView;
            itemViewNode.Initialize();
            
            // The compensation is stored on the card so that whoever handles its button can
            // identify the gift.
            itemView.Gift = compensation;

            var gifts = compensation.Gifts;
            // Gift i goes into the scene nodes giftHolder_i and giftTextStates_i, so the card
            // scene must contain those ids for every index up to Count minus one.
            for (var i = 0; i < gifts.Count; i++)
            {
                var gift = gifts[i];
                SetupGiftByIndex(gift, itemViewNode, i);
            }

            // Selects the layout state by gift count; for example, three gifts send gifts_3.
            itemView.GiftStates.SendEventIfNeeded($"gifts_{gifts.Count}");
            itemView.SetPlace(place);
            return itemView;
        }

        /// <summary>
        /// Returns null when AdditionalParams is null, lacks the place key, or holds text that is
        /// not an integer. For example, "3" gives 3 and "first" gives null.
        /// </summary>
        private int? TryToGetPlace(SimpleCompensationDTO compensation)
        {
            if (compensation.AdditionalParams == null ||
                !compensation.AdditionalParams.ContainsKey(PlaceKey))
                return null;

            var placeStr = compensation.AdditionalParams[PlaceKey];
            if (!int.TryParse(placeStr, out var result))
                return null;

            return result;
        }

        /// <summary>
        /// Coin gifts get the coin item view. Any other currency type gets the default
        /// universal_item_cut scene for that type, which may be null.
        /// </summary>
        private void SetupGiftByIndex(CompensationGiftDTO gift, Node itemView, int i)
        {
            var type = gift.CurrencyType;
            var view = type == CurrencyType.Coins.GetDescription()
                ? _viewFactory.CreateView<TournamentsItemscoinsItem_mainViewBase>()
                : _defaultSceneLoaderConfiguration.LoadDefaultScene("universal_item_cut", type);

            // With no view, the icon is skipped, but the amount text below is still filled in.
            if (view != null)
            {
                view.Initialize();
                var parameterList =
                    _bundleItemParameterHelper.TryExtractParamsFromJson(gift.CurrencyParams);
                // Parameters parsed from the gift's CurrencyParams JSON are applied to the freshly
                // initialised icon before it is attached.
                _bundleItemParameterHelper.SetupParameters(type, view, parameterList, false);

                var giftHolder = itemView.FindById($"giftHolder_{i}");
                // The child is added through ContextMarshaller with the item's Game rather than
                // directly. Earlier awaits use ConfigureAwait(false), so this code may be running
                // off the calling context.
                ContextMarshaller.Marshal(itemView.Game, () => giftHolder.AddChild(view));
            }

            var giftTextStates = itemView.FindById($"giftTextStates_{i}");
            var giftAmount = giftTextStates.FindById<BitmapTextNode>("giftAmount");
            // The amount label is formatted from the gift's Value by FormatLongCoins1K.
            giftAmount.Text = NumberFormatter.FormatLongCoins1K(gift.Value, false);
        }

        /// <summary>
        /// A known place gives the ranked card; no place gives the personal card.
        /// </summary>
        private ITournamentsInboxView CreateCompensationItemView(int? place)
        {
            return place != null
                ? _viewFactory.CreateView<TournamentsInboxCompensationItemView>()
                : _viewFactory.CreateView<TournamentsInboxPersonalCompensationItemView>();
        }
    }
}
