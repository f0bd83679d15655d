/*
 * Wraps a scene node as a view, requires a node named "textItemStates" beneath it, and switches
 * that node's state machine with the events "text_off" and "main_text_on". The constructor
 * attaches the root and resolves the node before returning, so the event methods never see a null
 * field. Each event can go through Pulse.ContextMarshaller.MarshalAsync, or through its _Sync
 * twin, which calls Marshal or, with marshal false, sends directly.
 */
#pragma warning disable 169
using Pulse.Scene;
using Solrivex.Common.View;
using Solrivex.Common;
using Autofac;
using Pulse;

namespace Solrivex.FeaturePlugins.RubyRush.BaseViews
{	
    public class RubyRushItemsruby_rush_golden_pass_po_itemViewBase : Node
	{
        //1/ variables
        //node configuration variables
		protected Node _root;
		/// <summary>
		/// Looked up by the exact name "textItemStates"; if it is absent the constructor throws
		/// ViewVerificationException after the root has already been added as a child.
		/// </summary>
		protected Node _textItemStates;

        //public properties
        public Node SceneRoot
        {
            get { return _root; }
        }
		 public Node TextItemStates
        {
            get { return _textItemStates; }
        }

        //2/ constructor
        public RubyRushItemsruby_rush_golden_pass_po_itemViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace ("Constructor", null);
            // Copies the root's bounds so the wrapper covers the same area as the content it
            // holds.
            this.BoundingRect = root.BoundingRect;
            AddChild(root);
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
			_textItemStates = _root.BfSearch<Node>("textItemStates");
			if (_textItemStates == null) throw new ViewVerificationException ("Can not find field _textItemStates");
		}
		
        //5/ events and methods
		 public void textItemStates_text_off()
		{
			Log.Info ("Sending event textItemStates text_off", null);
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _textItemStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_off")));
		}        	
		
		 public void textItemStates_text_off_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info ("Sending event textItemStates text_off", null);
				Pulse.ContextMarshaller.Marshal(Game, () => _textItemStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_off")));
			}
			else {			
				// With marshal false the event is sent at once on the calling thread and, unlike
				// the other branch, nothing is logged.
				_textItemStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("text_off"));				
			}
		}      
		
		 public void textItemStates_main_text_on()
		{
			Log.Info ("Sending event textItemStates main_text_on", null);
			// The same "main_text_on" event as the _Sync variant, passed to MarshalAsync rather
			// than Marshal.
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _textItemStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("main_text_on")));
		}        	
		
		 public void textItemStates_main_text_on_Sync(bool marshal = true)
		{
			if (marshal) {
				Log.Info ("Sending event textItemStates main_text_on", null);
				Pulse.ContextMarshaller.Marshal(Game, () => _textItemStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("main_text_on")));
			}
			else {			
				_textItemStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("main_text_on"));				
			}
		}      

        //6/ logging
        static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("RubyRushItemsruby_rush_golden_pass_po_itemViewBase");
    }
}
