/*
 * Refreshes a challenge prize view every frame. With no challenge set, it switches to the default
 * indicator mode and stops. Otherwise it asks the level-map service for the time left and writes
 * that time and the prize to both copies of the timer and coin texts. It raises TimeFinished once,
 * when an unfinished challenge's time left reaches zero.
 */
using System;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.LevelMap.BaseViews;
using Solrivex.FeaturePlugins.LevelMap.Services;
using Solrivex.Network.Api.Common.Dto;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.LevelMap.UI
{
    public class ChallengePrizeItem : LevelUpMapItemsgifts_adventureViewBase
    {
        private readonly ILevelMapService _levelMapService;
        /// <summary>
        /// Latched after the first TimeFinished so the event fires at most once per item, even
        /// though Update runs every frame; nothing here clears it.
        /// </summary>
        private bool _timeFinishedEventSent;
        /// <summary>
        /// Starts with an empty handler so it can be invoked without a null check.
        /// </summary>
        public event Action TimeFinished = () => { };

        public ChallengePrizeItem(Node root, ILevelMapService levelMapService) : base(root)
        {

            _levelMapService = levelMapService;
        }

        public LevelMapChallengeDTO Challenge { get; set; }
        public DateTime ChallengeUpdateTime { get; set; }

        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            base.Update(time, transformModel, customModels);

            var challenge = Challenge;

            if (challenge == null)
            {
                Modes_default_indicator_Sync(false);
                return;
            }

            var leftTime = _levelMapService.GetTimeToChallengeEnd(challenge, ChallengeUpdateTime);

            // A finished challenge shows a zeroed timer whatever time the service computes.
            var bottomTimerText = challenge.Finished == true
                ? "00M:00S"
                : TimeUtils.FormatFeatureTimer(leftTime);

            TextNode1timer_text.Text = bottomTimerText;
            TextNode2timer_text.Text = bottomTimerText;

            // A null prize is shown as 0.
            TextNode1coins_text.Text = NumberFormatter.Format(challenge.Prize.GetValueOrDefault());
            TextNode2coins_text.Text = NumberFormatter.Format(challenge.Prize.GetValueOrDefault());

            if (challenge.Finished != true && leftTime == TimeSpan.Zero && !_timeFinishedEventSent)
            {
                _timeFinishedEventSent = true;
                TimeFinished();
            }
        }
    }
}
