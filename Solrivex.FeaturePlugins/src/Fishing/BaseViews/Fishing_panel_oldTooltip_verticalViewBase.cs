/*
 * Binds a scene subtree whose root must be a ScreenAlignmentNode into a tooltip view. The
 * constructor attaches that root as a child, casts it, and then resolves halloweenTooltip,
 * halloweenTooltipStates and candyProgress, each searched for under the one before. Any missing
 * node throws ViewVerificationException, so construction either fills all four fields or fails.
 * The other methods send named string events to the state machines of the two outer nodes. Each
 * event has a queued form through ContextMarshaller.MarshalAsync and a _Sync form using
 * ContextMarshaller.Marshal, or a direct send when marshal is false.
 */
using System;
using Pulse.Scene;
using MetroLog;
using Pulse.Events;
using Pulse;

using Solrivex.Common.View;



namespace  Solrivex.FeaturePlugins.Fishing.BaseViews
{
    public class Fishing_panel_oldTooltip_verticalViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// A single static logger is used by all instances; lifecycle calls are traced, and every
        /// marshalled event send is logged at Info level.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("Fishing_panel_oldTooltip_verticalViewBase", null);

        /// <summary>
        /// Typed as ScreenAlignmentNode although the constructor accepts any Node; the cast in
        /// InitializeComponent enforces the narrower type.
        /// </summary>
        protected Pulse.Scene.ScreenAlignmentNode _root;
        protected Pulse.Scene.Node _halloweenTooltip;
        protected Pulse.Scene.Node _halloweenTooltipStates;
        protected Pulse.Scene.ProgressBarNode _candyProgress;

        public Pulse.Scene.ScreenAlignmentNode SceneRoot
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
        /// Takes Game and ContentManager from the root, so the wrapper node and its child subtree
        /// share them.
        /// </summary>
        public Fishing_panel_oldTooltip_verticalViewBase( Node root ) : base( root.Game, root.ContentManager )
        {
            Log.Trace("Constructor");
            // The wrapper takes the root's bounds so that it covers the same area as the content
            // it holds.
            this.BoundingRect = root.BoundingRect;
            AddChild( root );
            // If root is not a ScreenAlignmentNode, the cast inside throws InvalidCastException,
            // and by that point AddChild has already attached the root.
            InitializeComponent(root);
        }

        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize( );
        }
        /// <summary>
        /// Only traces and then calls the base Node teardown; this class releases nothing of its
        /// own.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize( );
        }

        // Don't use the fields here. They have not all been initialized yet.
        private void InitializeComponent( Pulse.Scene.Node root ) 
        {
            _root = (Pulse.Scene.ScreenAlignmentNode)root;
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
             // The event is built and sent inside the lambda, so _halloweenTooltip is read at the
             // time the marshaller runs it.
             ContextMarshaller.MarshalAsync(this.Game,()=>_halloweenTooltip.StateMachine.SendEvent( new ParamEvent<String>( "hide" )));
        }

        /// <summary>
        /// The marshal flag selects between ContextMarshaller.Marshal, which logs first, and a
        /// direct send on the caller's thread with no log line.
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
        /// "empty" is a third event for the outer tooltip node, alongside hide and show, with the
        /// same plain and _Sync forms.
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
        /// The text_0 and text_1 events target _halloweenTooltipStates, the node nested inside the
        /// tooltip, not _halloweenTooltip itself.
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
        /// The last _Sync variant: with marshal false it sends text_0 straight to the inner state
        /// machine, bypassing both logging and ContextMarshaller.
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
