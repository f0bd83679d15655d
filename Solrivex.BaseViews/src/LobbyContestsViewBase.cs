/*
 * Wraps a loaded scene subtree for the lobby contests screen: the constructor adopts the given
 * root node as a child, then InitializeComponent looks up twelve named nodes below it and throws
 * ViewVerificationException at the first one missing, so a constructed instance starts with every
 * field non-null. Callers drive the nodes' state machines through paired methods that each send
 * one fixed string event, either through ContextMarshaller with Game or, in the _Sync form with
 * marshal false, directly. Clicks flow the other way: each of the four buttons' Clicked is wired
 * to a protected virtual handler that logs and raises a public Action event, and Dispose unhooks
 * those four handlers.
 */
using Solrivex.Common.View;
using Pulse;
using System;

namespace Solrivex.BaseViews
{
    /// <summary>
    /// Derives from Pulse.Scene.Node, so the view is itself a scene node and the root passed to the
    /// constructor ends up as its child rather than being replaced.
    /// </summary>
    public class LobbyContestsViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// One logger shared by every instance; marshalled event sends and clicks are logged at
        /// Info, while construction, initialization and disposal are logged at Trace.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("LobbyContestsViewBase", null);

        /// <summary>
        /// The node handed to the constructor, assigned directly rather than searched for; its
        /// state machine is the target of the no_contests and contests events.
        /// </summary>
        protected Pulse.Scene.Node _root;
        /// <summary>
        /// Fields are protected, so a subclass may reassign them; the sender methods and Dispose
        /// read the field at the moment they run, so any reassignment affects them from then on.
        /// </summary>
        protected Pulse.Scene.ButtonNode _leaderBoardBtn;
        /// <summary>
        /// Found under _leaderBoardBtn, not under the root, and is itself the search base for
        /// _lvlTxt.
        /// </summary>
        protected Pulse.Scene.Node _lockTooltip;
        protected Pulse.Scene.BitmapTextNode _lvlTxt;
        /// <summary>
        /// Also found under _leaderBoardBtn, and is the search base for _levelText.
        /// </summary>
        protected Pulse.Scene.Node _lock;
        protected Pulse.Scene.BitmapTextNode _levelText;
        protected Pulse.Scene.ButtonNode _rulesBtn;
        protected Pulse.Scene.Node _appleNote;
        /// <summary>
        /// Found under _appleNote, so it can only be resolved after that lookup succeeded.
        /// </summary>
        protected Pulse.Scene.Node _treasureBoxPlaceLobby2;
        protected Pulse.Scene.Node _pageIndicatorPlace;
        protected Pulse.Scene.ButtonNode _scrollingRightBtn;
        protected Pulse.Scene.ButtonNode _scrollingLeftBtn;
        protected Pulse.Scene.Node _contestsScrollingArea;

        #region User`s components
        /// <summary>
        /// Read-only views of the fields above; no lookup happens on access, they return whatever
        /// the field holds at that moment.
        /// </summary>
        public Pulse.Scene.Node SceneRoot => _root;
        public Pulse.Scene.ButtonNode LeaderBoardBtn => _leaderBoardBtn;
        public Pulse.Scene.Node LockTooltip => _lockTooltip;
        public Pulse.Scene.BitmapTextNode LvlTxt => _lvlTxt;
        public Pulse.Scene.Node Lock => _lock;
        public Pulse.Scene.BitmapTextNode LevelText => _levelText;
        public Pulse.Scene.ButtonNode RulesBtn => _rulesBtn;
        public Pulse.Scene.Node AppleNote => _appleNote;
        public Pulse.Scene.Node TreasureBoxPlaceLobby2 => _treasureBoxPlaceLobby2;
        public Pulse.Scene.Node PageIndicatorPlace => _pageIndicatorPlace;
        public Pulse.Scene.ButtonNode ScrollingRightBtn => _scrollingRightBtn;
        public Pulse.Scene.ButtonNode ScrollingLeftBtn => _scrollingLeftBtn;
        public Pulse.Scene.Node ContestsScrollingArea => _contestsScrollingArea;

        #endregion
        #region State machine events
        /// <summary>
        /// Logs, then hands a lambda to ContextMarshaller.MarshalAsync with Game; the lambda reads
        /// _root when it runs, not when it is queued, and builds a fresh ParamEvent each time. The
        /// string must match the event name in the root's state machine exactly, since nothing here
        /// checks it.
        /// </summary>
        public void Root_no_contests()
        {
            Log.Info("Sending event Root no_contests");
            ContextMarshaller.MarshalAsync(Game, () =>
                _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("no_contests")));
        }

        /// <summary>
        /// With marshal true this differs from Root_no_contests only in calling Marshal instead of
        /// MarshalAsync. With marshal false the event is sent on the calling thread with no
        /// marshalling and no log line, so this path leaves no trace in the log.
        /// </summary>
        public void Root_no_contests_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Root no_contests");
                ContextMarshaller.Marshal(Game, () =>
                _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("no_contests")));
            }
            else
            {
                _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("no_contests"));
            }
        }

        /// <summary>
        /// Same shape as Root_no_contests; which of the two events a caller sends is the only thing
        /// that selects the root's contests or no-contests state from this class.
        /// </summary>
        public void Root_contests()
        {
            Log.Info("Sending event Root contests");
            ContextMarshaller.MarshalAsync(Game, () =>
                _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contests")));
        }

        /// <summary>
        /// Mirrors Root_no_contests_Sync: marshal false sends on the caller's thread and skips
        /// logging.
        /// </summary>
        public void Root_contests_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Root contests");
                ContextMarshaller.Marshal(Game, () =>
                _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contests")));
            }
            else
            {
                _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("contests"));
            }
        }

        /// <summary>
        /// Each leaderBoardBtn sender targets the button's own state machine; _lock and
        /// _lockTooltip are separate nodes and receive nothing from these methods.
        /// </summary>
        public void leaderBoardBtn_lock()
        {
            Log.Info("Sending event leaderBoardBtn lock");
            ContextMarshaller.MarshalAsync(Game, () =>
                _leaderBoardBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("lock")));
        }

        /// <summary>
        /// marshal true goes through ContextMarshaller.Marshal with a log line; false sends
        /// directly and silently.
        /// </summary>
        public void leaderBoardBtn_lock_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event leaderBoardBtn lock");
                ContextMarshaller.Marshal(Game, () =>
                _leaderBoardBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("lock")));
            }
            else
            {
                _leaderBoardBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("lock"));
            }
        }

        /// <summary>
        /// Sends up to the leaderboard button; the scrolling buttons accept an event with the same
        /// string, but this method reaches only _leaderBoardBtn.
        /// </summary>
        public void leaderBoardBtn_up()
        {
            Log.Info("Sending event leaderBoardBtn up");
            ContextMarshaller.MarshalAsync(Game, () =>
                _leaderBoardBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
        }

        public void leaderBoardBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event leaderBoardBtn up");
                ContextMarshaller.Marshal(Game, () =>
                _leaderBoardBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
            }
            else
            {
                _leaderBoardBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// The click_sound_play and click_sound_default strings are shared by the leaderboard,
        /// rules and both scrolling buttons, yet each method sends only to the node in its own
        /// name.
        /// </summary>
        public void leaderBoardBtn_click_sound_play()
        {
            Log.Info("Sending event leaderBoardBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () =>
                _leaderBoardBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
        }

        public void leaderBoardBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event leaderBoardBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () =>
                _leaderBoardBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _leaderBoardBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));
            }
        }

        /// <summary>
        /// Counterpart of leaderBoardBtn_click_sound_play, with the same async marshalling and
        /// logging.
        /// </summary>
        public void leaderBoardBtn_click_sound_default()
        {
            Log.Info("Sending event leaderBoardBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () =>
                _leaderBoardBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
        }

        public void leaderBoardBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event leaderBoardBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () =>
                _leaderBoardBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _leaderBoardBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// Sends to _lockTooltip, the node found under _leaderBoardBtn; the event string itself
        /// carries the lockTooltip_ prefix, which is why the method name repeats it.
        /// </summary>
        public void lockTooltip_lockTooltip_show()
        {
            Log.Info("Sending event lockTooltip lockTooltip_show");
            ContextMarshaller.MarshalAsync(Game, () =>
                _lockTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("lockTooltip_show")));
        }

        public void lockTooltip_lockTooltip_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event lockTooltip lockTooltip_show");
                ContextMarshaller.Marshal(Game, () =>
                _lockTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("lockTooltip_show")));
            }
            else
            {
                _lockTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("lockTooltip_show"));
            }
        }

        /// <summary>
        /// Counterpart of lockTooltip_lockTooltip_show, sent to the same tooltip node.
        /// </summary>
        public void lockTooltip_lockTooltip_hide()
        {
            Log.Info("Sending event lockTooltip lockTooltip_hide");
            ContextMarshaller.MarshalAsync(Game, () =>
                _lockTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("lockTooltip_hide")));
        }

        public void lockTooltip_lockTooltip_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event lockTooltip lockTooltip_hide");
                ContextMarshaller.Marshal(Game, () =>
                _lockTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("lockTooltip_hide")));
            }
            else
            {
                _lockTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("lockTooltip_hide"));
            }
        }

        /// <summary>
        /// A third tooltip event alongside show and hide; all three go to the same _lockTooltip
        /// state machine.
        /// </summary>
        public void lockTooltip_lockTooltip_empty()
        {
            Log.Info("Sending event lockTooltip lockTooltip_empty");
            ContextMarshaller.MarshalAsync(Game, () =>
                _lockTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("lockTooltip_empty")));
        }

        public void lockTooltip_lockTooltip_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event lockTooltip lockTooltip_empty");
                ContextMarshaller.Marshal(Game, () =>
                _lockTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("lockTooltip_empty")));
            }
            else
            {
                _lockTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("lockTooltip_empty"));
            }
        }

        /// <summary>
        /// Same click_sound_play string as the other buttons, routed only to _rulesBtn.
        /// </summary>
        public void RulesBtn_click_sound_play()
        {
            Log.Info("Sending event RulesBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () =>
                _rulesBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
        }

        public void RulesBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event RulesBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () =>
                _rulesBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _rulesBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));
            }
        }

        /// <summary>
        /// Counterpart of RulesBtn_click_sound_play on the same rules button.
        /// </summary>
        public void RulesBtn_click_sound_default()
        {
            Log.Info("Sending event RulesBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () =>
                _rulesBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
        }

        public void RulesBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event RulesBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () =>
                _rulesBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _rulesBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// Reaches only _appleNote's state machine; _treasureBoxPlaceLobby2 inside it gets no event
        /// from this class.
        /// </summary>
        public void AppleNote_show()
        {
            Log.Info("Sending event AppleNote show");
            ContextMarshaller.MarshalAsync(Game, () =>
                _appleNote.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show")));
        }

        public void AppleNote_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event AppleNote show");
                ContextMarshaller.Marshal(Game, () =>
                _appleNote.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show")));
            }
            else
            {
                _appleNote.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show"));
            }
        }

        /// <summary>
        /// Counterpart of AppleNote_show; with marshal false on the _Sync form it runs on the
        /// caller's thread without logging.
        /// </summary>
        public void AppleNote_hide()
        {
            Log.Info("Sending event AppleNote hide");
            ContextMarshaller.MarshalAsync(Game, () =>
                _appleNote.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
        }

        public void AppleNote_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event AppleNote hide");
                ContextMarshaller.Marshal(Game, () =>
                _appleNote.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
            }
            else
            {
                _appleNote.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// Both scrolling buttons accept dis and up under the same strings, but sending to the
        /// right button leaves the left one's state untouched, so each side must be updated on its
        /// own.
        /// </summary>
        public void ScrollingRightBtn_dis()
        {
            Log.Info("Sending event ScrollingRightBtn dis");
            ContextMarshaller.MarshalAsync(Game, () =>
                _scrollingRightBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
        }

        public void ScrollingRightBtn_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ScrollingRightBtn dis");
                ContextMarshaller.Marshal(Game, () =>
                _scrollingRightBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
            }
            else
            {
                _scrollingRightBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
            }
        }

        /// <summary>
        /// Sends up to the right scrolling button only; the left button has its own
        /// ScrollingLeftBtn_up.
        /// </summary>
        public void ScrollingRightBtn_up()
        {
            Log.Info("Sending event ScrollingRightBtn up");
            ContextMarshaller.MarshalAsync(Game, () =>
                _scrollingRightBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
        }

        public void ScrollingRightBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ScrollingRightBtn up");
                ContextMarshaller.Marshal(Game, () =>
                _scrollingRightBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
            }
            else
            {
                _scrollingRightBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// Same click-sound event pair as the other buttons, sent only to _scrollingRightBtn.
        /// </summary>
        public void ScrollingRightBtn_click_sound_play()
        {
            Log.Info("Sending event ScrollingRightBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () =>
                _scrollingRightBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
        }

        public void ScrollingRightBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ScrollingRightBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () =>
                _scrollingRightBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _scrollingRightBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));
            }
        }

        public void ScrollingRightBtn_click_sound_default()
        {
            Log.Info("Sending event ScrollingRightBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () =>
                _scrollingRightBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
        }

        public void ScrollingRightBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ScrollingRightBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () =>
                _scrollingRightBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _scrollingRightBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// Left-hand counterpart of ScrollingRightBtn_dis; to change both buttons a caller must
        /// send to each.
        /// </summary>
        public void ScrollingLeftBtn_dis()
        {
            Log.Info("Sending event ScrollingLeftBtn dis");
            ContextMarshaller.MarshalAsync(Game, () =>
                _scrollingLeftBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
        }

        public void ScrollingLeftBtn_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ScrollingLeftBtn dis");
                ContextMarshaller.Marshal(Game, () =>
                _scrollingLeftBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
            }
            else
            {
                _scrollingLeftBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
            }
        }

        /// <summary>
        /// Sends up to the left scrolling button only.
        /// </summary>
        public void ScrollingLeftBtn_up()
        {
            Log.Info("Sending event ScrollingLeftBtn up");
            ContextMarshaller.MarshalAsync(Game, () =>
                _scrollingLeftBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
        }

        public void ScrollingLeftBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ScrollingLeftBtn up");
                ContextMarshaller.Marshal(Game, () =>
                _scrollingLeftBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
            }
            else
            {
                _scrollingLeftBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// Click-sound event for _scrollingLeftBtn, marshalled asynchronously like the others.
        /// </summary>
        public void ScrollingLeftBtn_click_sound_play()
        {
            Log.Info("Sending event ScrollingLeftBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () =>
                _scrollingLeftBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
        }

        public void ScrollingLeftBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ScrollingLeftBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () =>
                _scrollingLeftBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _scrollingLeftBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));
            }
        }

        /// <summary>
        /// Last of the sender pairs; it and its _Sync form follow the same marshal rules as every
        /// method above.
        /// </summary>
        public void ScrollingLeftBtn_click_sound_default()
        {
            Log.Info("Sending event ScrollingLeftBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () =>
                _scrollingLeftBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
        }

        public void ScrollingLeftBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ScrollingLeftBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () =>
                _scrollingLeftBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _scrollingLeftBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));
            }
        }
        #endregion

        #region Events
        /// <summary>
        /// Raised only by the On...Clicked handlers below, which run when the matching button's
        /// Clicked fires; the Action type carries no arguments, so a subscriber cannot tell which
        /// view raised it unless it captured that itself.
        /// </summary>
        public event Action leaderBoardBtnClicked;
        public event Action RulesBtnClicked;
        public event Action ScrollingRightBtnClicked;
        public event Action ScrollingLeftBtnClicked;

        /// <summary>
        /// Logs, then invokes the event only when it has subscribers, so a click with none is
        /// logged and otherwise dropped. An override that skips base loses both the log line and
        /// the public event.
        /// </summary>
        protected virtual void OnleaderBoardBtnClicked()
        {
            Log.Info("leaderBoardBtnClicked");
            if (leaderBoardBtnClicked != null)
            {
                leaderBoardBtnClicked();
            }
        }

        /// <summary>
        /// Same pattern for the rules button: log, then invoke RulesBtnClicked if anything
        /// subscribed.
        /// </summary>
        protected virtual void OnRulesBtnClicked()
        {
            Log.Info("RulesBtnClicked");
            if (RulesBtnClicked != null)
            {
                RulesBtnClicked();
            }
        }

        /// <summary>
        /// Raised from _scrollingRightBtn.Clicked; the view does not scroll anything itself, it
        /// only forwards the click.
        /// </summary>
        protected virtual void OnScrollingRightBtnClicked()
        {
            Log.Info("ScrollingRightBtnClicked");
            if (ScrollingRightBtnClicked != null)
            {
                ScrollingRightBtnClicked();
            }
        }

        /// <summary>
        /// Raised from _scrollingLeftBtn.Clicked, with the same log-then-invoke behaviour.
        /// </summary>
        protected virtual void OnScrollingLeftBtnClicked()
        {
            Log.Info("ScrollingLeftBtnClicked");
            if (ScrollingLeftBtnClicked != null)
            {
                ScrollingLeftBtnClicked();
            }
        }

        #endregion

        /// <summary>
        /// Builds the base node from the root's Game and ContentManager, so the view shares both
        /// with the subtree it wraps.
        /// </summary>
        public LobbyContestsViewBase(Pulse.Scene.Node root) : 
            base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            // Copies the root's bounds so the wrapping node covers the same area as its single
            // child.
            BoundingRect = root.BoundingRect;
            // The root is attached before any lookup; if InitializeComponent then throws, the
            // exception leaves the constructor and no instance is returned to the caller.
            AddChild(root);

            // Must run last: it fills every field and subscribes to button clicks, and may throw
            // ViewVerificationException.
            InitializeComponent(root);
        }
        #region Abstract and virtual methods
        /// <summary>
        /// Adds only a trace line and defers to the base class.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");

            base.OnInitialize();
        }

        /// <summary>
        /// Adds only a trace line; the click handlers are removed in Dispose, not here.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");

            base.OnDeinitialize();
        }
        #endregion

        #region Verification and initialization methods
        /// <summary>
        /// Lookups run in a fixed order where each nested one searches inside a node found earlier,
        /// so its parent must be found and null-checked first; lockTooltip, lvlTxt, Lock, LevelText
        /// and TreasureBoxPlaceLobby2 are found that way. Each field is assigned before its check,
        /// so a throw leaves earlier fields set. Click handlers are attached only after all twelve
        /// lookups pass, so a failed verification leaves no subscriptions behind.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root;
            _leaderBoardBtn = _root.BfSearch<Pulse.Scene.ButtonNode>("leaderBoardBtn");
            if (_leaderBoardBtn == null) throw new ViewVerificationException("Can not find field _leaderBoardBtn");
            _lockTooltip = _leaderBoardBtn.BfSearch<Pulse.Scene.Node>("lockTooltip");
            if (_lockTooltip == null) throw new ViewVerificationException("Can not find field _lockTooltip");
            _lvlTxt = _lockTooltip.BfSearch<Pulse.Scene.BitmapTextNode>("lvlTxt");
            if (_lvlTxt == null) throw new ViewVerificationException("Can not find field _lvlTxt");
            _lock = _leaderBoardBtn.BfSearch<Pulse.Scene.Node>("Lock");
            if (_lock == null) throw new ViewVerificationException("Can not find field _lock");
            _levelText = _lock.BfSearch<Pulse.Scene.BitmapTextNode>("LevelText");
            if (_levelText == null) throw new ViewVerificationException("Can not find field _levelText");
            _rulesBtn = _root.BfSearch<Pulse.Scene.ButtonNode>("RulesBtn");
            if (_rulesBtn == null) throw new ViewVerificationException("Can not find field _rulesBtn");
            _appleNote = _root.BfSearch<Pulse.Scene.Node>("AppleNote");
            if (_appleNote == null) throw new ViewVerificationException("Can not find field _appleNote");
            _treasureBoxPlaceLobby2 = _appleNote.BfSearch<Pulse.Scene.Node>("TreasureBoxPlaceLobby2");
            if (_treasureBoxPlaceLobby2 == null) throw new ViewVerificationException("Can not find field _treasureBoxPlaceLobby2");
            _pageIndicatorPlace = _root.BfSearch<Pulse.Scene.Node>("PageIndicatorPlace");
            if (_pageIndicatorPlace == null) throw new ViewVerificationException("Can not find field _pageIndicatorPlace");
            _scrollingRightBtn = _root.BfSearch<Pulse.Scene.ButtonNode>("ScrollingRightBtn");
            if (_scrollingRightBtn == null) throw new ViewVerificationException("Can not find field _scrollingRightBtn");
            _scrollingLeftBtn = _root.BfSearch<Pulse.Scene.ButtonNode>("ScrollingLeftBtn");
            if (_scrollingLeftBtn == null) throw new ViewVerificationException("Can not find field _scrollingLeftBtn");
            _contestsScrollingArea = _root.BfSearch<Pulse.Scene.Node>("ContestsScrollingArea");
            if (_contestsScrollingArea == null) throw new ViewVerificationException("Can not find field _contestsScrollingArea");

            _leaderBoardBtn.Clicked += OnleaderBoardBtnClicked;
            _rulesBtn.Clicked += OnRulesBtnClicked;
            _scrollingRightBtn.Clicked += OnScrollingRightBtnClicked;
            _scrollingLeftBtn.Clicked += OnScrollingLeftBtnClicked;
        }

        #endregion
        #region IDispose
        /// <summary>
        /// Unhooks the same four handler methods that InitializeComponent attached; subscribers to
        /// the public events are not cleared.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");


            // The null checks let Dispose run even when a field was never assigned or a subclass
            // set it to null.
            if (_leaderBoardBtn != null) _leaderBoardBtn.Clicked -= OnleaderBoardBtnClicked;
            if (_rulesBtn != null) _rulesBtn.Clicked -= OnRulesBtnClicked;
            if (_scrollingRightBtn != null) _scrollingRightBtn.Clicked -= OnScrollingRightBtnClicked;
            if (_scrollingLeftBtn != null) _scrollingLeftBtn.Clicked -= OnScrollingLeftBtnClicked;

            // Called after the unsubscriptions, so no click can reach these handlers while the
            // base class tears the node down.
            base.Dispose(disposing);
        }
        #endregion
    }
}
