/*
 * Supplies retry parameters and a timeout per service name and method name.
 */
using System;

namespace Solrivex.Network.Api
{
    public interface IRequestSettings
    {
        RetryingParams GetRetryingParams(string serviceName, string methodName);

        TimeSpan GetRequestTimeout(string serviceName, string methodName);
    }
}
