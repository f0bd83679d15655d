/*
 * Wraps a scene node as the tooltip panel and resolves a chain of three nested nodes:
 * halloweenTooltip, the halloweenTooltipStates node under it, and the candyProgress bar under
 * that. The constructor takes the root's bounding rectangle, attaches the root as a child and then
 * resolves the chain, failing if any link is absent. The other methods come in pairs, and each
 * pair sends one fixed string event to the state machine of halloweenTooltip or
 * halloweenTooltipStates. The plain form goes through ContextMarshaller.MarshalAsync. The _Sync
 * form uses ContextMarshaller.Marshal or, when marshal is false, sends directly without logging.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Plinko.BaseViews
{
    public class PlinGo_panelTooltipViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PlinGo_panelTooltipViewBase");
    
        /// <summary>
        /// These fields are assigned by InitializeComponent, and the properties below expose them
        /// through getters only.
        /// </summary>
        protected Node _root;
        protected Node _halloweenTooltip;
        protected Node _halloweenTooltipStates;
        /// <summary>
        /// No event method targets candyProgress. It is only resolved and handed out through
        /// CandyProgress.
        /// </summary>
        protected ProgressBarNode _candyProgress;
        public Node SceneRoot
        {
            get => _root;
        }
        public Node HalloweenTooltip
        {
            get => _halloweenTooltip;
        }
        public Node HalloweenTooltipStates
        {
            get => _halloweenTooltipStates;
        }
        public ProgressBarNode CandyProgress
        {
            get => _candyProgress;
        }
        /// <summary>
        /// The root is attached before the nested lookups. A ViewVerificationException from
        /// InitializeComponent therefore comes after AddChild has already run.
        /// </summary>
        public PlinGo_panelTooltipViewBase(Node root) : base(root.Game, root.ContentManager)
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
        /// Each search starts from the node found in the step before, so the scope narrows.
        /// halloweenTooltipStates must lie under halloweenTooltip, and candyProgress under
        /// halloweenTooltipStates. The first missing node throws ViewVerificationException, and the
        /// later lookups are never tried.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _halloweenTooltip = _root.BfSearch<Node>("halloweenTooltip");
            if (_halloweenTooltip == null)
                throw new ViewVerificationException("Can not find field _halloweenTooltip");
            _halloweenTooltipStates = _halloweenTooltip.BfSearch<Node>("halloweenTooltipStates");
            if (_halloweenTooltipStates == null)
                throw new ViewVerificationException("Can not find field _halloweenTooltipStates");
            _candyProgress = _halloweenTooltipStates.BfSearch<ProgressBarNode>("candyProgress");
            if (_candyProgress == null)
                throw new ViewVerificationException("Can not find field _candyProgress");
        }
        
        /// <summary>
        /// Passes ContextMarshaller.MarshalAsync a lambda that sends "tooltip_hide" to
        /// halloweenTooltip's state machine. The log line is written before the hand-off, not when
        /// the event arrives.
        /// </summary>
        public void halloweenTooltip_tooltip_hide()
        {
            Log.Info("Sending event halloweenTooltip tooltip_hide");
            ContextMarshaller.MarshalAsync(Game, () => _halloweenTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_hide")));
        }
        
        /// <summary>
        /// marshal defaults to true, which logs and sends through ContextMarshaller.Marshal.
        /// Passing false skips both the log and the marshaller and calls SendEvent directly.
        /// </summary>
        public void halloweenTooltip_tooltip_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event halloweenTooltip tooltip_hide");
                ContextMarshaller.Marshal(Game, () => _halloweenTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_hide")));
            }
            else
            {
                _halloweenTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_hide"));
            }
        }
            
        /// <summary>
        /// "tooltip_show" and "show" are separate event names. How the state machine treats each
        /// one is not decided in this class.
        /// </summary>
        public void halloweenTooltip_tooltip_show()
        {
            Log.Info("Sending event halloweenTooltip tooltip_show");
            ContextMarshaller.MarshalAsync(Game, () => _halloweenTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show")));
        }
        
        public void halloweenTooltip_tooltip_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event halloweenTooltip tooltip_show");
                ContextMarshaller.Marshal(Game, () => _halloweenTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show")));
            }
            else
            {
                _halloweenTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show"));
            }
        }
            
        /// <summary>
        /// Sends "hide", which is distinct from "tooltip_hide", to the same halloweenTooltip state
        /// machine.
        /// </summary>
        public void halloweenTooltip_hide()
        {
            Log.Info("Sending event halloweenTooltip hide");
            ContextMarshaller.MarshalAsync(Game, () => _halloweenTooltip.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }
        
        public void halloweenTooltip_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event halloweenTooltip hide");
                ContextMarshaller.Marshal(Game, () => _halloweenTooltip.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _halloweenTooltip.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }
            
        /// <summary>
        /// Plain "show" event for halloweenTooltip, dispatched through MarshalAsync like the other
        /// plain methods.
        /// </summary>
        public void halloweenTooltip_show()
        {
            Log.Info("Sending event halloweenTooltip show");
            ContextMarshaller.MarshalAsync(Game, () => _halloweenTooltip.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }
        
        public void halloweenTooltip_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event halloweenTooltip show");
                ContextMarshaller.Marshal(Game, () => _halloweenTooltip.StateMachine.SendEvent(new ParamEvent<string>("show")));
            }
            else
            {
                _halloweenTooltip.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }
            
        /// <summary>
        /// Sends "empty" to halloweenTooltip. The candyProgress bar is not touched here.
        /// </summary>
        public void halloweenTooltip_empty()
        {
            Log.Info("Sending event halloweenTooltip empty");
            ContextMarshaller.MarshalAsync(Game, () => _halloweenTooltip.StateMachine.SendEvent(new ParamEvent<string>("empty")));
        }
        
        public void halloweenTooltip_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event halloweenTooltip empty");
                ContextMarshaller.Marshal(Game, () => _halloweenTooltip.StateMachine.SendEvent(new ParamEvent<string>("empty")));
            }
            else
            {
                _halloweenTooltip.StateMachine.SendEvent(new ParamEvent<string>("empty"));
            }
        }
            
        /// <summary>
        /// Events from here on go to halloweenTooltipStates' own state machine, not to
        /// halloweenTooltip's, even though that node sits inside halloweenTooltip.
        /// </summary>
        public void halloweenTooltipStates_text_1()
        {
            Log.Info("Sending event halloweenTooltipStates text_1");
            ContextMarshaller.MarshalAsync(Game, () => _halloweenTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("text_1")));
        }
        
        public void halloweenTooltipStates_text_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event halloweenTooltipStates text_1");
                ContextMarshaller.Marshal(Game, () => _halloweenTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("text_1")));
            }
            else
            {
                _halloweenTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("text_1"));
            }
        }
            
        /// <summary>
        /// "text_0" is the counterpart of "text_1" on the halloweenTooltipStates state machine.
        /// </summary>
        public void halloweenTooltipStates_text_0()
        {
            Log.Info("Sending event halloweenTooltipStates text_0");
            ContextMarshaller.MarshalAsync(Game, () => _halloweenTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("text_0")));
        }
        
        /// <summary>
        /// With marshal false, the event goes straight to halloweenTooltipStates and nothing is
        /// logged.
        /// </summary>
        public void halloweenTooltipStates_text_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event halloweenTooltipStates text_0");
                ContextMarshaller.Marshal(Game, () => _halloweenTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("text_0")));
            }
            else
            {
                _halloweenTooltipStates.StateMachine.SendEvent(new ParamEvent<string>("text_0"));
            }
        }
    }
}
