using Solrivex.Common.Network.Exceptions;
using Solrivex.Network.Api;

namespace Solrivex.Common
{
    /// <summary>
    /// Raised when the server fails to start a payment transaction; wraps the server error.
    /// </summary>
    public class StartPaymentTransactionException : BaseApiException
    {
        public StartPaymentTransactionException(ServerException ex) : base(ex)
        {
        }
    }
}
