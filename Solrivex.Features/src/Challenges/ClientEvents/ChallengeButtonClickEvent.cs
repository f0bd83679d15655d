/*
 * Records a press of the challenges button as an analytics event whose value is fixed when the
 * event is built, from the manager's state at that moment.
 */
using Solrivex.Common.Analytics.ClientEventsTracking;
using Solrivex.Features.Challenges.Services;

namespace Solrivex.Features.Challenges.ClientEvents
{
    public class ChallengeButtonClickEvent : BaseClientEvent
    {
        private readonly IChallengeManager _challengeManager;
        private readonly string _value;


        public ChallengeButtonClickEvent(IChallengeManager challengeManager) : base("challenges", "button_click")
        {
            _challengeManager = challengeManager;
            // Checks run in order: a disabled feature reports feature_disabled whatever the config
            // holds; otherwise a missing Config or Info, or an already rewarded challenge, reports
            // no_challenge.
            if (!_challengeManager.Enabled)
            {
                _value = "feature_disabled";
            }
            else if (_challengeManager.Config == null || _challengeManager.Config.Info == null ||
                     _challengeManager.Config.Info.Rewarded)
            {
                _value = "no_challenge";
            }
            else
            {
                _value = "go_to_challenge";
            }
        }


        public override void FillEventModel(ref ClientEventModel model)
        {
            model.EventValue = _value;

            base.FillEventModel(ref model);
        }
    }
}
