/*
 * Plain exception type with the three standard constructors and no extra state. It carries only a
 * message and an optional inner exception, so handlers tell it apart by its type.
 */
using System;

namespace Solrivex.Common.Network.Exceptions
{
    public class RestartInitiatedException : Exception
    {
        public RestartInitiatedException()
        {
        }
        
        public RestartInitiatedException(string message) : base(message)
        {
        }
        
        public RestartInitiatedException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
