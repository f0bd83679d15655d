/*
 * A batch startup operation, run under the contribution.getUserTierInfo command name, that fetches
 * the user's tier info and passes it to the VIP manager's Initialize.
 */
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Features.Vip.Services;

namespace Solrivex.Features.Vip.Initialization
{
    public class InitVipClubOperation : BatchOperationBase
    {
        private readonly IVipManager _vipManager;
        private readonly IVipService _vipService;

        public InitVipClubOperation(IOperationContext context,
            IVipManager vipManager,
            IVipService vipService)
            : base(context)
        {
            _vipManager = vipManager;
            _vipService = vipService;
        }

        public override string BatchCommandName => "contribution.getUserTierInfo";

        protected override async Task InternalExecute()
        {
            var tierInfoResponse = await _vipService.GetUserTierInfo().ConfigureAwait(false);
            // Initialize receives the response only after the request completes. If the request
            // throws, the exception skips this line and the manager is not initialized by this
            // operation.
            _vipManager.Initialize(tierInfoResponse);
        }
    }
}
