/*
 * Exception type with the three usual constructors, each passing its arguments unchanged to the
 * base Exception constructor.
 */
using System;

namespace Solrivex.Common.Flows
{
    public class ServiceUnsupportedException : Exception
    {
        public ServiceUnsupportedException() : base()
        {
        }

        public ServiceUnsupportedException(string message) : base(message)
        {
        }

        public ServiceUnsupportedException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
