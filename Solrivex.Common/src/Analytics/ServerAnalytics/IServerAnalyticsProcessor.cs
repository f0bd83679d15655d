/*
 * Takes one request's service address and the TimeSpan it took.
 */
using Solrivex.Network.Api;
using System;

namespace Solrivex.Common.Analytics.ServerAnalytics
{
    public interface IServerAnalyticsProcessor
    {
         void ProcessRequest(ServiceAddress address, TimeSpan time);
    }
}
