/*
 * Reads typed values from string key/value lists on offer and purchase DTOs. For offers, a
 * non-null TriggerExtraParams selects a trigger-specific list by ActionType; otherwise the general
 * TriggerParams list is used. Values are converted with Convert.ChangeType under the invariant
 * culture. A failed lookup or conversion gives false or a default value instead of an exception.
 * The machine-id helpers build on the purchase-item overload.
 */
using System;
using System.Globalization;
using System.Linq;
using Solrivex.Common.Services;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Payment.Dto;

namespace Solrivex.Features.PersonalOffers.Services
{
    public static class PersonalOfferExtenstions
    {
        public static bool TryGetParam<T>(this PersonalOfferDTO offer, string trigger, string key, out T result)
        {
            result = default(T);
            // TryGetParam returns false when TriggerParams is null, even if TriggerExtraParams has
            // a matching trigger; TryGetExtraParam has no such check.
            if(offer.TriggerParams == null)
            {
                return false;
            }

            var triggerAction = offer.TriggerParams;
            if(offer.TriggerExtraParams != null)
            {
                // The first entry with a matching ActionType wins. If extra params exist but none
                // match, there is no fallback to TriggerParams.
                var ta = offer.TriggerExtraParams.FirstOrDefault(tr => tr.ActionType == trigger);
                if (ta == null)
                {
                    return false;
                }
                triggerAction = ta.ActionParams;
            }

            // The first matching key wins, so later duplicates of the same key are ignored.
            var param = triggerAction.FirstOrDefault(par => par.Key == key);
            if (param == null)
            {
                return false;
            }

            try
            {
                // Invariant culture makes "1.5" parse as 1.5 whatever the device locale. For int,
                // "abc" throws, the catch returns false, and result stays default.
                result = (T)Convert.ChangeType(param.Value, typeof(T), CultureInfo.InvariantCulture);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static bool TryGetParamList<T>(this PersonalOfferDTO offer, string trigger, string key, out System.Collections.Generic.List<T> result)
        {
            result = new System.Collections.Generic.List<T>();
            if (offer.TriggerParams == null)
            {
                return false;
            }

            if (offer.TriggerExtraParams != null)
            {
                // Each extra-params entry for the trigger adds at most one value. An entry without
                // the key hits a null param, which throws; that exception and conversion failures
                // are swallowed, so the entry is skipped. The values of TriggerParams are never
                // read, only checked for null.
                foreach (var triggerActionParams in offer.TriggerExtraParams.Where(tr => tr.ActionType == trigger))
                {
                    try
                    {
                        var triggerAction = triggerActionParams.ActionParams;
                        var param = triggerAction.FirstOrDefault(par => par.Key == key);
                        result.Add((T)Convert.ChangeType(param.Value, typeof(T), CultureInfo.InvariantCulture));
                    }
                    catch (Exception)
                    {
                        // ignored
                    }
                }
            }

            // True only when at least one value was converted.
            return result.Count() > 0;
        }

        public static bool TryGetExtraParam<T>(this PersonalOfferDTO offer, string trigger, string key, out T result)
        {
            result = default(T);
            System.Collections.Generic.List<MapEntryStringValueDTO> triggerAction = null;

            if (offer.TriggerExtraParams != null)
            {
                var ta = offer.TriggerExtraParams.FirstOrDefault(tr => tr.ActionType == trigger);
                if (ta == null)
                {
                    return false;
                }
                triggerAction = ta.ActionParams;
            }
            else
            {
                // Falls back to TriggerParams only when there are no extra params at all.
                triggerAction = offer.TriggerParams;
            }

            if (triggerAction == null)
            {
                return false;
            }

            var param = triggerAction.FirstOrDefault(par => par.Key == key);
            if (param == null)
            {
                return false;
            }

            try
            {
                result = (T)Convert.ChangeType(param.Value, typeof(T), CultureInfo.InvariantCulture);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns def when there is no parameter list, no matching key, or the conversion fails.
        /// </summary>
        public static T TryGetExtraParam<T>(this ExtraPurchaseItemDTO offer, string key, T def = default)
        {
            if (offer.Parameters == null)
            {
                return def;
            }

            var item = offer.Parameters.FirstOrDefault(par => par.Key == key);
            if(item == null)
            {
                return def;
            }

            try
            {
                var value = (T)Convert.ChangeType(item.Value, typeof(T), CultureInfo.InvariantCulture);
                return value;
            }
            catch (Exception)
            {
                return def;
            }
        }

        public static string TryGetRedirectMachineId(this PaymentOptionDTO option)
        {
            // The free-spins item takes precedence; the open-games item is read only when the
            // first lookup gives null.
            return option.TryGetFreeSpinsMachineId() ?? option.TryGetOpenGamesMachineId();
        }

        public static string TryGetFreeSpinsMachineId(this PaymentOptionDTO option)
        {
            var buyFeatureFsItem = option.ExtraPurchaseItems?.FirstOrDefault(ex =>
                ex.Type == "machine_free_spins" || ex.Type == "buy_feature_fs");
            // The key spellings differ: "machine_id" here, "machineId" for open games.
            return buyFeatureFsItem?.TryGetExtraParam<string>("machine_id", null);
        }

        public static string TryGetOpenGamesMachineId(this PaymentOptionDTO option)
        {
            var openGamesItem = option.ExtraPurchaseItems?.FirstOrDefault(ex => ex.Type == "open_games");
            return openGamesItem?.TryGetExtraParam<string>("machineId", null);
        }
    }
}
