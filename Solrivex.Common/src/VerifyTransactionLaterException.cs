/*
 * Wraps a ServerException in its own BaseApiException subtype so this case can be caught
 * separately.
 */
using Solrivex.Common.Network.Exceptions;
using Solrivex.Network.Api;

namespace Solrivex.Common 
{
    public class VerifyTransactionLaterException : BaseApiException
    {
        public VerifyTransactionLaterException(ServerException ex) : base(ex)
        {
        }
    }
}
