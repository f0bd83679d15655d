/*
 * Common base for API errors. One constructor copies the message from the wrapped
 * ServerException's error and keeps that exception as the inner exception; the other takes a plain
 * message.
 */
using System;
using Solrivex.Network.Api;

namespace Solrivex.Common.Network.Exceptions
{
    public class BaseApiException : Exception
    {
        /// <summary>
        /// Reads e.Error.Message, so both the ServerException and its Error must be non-null.
        /// </summary>
        public BaseApiException(ServerException e) : base(e.Error.Message, e)
        {
        }
        
        public BaseApiException(string message) : base(message)
        {
        }
    }
}
