/*
 * Turns challenge feature actions into analytics events and hands each one to the analytics
 * service. Most methods wrap a dedicated event class that fixes its value at construction and
 * writes it in FillEventModel. The rest build a FluentClientEvent inline under the same challenges
 * category, chaining an event value, a feature id and extra parameters as needed. The file also
 * holds three small event classes of its own.
 */
using Solrivex.Common.Analytics;
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Features.Challenges.Services;
using Solrivex.Features.Challenges.TreasureBox;
using Solrivex.Features.Challenges.UI;
using Solrivex.Shared.Utils;

namespace Solrivex.Features.Challenges.ClientEvents
{
    public class ChallengeClientEvents : IChallengeClientEvents
    {
        /// <summary>
        /// Category shared by the inline fluent events; the event classes pass the same string
        /// literally, so changing it here alone would split the category.
        /// </summary>
        private const string TypeChallenges = "challenges";
        private readonly IAnalyticsService _analyticsService;

        public ChallengeClientEvents(IAnalyticsService analyticsService)
        {
            _analyticsService = analyticsService;
        }


        public void TrackInfoClick()
        {
            _analyticsService.TrackEvent(new ChallengePopupInfoClickEvent());
        }

        public void TrackTaskClick(ChallengeTaskModel task)
        {
            _analyticsService.TrackEvent(new ChallengePopupTaskClickEvent(task));
        }

        public void TrackTreasureCollect(ITreasurePlace place)
        {
            // Only the place's description goes into the event, so place must be non-null; the
            // activate variant takes its place from the task's required place instead.
            _analyticsService.TrackEvent(new CollectTreasureClientEvent(place.Description));
        }

        public void TrackTreasureActivate(TreasureTask task)
        {
            _analyticsService.TrackEvent(new ActivateTreasureClientEvent(task.RequiredPlace));
        }

        public void TrackTreasureShow(ITreasurePlace place)
        {
            _analyticsService.TrackEvent(new ShowTreasureClientEvent(place.Description));
        }

        public void TrackTreasureTutorial(TreasureTutorialState tutorialState, ITreasurePlace treasurePlace = null)
        {
            // The tutorial state is sent as its description text; the optional place, when given,
            // is turned into text for the extra parameters, which otherwise stay null.
            _analyticsService.TrackEvent(new FluentClientEvent(
                TypeChallenges,
                "treasure_tutorial").WithEventValue(tutorialState.GetDescription()).WithAdditionalParams(
                    treasurePlace != null ? treasurePlace.Description.ToString() : null)
            );
        }

        public void TrackButtonClick(IChallengeManager challengeManager)
        {
            _analyticsService.TrackEvent(new ChallengeButtonClickEvent(challengeManager));
        }

        public void TrackChallengePopup(bool success = true)
        {
            _analyticsService.TrackEvent(new ChallengePopupClientEvent(success));
        }

        public void TrackGoToTask(long taskId)
        {
            _analyticsService.TrackEvent(new ChallengePopupGoClickEvent(taskId));
        }

        public void TrackCongratsPopup(CongratsEvent v, string additionalParams = null)
        {
            _analyticsService.TrackEvent(new ChallengeCongratsPopupEvent(v, additionalParams));
        }

        public void TrackSkipClick(long taskId)
        {
            // Shares the skip_step name with TrackSkipFail; the value clicked or failed tells them
            // apart, and the task id goes in the feature id as a decimal string.
            _analyticsService.TrackEvent(new FluentClientEvent(
                TypeChallenges,
                "skip_step").WithEventValue("clicked").WithFeatureId(taskId.ToString())
            );
        }

        public void TrackSkipFail(string error, long taskId)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(
                TypeChallenges,
                "skip_step").WithEventValue("failed").WithAdditionalParams(error).WithFeatureId(
                taskId.ToString()));
        }

        public void TrackNotCollectedTask(long taskId)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(
                 TypeChallenges,
                 "close_not_collected").WithFeatureId(taskId.ToString())
            );
        }

        public void TrackStartNewPopup()
        {
            _analyticsService.TrackEvent(new FluentClientEvent(
                TypeChallenges,
                "start_new_show").WithEventValue("displayed")
            );
        }

        public void TrackStartNewClick()
        {
            _analyticsService.TrackEvent(new FluentClientEvent(
                TypeChallenges,
                "start_new_click").WithEventValue("success")
            );
        }

        /// <summary>
        /// Reuses the start_new_click name of the success event; the recovered flag picks recovered
        /// over failed, and the error text goes into the extra parameters.
        /// </summary>
        public void TrackStartNewClickFailed(bool recovered, string error)
        {
            _analyticsService.TrackEvent(new FluentClientEvent(
                TypeChallenges,
                "start_new_click").WithEventValue(recovered ? "recovered" : "failed").WithAdditionalParams(error)
            );
        }
    }

    public class ChallengePopupInfoClickEvent : BaseClientEvent
    {
        public ChallengePopupInfoClickEvent() : base("challenges", "info")
        {
        }

        public override void FillEventModel(ref ClientEventModel model)
        {
            model.EventValue = "click";

            base.FillEventModel(ref model);
        }
    }

    public class ChallengePopupTaskClickEvent : BaseClientEvent
    {
        private readonly string _taskState;

        public ChallengePopupTaskClickEvent(ChallengeTaskModel taskState) : base("challenges", "task_click")
        {
            // The task state's description is read once here, so later changes to the task model's
            // state are not reflected in this event.
            _taskState = taskState.State.GetDescription();
        }

        public override void FillEventModel(ref ClientEventModel model)
        {
            model.EventValue = _taskState;

            base.FillEventModel(ref model);
        }
    }

    public class ChallengeQuestionEvent : BaseClientEvent
    {
        private readonly string _value;
        private readonly long _challengeId;

        public ChallengeQuestionEvent(string value, long challengeId) : base(
            "challenges",
            "question")
        {
            _value = value;
            _challengeId = challengeId;
        }

        public override void FillEventModel(ref ClientEventModel model)
        {
            // Unlike the other events here, the base fill runs first, so the value and challenge
            // id written after it take precedence over anything the base writes to those two
            // fields.
            base.FillEventModel(ref model);

            model.EventValue = _value;
            model.AdditionalParams = _challengeId.ToString();
        }
    }
}
