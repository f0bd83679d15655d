/*
 * LINQ filters over payment option lists: one keeps the options tagged with a given wheel round,
 * the other keeps the options of a given type.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Services;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Shared.Utils;

namespace Solrivex.Features.MegaBonusV2 {
    public static class TripleMegaBonusExtensions {
        public static List<PaymentOptionDTO> GetPaymentOptionsByWheel(
            this List<PaymentOptionDTO> paymentOptions, int wheelIndex) {
            // Matches on the string form, e.g. wheelIndex 2 keeps options that have an extra param
            // "round" with the value "2".
            return paymentOptions.Where(e => e.ExtraParams.Exists(p => p.Key == "round" && p.Value == wheelIndex.ToString())).ToList();
        }

        public static List<PaymentOptionDTO> GetPaymentOptionsByType(this List<PaymentOptionDTO> paymentOptions,
            PaymentOptionType type) {
            return paymentOptions.Where(o => o.Type == type.GetDescription()).ToList();
        }
    }
}
