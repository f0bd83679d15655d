/*
 * Wraps a given scene node in a new node that shares its game, content manager and bounding
 * rectangle and holds the root as a child. The root is stored in _root and serves as the single
 * target of the event methods. Those methods send a ParamEvent<string> named challemge,
 * challemge_show, challemge_hide or default to the root's state machine. Plain variants route the
 * send through ContextMarshaller.MarshalAsync with the game. _Sync variants route it through
 * ContextMarshaller.Marshal, or skip marshalling and call SendEvent directly when marshal is
 * false.
 */
using System;
using System.Collections.Generic;
using Comparer = System.Collections.Generic.Comparer<System.String>;

using Pulse;
using Pulse.Scene;
using Pulse.Components;
using Pulse.Events;
using MetroLog;

namespace Solrivex.FeaturePlugins.XmasMagic.BaseViews
{
	public class ChristmasMagicFeaturesItemsgiftBox_8ViewBase : Pulse.Scene.Node
	{
	    // Logger
		private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("ChristmasMagicFeaturesItemsgiftBox_8ViewBase");

		/// <summary>
		/// Holds the constructor's root once InitializeComponent has run; until then it is null,
		/// including during the AddChild call that precedes it.
		/// </summary>
		protected Pulse.Scene.Node _root;
		public Pulse.Scene.Node SceneRoot { get { return _root; } }
	
	
     // Constructors  
        public ChristmasMagicFeaturesItemsgiftBox_8ViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
        {
            // Because root.Game and root.ContentManager are read for the base constructor, passing
            // null throws NullReferenceException before this trace.
            Log.Trace("Constructor");
			this.BoundingRect = root.BoundingRect;            
	
			this.AddChild(root);
			InitializeComponent(root);
        }

        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            // The override logs and then defers to Node, so removing the base call would skip the
            // base initialization.
            base.OnInitialize();
        }

        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }
			
		private void InitializeComponent(Pulse.Scene.Node root)
		{
			_root = root;
		}	

		
	/* Event Handlers */
		public void Root_challemge()
		{
            Log.Info("Sending event Root challemge");
	   		ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("challemge")));
	   	}
	   	
	   	
	   	public void Root_challemge_Sync(bool marshal = true)
	   	{
	   	   if(marshal)
	   	   {
                Log.Info("Sending event Root challemge");
	   			ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("challemge")));
	   		}
	   		else
	   		{
	   			_root.StateMachine.SendEvent(new ParamEvent<string>("challemge"));
	   		}
	    }
	    
	    
		public void Root_challemge_show()
		{
            Log.Info("Sending event Root challemge_show");
	   		ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("challemge_show")));
	   	}
	   	
	   	
	   	public void Root_challemge_show_Sync(bool marshal = true)
	   	{
	   	   if(marshal)
	   	   {
                Log.Info("Sending event Root challemge_show");
	   			ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("challemge_show")));
	   		}
	   		else
	   		{
	   			_root.StateMachine.SendEvent(new ParamEvent<string>("challemge_show"));
	   		}
	    }
	    
	    
		public void Root_challemge_hide()
		{
            Log.Info("Sending event Root challemge_hide");
	   		// The closure reads _root only when the marshaller runs it, so a later change to the
	   		// field would change which state machine receives challemge_hide.
	   		ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("challemge_hide")));
	   	}
	   	
	   	
	   	public void Root_challemge_hide_Sync(bool marshal = true)
	   	{
	   	   if(marshal)
	   	   {
                Log.Info("Sending event Root challemge_hide");
	   			ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("challemge_hide")));
	   		}
	   		else
	   		{
	   			// Passing false bypasses the marshaller and the log call; the event is sent at
	   			// once on the calling thread.
	   			_root.StateMachine.SendEvent(new ParamEvent<string>("challemge_hide"));
	   		}
	    }
	    
	    
		public void Root_default()
		{
            Log.Info("Sending event Root default");
	   		ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("default")));
	   	}
	   	
	   	
	   	public void Root_default_Sync(bool marshal = true)
	   	{
	   	   if(marshal)
	   	   {
                Log.Info("Sending event Root default");
	   			ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("default")));
	   		}
	   		else
	   		{
	   			_root.StateMachine.SendEvent(new ParamEvent<string>("default"));
	   		}
	    }
	    
	}
	
}
