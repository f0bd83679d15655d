/*
 * Reads typed values from lists of string key/value entries, such as a payment option's extra
 * params. It returns the caller's default when the list is null, when the key is missing, or when
 * the value cannot be converted.
 */
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Common.Payments {
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using Util;

    public static class PaymentOptionExtensions {
        public static bool UseLocalCurrency(this PaymentOptionDTO option) {
            return option.TryGetExtraParam("use_local_currency", false);
        }

        public static T TryGetExtraParam<T>(this PaymentOptionDTO option, string key, T def) {
            return TryGetParam(key, def, option.ExtraParams);
        }

        public static T TryGetParam<T>(string key, T def, List<MapEntryStringValueDTO> parameters) {
            if(parameters == null)
                return def;

            // Only the first entry with a matching key is used.
            var param = parameters.FirstOrDefault(par => par.Key == key);
            if (param == null)
                return def;

            try {
                // Invariant culture keeps parsing independent of locale: "1.5" becomes 1.5 as a
                // double even where the device writes decimals with a comma. An unconvertible
                // value throws and gives def.
                return (T) Convert.ChangeType(param.Value, typeof(T), CultureInfo.InvariantCulture);
            } catch (Exception) {
                return def;
            }
        }

        public static int TryGetParamInt(string key, int def, List<MapEntryStringValueDTO> parameters) {
            if(parameters == null)
                return def;

            var param = parameters.FirstOrDefault(par => par.Key == key);
            if (param == null)
                return def;

            int result;

            if (int.TryParse(param.Value, out result))
                return result;

            double res;

            // The (int) cast truncates toward zero, so a value read as 12.7 gives 12 and -12.7
            // gives -12.
            if (DoubleConverter.TryConvert(param.Value, out res))
                return (int) res;

            return def;
        }
    }
}
