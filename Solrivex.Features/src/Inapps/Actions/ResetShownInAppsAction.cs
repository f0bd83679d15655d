/*
 * Flow action registered as "ResetShownInApps". It asks the in-app manager to reset its shown
 * in-apps and completes synchronously.
 */
using Solrivex.Common.Flows;
using Solrivex.Common.Util;
using Solrivex.Features.Inapps.Services;
using System.Threading.Tasks;

namespace Solrivex.Features.Inapps.Actions
{
    [FlowAction("ResetShownInApps")]
    public class ResetShownInAppsAction : IFlowAction
    {
        private readonly IInAppManager _inappManager;

        public ResetShownInAppsAction(IInAppManager inappManager)
        {
            _inappManager = inappManager;
        }

        public Task Execute(IExecutionEnvironment environment)
        {
            _inappManager.ResetShownInApps();
            // Returns a task that has already completed, carrying VoidType.Value, because there is
            // nothing to await.
            return Task.FromResult(VoidType.Value);
        }
    }
}
