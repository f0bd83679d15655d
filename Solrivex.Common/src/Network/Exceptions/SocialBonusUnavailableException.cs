/*
 * API error type built only from a ServerException, whose error message becomes its own.
 */
using Solrivex.Network.Api;

namespace Solrivex.Common.Network.Exceptions
{
    public class SocialBonusUnavailableException : BaseApiException
    {
        public SocialBonusUnavailableException(ServerException e) : base(e)
        {
        }
    }
}
