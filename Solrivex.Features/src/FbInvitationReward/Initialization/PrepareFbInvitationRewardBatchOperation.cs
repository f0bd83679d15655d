/*
 * Adds the friend-joined reward command to a batch, using the same gate as
 * FbInvitationRewardAction: the feature property, which defaults to true, plus a session that is
 * neither stand-alone nor a first login. Its own execution does nothing and finishes at once. The
 * work it contributes is the command named by BatchCommandName.
 */
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;

namespace Solrivex.Features.FbInvitationReward.Initialization
{
    public class PrepareFbInvitationRewardBatchOperation : BatchOperationBase
    {
        private readonly IClientProperties _clientProperties;
        private readonly IAuthorizationHolder _authorizationHolder;

        public PrepareFbInvitationRewardBatchOperation(IOperationContext context, IClientProperties clientProperties, IAuthorizationHolder authorizationHolder) : base(context)
        {
            _clientProperties = clientProperties;
            _authorizationHolder = authorizationHolder;
        }

        protected override Task InternalExecute()
        {
            // Returns an already-completed task, because nothing runs beyond the batched command.
            return Task.FromResult(true);
        }

        public override string BatchCommandName => "bonus.collectFriendJoinedGameReward";

        /// <summary>
        /// Unlike FbInvitationRewardAction.Execute, this check does not look at the user's social
        /// id.
        /// </summary>
        public override bool ShouldExecute()
        {
            if (!_clientProperties.Get("features.fbInvitationReward.enabled", true)) return false;

            if (_authorizationHolder.IsStandAlone || _authorizationHolder.IsFirstLogin)
            {
                return false; //mre-15053: action should not work for not real fb users
            }
            return true;
        }
    }
}
