/*
 * Declares a scheduled item that lists its contest requests, filters requests and responses, and
 * receives responses with an update time.
 */
using System;
using System.Collections.Generic;

namespace Solrivex.Features.Contests.Services
{
    public interface IScheduledRequest
    {
        IEnumerable<ContestRequest> GetRequestsForUpdate();
        bool NeedUpdate(ContestRequest request);
        bool NeedResponse(ContestResponse response);
        void SetResponse(DateTime updateTime, ContestResponse response);
    }
}
