/*
 * Hosts the challenge reward popup as an operation with no result value. It hands the finished
 * challenge to its controller once created and plays the holder's hide_popup event before the base
 * finishing runs.
 */
namespace Solrivex.FeaturePlugins.LevelMap.UI
{
    using Common.Operations;
    using Common.Util;
    using FeaturePlugins.LevelMap.ClientEvents;
    using Network.Api.Common.Dto;

    public class RewardLevelMapChallengeOperation : PopupOperation<RewardLevelMapChallengeController, RewardLevelMapChallengeView, VoidType>
    {
        private readonly LevelMapChallengeDTO _finishedChallenge;
        private readonly ILevelMapClientEvents _levelMapClientEvents;

        public RewardLevelMapChallengeOperation(LevelMapChallengeDTO finishedChallenge, IOperationContext context, Common.Controllers.IControllerFactory controllerFactory,
            ILevelMapClientEvents levelMapClientEvents) : base(context, controllerFactory)
        {
            _finishedChallenge = finishedChallenge;
            _levelMapClientEvents = levelMapClientEvents;
        }

        protected override bool ManualAnimation => true;
        protected override bool ManualFogging => true;
        protected override bool LazyHide => false;

        protected override async System.Threading.Tasks.Task FinishExecution()
        {
            // Awaiting the hide event first keeps the base finishing from running before the
            // holder reports the event done.
            await View.PopupHolder.Popup.SendEventAndWait("hide_popup").ConfigureAwait(false);

            await base.FinishExecution().ConfigureAwait(false);
        }

        protected override void OnCreated()
        {
            base.OnCreated();

            // Passes the stored challenge on, because the controller reads Prize and EndLevel from
            // it.
            Controller.Setup(_finishedChallenge);
        }

        /// <summary>
        /// Return true if the key is handled
        /// </summary>
        public override bool HandleBackKey()
        {
            // Back is always reported as handled. While the operation is still open, it logs the
            // same CloseClicked event as the close button, with the end level, and completes;
            // unlike that button, it does not resume balance updates here.
            if (!IsCompleted)
            {
                _levelMapClientEvents.PopupEvent(LevelMapPopup.RewardChallenge, LevelMapPopupEventValue.CloseClicked, _finishedChallenge.EndLevel);
                Complete(VoidType.Value);
            }

            return true;
        }
    }
}
