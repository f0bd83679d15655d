/*
 * Flow action that resumes lobby sounds when the execution environment can provide ILobbySounds
 * and otherwise does nothing; it always completes synchronously.
 */
using System.Threading.Tasks;

using Solrivex.Common.Flows;
using Solrivex.Common.Util;
using Solrivex.Features.Common;

namespace Solrivex.Lobby.Flow.Actions
{
    [FlowAction("ResumeLobbySounds")]
    public class ResumeLobbySoundAction : IFlowAction
    {
        public Task Execute(IExecutionEnvironment environment)
        {
            if (environment.Provides<ILobbySounds>())
            {
                environment.Provide<ILobbySounds>().ResumeSound();
            }

            return Task.FromResult(VoidType.Value);
        }
    }
}
