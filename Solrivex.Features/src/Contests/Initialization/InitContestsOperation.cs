/*
 * Runs the contest manager's initialization as a startup operation, and adds contests commands to
 * a shared batch request. InternalExecute only awaits InitContests. UpdateBatchRequest is the
 * batching hook, and it adds the two command names only while FeatureEnabled is true.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Features.Contests.Services;
using Solrivex.Network.Api.Batching.Dto;

namespace Solrivex.Features.Contests.Initialization
{
    public class InitContestsOperation : AsyncOperationBase, IBatchSupport
    {
        private readonly IContestManager _contestManager;

        public InitContestsOperation(IOperationContext context, IContestManager contestManager) : base(context)
        {
            _contestManager = contestManager;
        }

        protected override async Task InternalExecute()
        {
            await _contestManager.InitContests().ConfigureAwait(false);
        }

        public void UpdateBatchRequest(BatchRequest request)
        {
            // When the feature is off, nothing is added, so the batch carries no contests commands
            // at all.
            if (_contestManager.FeatureEnabled)
            {
                // We don't need the response and do not use the data.
                // Contest manager will request the data again when it's needed
                request.CommandNames.AddRange(new[] { "contests.getRunningContests", "contests.getContestHistory" });
            }
        }
    }
}
