/*
 * Holds the process-wide initiator that continuous-purchase events report. It is set for a scope
 * and reset on disposal to Unknown, not to the earlier value.
 */
using System;
using Solrivex.Shared.Utils;

namespace Solrivex.Features.ContinuesPurchase.ClientEvents
{
    public static class ContinuesPurchaseEvents
    {
        public static ContinuesPurchaseInitiator Initiator { get; set; } = ContinuesPurchaseInitiator.Unknown;

        public static IDisposable Withinitiator(ContinuesPurchaseInitiator initiator)
        {
            Initiator = initiator;
            return new DisposeAction(() => Initiator = ContinuesPurchaseInitiator.Unknown);
        }
    }
}
