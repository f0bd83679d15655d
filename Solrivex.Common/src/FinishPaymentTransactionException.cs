/*
 * Wraps a ServerException in its own BaseApiException subtype so this case can be caught
 * separately.
 */
using Solrivex.Common.Network.Exceptions;
using Solrivex.Network.Api;

namespace Solrivex.Common
{
    public class FinishPaymentTransactionException : BaseApiException
    {
        public FinishPaymentTransactionException(ServerException ex) : base(ex)
        {
        }
    }
}
