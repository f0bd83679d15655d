/*
 * Wraps a VIP tooltip subtree. The constructor copies the root's bounds, adopts the root as a
 * child, and finds the "tooltipStates" node, throwing ViewVerificationException if it is absent.
 * Three pairs of methods then send "hide_tooltip", "show_tooltip" or "empty_tooltip" to that
 * node's state machine. Each pair has an async form using ContextMarshaller.MarshalAsync and a
 * Sync form that either uses ContextMarshaller.Marshal or sends directly. No input events are
 * subscribed, so there is no Dispose override.
 */
using Solrivex.Common.View;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.BaseViews.Popups
{
    public class PopupsProfileAvatarVipTooltipViewBase : Pulse.Scene.Node
    {
        protected Pulse.Scene.Node _root; 
        /// <summary>
        /// The one descendant this view needs. It is set during construction and never reassigned,
        /// so the send methods use it without a null check.
        /// </summary>
        protected Pulse.Scene.Node _tooltipStates; 
        
        public Pulse.Scene.Node SceneRoot
        {
            get { return _root; }
        }
        
        public Pulse.Scene.Node TooltipStates { get { return _tooltipStates; } }
        

        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("PopupsProfileAvatarVipTooltipViewBase");

        /// <summary>
        /// The base call reads Game and ContentManager from root, so root must be non-null. The
        /// bounds are copied before the subtree is attached.
        /// </summary>
        public PopupsProfileAvatarVipTooltipViewBase(Pulse.Scene.Node root): base(root.Game, root.ContentManager)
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
        /// The lookup matches the exact name "tooltipStates", but the error message names the field
        /// "_tooltipStates".
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root;
        
            _tooltipStates = _root.BfSearch<Pulse.Scene.Node>("tooltipStates");
            if (_tooltipStates == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field " + "_tooltipStates");
        
        
        }
        

        /// <summary>
        /// Logs, then hands the "hide_tooltip" send to ContextMarshaller.MarshalAsync along with
        /// Game.
        /// </summary>
        public void tooltipStates_hide_tooltip()
        {
            Log.Info("Sending event tooltipStates hide_tooltip");
            ContextMarshaller.MarshalAsync(Game, ()=>_tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("hide_tooltip")));
        }
        /// <summary>
        /// With marshal true the send goes through ContextMarshaller.Marshal. With false it runs
        /// directly on the calling thread without logging.
        /// </summary>
        public void tooltipStates_hide_tooltip_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event tooltipStates hide_tooltip");
                ContextMarshaller.Marshal(Game, ()=>_tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("hide_tooltip")));
            }
            else
            {
                _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("hide_tooltip"));
            }
        }


        /// <summary>
        /// Same pattern with the event "show_tooltip".
        /// </summary>
        public void tooltipStates_show_tooltip()
        {
            Log.Info("Sending event tooltipStates show_tooltip");
            ContextMarshaller.MarshalAsync(Game, ()=>_tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("show_tooltip")));
        }
        public void tooltipStates_show_tooltip_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event tooltipStates show_tooltip");
                ContextMarshaller.Marshal(Game, ()=>_tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("show_tooltip")));
            }
            else
            {
                _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("show_tooltip"));
            }
        }


        /// <summary>
        /// Same pattern with the event "empty_tooltip". What each event changes depends on how the
        /// tooltipStates state machine defines it.
        /// </summary>
        public void tooltipStates_empty_tooltip()
        {
            Log.Info("Sending event tooltipStates empty_tooltip");
            ContextMarshaller.MarshalAsync(Game, ()=>_tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("empty_tooltip")));
        }
        public void tooltipStates_empty_tooltip_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event tooltipStates empty_tooltip");
                ContextMarshaller.Marshal(Game, ()=>_tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("empty_tooltip")));
            }
            else
            {
                _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("empty_tooltip"));
            }
        }
        

    }
}
