/*
 * Exception with the three usual constructors (none, a message, a message plus inner exception)
 * and no state of its own.
 */
using System;

namespace Solrivex.Common.Services
{
    public class NoAuthorizationException : Exception
    {
        public NoAuthorizationException()
        {
        }

        public NoAuthorizationException(string message)
            : base(message)
        {
        }

        public NoAuthorizationException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
