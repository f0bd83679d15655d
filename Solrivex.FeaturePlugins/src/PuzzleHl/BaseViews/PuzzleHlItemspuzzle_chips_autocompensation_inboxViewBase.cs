/*
 * Binds a loaded layout's amount and promo texts and three buttons into a view node, and forwards
 * the button clicks as C# events. The constructor adopts root as a child, takes its bounds and
 * resolves five named descendants in turn. If any one is missing, a ViewVerificationException is
 * thrown and construction fails. The close button's state machine is driven by pairs of methods
 * that send fixed string events. Each event is either queued through MarshalAsync, run through
 * Marshal, or sent directly when marshal is false. Dispose removes the three click handlers before
 * disposing the base node.
 */
using System;
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.PuzzleHl.BaseViews
{
    public class PuzzleHlItemspuzzle_chips_autocompensation_inboxViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PuzzleHlItemspuzzle_chips_autocompensation_inboxViewBase");
        protected Node _root;
        protected BitmapTextNode _amount;
        protected ButtonNode _closeBtn;
        protected ButtonNode _okBtn;
        protected ButtonNode _infoBtn;
        /// <summary>
        /// Required at bind time like the other fields, but no event or method here touches it;
        /// callers reach it through Promo.
        /// </summary>
        protected BitmapTextNode _promo;
        public Node SceneRoot => _root; 
        public BitmapTextNode Amount => _amount; 
        public ButtonNode CloseBtn => _closeBtn; 
        public ButtonNode OkBtn => _okBtn; 
        public ButtonNode InfoBtn => _infoBtn; 
        public BitmapTextNode Promo => _promo; 
        public event Action CloseBtnClicked;
        public event Action OkBtnClicked;
        /// <summary>
        /// No event exists for the promo text; only the three buttons forward clicks.
        /// </summary>
        public event Action InfoBtnClicked;
        
        /// <summary>
        /// The base Node is built from root's Game and ContentManager, so the view shares them with
        /// the layout.
        /// </summary>
        public PuzzleHlItemspuzzle_chips_autocompensation_inboxViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            // Runs last, so the root is already a child when a lookup failure throws out of the
            // constructor.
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
        /// Lookups run in field order: amount, CloseBtn, OkBtn, InfoBtn, promo. Promo is checked
        /// before any handler is bound, so a layout without it gets no click wiring at all.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _amount = _root.BfSearch<BitmapTextNode>("amount");
            if (_amount == null)
                throw new ViewVerificationException("Can not find field _amount");
            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null)
                throw new ViewVerificationException("Can not find field _closeBtn");
            _okBtn = _root.BfSearch<ButtonNode>("OkBtn");
            if (_okBtn == null)
                throw new ViewVerificationException("Can not find field _okBtn");
            _infoBtn = _root.BfSearch<ButtonNode>("InfoBtn");
            if (_infoBtn == null)
                throw new ViewVerificationException("Can not find field _infoBtn");
            _promo = _root.BfSearch<BitmapTextNode>("promo");
            if (_promo == null)
                throw new ViewVerificationException("Can not find field _promo");
            //bind events
            _closeBtn.Clicked += OnCloseBtnClicked;
            _okBtn.Clicked += OnOkBtnClicked;
            _infoBtn.Clicked += OnInfoBtnClicked;
        }

        /// <summary>
        /// Invokes in main thread asynchronous
        /// Triggers FSM event CloseBtn:hide (hide element from scene)
        /// </summary>
        public void CloseBtn_hide()
        {
            Log.Info("Sending event CloseBtn hide");
            // Queued send. _closeBtn is read when the marshalled action runs, not when this method
            // returns.
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        /// <summary>
        /// Optionally Invokes in main thread
        /// Triggers FSM event CloseBtn:hide (hide element from scene)
        /// </summary>
        /// <param name="marshal">Use marshaller</param>
        public void CloseBtn_hide_Sync(bool marshal = true)
        {
            // When marshal is false, the method bypasses ContextMarshaller and the log line and
            // sends "hide" straight to the state machine.
            if (marshal)
            {
                Log.Info("Sending event CloseBtn hide");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// Invokes in main thread asynchronous
        /// Triggers FSM event CloseBtn:up (rollback state to "up")
        /// </summary>
        public void CloseBtn_up()
        {
            Log.Info("Sending event CloseBtn up");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        /// <summary>
        /// Optionally Invokes in main thread
        /// Triggers FSM event CloseBtn:up (rollback state to "up")
        /// </summary>
        /// <param name="marshal">Use marshaller</param>
        public void CloseBtn_up_Sync(bool marshal = true)
        {
            // Same three-way choice as CloseBtn_hide_Sync, carrying "up".
            if (marshal)
            {
                Log.Info("Sending event CloseBtn up");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// Invokes in main thread asynchronous
        /// Triggers FSM event CloseBtn:click_sound_play
        /// </summary>
        public void CloseBtn_click_sound_play()
        {
            Log.Info("Sending event CloseBtn click_sound_play");
            // The sound events go to the same state machine as hide and up; their effect depends
            // on how that machine is defined.
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        /// <summary>
        /// Optionally Invokes in main thread
        /// Triggers FSM event CloseBtn:click_sound_play
        /// </summary>
        /// <param name="marshal">Use marshaller</param>
        public void CloseBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        /// <summary>
        /// Invokes in main thread asynchronous
        /// Triggers FSM event CloseBtn:click_sound_default
        /// </summary>
        public void CloseBtn_click_sound_default()
        {
            Log.Info("Sending event CloseBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        /// <summary>
        /// Optionally Invokes in main thread
        /// Triggers FSM event CloseBtn:click_sound_default
        /// </summary>
        /// <param name="marshal">Use marshaller</param>
        public void CloseBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// Override point for subclasses. CloseBtnClicked is raised only if the base method runs.
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");
            if (CloseBtnClicked != null)
            {
                CloseBtnClicked();
            }
        }

        protected virtual void OnOkBtnClicked()
        {
            Log.Info("OkBtnClicked");
            // Without subscribers, the click produces only the log entry.
            if (OkBtnClicked != null)
            {
                OkBtnClicked();
            }
        }

        protected virtual void OnInfoBtnClicked()
        {
            Log.Info("InfoBtnClicked");
            if (InfoBtnClicked != null)
            {
                InfoBtnClicked();
            }
        }

        /// <summary>
        /// The guards allow disposal even when construction stopped before a button was assigned.
        /// _promo has no handler, so nothing is undone for it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_closeBtn != null)
                _closeBtn.Clicked -= OnCloseBtnClicked;
            if (_okBtn != null)
                _okBtn.Clicked -= OnOkBtnClicked;
            if (_infoBtn != null)
                _infoBtn.Clicked -= OnInfoBtnClicked;
            // Unhooking first keeps the buttons from calling handlers on a disposed view.
            base.Dispose(disposing);
        }

    }
}
