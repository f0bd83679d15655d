/*
 * Wraps the scene subtree of the popup shown at the end of a round, holding a spin button with a
 * nested progress bar, two text fields and a round indicator node. Construction adopts the root,
 * copies its bounds and resolves every control, throwing ViewVerificationException on the first
 * one missing. The popup is driven by string events: show and hide go to the Modes state machine,
 * while round_1, round_2 and round_3 go to the separate state machine of the round node. A spin
 * button click is re-raised as spinBtnClicked.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using System;

namespace Solrivex.FeaturePlugins.CloverChase.BaseViews
{
    public class CloverChasePopupsCloverEndRoundViewBase : Node
    {
        protected Node _root;
        protected Node _modes;
        protected ButtonNode _spinBtn;
        protected ProgressBarNode _btn_progress;
        protected BitmapTextNode _fsValue;
        protected BitmapTextNode _roundValue;
        /// <summary>
        /// The round node's state machine is separate from that of Modes, so the round shown and
        /// the popup's visibility are set by different calls.
        /// </summary>
        protected Node _round;

        public Node SceneRoot { get { return _root; } }
        public Node Modes { get { return _modes; } }
        public ButtonNode SpinBtn { get { return _spinBtn; } }
        public ProgressBarNode Btn_progress { get { return _btn_progress; } }
        public BitmapTextNode FsValue { get { return _fsValue; } }
        public BitmapTextNode RoundValue { get { return _roundValue; } }
        public Node Round { get { return _round; } }

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("CloverChasePopupsCloverEndRoundViewBase");

        /// <summary>
        /// The root must come from a loaded scene, because Game and ContentManager for the base
        /// Node are read from it before any lookup runs.
        /// </summary>
        public CloverChasePopupsCloverEndRoundViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;

            AddChild(root);
            InitializeComponent(root);
        }

        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// The progress bar is looked up under _spinBtn, so it has to be nested in the spin button.
        /// All other controls are looked up under _modes. A failure at any step throws before the
        /// click handler is attached.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
            _spinBtn = _modes.BfSearch<ButtonNode>("spinBtn");
            if (_spinBtn == null) throw new ViewVerificationException("Can not find field _spinBtn");
            _btn_progress = _spinBtn.BfSearch<ProgressBarNode>("btn_progress");
            if (_btn_progress == null) throw new ViewVerificationException("Can not find field _btn_progress");
            _fsValue = _modes.BfSearch<BitmapTextNode>("fsValue");
            if (_fsValue == null) throw new ViewVerificationException("Can not find field _fsValue");
            _roundValue = _modes.BfSearch<BitmapTextNode>("roundValue");
            if (_roundValue == null) throw new ViewVerificationException("Can not find field _roundValue");
            _round = _modes.BfSearch<Node>("round");
            if (_round == null) throw new ViewVerificationException("Can not find field _round");

            _spinBtn.Clicked += OnspinBtnClicked;
        }

        /// <summary>
        /// The event goes through ContextMarshaller.MarshalAsync with the Game and is not sent to
        /// the Modes state machine straight from the caller's thread.
        /// </summary>
        public void Modes_hide()
        {
            Log.Info("Sending event Modes hide");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        /// <summary>
        /// With marshal set to false, the event is sent directly on the current thread and nothing
        /// is logged. That path only suits callers already running in the game context.
        /// </summary>
        public void Modes_hide_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes hide");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        public void Modes_show()
        {
            Log.Info("Sending event Modes show");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }

        public void Modes_show_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes show");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }

        /// <summary>
        /// Each round method sends exactly one event name to the round node. For round 2 of a
        /// series, a caller uses this method, or its Sync twin, and never sends the raw string
        /// itself.
        /// </summary>
        public void round_round_2()
        {
            Log.Info("Sending event round round_2");
            ContextMarshaller.MarshalAsync(Game, () => _round.StateMachine.SendEvent(new ParamEvent<string>("round_2")));
        }

        /// <summary>
        /// Passing false bypasses ContextMarshaller, so the round state machine is touched on
        /// whatever thread calls this.
        /// </summary>
        public void round_round_2_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event round round_2");
                ContextMarshaller.Marshal(Game, () => _round.StateMachine.SendEvent(new ParamEvent<string>("round_2")));
            }
            else
            {
                _round.StateMachine.SendEvent(new ParamEvent<string>("round_2"));
            }
        }

        public void round_round_3()
        {
            Log.Info("Sending event round round_3");
            ContextMarshaller.MarshalAsync(Game, () => _round.StateMachine.SendEvent(new ParamEvent<string>("round_3")));
        }

        public void round_round_3_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event round round_3");
                ContextMarshaller.Marshal(Game, () => _round.StateMachine.SendEvent(new ParamEvent<string>("round_3")));
            }
            else
            {
                _round.StateMachine.SendEvent(new ParamEvent<string>("round_3"));
            }
        }

        /// <summary>
        /// Round 1 is declared after rounds 2 and 3, but the declaration order has no effect. Each
        /// method stands alone and shares no state with the others.
        /// </summary>
        public void round_round_1()
        {
            Log.Info("Sending event round round_1");
            ContextMarshaller.MarshalAsync(Game, () => _round.StateMachine.SendEvent(new ParamEvent<string>("round_1")));
        }

        public void round_round_1_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event round round_1");
                ContextMarshaller.Marshal(Game, () => _round.StateMachine.SendEvent(new ParamEvent<string>("round_1")));
            }
            else
            {
                _round.StateMachine.SendEvent(new ParamEvent<string>("round_1"));
            }
        }

        public event Action spinBtnClicked;

        /// <summary>
        /// The null check means a click with no subscribers produces only the log entry. Overrides
        /// that skip base also suppress spinBtnClicked.
        /// </summary>
        protected virtual void OnspinBtnClicked()
        {
            Log.Info("spinBtnClicked");
            if (spinBtnClicked != null)
            {
                spinBtnClicked.Invoke();
            }
        }

        /// <summary>
        /// The field is checked for null before the handler is removed, and the base node is
        /// disposed last.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_spinBtn != null) _spinBtn.Clicked -= OnspinBtnClicked;
            base.Dispose(disposing);
        }
    }
}
