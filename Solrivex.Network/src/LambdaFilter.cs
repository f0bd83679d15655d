/*
 * Adapts a delegate to IRequestFilter so a filter can be written inline. Satisfies passes the
 * service, address, request type and response type straight to the delegate and returns its
 * result.
 */
using System;

namespace Solrivex.Network.Api
{
    public class LambdaFilter : Api.IRequestFilter
    {
        private readonly Func<BaseApiService,ServiceAddress, Type, Type, bool> _filterAction;

        public LambdaFilter(Func<BaseApiService,ServiceAddress, Type, Type, bool> filterAction)
        {
            _filterAction = filterAction;
        }

        #region Implementation of IRequestFilter

        public bool Satisfies(BaseApiService service,ServiceAddress address, Type requestType, Type responseType)
        {
            return _filterAction.Invoke(service,address, requestType, responseType);
        }

        #endregion
    }
}
