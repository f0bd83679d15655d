/*
 * Wraps a loaded scene tree as a view for an auto-spin panel that holds one unlimited button and
 * five numbered buttons. The constructor attaches the given root as a child. InitializeComponent
 * then finds the panel under that root and each button under the panel, throwing
 * ViewVerificationException if any is missing. It also hooks each button's Clicked to a virtual
 * handler that re-raises a public Action event. Callers change visuals through methods that send
 * named string events to the panel's or a button's state machine, either through ContextMarshaller
 * or directly, and Dispose detaches the click handlers before base disposal.
 */
using System;
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

#pragma warning disable 1591

namespace Solrivex.BaseViews.Panels.Hud
{
    /// <summary>
    /// PanelsHudHud_verticalAutoSpinPanelViewBase
    /// </summary>
    public class PanelsHudHud_verticalAutoSpinPanelViewBase : Node
    {

        #region Logger

        /// <summary>
        /// Object for logging util
        /// </summary>
        static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PanelsHudHud_verticalAutoSpinPanelViewBase");

        #endregion



        #region Private fields

        /// <summary>
        /// Root node "ScreenAlignmentNode"
        /// </summary>
        protected ScreenAlignmentNode _root;

        /// <summary>
        /// "AutoSpinPanel"
        /// </summary>
        protected Node _autoSpinPanel;

        /// <summary>
        /// "AutoSpinBtnUnlim"
        /// </summary>
        protected ButtonNode _autoSpinBtnUnlim;

        /// <summary>
        /// "AutoSpinBtn_0"
        /// </summary>
        protected ButtonNode _autoSpinBtn_0;

        /// <summary>
        /// "AutoSpinBtn_1"
        /// </summary>
        protected ButtonNode _autoSpinBtn_1;

        /// <summary>
        /// "AutoSpinBtn_2"
        /// </summary>
        protected ButtonNode _autoSpinBtn_2;

        /// <summary>
        /// "AutoSpinBtn_3"
        /// </summary>
        protected ButtonNode _autoSpinBtn_3;

        /// <summary>
        /// "AutoSpinBtn_4"
        /// </summary>
        protected ButtonNode _autoSpinBtn_4;

        #endregion

        #region Public fields

        /// <summary>
        /// Returns the node passed to the constructor, held as a ScreenAlignmentNode by the cast in
        /// InitializeComponent, so it is the same object attached as this view's child.
        /// </summary>
        public ScreenAlignmentNode SceneRoot => _root;

        /// <summary>
        /// "AutoSpinPanel"
        /// </summary>
        public Node AutoSpinPanel => _autoSpinPanel;

        /// <summary>
        /// "AutoSpinBtnUnlim"
        /// </summary>
        public ButtonNode AutoSpinBtnUnlim => _autoSpinBtnUnlim;

        /// <summary>
        /// "AutoSpinBtn_0"
        /// </summary>
        public ButtonNode AutoSpinBtn_0 => _autoSpinBtn_0;

        /// <summary>
        /// "AutoSpinBtn_1"
        /// </summary>
        public ButtonNode AutoSpinBtn_1 => _autoSpinBtn_1;

        /// <summary>
        /// "AutoSpinBtn_2"
        /// </summary>
        public ButtonNode AutoSpinBtn_2 => _autoSpinBtn_2;

        /// <summary>
        /// "AutoSpinBtn_3"
        /// </summary>
        public ButtonNode AutoSpinBtn_3 => _autoSpinBtn_3;

        /// <summary>
        /// "AutoSpinBtn_4"
        /// </summary>
        public ButtonNode AutoSpinBtn_4 => _autoSpinBtn_4;

        #endregion


        #region Events

        /// <summary>
        /// Each of these six events is raised only from its matching On...Clicked handler, which
        /// InitializeComponent hooks to the matching button's Clicked. With no subscribers, a click
        /// only writes a log entry.
        /// </summary>
        public event Action AutoSpinBtnUnlimClicked;
        public event Action AutoSpinBtn_0Clicked;
        public event Action AutoSpinBtn_1Clicked;
        public event Action AutoSpinBtn_2Clicked;
        public event Action AutoSpinBtn_3Clicked;
        public event Action AutoSpinBtn_4Clicked;
        #endregion

        #region Constructor

        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="root"></param>
        public PanelsHudHud_verticalAutoSpinPanelViewBase(Node root)
        : base(root.Game, root.ContentManager)
        {
            // Everything below depends on root being non-null: the base constructor call already
            // read root.Game and root.ContentManager, so the wrapper and the wrapped tree share
            // them.
            Log.Trace("Constructor");
            // Assigned once here from the root; nothing in this class updates BoundingRect
            // afterward if the root's rectangle changes.
            BoundingRect = root.BoundingRect;
            // The root joins this node's children before any lookup runs, so the searches in
            // InitializeComponent work on a tree already attached to the wrapper.
            AddChild(root);
            // Must run before any public member is used, because every property, state-machine
            // method and click handler reads fields that are set only there. It throws
            // ViewVerificationException for a missing node, or InvalidCastException if root is not
            // a ScreenAlignmentNode, so a mismatched scene fails when the view is built rather
            // than at first use.
            InitializeComponent(root);
        }

        #endregion

        #region Lifecycle

        /// <summary>
        /// OnInitialize
        /// </summary>
        protected override void OnInitialize()
        {
            // Adds only a trace entry; the base call keeps the Node lifecycle running, and
            // dropping it would skip whatever the base class does on initialize.
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        /// <summary>
        /// OnDeinitialize
        /// </summary>
        protected override void OnDeinitialize()
        {
            // Mirrors OnInitialize with logging plus the base call. The click handlers are not
            // detached here; that happens in Dispose.
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        #endregion

        #region Fields searching

        /// <summary>
        /// Resolves fields in a fixed order. The panel is searched from the root, then each button
        /// is searched starting from the panel rather than the root, so the panel lookup must come
        /// first. Each missing node throws ViewVerificationException naming its field. All Clicked
        /// subscriptions come after the last check, so a failure leaves no handlers attached,
        /// though fields assigned before the failing lookup keep their values.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = (ScreenAlignmentNode) root;
            _autoSpinPanel = _root.BfSearch<Node>("AutoSpinPanel");
            if (_autoSpinPanel == null)
                throw new ViewVerificationException("Can not find field _autoSpinPanel");
            _autoSpinBtnUnlim = _autoSpinPanel.BfSearch<ButtonNode>("AutoSpinBtnUnlim");
            if (_autoSpinBtnUnlim == null)
                throw new ViewVerificationException("Can not find field _autoSpinBtnUnlim");
            _autoSpinBtn_0 = _autoSpinPanel.BfSearch<ButtonNode>("AutoSpinBtn_0");
            if (_autoSpinBtn_0 == null)
                throw new ViewVerificationException("Can not find field _autoSpinBtn_0");
            _autoSpinBtn_1 = _autoSpinPanel.BfSearch<ButtonNode>("AutoSpinBtn_1");
            if (_autoSpinBtn_1 == null)
                throw new ViewVerificationException("Can not find field _autoSpinBtn_1");
            _autoSpinBtn_2 = _autoSpinPanel.BfSearch<ButtonNode>("AutoSpinBtn_2");
            if (_autoSpinBtn_2 == null)
                throw new ViewVerificationException("Can not find field _autoSpinBtn_2");
            _autoSpinBtn_3 = _autoSpinPanel.BfSearch<ButtonNode>("AutoSpinBtn_3");
            if (_autoSpinBtn_3 == null)
                throw new ViewVerificationException("Can not find field _autoSpinBtn_3");
            _autoSpinBtn_4 = _autoSpinPanel.BfSearch<ButtonNode>("AutoSpinBtn_4");
            if (_autoSpinBtn_4 == null)
                throw new ViewVerificationException("Can not find field _autoSpinBtn_4");

            _autoSpinBtnUnlim.Clicked += OnAutoSpinBtnUnlimClicked;
            _autoSpinBtn_0.Clicked += OnAutoSpinBtn_0Clicked;
            _autoSpinBtn_1.Clicked += OnAutoSpinBtn_1Clicked;
            _autoSpinBtn_2.Clicked += OnAutoSpinBtn_2Clicked;
            _autoSpinBtn_3.Clicked += OnAutoSpinBtn_3Clicked;
            _autoSpinBtn_4.Clicked += OnAutoSpinBtn_4Clicked;
        }

        #endregion


        #region State machine events

        /// <summary>
        /// Transition 'auto_spin_panel_show'
        /// </summary>
        public void AutoSpinPanel_auto_spin_panel_show()
        {
            // Logs, then hands the send to ContextMarshaller.MarshalAsync with Game, offering no
            // direct path the way the _Sync form does. The lambda reads _autoSpinPanel when the
            // marshaller invokes it, not at this call.
            Log.Info("Sending event AutoSpinPanel auto_spin_panel_show");
            // The literal 'auto_spin_panel_show' is all that identifies the transition to the
            // state machine. The _Sync method below repeats it, so a change to the event name must
            // be made in both places.
            ContextMarshaller.MarshalAsync(Game, () => _autoSpinPanel.StateMachine.SendEvent(new ParamEvent<string>("auto_spin_panel_show")));
        }

        /// <summary>
        /// Transition 'auto_spin_panel_show' 
        /// marshal - call AutoSpinPanel auto_spin_panel_show in main thread? 
        ///  Set to false if need to avoid blocking UI!
        /// </summary>
        public void AutoSpinPanel_auto_spin_panel_show_Sync(bool marshal = true)
        {
            // marshal defaults to true, so a call with no argument takes the Marshal path. Passing
            // false skips both the marshaller and the log line, and calls SendEvent synchronously
            // on the caller's thread.
            if (marshal)
            {
                Log.Info("Sending event AutoSpinPanel auto_spin_panel_show");
                // Uses ContextMarshaller.Marshal instead of MarshalAsync; with marshal true, that
                // call is the only difference from the method above.
                ContextMarshaller.Marshal(Game, () => _autoSpinPanel.StateMachine.SendEvent(new ParamEvent<string>("auto_spin_panel_show")));
                // This return keeps the event from also being sent directly after the marshalled
                // send, which would deliver it twice.
                return;
            }
            // The unmarshalled path writes no log entry, so sends made this way never appear in
            // the Info log.
            _autoSpinPanel.StateMachine.SendEvent(new ParamEvent<string>("auto_spin_panel_show"));
        }

        /// <summary>
        /// Transition 'auto_spin_panel_show_unlim'
        /// </summary>
        public void AutoSpinPanel_auto_spin_panel_show_unlim()
        {
            // Same shape as the show pair but sends 'auto_spin_panel_show_unlim'; the panel has
            // distinct show and hide event names for the unlimited case.
            Log.Info("Sending event AutoSpinPanel auto_spin_panel_show_unlim");
            ContextMarshaller.MarshalAsync(Game, () => _autoSpinPanel.StateMachine.SendEvent(new ParamEvent<string>("auto_spin_panel_show_unlim")));
        }

        /// <summary>
        /// Transition 'auto_spin_panel_show_unlim' 
        /// marshal - call AutoSpinPanel auto_spin_panel_show_unlim in main thread? 
        ///  Set to false if need to avoid blocking UI!
        /// </summary>
        public void AutoSpinPanel_auto_spin_panel_show_unlim_Sync(bool marshal = true)
        {
            // Choosing marshal here follows the same rule as the other _Sync methods: true goes
            // through Marshal with logging, false sends directly without it.
            if (marshal)
            {
                Log.Info("Sending event AutoSpinPanel auto_spin_panel_show_unlim");
                ContextMarshaller.Marshal(Game, () => _autoSpinPanel.StateMachine.SendEvent(new ParamEvent<string>("auto_spin_panel_show_unlim")));
                return;
            }
            _autoSpinPanel.StateMachine.SendEvent(new ParamEvent<string>("auto_spin_panel_show_unlim"));
        }

        /// <summary>
        /// Transition 'auto_spin_panel_default'
        /// </summary>
        public void AutoSpinPanel_auto_spin_panel_default()
        {
            // Sends 'auto_spin_panel_default' through MarshalAsync; the lambda again reads the
            // field only when invoked.
            Log.Info("Sending event AutoSpinPanel auto_spin_panel_default");
            ContextMarshaller.MarshalAsync(Game, () => _autoSpinPanel.StateMachine.SendEvent(new ParamEvent<string>("auto_spin_panel_default")));
        }

        /// <summary>
        /// Transition 'auto_spin_panel_default' 
        /// marshal - call AutoSpinPanel auto_spin_panel_default in main thread? 
        ///  Set to false if need to avoid blocking UI!
        /// </summary>
        public void AutoSpinPanel_auto_spin_panel_default_Sync(bool marshal = true)
        {
            // Same branch structure as the other _Sync methods, with 'auto_spin_panel_default' as
            // the event string in both branches.
            if (marshal)
            {
                Log.Info("Sending event AutoSpinPanel auto_spin_panel_default");
                ContextMarshaller.Marshal(Game, () => _autoSpinPanel.StateMachine.SendEvent(new ParamEvent<string>("auto_spin_panel_default")));
                return;
            }
            _autoSpinPanel.StateMachine.SendEvent(new ParamEvent<string>("auto_spin_panel_default"));
        }

        /// <summary>
        /// Transition 'auto_spin_panel_hide'
        /// </summary>
        public void AutoSpinPanel_auto_spin_panel_hide()
        {
            // Sends 'auto_spin_panel_hide' through MarshalAsync after logging.
            Log.Info("Sending event AutoSpinPanel auto_spin_panel_hide");
            ContextMarshaller.MarshalAsync(Game, () => _autoSpinPanel.StateMachine.SendEvent(new ParamEvent<string>("auto_spin_panel_hide")));
        }

        /// <summary>
        /// Transition 'auto_spin_panel_hide' 
        /// marshal - call AutoSpinPanel auto_spin_panel_hide in main thread? 
        ///  Set to false if need to avoid blocking UI!
        /// </summary>
        public void AutoSpinPanel_auto_spin_panel_hide_Sync(bool marshal = true)
        {
            // With marshal false, 'auto_spin_panel_hide' goes straight to the panel's state
            // machine on the calling thread, without logging.
            if (marshal)
            {
                Log.Info("Sending event AutoSpinPanel auto_spin_panel_hide");
                ContextMarshaller.Marshal(Game, () => _autoSpinPanel.StateMachine.SendEvent(new ParamEvent<string>("auto_spin_panel_hide")));
                return;
            }
            _autoSpinPanel.StateMachine.SendEvent(new ParamEvent<string>("auto_spin_panel_hide"));
        }

        /// <summary>
        /// Transition 'auto_spin_panel_hide_unlim'
        /// </summary>
        public void AutoSpinPanel_auto_spin_panel_hide_unlim()
        {
            // Sends 'auto_spin_panel_hide_unlim', the hide counterpart of show_unlim, through
            // MarshalAsync.
            Log.Info("Sending event AutoSpinPanel auto_spin_panel_hide_unlim");
            ContextMarshaller.MarshalAsync(Game, () => _autoSpinPanel.StateMachine.SendEvent(new ParamEvent<string>("auto_spin_panel_hide_unlim")));
        }

        /// <summary>
        /// Transition 'auto_spin_panel_hide_unlim' 
        /// marshal - call AutoSpinPanel auto_spin_panel_hide_unlim in main thread? 
        ///  Set to false if need to avoid blocking UI!
        /// </summary>
        public void AutoSpinPanel_auto_spin_panel_hide_unlim_Sync(bool marshal = true)
        {
            // The log text and event string match the async form above, so both forms look the
            // same in the Info log when marshal is true.
            if (marshal)
            {
                Log.Info("Sending event AutoSpinPanel auto_spin_panel_hide_unlim");
                ContextMarshaller.Marshal(Game, () => _autoSpinPanel.StateMachine.SendEvent(new ParamEvent<string>("auto_spin_panel_hide_unlim")));
                return;
            }
            _autoSpinPanel.StateMachine.SendEvent(new ParamEvent<string>("auto_spin_panel_hide_unlim"));
        }

        /// <summary>
        /// Transition 'click_sound_play'
        /// </summary>
        public void AutoSpinBtnUnlim_click_sound_play()
        {
            // From here the methods target a button's own state machine instead of the panel's.
            // Every button uses the same two event names, click_sound_play and
            // click_sound_default, so the target is chosen only by which button field the lambda
            // reads.
            Log.Info("Sending event AutoSpinBtnUnlim click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _autoSpinBtnUnlim.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        /// <summary>
        /// Transition 'click_sound_play' 
        /// marshal - call AutoSpinBtnUnlim click_sound_play in main thread? 
        ///  Set to false if need to avoid blocking UI!
        /// </summary>
        public void AutoSpinBtnUnlim_click_sound_play_Sync(bool marshal = true)
        {
            // Same marshal rule, aimed at _autoSpinBtnUnlim.StateMachine instead of the panel.
            if (marshal)
            {
                Log.Info("Sending event AutoSpinBtnUnlim click_sound_play");
                ContextMarshaller.Marshal(Game, () => _autoSpinBtnUnlim.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
                return;
            }
            _autoSpinBtnUnlim.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        }

        /// <summary>
        /// Transition 'click_sound_default'
        /// </summary>
        public void AutoSpinBtnUnlim_click_sound_default()
        {
            // Sends 'click_sound_default' to the unlimited button through MarshalAsync.
            Log.Info("Sending event AutoSpinBtnUnlim click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _autoSpinBtnUnlim.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        /// <summary>
        /// Transition 'click_sound_default' 
        /// marshal - call AutoSpinBtnUnlim click_sound_default in main thread? 
        ///  Set to false if need to avoid blocking UI!
        /// </summary>
        public void AutoSpinBtnUnlim_click_sound_default_Sync(bool marshal = true)
        {
            // Direct or marshalled send of 'click_sound_default' to the unlimited button, chosen
            // by marshal.
            if (marshal)
            {
                Log.Info("Sending event AutoSpinBtnUnlim click_sound_default");
                ContextMarshaller.Marshal(Game, () => _autoSpinBtnUnlim.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
                return;
            }
            _autoSpinBtnUnlim.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        }

        /// <summary>
        /// Transition 'click_sound_play'
        /// </summary>
        public void AutoSpinBtn_0_click_sound_play()
        {
            // Numbered buttons start here: _autoSpinBtn_0 receives 'click_sound_play' through
            // MarshalAsync.
            Log.Info("Sending event AutoSpinBtn_0 click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _autoSpinBtn_0.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        /// <summary>
        /// Transition 'click_sound_play' 
        /// marshal - call AutoSpinBtn_0 click_sound_play in main thread? 
        ///  Set to false if need to avoid blocking UI!
        /// </summary>
        public void AutoSpinBtn_0_click_sound_play_Sync(bool marshal = true)
        {
            // Same marshal rule for _autoSpinBtn_0.
            if (marshal)
            {
                Log.Info("Sending event AutoSpinBtn_0 click_sound_play");
                ContextMarshaller.Marshal(Game, () => _autoSpinBtn_0.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
                return;
            }
            _autoSpinBtn_0.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        }

        /// <summary>
        /// Transition 'click_sound_default'
        /// </summary>
        public void AutoSpinBtn_0_click_sound_default()
        {
            // Sends 'click_sound_default' to _autoSpinBtn_0 through MarshalAsync.
            Log.Info("Sending event AutoSpinBtn_0 click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _autoSpinBtn_0.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        /// <summary>
        /// Transition 'click_sound_default' 
        /// marshal - call AutoSpinBtn_0 click_sound_default in main thread? 
        ///  Set to false if need to avoid blocking UI!
        /// </summary>
        public void AutoSpinBtn_0_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event AutoSpinBtn_0 click_sound_default");
                ContextMarshaller.Marshal(Game, () => _autoSpinBtn_0.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
                return;
            }
            _autoSpinBtn_0.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        }

        /// <summary>
        /// Transition 'click_sound_play'
        /// </summary>
        public void AutoSpinBtn_1_click_sound_play()
        {
            // Same pair of methods as for _autoSpinBtn_0, now reading _autoSpinBtn_1. Copying a
            // method for another button means changing both the field and the button name in the
            // log text.
            Log.Info("Sending event AutoSpinBtn_1 click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _autoSpinBtn_1.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        /// <summary>
        /// Transition 'click_sound_play' 
        /// marshal - call AutoSpinBtn_1 click_sound_play in main thread? 
        ///  Set to false if need to avoid blocking UI!
        /// </summary>
        public void AutoSpinBtn_1_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event AutoSpinBtn_1 click_sound_play");
                ContextMarshaller.Marshal(Game, () => _autoSpinBtn_1.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
                return;
            }
            _autoSpinBtn_1.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        }

        /// <summary>
        /// Transition 'click_sound_default'
        /// </summary>
        public void AutoSpinBtn_1_click_sound_default()
        {
            Log.Info("Sending event AutoSpinBtn_1 click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _autoSpinBtn_1.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        /// <summary>
        /// Transition 'click_sound_default' 
        /// marshal - call AutoSpinBtn_1 click_sound_default in main thread? 
        ///  Set to false if need to avoid blocking UI!
        /// </summary>
        public void AutoSpinBtn_1_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event AutoSpinBtn_1 click_sound_default");
                ContextMarshaller.Marshal(Game, () => _autoSpinBtn_1.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
                return;
            }
            _autoSpinBtn_1.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        }

        /// <summary>
        /// Transition 'click_sound_play'
        /// </summary>
        public void AutoSpinBtn_2_click_sound_play()
        {
            // Targets _autoSpinBtn_2; only the field and the log text differ from the other
            // buttons' methods.
            Log.Info("Sending event AutoSpinBtn_2 click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _autoSpinBtn_2.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        /// <summary>
        /// Transition 'click_sound_play' 
        /// marshal - call AutoSpinBtn_2 click_sound_play in main thread? 
        ///  Set to false if need to avoid blocking UI!
        /// </summary>
        public void AutoSpinBtn_2_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event AutoSpinBtn_2 click_sound_play");
                ContextMarshaller.Marshal(Game, () => _autoSpinBtn_2.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
                return;
            }
            _autoSpinBtn_2.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        }

        /// <summary>
        /// Transition 'click_sound_default'
        /// </summary>
        public void AutoSpinBtn_2_click_sound_default()
        {
            Log.Info("Sending event AutoSpinBtn_2 click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _autoSpinBtn_2.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        /// <summary>
        /// Transition 'click_sound_default' 
        /// marshal - call AutoSpinBtn_2 click_sound_default in main thread? 
        ///  Set to false if need to avoid blocking UI!
        /// </summary>
        public void AutoSpinBtn_2_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event AutoSpinBtn_2 click_sound_default");
                ContextMarshaller.Marshal(Game, () => _autoSpinBtn_2.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
                return;
            }
            _autoSpinBtn_2.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        }

        /// <summary>
        /// Transition 'click_sound_play'
        /// </summary>
        public void AutoSpinBtn_3_click_sound_play()
        {
            // Targets _autoSpinBtn_3 with the same event strings.
            Log.Info("Sending event AutoSpinBtn_3 click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _autoSpinBtn_3.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        /// <summary>
        /// Transition 'click_sound_play' 
        /// marshal - call AutoSpinBtn_3 click_sound_play in main thread? 
        ///  Set to false if need to avoid blocking UI!
        /// </summary>
        public void AutoSpinBtn_3_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event AutoSpinBtn_3 click_sound_play");
                ContextMarshaller.Marshal(Game, () => _autoSpinBtn_3.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
                return;
            }
            _autoSpinBtn_3.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        }

        /// <summary>
        /// Transition 'click_sound_default'
        /// </summary>
        public void AutoSpinBtn_3_click_sound_default()
        {
            Log.Info("Sending event AutoSpinBtn_3 click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _autoSpinBtn_3.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        /// <summary>
        /// Transition 'click_sound_default' 
        /// marshal - call AutoSpinBtn_3 click_sound_default in main thread? 
        ///  Set to false if need to avoid blocking UI!
        /// </summary>
        public void AutoSpinBtn_3_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event AutoSpinBtn_3 click_sound_default");
                ContextMarshaller.Marshal(Game, () => _autoSpinBtn_3.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
                return;
            }
            _autoSpinBtn_3.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        }

        /// <summary>
        /// Transition 'click_sound_play'
        /// </summary>
        public void AutoSpinBtn_4_click_sound_play()
        {
            // Targets _autoSpinBtn_4, the last numbered button found in InitializeComponent.
            Log.Info("Sending event AutoSpinBtn_4 click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _autoSpinBtn_4.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        /// <summary>
        /// Transition 'click_sound_play' 
        /// marshal - call AutoSpinBtn_4 click_sound_play in main thread? 
        ///  Set to false if need to avoid blocking UI!
        /// </summary>
        public void AutoSpinBtn_4_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event AutoSpinBtn_4 click_sound_play");
                ContextMarshaller.Marshal(Game, () => _autoSpinBtn_4.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
                return;
            }
            _autoSpinBtn_4.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
        }

        /// <summary>
        /// Transition 'click_sound_default'
        /// </summary>
        public void AutoSpinBtn_4_click_sound_default()
        {
            Log.Info("Sending event AutoSpinBtn_4 click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _autoSpinBtn_4.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        /// <summary>
        /// Transition 'click_sound_default' 
        /// marshal - call AutoSpinBtn_4 click_sound_default in main thread? 
        ///  Set to false if need to avoid blocking UI!
        /// </summary>
        public void AutoSpinBtn_4_click_sound_default_Sync(bool marshal = true)
        {
            // With the default of true, this logs and goes through Marshal; false sends
            // 'click_sound_default' to _autoSpinBtn_4 directly.
            if (marshal)
            {
                Log.Info("Sending event AutoSpinBtn_4 click_sound_default");
                ContextMarshaller.Marshal(Game, () => _autoSpinBtn_4.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
                return;
            }
            _autoSpinBtn_4.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
        }

        #endregion

        #region Events

        /// <summary>
        /// Hooked to _autoSpinBtnUnlim.Clicked in InitializeComponent. Because it is protected
        /// virtual, a subclass can override it, but an override that does not call the base version
        /// stops both the log line and the public event.
        /// </summary>
        protected virtual void OnAutoSpinBtnUnlimClicked()
        {
            Log.Info("AutoSpinBtnUnlimClicked");
            // The null-conditional call reads the delegate once, so a click with no subscribers
            // only logs, and an unsubscribe on another thread cannot cause a null call here.
            AutoSpinBtnUnlimClicked?.Invoke();
        }

        /// <summary>
        /// Same pattern for button 0. Each handler raises only its own event, so subscribers to
        /// AutoSpinBtn_0Clicked never see clicks from other buttons.
        /// </summary>
        protected virtual void OnAutoSpinBtn_0Clicked()
        {
            Log.Info("AutoSpinBtn_0Clicked");
            AutoSpinBtn_0Clicked?.Invoke();
        }

        /// <summary>
        /// Forwards _autoSpinBtn_1 clicks to AutoSpinBtn_1Clicked.
        /// </summary>
        protected virtual void OnAutoSpinBtn_1Clicked()
        {
            Log.Info("AutoSpinBtn_1Clicked");
            AutoSpinBtn_1Clicked?.Invoke();
        }

        /// <summary>
        /// Forwards _autoSpinBtn_2 clicks to AutoSpinBtn_2Clicked.
        /// </summary>
        protected virtual void OnAutoSpinBtn_2Clicked()
        {
            Log.Info("AutoSpinBtn_2Clicked");
            AutoSpinBtn_2Clicked?.Invoke();
        }

        /// <summary>
        /// Forwards _autoSpinBtn_3 clicks to AutoSpinBtn_3Clicked.
        /// </summary>
        protected virtual void OnAutoSpinBtn_3Clicked()
        {
            Log.Info("AutoSpinBtn_3Clicked");
            AutoSpinBtn_3Clicked?.Invoke();
        }

        /// <summary>
        /// Forwards _autoSpinBtn_4 clicks to AutoSpinBtn_4Clicked.
        /// </summary>
        protected virtual void OnAutoSpinBtn_4Clicked()
        {
            Log.Info("AutoSpinBtn_4Clicked");
            AutoSpinBtn_4Clicked?.Invoke();
        }
        #endregion

        #region IDisposable

        /// <summary>
        /// Detaches each handler added in InitializeComponent before base disposal. It removes the
        /// same method groups that were added, so each removal matches its subscription, and the
        /// buttons' Clicked no longer reaches this object.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            // The null checks cover any button field that is still null, for example one left
            // unset because an earlier lookup threw, so Dispose does not throw
            // NullReferenceException.
            if (_autoSpinBtnUnlim != null) _autoSpinBtnUnlim.Clicked -= OnAutoSpinBtnUnlimClicked ;
            if (_autoSpinBtn_0 != null) _autoSpinBtn_0.Clicked -= OnAutoSpinBtn_0Clicked ;
            if (_autoSpinBtn_1 != null) _autoSpinBtn_1.Clicked -= OnAutoSpinBtn_1Clicked ;
            if (_autoSpinBtn_2 != null) _autoSpinBtn_2.Clicked -= OnAutoSpinBtn_2Clicked ;
            if (_autoSpinBtn_3 != null) _autoSpinBtn_3.Clicked -= OnAutoSpinBtn_3Clicked ;
            if (_autoSpinBtn_4 != null) _autoSpinBtn_4.Clicked -= OnAutoSpinBtn_4Clicked ;

            // Runs last with the caller's disposing flag; the handlers above are removed whether
            // disposing is true or false.
            base.Dispose(disposing);
        }

        #endregion
    }
}
