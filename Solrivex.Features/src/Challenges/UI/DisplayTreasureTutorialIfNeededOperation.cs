/*
 * Starts the treasure tutorial popup only when three checks pass. The feature flag must be on,
 * defaulting to true. The stored tutorial state must still equal the Unknown description. The
 * active challenge task must be a "CollectNTreasuresTask" with no progress yet. When all three
 * hold, it starts TreasureTutorialOperation as a child operation and awaits it. The tutorial
 * controller then stores the Started state, so later runs of this check fall through.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.Features.Challenges.Services;
using Solrivex.Network.Api.Challenge.Dto;

using Solrivex.Common.Services;

using Solrivex.Shared.Utils;

namespace Solrivex.Features.Challenges.UI
{
    public class DisplayTreasureTutorialIfNeededOperation : AsyncOperationBase
    {
        private readonly IChallengeManager _challengeManager;
        private readonly IClientProperties _clientProperties;
        private readonly IStoredProperties _storedProperties;

        public DisplayTreasureTutorialIfNeededOperation(IOperationContext context, IChallengeManager challengeManager, IClientProperties clientProperties, IStoredProperties storedProperties) : base(context)
        {
            _challengeManager = challengeManager;
            _clientProperties = clientProperties;
            _storedProperties = storedProperties;
        }

        protected override async Task InternalExecute()
        {
            bool tutorialEnabled = _clientProperties.Get<bool>("features.challenges.treasureTutorial.enabled", true);

            if (tutorialEnabled)
            {
                string tutorialState = _storedProperties.GetClientProperty<string>("challenges.treasureTutorialState", TreasureTutorialState.Unknown.GetDescription());

                if (tutorialState == TreasureTutorialState.Unknown.GetDescription())
                {
                    TaskConfigDTO lastTask = _challengeManager.Config?.Info?.GetActiveTask();
                    // The zero test compares the absolute progress against double.Epsilon. A
                    // progress of 0.0 starts the tutorial, while 1.0 or any other positive count
                    // skips it.
                    if (lastTask != null && Math.Abs(lastTask.CurrentNumberDouble) < double.Epsilon && lastTask.Type == "CollectNTreasuresTask")
                    {
                        await Context.StartChildOperation<TreasureTutorialOperation>().ConfigureAwait(false);
                    }
                }
            }
        }
    }
}
