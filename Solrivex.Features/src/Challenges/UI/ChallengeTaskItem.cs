/*
 * Renders one challenge task row: description, reward or compensation items, a progress bar with
 * "current/total" text, and mode and button states driven by the task state. SetData stores the
 * model. Once the view is initialized, it picks the visual state by comparing the new task state
 * with the previous one, so Completed or InProgress turning into Rewarded plays a transition while
 * other arrivals jump straight to the rewarded look. When the model carries a TaskAnimation, the
 * row starts at the animation's start value with buttons hidden, and StartAnimation interpolates
 * the bar toward the end value. TaskAnimation clamps the end to the total and derives its duration
 * from the percentage range.
 */
namespace Solrivex.Features.Challenges.UI
{
    using System;
    using BaseViews;
    using FeatureSystem;
    using Solrivex.Common.Util;
    using Solrivex.Features.Common.BundleItems;
    using Solrivex.Features.Common.MarketingResources;
    using Solrivex.Network.Api.Challenge.Dto;
    using MetroLog;
    using Pulse;
    using Pulse.Actions;
    using Pulse.Actions.Interval;
    using Pulse.Events;
    using Pulse.Scene;
    using Services;

    public class ChallengeTaskItem : ChallengeChallengeItemViewBase
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(typeof(ChallengeTaskItem));

        private readonly IDefaultSceneLoaderConfiguration _defaultSceneLoader;
        private readonly IBundleItemParameterHelper _parameterHelper;
        private readonly IFeatureFactory _featureFactory;
        private ActionActivator _actionActivator;

        /// <summary>
        /// Both events start with an empty handler, so raising them needs no null check.
        /// </summary>
        public event Action<ChallengeTaskModel> GoGlicked = a => { };
        public event Action<ChallengeTaskModel> CollectGlicked = a => { };

        public ChallengeTaskItem(Node root, IDefaultSceneLoaderConfiguration defaultSceneLoader, IBundleItemParameterHelper parameterHelper, IFeatureFactory featureFactory) : base(root)
        {
            _defaultSceneLoader = defaultSceneLoader;
            _parameterHelper = parameterHelper;
            _featureFactory = featureFactory;
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            // Data set before initialization is only stored, so it is replayed here to apply the
            // visual state SetData skipped. On replay the previous state equals the current one,
            // so a Rewarded task goes to SetRewarded, not the transition.
            if (Data != null)
            {
                SetData(Data);
            }
        }

        public ChallengeTaskModel Data { get; private set; }

        public void SetData(ChallengeTaskModel data)
        {
            // Captured before Data is replaced so that state changes can be detected; it is null
            // on the first call.
            var prevState = Data?.State;
            Data = data;
            // Description and reward text are filled even before initialization; only the state
            // visuals below wait for IsInitialized and go through ContextMarshaller.
            if (Data.Task != null)
            {
                ContestText.Text = data.Task.Description;
                if (data.Task.CompletionCompensations != null)
                {
                    BundleItemDisplayHelper.SetupCompensation(this, data.Task.CompletionCompensations, _defaultSceneLoader, _parameterHelper, _featureFactory);
                }
                else 
                {
                    // The plain coin reward is shown only when the task has no compensation items.
                    PrizeText.Text = NumberFormatter.FormatCoinsShort2(data.Task.GetReward());
                }
            }
            if (IsInitialized)
            {
                if (data.Animation == null)
                {
                    switch (data.State)
                    {
                        case TaskState.Rewarded:
                            // Completed to Rewarded plays the transition; Closed to Rewarded, or
                            // Rewarded set again, jumps straight to the final state.
                            if (prevState == TaskState.Completed || prevState == TaskState.InProgress)
                            {
                                TransitionToRewarded(data.Task.TotalNumberDouble);
                            }
                            else
                            {
                                SetRewarded(data.Task.TotalNumberDouble);
                            }
                            break;
                        case TaskState.Completed:
                            SetCompleted(data.Task.TotalNumberDouble);
                            break;
                        case TaskState.InProgress:
                            // The wasClosed flag picks the "startProgress" event instead of
                            // "InProgress", so a task leaving Closed gets its own entry state.
                            SetInProgress(data.CurrentNumber, data.Task.TotalNumberDouble, prevState == TaskState.Closed);
                            break;
                        case TaskState.Closed:
                            SetClosed();
                            break;
                    }
                }
                else
                {
                    // With an animation pending, the bar starts at the animation's start number
                    // rather than CurrentNumber, and the buttons are hidden; StartAnimation then
                    // moves the bar forward.
                    SetInProgress(data.Animation.StartNumber, data.Animation.TotalNumber, prevState == TaskState.Closed);
                    ButtonModes_hide_Sync(true);
                }

                if (data.Task != null)
                {
                    ChallengeIcon.SendEventIfNeeded(ChallengeIcons.GetIconState(data.Task.Type));
                } 
            }
        }

        protected override void OnGoBtnClicked()
        {
            base.OnGoBtnClicked();
            if (Data != null)
            {
                GoGlicked(Data);
            }
        }

        protected override void OnCollectBtnClicked()
        {
            base.OnCollectBtnClicked();
            if (Data != null)
            {
                CollectGlicked(Data);
            }
        }

        private void SetClosed()
        {
            ContextMarshaller.Marshal(Game, () =>
            {
                // Checks the active states directly, so "closed" is sent only when no active state
                // already has that id.
                if (!Modes.StateMachine.AnyActiveState(st => st.Id == "closed"))
                {
                    Modes.StateMachine.SendEvent(new ParamEvent<string>("closed"));
                }
            });
        }

        private void SetInProgress(double currentNumber, double totalNumber, bool wasClosed)
        {
            ContextMarshaller.Marshal(Game, () =>
            {
                Modes.SendEventIfNeeded(wasClosed ? "startProgress" : "InProgress");
                _buttonModes.SendEventIfNeeded("go");
                
                UpdatePercent(currentNumber, totalNumber); 
            });
        }

        private void UpdatePercent(double currentNumber, double totalNumber)
        {
            // Both numbers are rounded before formatting, so 12.6 of 50 is shown as 13 and 50,
            // while the bar receives the unrounded values.
            ProgressText.Text = $"{NumberFormatter.FormatCoinsShort2(Math.Round(currentNumber))}/{NumberFormatter.FormatCoinsShort2(Math.Round(totalNumber))}";
            Progress_bar.Numeric.SetValues(0f, (float)currentNumber, (float)totalNumber);
        }

        private void SetCompleted(double totalNumber)
        {
            ContextMarshaller.Marshal(Game, () =>
            {
                Modes.SendEventIfNeeded("InProgress");
                _buttonModes.SendEventIfNeeded("collect");
                boxAnim_box_anim_Sync(false);

                UpdatePercent(totalNumber, totalNumber);
            });
        }

        private void TransitionToRewarded(double totalNumber)
        {
            ContextMarshaller.Marshal(Game, () =>
            {
                Modes.SendEventIfNeeded("InProgress");
                Modes.SendEventIfNeeded("transition");
                // A task moving to Rewarded has nothing left to collect, so the collect button
                // stops taking touches while the transition plays.
                _collectBtn.IsTouchable = false;
                UpdatePercent(totalNumber, totalNumber);
            });
        }

        private void SetRewarded(double totalNumber)
        {
            ContextMarshaller.Marshal(Game, () =>
            {
                Modes.SendEventIfNeeded("completed");
                UpdatePercent(totalNumber, totalNumber);
            });
        }

        public Vector2D CollectPosition => _collectBtn.GetNodeCenter();

        /// <summary>
        /// Requires Data.Animation to be set. It interpolates linearly from the start number to the
        /// end number over Duration, ticking on FramePulse, and on each change redraws the percent
        /// against the animation's total.
        /// </summary>
        public void StartAnimation()
        {
            var interpolate = new InterpolateIntervalAction<double>
            {
                StartValue = Data.Animation.StartNumber,
                EndValue = Data.Animation.EndNumber,
                Duration = Data.Animation.Duration,
            };
            interpolate.ValueChange += v => UpdatePercent(v, Data.Animation.TotalNumber);
            interpolate.InterpolateFunction = NodeExtensions.LinearInterpolationDouble;

            _actionActivator = new ActionActivator(FramePulse, interpolate);
            _actionActivator.Start();
        }

        /// <summary>
        /// Puts the row into its final look for Completed or Rewarded tasks; InProgress and Closed
        /// leave it as it is.
        /// </summary>
        public void SwitchToCompleted()
        {
            if (Data.State == TaskState.Completed)
            {
                SetCompleted(Data.Task.TotalNumberDouble);
            }
            else if (Data.State == TaskState.Rewarded)
            {
                SetRewarded(Data.Task.TotalNumberDouble);
            }
        }
    }

    public class TaskAnimation
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("TaskAnimation");

        /// <summary>
        /// Marks the animation as switching to completed when the end reaches the total: an end of
        /// 120 with a total of 100 gives true.
        /// </summary>
        public TaskAnimation(double startNumber, double endNumber, double totalNumber) : this(startNumber, endNumber, totalNumber, endNumber >= totalNumber)
        {
        }

        private TaskAnimation(double startNumber, double endNumber, double totalNumber, bool switchToCompleted)
        {
            Log.Info($"Creating task animation {startNumber}-{endNumber}/{totalNumber}");

            StartNumber = startNumber;
            // The end is clamped, so 120 of 100 becomes 100 and the bar never runs past full.
            EndNumber = Math.Min(endNumber, totalNumber);
            TotalNumber = totalNumber;

            SwitchToCompleted = switchToCompleted;
        }

        /// <summary>
        /// Casting to int truncates toward zero, so 25 of 200 is 12 percent, not 12.5.
        /// </summary>
        private int StartPercent => (int) (StartNumber * 100.0 / TotalNumber);
        private int EndPercent => (int) (EndNumber * 100.0 / TotalNumber);

        public double StartNumber { get; }
        public double EndNumber { get; }

        public double TotalNumber { get; }

        public bool SwitchToCompleted { get; set; }

        /// <summary>
        /// Ten units per whole percentage point: start 25 and end 80 of total 200 give 12 and 40
        /// percent, so Duration is (40 - 12) * 10 = 280.
        /// </summary>
        public int Duration => (EndPercent - StartPercent) * 10;

        public static TaskAnimation AllProgress(TaskConfigDTO task)
        {
            return new TaskAnimation(0, task.CurrentNumberDouble, task.TotalNumberDouble);
        }

        /// <summary>
        /// Returns null when there is nothing new to show: last seen at or above the current
        /// number, or at or above the total. Last seen 30, current 50 and total 100 animate from 30
        /// to 50.
        /// </summary>
        public static TaskAnimation FromLastSeenProgress(TaskConfigDTO task, TaskDisplayState lastSeen)
        {
            if (lastSeen.LastSeenProgress >= task.CurrentNumberDouble
                || lastSeen.LastSeenProgress >= task.TotalNumberDouble)
            {
                return null;
            }

            return new TaskAnimation(lastSeen.LastSeenProgress, task.CurrentNumberDouble, task.TotalNumberDouble);
        }
    }

    /// <summary>
    /// Mutable view model whose State and CurrentNumber are set by the caller; a non-null Animation
    /// makes SetData take the animated path instead of the state switch.
    /// </summary>
    public class ChallengeTaskModel
    {
        public ChallengeTaskModel(TaskConfigDTO task)
        {
            Task = task;
        }

        public string Id => Task.Id.ToString();

        public TaskState State { get; set; }
        public TaskConfigDTO Task { get; set; }
        public double CurrentNumber { get; set; }

        public TaskAnimation Animation { get; set; }
    }
}
