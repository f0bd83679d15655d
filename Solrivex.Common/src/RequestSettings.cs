/*
 * Supplies request timeouts and retry counts from client properties. It tries the most specific
 * key for a service and method first, then shorter keys, and uses a built-in default when no key
 * exists.
 */
using System;
using System.Linq;
using Solrivex.Common.Services;
using Solrivex.Network.Api;

namespace Solrivex.Common
{
    public class RequestSettings : IRequestSettings
    {
        private const int DefaultTimeout = 60;
        private const int DefaultNoIntenetRemaining = 3;
        private const int DefaultServerErrorRemaining = 3;

        private readonly IClientProperties _clientProperties;

        public RequestSettings(IClientProperties clientProperties)
        {
            _clientProperties = clientProperties;
        }

        public RetryingParams GetRetryingParams(string serviceName, string methodName)
        {
            var noInternetRetrying = GetValue(DefaultNoIntenetRemaining, "requestParam.noInternetRetrying", serviceName, methodName);
            var serverErrorRetrying = GetValue(DefaultServerErrorRemaining, "requestParam.serverErrorRetrying", serviceName, methodName);

            return new RetryingParams(noInternetRetrying, serverErrorRetrying);
        }

        public TimeSpan GetRequestTimeout(string serviceName, string methodName)
        {
            var timeout = GetValue(DefaultTimeout, "requestParam.timeout", serviceName, methodName);

            // The property value is read as seconds, so the default is 60 seconds.
            return TimeSpan.FromSeconds(timeout);
        }

        /// <summary>
        /// Joins the args with dots and drops the last part after each miss. For example,
        /// ("requestParam.timeout", "slots", "spin") tries requestParam.timeout.slots.spin, then
        /// requestParam.timeout.slots, then requestParam.timeout, and returns defaultValue when
        /// none of these exists.
        /// </summary>
        private int GetValue(int defaultValue, params string[] args)
        {
            for (var argsToUse = args.AsEnumerable();
                argsToUse.Count() > 0;
                argsToUse = argsToUse.Take(argsToUse.Count() - 1))
            {
                var key = string.Join(".", argsToUse);
                if(_clientProperties.KeyExists(key)) return _clientProperties.Get<int>(key);
            }

            return defaultValue;
        }
    }
}
