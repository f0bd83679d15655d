/*
 * Flow action that clears the friends holder's data synchronously and returns an already completed
 * task, so the reset has happened by the time Execute returns.
 */
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Common.Util;

namespace Solrivex.Lobby.Flow.Actions
{
    [FlowAction("ResetFriends")]
    public class ResetFriendsAction : IFlowAction
    {
        private readonly IFriendsHolder _friendsHolder;

        public ResetFriendsAction(IFriendsHolder friendsHolder)
        {
            _friendsHolder = friendsHolder;
        }

        public Task Execute(IExecutionEnvironment environment)
        {
            _friendsHolder.ResetData();
            return Task.FromResult(VoidType.Value);
        }
    }
}
