/*
 * API error type that can either wrap a ServerException, taking its message, or be raised locally
 * with a plain message.
 */
using Solrivex.Common.Network.Exceptions;
using Solrivex.Network.Api;

namespace Solrivex.Common.Network.Exceptions
{
    public class SegmentableConfigNotFoundException : BaseApiException
    {
        public SegmentableConfigNotFoundException(ServerException e) : base(e)
        {
        }
        
        public SegmentableConfigNotFoundException(string message) : base(message)
        {
        }
    }
}
