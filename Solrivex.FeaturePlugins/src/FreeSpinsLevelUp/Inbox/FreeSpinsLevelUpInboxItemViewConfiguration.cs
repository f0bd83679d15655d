/*
 * Builds inbox entries for free-spins level-up rewards. When the feature manager reports enabled,
 * it takes the available compensations and keeps those holding exactly one gift of bonus type
 * free_spins_for_level_up_reward. For each, it reads machine_id from the gift's currency
 * parameters and has the resource loader create a view for that machine. The view is then
 * initialized and given the compensation and a formatted free-spin count.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solrivex.FeaturePlugins.FreeSpinsLevelUp.Services;
using Solrivex.FeaturePlugins.FreeSpinsLevelUp.UI;
using Solrivex.Features.Common.BundleItems;
using Solrivex.Features.Compensations;
using Solrivex.Features.Compensations.Services;
using Solrivex.Features.FeatureSystem;
using Solrivex.Features.Inapps.UI;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Common.Util;

namespace Solrivex.FeaturePlugins.FreeSpinsLevelUp.Inbox
{
    public class FreeSpinsLevelUpInboxItemViewConfiguration : IInboxItemViewConfiguration
    {
        private readonly IFreeSpinsLevelUpManager _featureManager;
        private readonly IFreeSpinsLevelUpResourceLoader _freeSpinsLevelUpResourceLoader;
        private readonly IBundleItemParameterHelper _bundleItemParameterHelper;
        private readonly ICompensationHolder _compensationHolder;
        
        public FreeSpinsLevelUpInboxItemViewConfiguration(IFreeSpinsLevelUpManager featureManager,
            IFreeSpinsLevelUpResourceLoader freeSpinsLevelUpResourceLoader, IBundleItemParameterHelper bundleItemParameterHelper,
            ICompensationHolder compensationHolder)
        {
            _featureManager = featureManager;
            _freeSpinsLevelUpResourceLoader = freeSpinsLevelUpResourceLoader;
            _bundleItemParameterHelper = bundleItemParameterHelper;
            _compensationHolder = compensationHolder;
        }

        /// <summary>
        /// A disabled feature yields null, while an enabled one with no matching compensations
        /// yields an empty list, so callers must handle both.
        /// </summary>
        public async Task<List<IInBoxItemView>> CreateItemViews()
        {
            if (!_featureManager.Enabled)
                return null;

            var compensationItems = CreateCompensationItems();

            return compensationItems;
        }
        
        private List<IInBoxItemView> CreateCompensationItems()
        {
            List<IInBoxItemView> res = new List<IInBoxItemView>();

            // The null and Count == 1 checks run before Gifts[0] is read, which lets
            // CreateCompensationItem index Gifts[0] directly. A compensation with two gifts is
            // skipped even if one of them matches.
            var giftsFilteredByFreeSpins =
                _compensationHolder
                    .GetAvailableCompensations()
                    .Where(p => p.Gifts != null &&
                        p.Gifts.Count == 1 && p.Gifts[0].BonusType == "free_spins_for_level_up_reward")
                    .ToList();
                
            foreach (var compensation in giftsFilteredByFreeSpins)
            {
                // The result can be null when the gift has no machine_id, and it is then left out of
                // the list.
                var giftView = CreateCompensationItem(compensation);

                if (giftView != null)
                    res.Add(giftView);
            }

            return res;
        }

        private FreeSpinsLevelUpInboxCompensationItemView CreateCompensationItem(SimpleCompensationDTO compensation)
        {
            var gift = compensation.Gifts[0];

            // Only the first parameter keyed exactly "machine_id" is used. A missing key leaves
            // machineIdParam null, and the ?. turns that into a null machineId.
            var paramsFromJson = _bundleItemParameterHelper.TryExtractParamsFromJson(gift.CurrencyParams, false);
            var machineIdParam = paramsFromJson.FirstOrDefault(p => p.Key == "machine_id");
            var machineId = machineIdParam?.Value;

            if (machineId == null)
                return null;

            var view = CreateCompensationItemView(machineId);
            // Initialize runs before Gift and FS_count.Text are set. The count text is gift.Value
            // passed through NumberFormatter.Format with 2 as its second argument.
            view.Initialize();
            view.Gift = compensation;

            view.FS_count.Text = NumberFormatter.Format(gift.Value, 2);
            
            return view;
        }

        private FreeSpinsLevelUpInboxCompensationItemView CreateCompensationItemView(string machineId)
        {
            var view = _freeSpinsLevelUpResourceLoader.CreateInboxItemView(machineId);
            return view;
        }
    }
}
