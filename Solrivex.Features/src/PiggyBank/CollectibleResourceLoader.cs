/*
 * Builds the scene node for a piggy bank collectible. It first tries the scene for the given
 * collectibleType and the collectible's currency. If that yields nothing, it falls back to the
 * generic "piggyBank.collectibleItem" scene type. Whichever node is created is initialized and
 * then configured by the parameter helper with the collectible state and the noMask flag. The
 * result is null when neither scene can be created.
 */
using Solrivex.Common.Flows;
using Solrivex.Network.Api.Bonus.Dto;
using Pulse.Scene;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Common.Services;
using Solrivex.Features.PiggyBank.Services;
using Solrivex.Features.Common.BundleItems;

namespace Solrivex.Features.PiggyBank
{
    public static class CollectibleResourceLoader
    {
        public static Node GetCollectibleView(PiggyBankInfoDTO piggyBankInfo,
                                       IPiggyBankResourceLoader piggyBankResourceLoader,
                                       IBundleItemParameterHelper parameterHelper,
                                       string collectibleType,
                                       PiggyBankCollectibleStateDTO collectible,
                                       bool noMask)
        {
            var collectibleCurrency = collectible.CurrencyType;
            var result = piggyBankResourceLoader.CreateItemBySceneName(piggyBankInfo, collectibleCurrency, collectibleType, collectibleCurrency);

            if (result != null)
            {
                // The node is initialized before the helper configures it, and the same order is
                // used in the fallback branch.
                result.Initialize();
                parameterHelper.SetCollectibleItem(collectibleCurrency, result, collectible, noMask);
            }
            else
            {
                // The fallback uses the scene type that PiggyBankFeature registers loaders for,
                // keyed by the same currency.
                result = piggyBankResourceLoader.CreateItemBySceneName(piggyBankInfo, collectibleCurrency, "piggyBank.collectibleItem", collectibleCurrency);

                if (result != null)
                {
                    result.Initialize();
                    parameterHelper.SetCollectibleItem(collectibleCurrency, result, collectible, noMask);
                }
            }

            // Returns null when neither the specific nor the generic scene could be created.
            return result;
        }
    }
}
