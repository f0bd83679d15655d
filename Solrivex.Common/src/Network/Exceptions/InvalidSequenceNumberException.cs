/*
 * Holds two exception types. One is an API error built from a ServerException. The other derives
 * from Exception directly, so handlers for BaseApiException do not catch it.
 */
using System;
using Solrivex.Network.Api;

namespace Solrivex.Common.Network.Exceptions
{
    public class InvalidSequenceNumberException : BaseApiException
    {
        public InvalidSequenceNumberException(ServerException ex) : base(ex)
        {
        }
    }

    public class ItemPresentClienRepositoryException : Exception
    {
        public ItemPresentClienRepositoryException(string message) : base(message)
        {
        }
    }
}
