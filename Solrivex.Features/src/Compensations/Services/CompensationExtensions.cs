/*
 * Extension helpers that read typed values from the key/value parameter lists on compensations and
 * their gifts, and that test whether a compensation holds a gift of a given currency. Both
 * parameter readers share one lookup, which falls back to the caller's default.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Shared.Utils;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Features.Compensations.Services
{
    public static class CompensationExtensions
    {
        public static T GetGiftParam<T>(this CompensationGiftDTO gift, string key, T def = default)
        {
            if (gift != null)
            {
                return GetParamInternal(key, def, gift.Params);
            } 
            return def;
        }

        public static T GetCompensationParam<T>(this SimpleCompensationDTO gift, string key, T def)
        {
            if (gift != null)
            {
                return GetParamInternal(key, def, gift.Params);
            }
            return def;
        }

        /// <summary>
        /// Returns def when the list is null, the key is absent or Convert.ChangeType fails, and
        /// with duplicate keys the first entry wins. For example, the value "5" read as int gives
        /// 5, while "abc" read as int gives def.
        /// </summary>
        private static T GetParamInternal<T>(string key, T def, List<MapEntryStringValueDTO> pars)
        {
            if (pars == null) return def;
            var par = pars.FirstOrDefault(p => p.Key == key);
            if (par == null) return def;
            try
            {
                return (T)Convert.ChangeType(par.Value, typeof(T));
            }
            catch (Exception)
            {
                return def;
            }
        }
        
        public static bool HasCurrency(this SimpleCompensationDTO compensation, CurrencyType currency)
        {
            // The enum is matched through its description string, which is compared with each
            // gift's CurrencyType text.
            return HasCurrencyString(compensation, currency.GetDescription());
        }
        
        /// <summary>
        /// A null compensation or a null gift list throws inside the try and is reported as false.
        /// </summary>
        public static bool HasCurrencyString(this SimpleCompensationDTO compensation, string currency)
        {
            try
            {
                return compensation.Gifts.Any(g => g.CurrencyType == currency);
            }
            catch
            {
                return false;
            }
        }
    }
}
