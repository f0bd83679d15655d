/*
 * Fills an extra purchase item into a view. Coins are written as text into the given coins node.
 * Any other type loads a universal_item scene for that type, fills in its parameters, and places
 * it in the next free holder with its count in the next free amount node. Callers pass lists that
 * are used up from the front, one entry per non-coin item.
 */
using Solrivex.Features.Common.BundleItems;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.Features.FeatureSystem;
using Solrivex.Network.Api.Common.Dto;
using Pulse;
using Pulse.Components;
using Pulse.Scene;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Util;

namespace Solrivex.FeaturePlugins.Valdaria.UI
{
    public class ValdariaViewManager : IValdariaViewManager
    {
        private readonly Game _game;
        private readonly IBundleItemParameterHelper _parameterHelper;
        private readonly IDefaultSceneLoaderConfiguration _defaultSceneLoader;
        private readonly IFeatureFactory _featureFactory;        

        public ValdariaViewManager(Game game,
            IBundleItemParameterHelper parameterHelper,IDefaultSceneLoaderConfiguration defaultSceneLoader,
            IFeatureFactory featureFactory)
        {
            _game = game;
            _parameterHelper = parameterHelper;
            _defaultSceneLoader = defaultSceneLoader;
            _featureFactory = featureFactory;            
        }

        public void SetupExtraPurchaseItem(ExtraPurchaseItemDTO extraItem, BitmapTextNode coinsNode, List<BitmapTextNode> amountNodes, List<Node> holders, bool shortFormat)
        {
            if (extraItem == null)
            {                
                return;
            }

            // For coins, the first parameter's value is converted to a double. It is shown either
            // in short rounded-down form or in full format.
            if (extraItem.Type == "coins")
            {
                double amount;
                DoubleConverter.TryConvert(extraItem.Parameters[0].Value,out amount);                
                coinsNode.Text = shortFormat?NumberFormatter.FormatCoinsShortRoundDown(amount):NumberFormatter.Format(amount);                
            }
            else
            {                
                // If no scene exists for the item type, the item is skipped and no amount node or
                // holder is used.
                var itemView = _defaultSceneLoader.LoadDefaultScene("universal_item",extraItem.Type);                
                if (itemView == null)
                {
                    return;
                }                
                itemView.Initialize();
                _parameterHelper.SetupExtraPurchaseItem(extraItem.Type,itemView,extraItem);                
                // On the game thread, this takes and removes the first amount node and first
                // holder. Successive calls with the same lists therefore fill consecutive slots:
                // the first non-coin item uses the original first entries, the second uses the
                // original second. Each list needs at least one entry left, or RemoveAt(0) throws.
                _game.Marshal(() =>
                {
                    var amount = amountNodes.FirstOrDefault();
                    amountNodes.RemoveAt(0);                    
                    var holder = holders.FirstOrDefault();
                    holders.RemoveAt(0);
                    amount.Text = _parameterHelper.GetCountText(extraItem);
                    holder.AddChild(itemView);
                    // Any registered feature that lists this item type in
                    // DisabledAmountCollectibleType hides the amount text.
                    var disabledRewardsAmountfeature = _featureFactory.GetFeatures().FirstOrDefault(feature =>
                        feature.DisabledAmountCollectibleType != null && feature.DisabledAmountCollectibleType.Contains(extraItem.Type));
                    if (disabledRewardsAmountfeature != null)
                    {
                        amount.Hidden = true;
                    }
                });
            }
        }
    }
}
