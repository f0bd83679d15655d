/*
 * Exposes a session token, a change event and a request sequence number that callers advance.
 */
using System;

namespace Solrivex.Network.Services
{
    public interface ISessionHolder
    {
        string SessionToken { get; }
        event Action SessionChanged;
        long RequestSequenceNumber { get; }

        void IncrementRequestSequenceNumber();
    }
}
