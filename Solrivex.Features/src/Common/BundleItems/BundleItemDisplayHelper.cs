/*
 * Shows the first gift of a compensation inside a view. It loads a "universal_item" scene for that
 * gift's currency type and fills it through the parameter helper. Then, on the game's context, it
 * puts the item in "boosterHolder", writes the count text, and hides the count when any feature
 * lists that currency as a disabled-amount type. Both extension methods follow this path.
 * SetupCompensation also sets "winController" to "one_booster", or to "regular" when nothing can
 * be shown. Scene loading and item setup happen before marshalling; only the view edits run inside
 * ContextMarshaller.Marshal.
 */
using Solrivex.Common.Util;
using Solrivex.Features.Common.MarketingResources;
using Solrivex.Features.FeatureSystem;
using Solrivex.Network.Api.Common.Dto;
using Pulse;
using Pulse.Scene;
using System.Linq;

namespace Solrivex.Features.Common.BundleItems
{
    public static class BundleItemDisplayHelper
    {
        /// <summary>
        /// Expects Gifts to hold at least one entry, since Gifts[0] is read without a check, and
        /// any later gifts are ignored. Returns false and leaves the view untouched when no default
        /// scene loads for the currency.
        /// </summary>
        public static bool TrySetupSimpleCompensation(this Node view, SimpleCompensationDTO compensation,
            IDefaultSceneLoaderConfiguration defaultSceneLoader, IBundleItemParameterHelper parameterHelper, IFeatureFactory featureFactory)
        {
            var currencyType = compensation.Gifts[0].CurrencyType;

            var itemView = defaultSceneLoader.LoadDefaultScene("universal_item", currencyType);
            if (itemView != null)
            {
                itemView.Initialize();

                parameterHelper.SetGeneralCollectibleItem(currencyType, itemView, compensation.Gifts[0].CurrencyParams, compensation.Gifts[0].Value);

                ContextMarshaller.Marshal(view.Game, () =>
                {
                    // Clearing first keeps a single item in the holder when the view is set up
                    // more than once.
                    view.FindById("boosterHolder").RemoveAllChildren();

                    view.FindById<TextRendererNode>("boosterCount").Text = parameterHelper.GetCountText(compensation.Gifts[0]);

                    view.FindById("boosterHolder").AddChild(itemView);

                    // The match is only tested for existence: a feature that lists this currency
                    // means the amount must not be shown.
                    var disabledFeature = featureFactory.GetFeatures().FirstOrDefault(feature =>
                        feature.DisabledAmountCollectibleType != null && feature.DisabledAmountCollectibleType.Contains(currencyType));

                    if (disabledFeature != null)
                    {
                        view.FindById<TextRendererNode>("boosterCount").Hidden = true;

                        var winCountController = view.FindById("boosterCountController");
                        // The count controller is optional in the view, so a missing node skips
                        // the hide event.
                        winCountController?.SendEvent("boosterCountController_hide");
                    }
                });

                return true;
            }

            return false;
        }

        /// <summary>
        /// Tolerates a null compensation and a null or empty Gifts list. Those cases, and a failed
        /// scene load, fall through to the "regular" state.
        /// </summary>
        public static void SetupCompensation(this Node view, CompensationDTO compensation,
            IDefaultSceneLoaderConfiguration defaultSceneLoader, IBundleItemParameterHelper parameterHelper, IFeatureFactory featureFactory)
        {
            if (compensation?.Gifts != null && compensation.Gifts.Count > 0)
            {
                var currencyType = compensation.Gifts[0].CurrencyType;

                var itemView = defaultSceneLoader.LoadDefaultScene("universal_item", currencyType);
                if (itemView != null)
                {
                    itemView.Initialize();

                    // A missing gift value is passed as 0.
                    parameterHelper.SetGeneralCollectibleItem(currencyType, itemView, compensation.Gifts[0].CurrencyParams, compensation.Gifts[0].Value.GetValueOrDefault());

                    ContextMarshaller.Marshal(view.Game, () =>
                  {
                      view.FindById("boosterHolder").RemoveAllChildren();

                      view.FindById<TextRendererNode>("boosterCount").Text = parameterHelper.GetCountText(compensation.Gifts[0]);

                      view.FindById("boosterHolder").AddChild(itemView);

                      view.FindById("winController").SendEvent("one_booster");

                      var disabledFeature = featureFactory.GetFeatures().FirstOrDefault(feature =>
                              feature.DisabledAmountCollectibleType != null && feature.DisabledAmountCollectibleType.Contains(currencyType));

                      if (disabledFeature != null)
                      {
                          view.FindById<TextRendererNode>("boosterCount").Hidden = true;

                          var winCountController = view.FindById("boosterCountController");
                          winCountController?.SendEvent("boosterCountController_hide");
                      }
                  });

                    // Returning here keeps the fallback below from overriding "one_booster" with
                    // "regular".
                    return;
                }
            }

            ContextMarshaller.Marshal(view.Game, () =>
            {
                view.FindById("winController").SendEvent("regular");
            });
        }
    }
}
