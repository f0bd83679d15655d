/*
 * API exception for a session that is not active, built either from a server exception or from a
 * message.
 */
using Solrivex.Common.Network.Exceptions;
using Solrivex.Network.Api;

namespace Solrivex.Common
{
    public class NotActiveSessionException: BaseApiException
    {
        public NotActiveSessionException(ServerException e) : base(e)
        {
        }

        public NotActiveSessionException(string message) : base(message)
        {
        }
    }
}
