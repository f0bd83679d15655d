/*
 * Wraps a loaded scene subtree as a vertical tooltip view whose root must be a
 * ScreenAlignmentNode, which SceneRoot returns typed as such. The constructor copies the root's
 * bounds, adds it as a child, casts it, and resolves three named nodes beneath it, failing if any
 * is missing. The public methods forward fixed string events to the state machines of two of those
 * nodes, with one pair of methods per event. The plain method of each pair passes the send to
 * ContextMarshaller.MarshalAsync, while the _Sync method uses ContextMarshaller.Marshal or sends
 * directly.
 */
using System;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using Pulse.Utils;

namespace Solrivex.FeaturePlugins.XmasMagic.BaseViews
{
    public class ChristmasMagic_panelTooltip_verticalViewBase : Node
    {
        #region Internal logger
        /// <summary>
        /// Named after the class. Lifecycle steps log at Trace level, and marshalled event sends
        /// log at Info level.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ChristmasMagic_panelTooltip_verticalViewBase");
        #endregion

        #region Fields

        /// <summary>
        /// Held as ScreenAlignmentNode even though the constructor accepts any Node; the cast in
        /// InitializeComponent fills it.
        /// </summary>
        protected ScreenAlignmentNode _root;

            /// <summary>
            /// Resolved in nested order: candyProgress is searched inside halloweenTooltipStates,
            /// and halloweenTooltipStates inside halloweenTooltip.
            /// </summary>
            protected Node _halloweenTooltip;
    protected Node _halloweenTooltipStates;
    /// <summary>
    /// Exposed through CandyProgress. None of the event methods here address it.
    /// </summary>
    protected ProgressBarNode _candyProgress;


        #endregion

        #region Properties

        public ScreenAlignmentNode SceneRoot { get { return _root; } }

            public Node HalloweenTooltip { get { return _halloweenTooltip; } }
    public Node HalloweenTooltipStates { get { return _halloweenTooltipStates; } }
    public ProgressBarNode CandyProgress { get { return _candyProgress; } }


        #endregion

        /// <summary>
        /// root must not be null, because its Game and ContentManager are read before anything
        /// else. It is attached as a child before InitializeComponent casts it and resolves the
        /// named nodes.
        /// </summary>
        public ChristmasMagic_panelTooltip_verticalViewBase(Node root)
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
        /// The cast through object compiles for any Node, and it throws InvalidCastException at run
        /// time if root is not a ScreenAlignmentNode. That happens before any lookup, and after the
        /// constructor has already added root as a child. Each missing node then throws
        /// ViewVerificationException and stops the remaining lookups.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = (ScreenAlignmentNode)(object)root;

                _halloweenTooltip = _root.BfSearch<Node>("halloweenTooltip"); 
      if (_halloweenTooltip == null) 
        throw new Solrivex.Common.View.ViewVerificationException("Can not find field _halloweenTooltip");

        _halloweenTooltipStates = _halloweenTooltip.BfSearch<Node>("halloweenTooltipStates"); 
      if (_halloweenTooltipStates == null) 
        throw new Solrivex.Common.View.ViewVerificationException("Can not find field _halloweenTooltipStates");

        _candyProgress = _halloweenTooltipStates.BfSearch<ProgressBarNode>("candyProgress"); 
      if (_candyProgress == null) 
        throw new Solrivex.Common.View.ViewVerificationException("Can not find field _candyProgress");

        }

        #region Presenter communication

        /// <summary>
        /// Logs on the caller, then hands the "hide" send to ContextMarshaller.MarshalAsync with
        /// this view's Game.
        /// </summary>
        public void halloweenTooltip_hide()
        {
            Log.Info("Sending event halloweenTooltip hide");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => { _halloweenTooltip.StateMachine.SendEvent(new ParamEvent<String>("hide")); });
        }
        /// <summary>
        /// With marshal true (the default), the send goes through ContextMarshaller.Marshal. With
        /// false, it runs directly from the caller and nothing is logged.
        /// </summary>
        public void halloweenTooltip_hide_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event halloweenTooltip hide");
                Pulse.ContextMarshaller.Marshal(this.Game, () => { _halloweenTooltip.StateMachine.SendEvent(new ParamEvent<String>("hide")); });
            }
            else
            {
                _halloweenTooltip.StateMachine.SendEvent(new ParamEvent<String>("hide"));
            }
        }

        public void halloweenTooltip_show()
        {
            Log.Info("Sending event halloweenTooltip show");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => { _halloweenTooltip.StateMachine.SendEvent(new ParamEvent<String>("show")); });
        }
        public void halloweenTooltip_show_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event halloweenTooltip show");
                Pulse.ContextMarshaller.Marshal(this.Game, () => { _halloweenTooltip.StateMachine.SendEvent(new ParamEvent<String>("show")); });
            }
            else
            {
                _halloweenTooltip.StateMachine.SendEvent(new ParamEvent<String>("show"));
            }
        }

        public void halloweenTooltip_empty()
        {
            Log.Info("Sending event halloweenTooltip empty");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => { _halloweenTooltip.StateMachine.SendEvent(new ParamEvent<String>("empty")); });
        }
        public void halloweenTooltip_empty_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event halloweenTooltip empty");
                Pulse.ContextMarshaller.Marshal(this.Game, () => { _halloweenTooltip.StateMachine.SendEvent(new ParamEvent<String>("empty")); });
            }
            else
            {
                _halloweenTooltip.StateMachine.SendEvent(new ParamEvent<String>("empty"));
            }
        }

        /// <summary>
        /// Targets the inner halloweenTooltipStates state machine rather than the outer
        /// halloweenTooltip.
        /// </summary>
        public void halloweenTooltipStates_text_1()
        {
            Log.Info("Sending event halloweenTooltipStates text_1");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => { _halloweenTooltipStates.StateMachine.SendEvent(new ParamEvent<String>("text_1")); });
        }
        public void halloweenTooltipStates_text_1_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event halloweenTooltipStates text_1");
                Pulse.ContextMarshaller.Marshal(this.Game, () => { _halloweenTooltipStates.StateMachine.SendEvent(new ParamEvent<String>("text_1")); });
            }
            else
            {
                _halloweenTooltipStates.StateMachine.SendEvent(new ParamEvent<String>("text_1"));
            }
        }

        /// <summary>
        /// Same pattern as text_1, but sends "text_0" to the same inner state machine.
        /// </summary>
        public void halloweenTooltipStates_text_0()
        {
            Log.Info("Sending event halloweenTooltipStates text_0");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => { _halloweenTooltipStates.StateMachine.SendEvent(new ParamEvent<String>("text_0")); });
        }
        public void halloweenTooltipStates_text_0_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event halloweenTooltipStates text_0");
                Pulse.ContextMarshaller.Marshal(this.Game, () => { _halloweenTooltipStates.StateMachine.SendEvent(new ParamEvent<String>("text_0")); });
            }
            else
            {
                _halloweenTooltipStates.StateMachine.SendEvent(new ParamEvent<String>("text_0"));
            }
        }

        #endregion
    }
}
