/*
 * API error type built from a ServerException, whose server message BaseApiException carries over.
 */
using Solrivex.Network.Api;

namespace Solrivex.Common.Network.Exceptions
{
    public class PaymentPageMissingException : BaseApiException
    {
        public PaymentPageMissingException(ServerException ex) : base(ex)
        {
        }
    }
}
