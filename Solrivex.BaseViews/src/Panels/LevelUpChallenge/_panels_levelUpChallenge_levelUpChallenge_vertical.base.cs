/*
 * Wraps an existing scene subtree in a Node, finds its named descendants once at construction and
 * exposes them as read-only properties. The constructor adopts the given root as a child, copies
 * its bounding rectangle and resolves every descendant before the object can be used; any missing
 * node aborts construction with a ViewVerificationException. Each named state-machine event is
 * exposed as a pair of methods: one queues SendEvent through ContextMarshaller.MarshalAsync, the
 * other calls ContextMarshaller.Marshal or, when marshal is false, SendEvent directly. Clicks on
 * the level-up button are forwarded to a public event, and Dispose removes that subscription.
 */
using System;
using Pulse;
using Pulse.Utils;
using Pulse.Components;
using Pulse.Scene;
using Pulse.Events;
using Solrivex.Common.View;
using MetroLog;

namespace Solrivex.BaseViews.Panels.LevelUpChallenge
{
    #region PanelsLevelUpChallengeLevelUpChallenge_verticalViewBase
    /// <summary>
    /// Every public method sends a fixed event name to the StateMachine of one of five nodes
    /// (Modes, tooltipStates, tooltip, lvlUpChallengeBtn, contentType), so callers drive visual
    /// states without touching the nodes.
    /// </summary>
    public class PanelsLevelUpChallengeLevelUpChallenge_verticalViewBase : Node
    {
        protected Node _root;
        /// <summary>
        /// Returns the same node that was passed to the constructor, which is now also a child of
        /// this wrapper.
        /// </summary>
        public Node SceneRoot { get { return _root; } }
        protected Node _modes;
        public Node Modes { get { return _modes; } }
        protected Node _tooltipStates;
        public Node TooltipStates { get { return _tooltipStates; } }
        protected Node _tooltip;
        public Node Tooltip { get { return _tooltip; } }
        /// <summary>
        /// Found by the name timerTxt under the tooltip node; the field prefix keeps it apart from
        /// the other timerTxt under mergeTimerTest.
        /// </summary>
        protected BitmapTextNode _tooltiptimerTxt;
        public BitmapTextNode TooltiptimerTxt { get { return _tooltiptimerTxt; } }
        protected BitmapTextNode _timerMinutesTxt;
        public BitmapTextNode TimerMinutesTxt { get { return _timerMinutesTxt; } }
        protected BitmapTextNode _levelTxt;
        public BitmapTextNode LevelTxt { get { return _levelTxt; } }
        protected ButtonNode _lvlUpChallengeBtn;
        public ButtonNode LvlUpChallengeBtn { get { return _lvlUpChallengeBtn; } }
        protected Node _contentType;
        public Node ContentType { get { return _contentType; } }
        protected Node _mergeTimerTest;
        public Node MergeTimerTest { get { return _mergeTimerTest; } }
        /// <summary>
        /// Also found by the name timerTxt, but the search starts at mergeTimerTest, so it resolves
        /// to a different node than the tooltip's timerTxt.
        /// </summary>
        protected BitmapTextNode _mergeTimerTesttimerTxt;
        public BitmapTextNode MergeTimerTesttimerTxt { get { return _mergeTimerTesttimerTxt; } }
        protected Node _mergeLevels;
        public Node MergeLevels { get { return _mergeLevels; } }
        protected BitmapTextNode _levelsTxt;
        public BitmapTextNode LevelsTxt { get { return _levelsTxt; } }
        protected Node _mergeGoalTxt;
        public Node MergeGoalTxt { get { return _mergeGoalTxt; } }

        /// <summary>
        /// Raised by OnlvlUpChallengeBtnClicked with no arguments; it stays null while nobody
        /// subscribes, and the handler checks for that.
        /// </summary>
        public event Action lvlUpChallengeBtnClicked;

        /// <summary>
        /// A null root throws a NullReferenceException in the base call, before any logging,
        /// because root.Game is read there.
        /// </summary>
        public PanelsLevelUpChallengeLevelUpChallenge_verticalViewBase(Node root)
                : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            // Copies the root's rectangle so the wrapper covers the same area as the content it
            // holds.
            this.BoundingRect = root.BoundingRect;
            // The root is attached before InitializeComponent runs, so if a lookup throws, the
            // root is already a child of this partly built node.
            this.AddChild(root);

            this.InitializeComponent(root);
        }
        /// <summary>
        /// Only logs and defers to the base; a subclass that overrides it must still call this so
        /// the base initialization runs.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");

            base.OnInitialize();
        }
        /// <summary>
        /// Mirrors OnInitialize: logs, then hands the work to the base class.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");

            base.OnDeinitialize();
        }

        /// <summary>
        /// Each lookup calls BfSearch on the node found just before it, in the chain root to Modes
        /// to tooltipStates to tooltip (timerTxt, timerMinutesTxt, levelTxt), and Modes to
        /// lvlUpChallengeBtn to contentType (mergeTimerTest with its timerTxt, mergeLevels with
        /// levelsTxt, mergeGoalTxt). Because every null result throws at once, no search ever runs
        /// on a null parent, and the exception message names the field, not the node name. The
        /// Clicked handler is attached last, only after every lookup has succeeded.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null)
                throw new ViewVerificationException("Can not find field _modes");
            _tooltipStates = _modes.BfSearch<Node>("tooltipStates");
            if (_tooltipStates == null)
                throw new ViewVerificationException("Can not find field _tooltipStates");
            _tooltip = _tooltipStates.BfSearch<Node>("tooltip");
            if (_tooltip == null)
                throw new ViewVerificationException("Can not find field _tooltip");
            _tooltiptimerTxt = _tooltip.BfSearch<BitmapTextNode>("timerTxt");
            if (_tooltiptimerTxt == null)
                throw new ViewVerificationException("Can not find field _tooltiptimerTxt");
            _timerMinutesTxt = _tooltip.BfSearch<BitmapTextNode>("timerMinutesTxt");
            if (_timerMinutesTxt == null)
                throw new ViewVerificationException("Can not find field _timerMinutesTxt");
            _levelTxt = _tooltip.BfSearch<BitmapTextNode>("levelTxt");
            if (_levelTxt == null)
                throw new ViewVerificationException("Can not find field _levelTxt");
            _lvlUpChallengeBtn = _modes.BfSearch<ButtonNode>("lvlUpChallengeBtn");
            if (_lvlUpChallengeBtn == null)
                throw new ViewVerificationException("Can not find field _lvlUpChallengeBtn");
            _contentType = _lvlUpChallengeBtn.BfSearch<Node>("contentType");
            if (_contentType == null)
                throw new ViewVerificationException("Can not find field _contentType");
            _mergeTimerTest = _contentType.BfSearch<Node>("mergeTimerTest");
            if (_mergeTimerTest == null)
                throw new ViewVerificationException("Can not find field _mergeTimerTest");
            _mergeTimerTesttimerTxt = _mergeTimerTest.BfSearch<BitmapTextNode>("timerTxt");
            if (_mergeTimerTesttimerTxt == null)
                throw new ViewVerificationException("Can not find field _mergeTimerTesttimerTxt");
            _mergeLevels = _contentType.BfSearch<Node>("mergeLevels");
            if (_mergeLevels == null)
                throw new ViewVerificationException("Can not find field _mergeLevels");
            _levelsTxt = _mergeLevels.BfSearch<BitmapTextNode>("levelsTxt");
            if (_levelsTxt == null)
                throw new ViewVerificationException("Can not find field _levelsTxt");
            _mergeGoalTxt = _contentType.BfSearch<Node>("mergeGoalTxt");
            if (_mergeGoalTxt == null)
                throw new ViewVerificationException("Can not find field _mergeGoalTxt");
            _lvlUpChallengeBtn.Clicked += OnlvlUpChallengeBtnClicked;
        }

        /// <summary>
        /// The lambda reads _modes when the queued call runs, not when this method runs; the log
        /// line is written on the calling thread at once.
        /// </summary>
        public void Modes_dis()
        {
            Log.Info("Sending event Modes dis");
            // A new ParamEvent is built inside the lambda, so every call sends its own event
            // object carrying the name dis.
            ContextMarshaller.MarshalAsync(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<String>("dis")));
        }
        /// <summary>
        /// With marshal true it logs and goes through ContextMarshaller.Marshal; with marshal false
        /// it neither logs nor marshals, so SendEvent runs on the calling thread.
        /// </summary>
        public void Modes_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes dis");
                ContextMarshaller.Marshal(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<String>("dis")));
            }
            else
            {
                // This branch writes no log entry, unlike the marshalled branch above it.
                _modes.StateMachine.SendEvent(new ParamEvent<String>("dis"));
            }
        }
        /// <summary>
        /// Same pattern as Modes_dis, sending hide to the Modes state machine.
        /// </summary>
        public void Modes_hide()
        {
            Log.Info("Sending event Modes hide");
            ContextMarshaller.MarshalAsync(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<String>("hide")));
        }
        /// <summary>
        /// Same switch as Modes_dis_Sync: marshal false skips both the log and ContextMarshaller.
        /// </summary>
        public void Modes_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes hide");
                ContextMarshaller.Marshal(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<String>("hide")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<String>("hide"));
            }
        }
        /// <summary>
        /// Queues show on the Modes state machine; calls made through MarshalAsync from this class
        /// are queued in the order they are made only if ContextMarshaller keeps that order.
        /// </summary>
        public void Modes_show()
        {
            Log.Info("Sending event Modes show");
            ContextMarshaller.MarshalAsync(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<String>("show")));
        }
        /// <summary>
        /// Synchronous-style variant of Modes_show using ContextMarshaller.Marshal, or a direct
        /// call when marshal is false.
        /// </summary>
        public void Modes_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes show");
                ContextMarshaller.Marshal(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<String>("show")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<String>("show"));
            }
        }

        /// <summary>
        /// Targets tooltipStates, the node found inside Modes, with the event hide_tooltip.
        /// </summary>
        public void tooltipStates_hide_tooltip()
        {
            Log.Info("Sending event tooltipStates hide_tooltip");
            ContextMarshaller.MarshalAsync(this.Game, () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<String>("hide_tooltip")));
        }
        public void tooltipStates_hide_tooltip_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltipStates hide_tooltip");
                ContextMarshaller.Marshal(this.Game, () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<String>("hide_tooltip")));
            }
            else
            {
                _tooltipStates.StateMachine.SendEvent(new ParamEvent<String>("hide_tooltip"));
            }
        }
        /// <summary>
        /// Sends show_tooltip to tooltipStates through the asynchronous path.
        /// </summary>
        public void tooltipStates_show_tooltip()
        {
            Log.Info("Sending event tooltipStates show_tooltip");
            ContextMarshaller.MarshalAsync(this.Game, () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<String>("show_tooltip")));
        }
        /// <summary>
        /// Same marshal switch as the other _Sync methods, for show_tooltip on tooltipStates.
        /// </summary>
        public void tooltipStates_show_tooltip_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltipStates show_tooltip");
                ContextMarshaller.Marshal(this.Game, () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<String>("show_tooltip")));
            }
            else
            {
                _tooltipStates.StateMachine.SendEvent(new ParamEvent<String>("show_tooltip"));
            }
        }
        /// <summary>
        /// Sends empty_tooltip to tooltipStates; like the other event names here, it is only a
        /// string, so a misspelling would not be caught at compile time.
        /// </summary>
        public void tooltipStates_empty_tooltip()
        {
            Log.Info("Sending event tooltipStates empty_tooltip");
            ContextMarshaller.MarshalAsync(this.Game, () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<String>("empty_tooltip")));
        }
        public void tooltipStates_empty_tooltip_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltipStates empty_tooltip");
                ContextMarshaller.Marshal(this.Game, () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<String>("empty_tooltip")));
            }
            else
            {
                _tooltipStates.StateMachine.SendEvent(new ParamEvent<String>("empty_tooltip"));
            }
        }

        /// <summary>
        /// The tooltip events go to the tooltip node itself, which lies one level below
        /// tooltipStates, so they reach a different state machine from the tooltipStates methods.
        /// </summary>
        public void tooltip_tooltip_one_level()
        {
            Log.Info("Sending event tooltip tooltip_one_level");
            ContextMarshaller.MarshalAsync(this.Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<String>("tooltip_one_level")));
        }
        public void tooltip_tooltip_one_level_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltip tooltip_one_level");
                ContextMarshaller.Marshal(this.Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<String>("tooltip_one_level")));
            }
            else
            {
                _tooltip.StateMachine.SendEvent(new ParamEvent<String>("tooltip_one_level"));
            }
        }
        /// <summary>
        /// Queues tooltip_timer_level on the tooltip state machine.
        /// </summary>
        public void tooltip_tooltip_timer_level()
        {
            Log.Info("Sending event tooltip tooltip_timer_level");
            ContextMarshaller.MarshalAsync(this.Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<String>("tooltip_timer_level")));
        }
        public void tooltip_tooltip_timer_level_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltip tooltip_timer_level");
                ContextMarshaller.Marshal(this.Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<String>("tooltip_timer_level")));
            }
            else
            {
                _tooltip.StateMachine.SendEvent(new ParamEvent<String>("tooltip_timer_level"));
            }
        }
        /// <summary>
        /// Queues tooltip_time_left on the tooltip state machine.
        /// </summary>
        public void tooltip_tooltip_time_left()
        {
            Log.Info("Sending event tooltip tooltip_time_left");
            ContextMarshaller.MarshalAsync(this.Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<String>("tooltip_time_left")));
        }
        public void tooltip_tooltip_time_left_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltip tooltip_time_left");
                ContextMarshaller.Marshal(this.Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<String>("tooltip_time_left")));
            }
            else
            {
                _tooltip.StateMachine.SendEvent(new ParamEvent<String>("tooltip_time_left"));
            }
        }
        /// <summary>
        /// Queues tooltip_time_end on the tooltip state machine.
        /// </summary>
        public void tooltip_tooltip_time_end()
        {
            Log.Info("Sending event tooltip tooltip_time_end");
            ContextMarshaller.MarshalAsync(this.Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<String>("tooltip_time_end")));
        }
        public void tooltip_tooltip_time_end_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltip tooltip_time_end");
                ContextMarshaller.Marshal(this.Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<String>("tooltip_time_end")));
            }
            else
            {
                _tooltip.StateMachine.SendEvent(new ParamEvent<String>("tooltip_time_end"));
            }
        }
        /// <summary>
        /// Queues tooltip_half_goal on the tooltip state machine.
        /// </summary>
        public void tooltip_tooltip_half_goal()
        {
            Log.Info("Sending event tooltip tooltip_half_goal");
            ContextMarshaller.MarshalAsync(this.Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<String>("tooltip_half_goal")));
        }
        public void tooltip_tooltip_half_goal_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltip tooltip_half_goal");
                ContextMarshaller.Marshal(this.Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<String>("tooltip_half_goal")));
            }
            else
            {
                _tooltip.StateMachine.SendEvent(new ParamEvent<String>("tooltip_half_goal"));
            }
        }
        /// <summary>
        /// Queues tooltip_default on the tooltip state machine.
        /// </summary>
        public void tooltip_tooltip_default()
        {
            Log.Info("Sending event tooltip tooltip_default");
            ContextMarshaller.MarshalAsync(this.Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<String>("tooltip_default")));
        }
        public void tooltip_tooltip_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltip tooltip_default");
                ContextMarshaller.Marshal(this.Game, () => _tooltip.StateMachine.SendEvent(new ParamEvent<String>("tooltip_default")));
            }
            else
            {
                _tooltip.StateMachine.SendEvent(new ParamEvent<String>("tooltip_default"));
            }
        }

        /// <summary>
        /// Sends play_sound to the button's own StateMachine; this is separate from the Clicked
        /// subscription made in InitializeComponent.
        /// </summary>
        public void lvlUpChallengeBtn_play_sound()
        {
            Log.Info("Sending event lvlUpChallengeBtn play_sound");
            ContextMarshaller.MarshalAsync(this.Game, () => _lvlUpChallengeBtn.StateMachine.SendEvent(new ParamEvent<String>("play_sound")));
        }
        public void lvlUpChallengeBtn_play_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event lvlUpChallengeBtn play_sound");
                ContextMarshaller.Marshal(this.Game, () => _lvlUpChallengeBtn.StateMachine.SendEvent(new ParamEvent<String>("play_sound")));
            }
            else
            {
                _lvlUpChallengeBtn.StateMachine.SendEvent(new ParamEvent<String>("play_sound"));
            }
        }
        /// <summary>
        /// Counterpart of lvlUpChallengeBtn_play_sound, sending stop_sound to the same state
        /// machine.
        /// </summary>
        public void lvlUpChallengeBtn_stop_sound()
        {
            Log.Info("Sending event lvlUpChallengeBtn stop_sound");
            ContextMarshaller.MarshalAsync(this.Game, () => _lvlUpChallengeBtn.StateMachine.SendEvent(new ParamEvent<String>("stop_sound")));
        }
        public void lvlUpChallengeBtn_stop_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event lvlUpChallengeBtn stop_sound");
                ContextMarshaller.Marshal(this.Game, () => _lvlUpChallengeBtn.StateMachine.SendEvent(new ParamEvent<String>("stop_sound")));
            }
            else
            {
                _lvlUpChallengeBtn.StateMachine.SendEvent(new ParamEvent<String>("stop_sound"));
            }
        }

        /// <summary>
        /// contentType sits under the button, so these events change the button's inner content,
        /// which holds mergeTimerTest, mergeLevels and mergeGoalTxt.
        /// </summary>
        public void contentType_goal_reached_txt()
        {
            Log.Info("Sending event contentType goal_reached_txt");
            ContextMarshaller.MarshalAsync(this.Game, () => _contentType.StateMachine.SendEvent(new ParamEvent<String>("goal_reached_txt")));
        }
        public void contentType_goal_reached_txt_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event contentType goal_reached_txt");
                ContextMarshaller.Marshal(this.Game, () => _contentType.StateMachine.SendEvent(new ParamEvent<String>("goal_reached_txt")));
            }
            else
            {
                _contentType.StateMachine.SendEvent(new ParamEvent<String>("goal_reached_txt"));
            }
        }
        /// <summary>
        /// Sends timer_to_left to contentType through MarshalAsync.
        /// </summary>
        public void contentType_timer_to_left()
        {
            Log.Info("Sending event contentType timer_to_left");
            ContextMarshaller.MarshalAsync(this.Game, () => _contentType.StateMachine.SendEvent(new ParamEvent<String>("timer_to_left")));
        }
        public void contentType_timer_to_left_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event contentType timer_to_left");
                ContextMarshaller.Marshal(this.Game, () => _contentType.StateMachine.SendEvent(new ParamEvent<String>("timer_to_left")));
            }
            else
            {
                _contentType.StateMachine.SendEvent(new ParamEvent<String>("timer_to_left"));
            }
        }
        /// <summary>
        /// Sends left_to_timer, the reverse name of timer_to_left, to contentType.
        /// </summary>
        public void contentType_left_to_timer()
        {
            Log.Info("Sending event contentType left_to_timer");
            ContextMarshaller.MarshalAsync(this.Game, () => _contentType.StateMachine.SendEvent(new ParamEvent<String>("left_to_timer")));
        }
        public void contentType_left_to_timer_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event contentType left_to_timer");
                ContextMarshaller.Marshal(this.Game, () => _contentType.StateMachine.SendEvent(new ParamEvent<String>("left_to_timer")));
            }
            else
            {
                _contentType.StateMachine.SendEvent(new ParamEvent<String>("left_to_timer"));
            }
        }
        /// <summary>
        /// Sends timer_to_left_cycle to contentType; it is a separate name from timer_to_left, so
        /// the two reach the state machine as different events.
        /// </summary>
        public void contentType_timer_to_left_cycle()
        {
            Log.Info("Sending event contentType timer_to_left_cycle");
            ContextMarshaller.MarshalAsync(this.Game, () => _contentType.StateMachine.SendEvent(new ParamEvent<String>("timer_to_left_cycle")));
        }
        public void contentType_timer_to_left_cycle_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event contentType timer_to_left_cycle");
                ContextMarshaller.Marshal(this.Game, () => _contentType.StateMachine.SendEvent(new ParamEvent<String>("timer_to_left_cycle")));
            }
            else
            {
                _contentType.StateMachine.SendEvent(new ParamEvent<String>("timer_to_left_cycle"));
            }
        }
        /// <summary>
        /// Sends left_txt to contentType through MarshalAsync.
        /// </summary>
        public void contentType_left_txt()
        {
            Log.Info("Sending event contentType left_txt");
            ContextMarshaller.MarshalAsync(this.Game, () => _contentType.StateMachine.SendEvent(new ParamEvent<String>("left_txt")));
        }
        public void contentType_left_txt_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event contentType left_txt");
                ContextMarshaller.Marshal(this.Game, () => _contentType.StateMachine.SendEvent(new ParamEvent<String>("left_txt")));
            }
            else
            {
                _contentType.StateMachine.SendEvent(new ParamEvent<String>("left_txt"));
            }
        }
        /// <summary>
        /// Sends timer_txt to contentType through MarshalAsync.
        /// </summary>
        public void contentType_timer_txt()
        {
            Log.Info("Sending event contentType timer_txt");
            ContextMarshaller.MarshalAsync(this.Game, () => _contentType.StateMachine.SendEvent(new ParamEvent<String>("timer_txt")));
        }
        public void contentType_timer_txt_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event contentType timer_txt");
                ContextMarshaller.Marshal(this.Game, () => _contentType.StateMachine.SendEvent(new ParamEvent<String>("timer_txt")));
            }
            else
            {
                _contentType.StateMachine.SendEvent(new ParamEvent<String>("timer_txt"));
            }
        }

        /// <summary>
        /// Runs on each Clicked of the button; a subclass that overrides it without calling base
        /// stops the public event from firing.
        /// </summary>
        protected virtual void OnlvlUpChallengeBtnClicked()
        {
            Log.Info("lvlUpChallengeBtnClicked");

            // Skips raising the event when there are no subscribers, which would otherwise throw a
            // NullReferenceException.
            if (lvlUpChallengeBtnClicked != null)
            {
                lvlUpChallengeBtnClicked();
            }
        }

        /// <summary>
        /// Removes the Clicked handler before base disposal, so the button no longer holds a
        /// reference to this wrapper.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            // The null check covers the case where _lvlUpChallengeBtn was never assigned.
            if (this._lvlUpChallengeBtn != null) this._lvlUpChallengeBtn.Clicked -= this.OnlvlUpChallengeBtnClicked;
            base.Dispose(disposing);
        }


        /// <summary>
        /// One static logger shared by every instance and tagged with this class; static
        /// initialization sets it before the constructor's first Log.Trace call.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<PanelsLevelUpChallengeLevelUpChallenge_verticalViewBase>();
    }
    #endregion // PanelsLevelUpChallengeLevelUpChallenge_verticalViewBase
}
