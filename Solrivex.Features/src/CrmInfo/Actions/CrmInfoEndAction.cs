/*
 * Marks the end of the CRM info chain by storing "end" under crmInfoEnd.action in the session
 * properties; CrmInfoAction clears it at its next run.
 */
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;

namespace Solrivex.Features.CrmInfo.Actions
{
    [FlowAction("crmInfoEnd.action")]
    public class CrmInfoEndAction : IFlowAction, IBreakFlowAction
    {
        private readonly IUserInfoHolder _userInfoHolder;
        
        public CrmInfoEndAction(IUserInfoHolder userInfoHolder)
        {
            _userInfoHolder = userInfoHolder;
        }

        public async Task Execute(IExecutionEnvironment environment)
        {
            _userInfoHolder.SessionStoredProperties["crmInfoEnd.action"] = "end";
        }

        public bool ShouldBreak()
        {
            // Never asks the flow to break.
            return false;
        }
    }
}
