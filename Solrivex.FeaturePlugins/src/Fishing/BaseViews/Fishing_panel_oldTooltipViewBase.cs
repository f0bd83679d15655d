/*
 * Wraps a loaded scene subtree as a tooltip view. The constructor adopts the given root as its
 * child, then resolves three named nodes nested one inside the next, and fails at once if any is
 * missing. The public methods drive the tooltip by sending string events ("hide", "show", "empty",
 * "text_0", "text_1") to the state machines of the two outer nodes. Each event has a plain form
 * that hands the send to ContextMarshaller.MarshalAsync with the Game. It also has a _Sync form
 * that goes through ContextMarshaller.Marshal or, with marshal set to false, sends directly on the
 * calling thread.
 */
using System;
using Pulse.Scene;
using MetroLog;
using Pulse.Events;
using Pulse;

using Solrivex.Common.View;



namespace  Solrivex.FeaturePlugins.Fishing.BaseViews
{
    public class Fishing_panel_oldTooltipViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// One static logger is shared by every instance; the constructor and lifecycle overrides
        /// log at Trace level, and the event senders log at Info level.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("Fishing_panel_oldTooltipViewBase", null);

        /// <summary>
        /// Set first by InitializeComponent; the other three fields are searched for beneath it, so
        /// their lookups depend on this being assigned before them.
        /// </summary>
        protected Pulse.Scene.Node _root;
        protected Pulse.Scene.Node _halloweenTooltip;
        protected Pulse.Scene.Node _halloweenTooltipStates;
        /// <summary>
        /// Searched for under _halloweenTooltipStates rather than directly under the root; it is
        /// only exposed through CandyProgress, and no method here sends it events.
        /// </summary>
        protected Pulse.Scene.ProgressBarNode _candyProgress;

        public Pulse.Scene.Node SceneRoot
        {
            get {return _root;}
        }

        public Pulse.Scene.Node HalloweenTooltip
        {
            get {return _halloweenTooltip;}
        }

        public Pulse.Scene.Node HalloweenTooltipStates
        {
            get {return _halloweenTooltipStates;}
        }

        public Pulse.Scene.ProgressBarNode CandyProgress
        {
            get {return _candyProgress;}
        }

        /// <summary>
        /// The base node is built from the root's Game and ContentManager, so the wrapper shares
        /// them with the subtree it wraps.
        /// </summary>
        public Fishing_panel_oldTooltipViewBase( Node root ) : base( root.Game, root.ContentManager )
        {
            Log.Trace("Constructor");
            // Copying the bounds makes this wrapper cover the same area as the root it contains.
            this.BoundingRect = root.BoundingRect;
            AddChild( root );
            // Runs last, after the root is attached; a missing node throws
            // ViewVerificationException out of the constructor, so the caller never receives an
            // instance with unresolved fields.
            InitializeComponent(root);
        }

        /// <summary>
        /// Both lifecycle overrides only add a trace line and then defer to the base Node
        /// behaviour.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize( );
        }
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize( );
        }

        // Don't use the fields here. They have not all been initialized yet.
        private void InitializeComponent( Pulse.Scene.Node root ) 
        {
            _root = root;
            _halloweenTooltip = _root.BfSearch<Pulse.Scene.Node>("halloweenTooltip");
               if (_halloweenTooltip == null)
                   throw new Solrivex.Common.View.ViewVerificationException("Can not find field _halloweenTooltip");
            _halloweenTooltipStates = _halloweenTooltip.BfSearch<Pulse.Scene.Node>("halloweenTooltipStates");
               if (_halloweenTooltipStates == null)
                   throw new Solrivex.Common.View.ViewVerificationException("Can not find field _halloweenTooltipStates");
            _candyProgress = _halloweenTooltipStates.BfSearch<Pulse.Scene.ProgressBarNode>("candyProgress");
               if (_candyProgress == null)
                   throw new Solrivex.Common.View.ViewVerificationException("Can not find field _candyProgress");
        }

        public void halloweenTooltip_hide() 
        {
             Log.Info("Sending event halloweenTooltip hide");
             // The lambda reads _halloweenTooltip when the marshalled call runs, not when it is
             // queued.
             ContextMarshaller.MarshalAsync(this.Game,()=>_halloweenTooltip.StateMachine.SendEvent( new ParamEvent<String>( "hide" )));
        }

        /// <summary>
        /// With marshal true (the default) this logs and sends through ContextMarshaller.Marshal
        /// instead of MarshalAsync; with false it skips both the log line and the marshaller and
        /// sends on the calling thread.
        /// </summary>
        public void halloweenTooltip_hide_Sync(bool marshal = true) 
        {
            if (marshal)
            {
                Log.Info("Sending event halloweenTooltip hide");
                ContextMarshaller.Marshal(this.Game, () => _halloweenTooltip.StateMachine.SendEvent(new ParamEvent<String>("hide")));
            }
            else
            {
                _halloweenTooltip.StateMachine.SendEvent(new ParamEvent<String>("hide"));
            }
        }

        public void halloweenTooltip_show() 
        {
             Log.Info("Sending event halloweenTooltip show");
             ContextMarshaller.MarshalAsync(this.Game,()=>_halloweenTooltip.StateMachine.SendEvent( new ParamEvent<String>( "show" )));
        }

        public void halloweenTooltip_show_Sync(bool marshal = true) 
        {
            if (marshal)
            {
                Log.Info("Sending event halloweenTooltip show");
                ContextMarshaller.Marshal(this.Game, () => _halloweenTooltip.StateMachine.SendEvent(new ParamEvent<String>("show")));
            }
            else
            {
                _halloweenTooltip.StateMachine.SendEvent(new ParamEvent<String>("show"));
            }
        }

        /// <summary>
        /// Follows the same pattern as hide and show with the event name "empty", and it targets
        /// the outer tooltip node, unlike the text_ events below.
        /// </summary>
        public void halloweenTooltip_empty() 
        {
             Log.Info("Sending event halloweenTooltip empty");
             ContextMarshaller.MarshalAsync(this.Game,()=>_halloweenTooltip.StateMachine.SendEvent( new ParamEvent<String>( "empty" )));
        }

        public void halloweenTooltip_empty_Sync(bool marshal = true) 
        {
            if (marshal)
            {
                Log.Info("Sending event halloweenTooltip empty");
                ContextMarshaller.Marshal(this.Game, () => _halloweenTooltip.StateMachine.SendEvent(new ParamEvent<String>("empty")));
            }
            else
            {
                _halloweenTooltip.StateMachine.SendEvent(new ParamEvent<String>("empty"));
            }
        }

        /// <summary>
        /// The text_ events go to the inner _halloweenTooltipStates node's state machine rather
        /// than to _halloweenTooltip.
        /// </summary>
        public void halloweenTooltipStates_text_1() 
        {
             Log.Info("Sending event halloweenTooltipStates text_1");
             ContextMarshaller.MarshalAsync(this.Game,()=>_halloweenTooltipStates.StateMachine.SendEvent( new ParamEvent<String>( "text_1" )));
        }

        public void halloweenTooltipStates_text_1_Sync(bool marshal = true) 
        {
            if (marshal)
            {
                Log.Info("Sending event halloweenTooltipStates text_1");
                ContextMarshaller.Marshal(this.Game, () => _halloweenTooltipStates.StateMachine.SendEvent(new ParamEvent<String>("text_1")));
            }
            else
            {
                _halloweenTooltipStates.StateMachine.SendEvent(new ParamEvent<String>("text_1"));
            }
        }

        public void halloweenTooltipStates_text_0() 
        {
             Log.Info("Sending event halloweenTooltipStates text_0");
             ContextMarshaller.MarshalAsync(this.Game,()=>_halloweenTooltipStates.StateMachine.SendEvent( new ParamEvent<String>( "text_0" )));
        }

        /// <summary>
        /// Like every other _Sync method, passing false sends text_0 immediately, without logging
        /// and without the marshaller.
        /// </summary>
        public void halloweenTooltipStates_text_0_Sync(bool marshal = true) 
        {
            if (marshal)
            {
                Log.Info("Sending event halloweenTooltipStates text_0");
                ContextMarshaller.Marshal(this.Game, () => _halloweenTooltipStates.StateMachine.SendEvent(new ParamEvent<String>("text_0")));
            }
            else
            {
                _halloweenTooltipStates.StateMachine.SendEvent(new ParamEvent<String>("text_0"));
            }
        }
    }
}
