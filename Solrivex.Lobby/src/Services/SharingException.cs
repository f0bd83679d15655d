/*
 * Defines an exception with the three usual constructors: empty, message only, or message with the
 * inner exception that caused it.
 */
using System;

namespace Solrivex.Lobby.Services
{
    public class SharingException : Exception
    {
        public SharingException()
        {
        }

        public SharingException(string message) : base(message)
        {
        }

        public SharingException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
