/*
 * Wraps a scene node as a view, requires a "Modes" node beneath it and a second "Modes" node
 * beneath that one, and drives the outer node's state machine with the named events "hide", "show"
 * and "empty". The constructor attaches the given root as a child and resolves both nodes before
 * returning, so every event method can use _rootModes without a null check. Each event has two
 * entry points: one that hands the send to Pulse.ContextMarshaller.MarshalAsync with the Game, and
 * a _Sync one that calls Marshal or, with marshal false, sends in the caller's own context.
 */
#pragma warning disable 169
using Pulse.Scene;
using Solrivex.Common.View;
using Solrivex.Common;
using Autofac;
using Pulse;

namespace Solrivex.FeaturePlugins.RubyRush.BaseViews
{	
    public class RubyRushItemsruby_rush_golden_pass_inbox_notificationViewBase : Node
	{
        //1/ variables
        //node configuration variables
		protected Node _root;
		protected Node _rootModes;
		/// <summary>
		/// Found by searching under _rootModes, not _root, with the same name "Modes"; it receives
		/// no events here and is only exposed through ModesModes.
		/// </summary>
		protected Node _modesModes;

        //public properties
        public Node SceneRoot
        {
            get { return _root; }
        }
		 public Node RootModes
        {
            get { return _rootModes; }
        }
		 public Node ModesModes
        {
            get { return _modesModes; }
        }

        //2/ constructor
        public RubyRushItemsruby_rush_golden_pass_inbox_notificationViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace ("Constructor", null);
            // Copies the root's bounds so the wrapper covers the same area as the content it
            // holds.
            this.BoundingRect = root.BoundingRect;
            AddChild(root);
            // Runs after AddChild, so a missing "Modes" node throws ViewVerificationException with
            // the root already attached to this half-built wrapper.
            InitializeComponent(root);
        }

        //3/ virtuals
        protected override void OnInitialize()
        {
            Log.Trace ("OnInitialize", null);
            base.OnInitialize();
        }

        //possible usage:  set  _someNode.Visibility - to switch visibility, change position, disable node input, reset timeline variables, etc.
        protected override void OnDeinitialize()
        {
            Log.Trace ("OnDeinitialize", null);
            base.OnDeinitialize();
        }

        //4/ initialization
        private void InitializeComponent(Node root)
		{
			_root = root;
			_rootModes = _root.BfSearch<Node>("Modes");
			if (_rootModes == null) throw new ViewVerificationException ("Can not find field _rootModes");
			_modesModes = _rootModes.BfSearch<Node>("Modes");
			if (_modesModes == null) throw new ViewVerificationException ("Can not find field _modesModes");
		}
		
        //5/ events and methods
		 public void RootModes_hide()
		{
			Log.Info ("Sending event RootModes hide", null);
			// The same "hide" event as RootModes_hide_Sync, but passed to MarshalAsync instead of
			// Marshal.
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _rootModes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
		}        	
		
		 public void RootModes_hide_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info ("Sending event RootModes hide", null);
				Pulse.ContextMarshaller.Marshal(Game, () => _rootModes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
			}
			else {			
				// Unlike the marshalled branch, this path writes no log entry and sends the event
				// at once on the calling thread.
				_rootModes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));				
			}
		}      
		
		 public void RootModes_show()
		{
			Log.Info ("Sending event RootModes show", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _rootModes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show")));
		}        	
		
		 public void RootModes_show_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info ("Sending event RootModes show", null);
				Pulse.ContextMarshaller.Marshal(Game, () => _rootModes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show")));
			}
			else {			
				_rootModes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show"));				
			}
		}      
		
		 public void RootModes_empty()
		{
			Log.Info ("Sending event RootModes empty", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _rootModes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty")));
		}        	
		
		 public void RootModes_empty_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info ("Sending event RootModes empty", null);
				Pulse.ContextMarshaller.Marshal(Game, () => _rootModes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty")));
			}
			else {			
				_rootModes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty"));				
			}
		}      

        //6/ logging
        static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("RubyRushItemsruby_rush_golden_pass_inbox_notificationViewBase");
    }
}
