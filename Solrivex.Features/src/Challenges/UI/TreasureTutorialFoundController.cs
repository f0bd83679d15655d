/*
 * Drives the "treasure found" tutorial step. It records the Finished tutorial state, both as a
 * client event and as a stored user property. It asks the view to lift the found treasure above
 * the popup. The owning operation completes on either of two paths, the treasure being removed or
 * the Next button being clicked. On stop, the treasure is handed back to its original parent.
 */
using Pulse;
using Solrivex.Features.Challenges.BaseViews;
using Solrivex.Features.Challenges.ClientEvents;
using Solrivex.Features.Challenges.TreasureBox;
using Solrivex.Common.Controllers;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Shared.Utils;

namespace Solrivex.Features.Challenges.UI
{
    public class TreasureTutorialFoundController : OperationControllerBase<TreasureTutorialFoundOperation, TreasureTutorialFoundView>
    {
        private readonly IStoredProperties _storedProperties;
        private readonly IChallengeClientEvents _challengeClientEvents;

        /// <summary>
        /// Must be set through SetupTreasure before OnInitialize runs, because OnInitialize and
        /// OnStop dereference it without a null check. TreasureTutorialFoundOperation sets it in
        /// OnCreated.
        /// </summary>
        private ITreasurePlace _treasurePlace;

        public TreasureTutorialFoundController(TreasureTutorialFoundView view, TreasureTutorialFoundOperation operation, IStoredProperties storedProperties, IChallengeClientEvents challengeClientEvents) : base(view, operation)
        {
            _storedProperties = storedProperties;
            _challengeClientEvents = challengeClientEvents;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            _challengeClientEvents.TrackTreasureTutorial(TreasureTutorialState.Finished, _treasurePlace);
            _storedProperties.SaveProperty("challenges.treasureTutorialState", TreasureTutorialState.Finished.GetDescription(), BelongsTo.User);
            
            // Removing the treasure and clicking Next have the same effect, completing the
            // operation, so the user can leave either way.
            SetupActionEventHandler(act => _treasurePlace.TreasureRemoved += act, act => _treasurePlace.TreasureRemoved -= act, TreasureClicked);
            SetupActionEventHandler(act => View.NextBtnClicked += act, act => View.NextBtnClicked -= act, NextClicked);

            View.AddTreasureAtPosition(_treasurePlace);
        }

        private void TreasureClicked()
        {
            Operation.Complete(VoidType.Value);
        }

        protected override void OnStop()
        {
            // This undoes the ReplaceParent call made in the view's AddTreasureAtPosition, which
            // moved the treasure under a temporary top-drawn node.
            _treasurePlace.RestoreParent();
        }

        private void NextClicked()
        {
            Operation.Complete(VoidType.Value);
        }

        public void SetupTreasure(ITreasurePlace treasurePlace)
        {
            _treasurePlace = treasurePlace;
        }
    }
}
