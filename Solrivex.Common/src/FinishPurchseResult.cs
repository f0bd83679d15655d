/*
 * Pairs a finished-purchase DTO with its payment status as two plain public fields.
 */
using Solrivex.Network.Api.Payment.Dto;

namespace Solrivex.Common 
{
    
    public class FinishPurchseResult
    {
        public FinishedPurchaseDTO Purchase;

        public PaymentStatus Status;
    }
}
