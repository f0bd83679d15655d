/*
 * In-app handler action whose only work is opening customer support through the injected service.
 * The message, description and analytics go to the InAppHandlerAction base.
 */
namespace Solrivex.Features.Inapps.Actions
{
    using System.Threading.Tasks;
    using Solrivex.Common.Analytics;
    using Solrivex.Common.Flows;
    using Solrivex.Common.Services;
    using global::Solrivex.Network.Api.Inapp.Dto;

    /// <summary>
    /// Delegates entirely to customer support; its task is returned without awaiting.
    /// </summary>
    public class OpenSupportAction : InAppHandlerAction
    {
        private readonly ICustomerSupport _customerSupport;

        public OpenSupportAction(InAppMessageDTO inapp, FlowActionDescription parentActionDescription, IAnalyticsService analytics, ICustomerSupport customerSupport) : base(inapp, parentActionDescription, analytics)
        {
            _customerSupport = customerSupport;
        }

        /// <summary>
        /// The method is not marked async, so an exception thrown synchronously by Open reaches the
        /// caller directly instead of being captured in a task.
        /// </summary>
        protected override Task InnerExecute(IExecutionEnvironment environment)
        {
            return _customerSupport.Open();
        }
    }
}
