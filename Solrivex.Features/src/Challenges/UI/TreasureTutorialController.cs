/*
 * Drives the first treasure tutorial popup. On initialization it reports the Started state to
 * client events and stores the same state under the user. It then completes the owning operation
 * when the view raises Finished.
 */
using Solrivex.Features.Challenges.BaseViews;
using Solrivex.Features.Challenges.ClientEvents;
using Solrivex.Common.Controllers;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Shared.Utils;

namespace Solrivex.Features.Challenges.UI
{
    public class TreasureTutorialController : OperationControllerBase<TreasureTutorialOperation, TreasureTutorialView>
    {
        private readonly IChallengeClientEvents _challengeClientEvents;
        private readonly IStoredProperties _storedProperties;

        public TreasureTutorialController(TreasureTutorialView view, TreasureTutorialOperation operation, IChallengeClientEvents challengeClientEvents, IStoredProperties storedProperties) : base(view, operation)
        {
            _challengeClientEvents = challengeClientEvents;
            _storedProperties = storedProperties;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            _challengeClientEvents.TrackTreasureTutorial(TreasureTutorialState.Started);
            // Once Started is stored, the state is no longer the Unknown description, so
            // DisplayTreasureTutorialIfNeededOperation will not open this tutorial again.
            _storedProperties.SaveProperty("challenges.treasureTutorialState", TreasureTutorialState.Started.GetDescription(), BelongsTo.User);
            
            // SetupActionEventHandler receives both subscribe and unsubscribe lambdas, so the base
            // class can detach TutorialFinished from View.Finished.
            SetupActionEventHandler(act => View.Finished += act, act => View.Finished -= act, TutorialFinished);
        }

        private void TutorialFinished()
        {
            Operation.Complete(VoidType.Value);
        }
    }
}
