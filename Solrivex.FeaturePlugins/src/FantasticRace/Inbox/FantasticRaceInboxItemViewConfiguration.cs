/*
 * Builds the race feature's inbox entries. The list holds, in this order, an optional daily free
 * chips entry built from the manager's state and one entry per pending race compensation.
 * Compensation entries show a wheel or booster layout, chosen by the gift's currency type.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.Common.View;
using Solrivex.FeaturePlugins.FantasticRace.Services;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.Features.Compensations;
using Solrivex.Features.Compensations.Services;
using Solrivex.Features.Compensations.UI;
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.Inapps.UI;
using Solrivex.Common.Util;
using Solrivex.Shared.Utils;
using Pulse;

namespace Solrivex.FeaturePlugins.FantasticRace.Inbox
{
    internal class FantasticRaceInboxItemViewConfiguration : IInboxItemViewConfiguration
    {
        private readonly IFantasticRaceManager _featureManager;
        private readonly IViewFactory _viewFactory;
        private readonly ICompensationHolder _compensationHolder;
        private readonly IDefaultSceneLoaderConfiguration _defaultSceneLoaderConfiguration;
        
        public FantasticRaceInboxItemViewConfiguration(IFantasticRaceManager featureManager, IViewFactory viewFactory, ICompensationHolder compensationHolder, IDefaultSceneLoaderConfiguration defaultSceneLoaderConfiguration)
        {
            _featureManager = featureManager;
            _viewFactory = viewFactory;
            _compensationHolder = compensationHolder;
            _defaultSceneLoaderConfiguration = defaultSceneLoaderConfiguration;
        }

        public async Task<List<IInBoxItemView>> CreateItemViews()
        {
            // When the feature is disabled the method returns null, not an empty list; when it is
            // enabled but nothing qualifies, it returns an empty list.
            if (!_featureManager.Enabled) return null;
            
            var list = new List<IInBoxItemView>();

            var dailyGiftInboxItem = CreateDailyGiftItem();
            if (dailyGiftInboxItem != null)
            {
                list.Add(dailyGiftInboxItem);
            }
            
            var compensationInboxItems = CreateCompensationItems();
            if (compensationInboxItems.Count > 0)
            {
                list.AddRange(compensationInboxItems);
            }

            return list;
        }

        List<IInBoxItemView> CreateCompensationItems()
        {
            var list = new List<IInBoxItemView>();
            // Keeps only compensations that have exactly one gift sent by "FANTASTIC_RACE".
            // Because of this filter, Gifts[0] in CreateCompensationItem always exists.
            var fantasticRaceGifts = _compensationHolder.GetAvailableCompensations()
                .Where(p => p.Gifts != null && p.Gifts.Count == 1 && p.Gifts[0].SenderName == "FANTASTIC_RACE")
                .ToList();
            foreach (var compensation in fantasticRaceGifts)
            {
                var item = CreateCompensationItem(compensation);
                list.Add(item);
            }

            return list;
        }

        FantasticRaceInboxRouletteItemView CreateCompensationItem(Network.Api.Common.Dto.SimpleCompensationDTO compensation)
        {
            var itemView = _viewFactory.CreateView<FantasticRaceInboxRouletteItemView>();
            itemView.Initialize();
            itemView.Gift = compensation;

            var gift = compensation.Gifts[0];
            
            string giftType = gift.CurrencyType;
            // Picks the icon scene from the currency type; if none loads, the entry has no icon
            // but still gets its text.
            var innerView = _defaultSceneLoaderConfiguration.LoadDefaultScene("universal_item", giftType);
            if (innerView != null)
            {
                innerView.Initialize();
                // AddChild is handed to ContextMarshaller.Marshal with the view's Game instead of
                // being called directly.
                ContextMarshaller.Marshal(itemView.Game, () => itemView.BoosterHolder.AddChild(innerView));
            }


            // Currency types are compared as strings against the WheelSpins description; any other
            // type gets the booster layout.
            if (giftType == CurrencyType.WheelSpins.GetDescription())
            {
                var roundEntry = gift.Params.FirstOrDefault(p => p.Key == "round");
                // A missing "round" param leaves the round node unchanged, while the wheel layout
                // and amount are still set.
                if (roundEntry != null)
                {
                    var roundTextValueNode = itemView.FindById("round");
                    roundTextValueNode.SendEventIfNeeded(roundEntry.Value);
                }
                itemView.boosterStates_wheel();
                itemView.WheelText.Text = NumberFormatter.Format(gift.Value, 2);
            }
            else
            {
                itemView.boosterStates_booster();
                itemView.BoosterText.Text = NumberFormatter.Format(gift.Value, 2);
            }
            
            return itemView;
        }

        
        FantasticRaceInboxGiftView CreateDailyGiftItem()
        {
            var state = _featureManager.State;
            if (state == null) return null;
          
            // A missing count is treated as 0, so a null, zero or negative count produces no daily
            // entry.
            var amount = state.DailyFreeChips ?? 0;
            if(amount <= 0) return null;
            
            var dailyGiftInboxItem = _viewFactory.CreateView<FantasticRaceInboxGiftView>();
            dailyGiftInboxItem.Initialize();
            
            dailyGiftInboxItem.Amount.Text = amount.ToString();
            dailyGiftInboxItem.Chip_type.SendEventIfNeeded(state.DailyFreeChipType);

            return dailyGiftInboxItem;
        }
    }
}
