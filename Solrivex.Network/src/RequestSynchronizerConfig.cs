/*
 * Holds the condition pairs RequestSynchronizer reads once, when it is constructed; with no pairs,
 * no request ever waits.
 */
using System.Collections.Generic;

namespace Solrivex.Network.Api
{
    public class RequestSynchronizerConfig
    {
        public List<ConditionPair> RequestsToSync { get; private set; }

        public RequestSynchronizerConfig()
        {
            RequestsToSync = new List<ConditionPair>();
        }

        public RequestSynchronizerConfig(List<ConditionPair> requestsToSync)
        {
            RequestsToSync = requestsToSync;
        }
    }
}
