/*
 * Wraps a loaded scene subtree as a tooltip view. The constructor copies the bounds of the given
 * root node, adds it as a child, and resolves three named nodes beneath it, failing if any is
 * missing. The public methods forward fixed string events to the state machines of two of those
 * nodes, with one pair of methods per event. The plain method of each pair passes the send to
 * ContextMarshaller.MarshalAsync with the view's Game, while the _Sync method uses
 * ContextMarshaller.Marshal or sends directly. Every lookup runs during construction, so all
 * fields are assigned once the constructor returns.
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
    public class ChristmasMagic_panelTooltipViewBase : Node
    {
        #region Internal logger
        /// <summary>
        /// Named after the class. Lifecycle steps log at Trace level, and marshalled event sends
        /// log at Info level.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ChristmasMagic_panelTooltipViewBase");
        #endregion

        #region Fields

        /// <summary>
        /// The node passed to the constructor, which is the starting point for every lookup.
        /// </summary>
        protected Node _root;

            /// <summary>
            /// Resolved in nested order, each searched inside the previous one: candyProgress must
            /// lie under halloweenTooltipStates, which must lie under halloweenTooltip.
            /// </summary>
            protected Node _halloweenTooltip;
    protected Node _halloweenTooltipStates;
    /// <summary>
    /// Exposed through CandyProgress. None of the event methods in this class address it.
    /// </summary>
    protected ProgressBarNode _candyProgress;


        #endregion

        #region Properties

        public Node SceneRoot { get { return _root; } }

            public Node HalloweenTooltip { get { return _halloweenTooltip; } }
    public Node HalloweenTooltipStates { get { return _halloweenTooltipStates; } }
    public ProgressBarNode CandyProgress { get { return _candyProgress; } }


        #endregion

        /// <summary>
        /// root supplies the Game and ContentManager for the base node, so it must not be null. Its
        /// BoundingRect is copied before it is attached, and a ViewVerificationException from
        /// InitializeComponent aborts construction.
        /// </summary>
        public ChristmasMagic_panelTooltipViewBase(Node root)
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
        /// Stores root, then looks up each node by name with BfSearch. The first node not found
        /// throws ViewVerificationException naming its field, and the later lookups are skipped.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;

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
        /// The log entry is written here on the caller, before the lambda reaches
        /// ContextMarshaller.MarshalAsync, so it can appear before the state machine actually
        /// receives "hide".
        /// </summary>
        public void halloweenTooltip_hide()
        {
            Log.Info("Sending event halloweenTooltip hide");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => { _halloweenTooltip.StateMachine.SendEvent(new ParamEvent<String>("hide")); });
        }
        /// <summary>
        /// With marshal true (the default), the send goes through ContextMarshaller.Marshal. With
        /// false, it is sent directly from the caller and nothing is logged.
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
        /// Targets the inner halloweenTooltipStates state machine, which is a separate receiver
        /// from the outer halloweenTooltip events above.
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
        /// Same pattern as text_1, but sends "text_0". The two text events go to the same inner
        /// state machine.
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
