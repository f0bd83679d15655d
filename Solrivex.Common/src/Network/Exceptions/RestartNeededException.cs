/*
 * Plain exception type with the three standard constructors. TaskWrappers.WrapWithRestartNeeded
 * throws it with the caught exception's message and that exception as the inner exception.
 */
using System;

namespace Solrivex.Common.Network.Exceptions
{
    public class RestartNeededException : Exception
    {
        public RestartNeededException()
        {
        }
        
        public RestartNeededException(string message) : base(message)
        {
        }
        
        public RestartNeededException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
