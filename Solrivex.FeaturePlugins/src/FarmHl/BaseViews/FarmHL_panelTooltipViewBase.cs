/*
 * Wraps a loaded scene node as a tooltip view. The constructor copies the root's bounds, adds the
 * root as a child, and finds three named descendants by breadth-first search. The search is
 * chained: civTooltipStates is looked for only under civTooltip, and chipsProgress only under
 * civTooltipStates. If any of them is missing, it throws ViewVerificationException. The public
 * methods change the tooltip by sending a string ParamEvent to the state machine of civTooltip or
 * civTooltipStates, queued with ContextMarshaller.MarshalAsync, or in the _Sync variants sent
 * through Marshal or directly.
 */
using JetBrains.Annotations;
using MetroLog;
using Pulse;
using Pulse.Content;
using Pulse.Events;
using Pulse.Scene;
using Solrivex.Machines;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.FarmHl.BaseViews
{
    [UsedImplicitly]
    public class FarmHL_panelTooltipViewBase : Node
    {
        /// <summary>
        /// One static logger is shared by every instance of this view.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(FarmHL_panelTooltipViewBase));

        public FarmHL_panelTooltipViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            // Runs after AddChild and throws if a named node is missing, so a constructed instance
            // always holds all three references that the event methods dereference.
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

        #region Automatic generated section

        /// <summary>
        /// Holds the same node passed to the constructor, now a child of this view.
        /// </summary>
        protected Node _root;

        public Node SceneRoot { get { return _root; } }

        protected Node _civTooltip;

        public Node CivTooltip { get { return _civTooltip; } }

        protected Node _civTooltipStates;

        public Node CivTooltipStates { get { return _civTooltipStates; } }

        /// <summary>
        /// Found under civTooltipStates. It is only exposed here, and no method in this class
        /// changes it.
        /// </summary>
        protected ProgressBarNode _chipsProgress;

        public ProgressBarNode ChipsProgress { get { return _chipsProgress; } }

        /// <exception cref="ViewVerificationException"></exception>
        private void InitializeComponent(Node root)
        {  
            _root = root; 
            _civTooltip = _root.BfSearch<Node>("civTooltip"); 
            if (_civTooltip == null) throw new ViewVerificationException("Can not find field _civTooltip");    
            _civTooltipStates = _civTooltip.BfSearch<Node>("civTooltipStates"); 
            if (_civTooltipStates == null) throw new ViewVerificationException("Can not find field _civTooltipStates");    
            _chipsProgress = _civTooltipStates.BfSearch<ProgressBarNode>("chipsProgress"); 
            if (_chipsProgress == null) throw new ViewVerificationException("Can not find field _chipsProgress");    
        }

        public void civTooltip_hide()
        {
            Log.Info("Sending event civTooltip hide");
            // Game selects the context the lambda is queued to. The event is sent when that
            // context runs it, not before this call returns.
            ContextMarshaller.MarshalAsync(Game, () => _civTooltip.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        /// <summary>
        /// With marshal true (the default), this logs and sends through Marshal rather than
        /// MarshalAsync. With false, it skips both the log and the marshalling.
        /// </summary>
        public void civTooltip_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event civTooltip hide");
                ContextMarshaller.Marshal(Game, () => _civTooltip.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                // Calls the state machine directly on the calling thread, so use false only when
                // already running in the game's context.
                _civTooltip.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        public void civTooltip_show()
        {
            Log.Info("Sending event civTooltip show");
            // Same queued pattern as civTooltip_hide, with the event name "show".
            ContextMarshaller.MarshalAsync(Game, () => _civTooltip.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }

        public void civTooltip_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event civTooltip show");
                ContextMarshaller.Marshal(Game, () => _civTooltip.StateMachine.SendEvent(new ParamEvent<string>("show")));
            }
            else
            {
                _civTooltip.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }

        public void civTooltip_empty()
        {
            Log.Info("Sending event civTooltip empty");
            // "empty" goes to the same civTooltip state machine as "hide" and "show".
            ContextMarshaller.MarshalAsync(Game, () => _civTooltip.StateMachine.SendEvent(new ParamEvent<string>("empty")));
        }

        public void civTooltip_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event civTooltip empty");
                ContextMarshaller.Marshal(Game, () => _civTooltip.StateMachine.SendEvent(new ParamEvent<string>("empty")));
            }
            else
            {
                _civTooltip.StateMachine.SendEvent(new ParamEvent<string>("empty"));
            }
        }

        public void civTooltipStates_text_1()
        {
            Log.Info("Sending event civTooltipStates text_1");
            // Targets the inner civTooltipStates machine rather than civTooltip, so this text
            // state can be set regardless of whether the outer tooltip is shown or hidden.
            ContextMarshaller.MarshalAsync(Game, () => _civTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("text_1")));
        }

        public void civTooltipStates_text_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event civTooltipStates text_1");
                ContextMarshaller.Marshal(Game, () => _civTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("text_1")));
            }
            else
            {
                _civTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("text_1"));
            }
        }

        public void civTooltipStates_text_0()
        {
            Log.Info("Sending event civTooltipStates text_0");
            ContextMarshaller.MarshalAsync(Game, () => _civTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("text_0")));
        }

        public void civTooltipStates_text_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event civTooltipStates text_0");
                ContextMarshaller.Marshal(Game, () => _civTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("text_0")));
            }
            else
            {
                // Unmarshalled path, as in the other _Sync methods: no log line is written.
                _civTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("text_0"));
            }
        }

        #endregion
    }
}
