using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Pulse;
using Pulse.Scene;
using Solrivex.Common.Util;
using Solrivex.BaseViews;
using Solrivex.Features.Challenges.BaseViews;

namespace Solrivex.Features.Challenges.UI
{
    /// <summary>
    /// Challenge popup view that holds task items, drives a countdown timer and switches its visual
    /// state through state machine events.
    /// </summary>
    public class ChallengePopup : ChallengeChallengeViewBase
    {
        public ChallengePopup(Node root)
            : base(root)
        {
            // Tasks starts empty, so GetCollectPosition returns Vector2D.Zero until items are
            // added.
            Tasks = new List<ChallengeTaskItem>();
        }

        /// <summary>
        /// Places the item under the holder node named from the index, so index 2 looks up
        /// "Challenge2_Holder"; Tasks grows in call order, not index order.
        /// </summary>
        public async Task AddTaskItem(int index, ChallengeTaskItem taskItem)
        {
            // The context switch is awaited before the node tree is touched, so the lookup and
            // AddChild run only after it completes.
            await SwitchContext.To(Game);

            Node taskHolder = _root.FindById($"Challenge{index}_Holder");
            taskHolder.AddChild(taskItem);

            Tasks.Add(taskItem);
        }

        public List<ChallengeTaskItem> Tasks { get; private set; }

        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            // Refreshes the countdown before the base update, so each frame shows the current
            // remaining time.
            UpdateTime();
            base.Update(time, transformModel, customModels);
        }

        private void UpdateTime()
        {
            // Until SetEndTime is called, the timer text is left unchanged.
            if (_endTime.HasValue)
            {
                var timeToEnd = _endTime.Value - DateTime.Now;
                // A past end time is clamped, so an end five seconds ago shows a zero timer
                // instead of a negative span.
                if (timeToEnd.TotalSeconds < 0.0d)
                {
                    timeToEnd = TimeSpan.Zero;
                }
                TimerText.Text = TimeUtils.FormatFeatureTimer(timeToEnd, "");
            }
        }

        private DateTime? _endTime = null;

        public void SetEndTime(DateTime timeToEnd)
        {
            _endTime = timeToEnd;
        }

        public void SetChallengeReward(double reward)
        {
            // A reward of 0.5 hides the prize text, but the formatted text is still written.
            if (reward < 1.0d) // to prevent showing zero coins prize
            {
                _prizeText.Hidden = true;
            }
            _prizeText.Text = NumberFormatter.FormatCoinsShort2(reward);
        }

        public Vector2D GetCollectPosition(ChallengeTaskModel model)
        {
            // The first task whose Data matches the model by == wins; with no match the result is
            // Vector2D.Zero.
            foreach (var task in Tasks)
            {
                if (task.Data == model)
                {
                    return task.CollectPosition;
                }
            }
            return Vector2D.Zero;
        }

        public void DefaultState()
        {
            Game.Marshal(() => _challengeStates.SendEvent("default"));
        }

        public void StartNewChallengePopup()
        {
            Game.Marshal(() => _challengeStates.SendEvent("moreChallenges"));
        }

        public bool IsStartNewMode()
        {
            bool res = false;
            // res is assigned inside the marshalled action and read after Marshal returns.
            Game.Marshal(() => res = _challengeStates.StateMachine.AnyActiveState("moreChallenges"));
            return res;
        }

        public bool TryCloseInfo()
        {
            bool res = false;
            Game.Marshal(() =>
            {
                // The popup leaves the info state only when it is active, and the result tells the
                // caller whether anything was closed.
                if (ChallengeStates.StateMachine.AnyActiveState("InfoPopup"))
                {
                    res = true;
                    ChallengeStates.SendEvent("default");
                }
            });

            return res;
        }
    }
}
