/*
 * Wraps a loaded scene node as a view. The constructor copies the root's bounding rectangle, adds
 * the root as a child, and then resolves the Modes node and three holder nodes inside it by name,
 * throwing ViewVerificationException if any of them is missing. The properties expose those nodes
 * to subclasses and callers. The show and hide methods drive the Modes node's state machine by
 * sending "show" or "hide" string events through ContextMarshaller on the view's Game, or directly
 * when a _Sync variant is called with marshal false.
 */
using MetroLog;

using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.RubyRush.BaseViews
{
	public class RubyRushContentcontentSceneViewBase : Node
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("RubyRushContentcontentSceneViewBase");
		
		protected Node _root;
		protected Node _modes;
		protected Node _pogressPHolder;
		protected Node _goldPassHolder;
		protected Node _freePassHolder;        
        
		public Node SceneRoot { get { return _root; } }
				
		public Node Modes { get { return _modes; } }				
		public Node PogressPHolder { get { return _pogressPHolder; } }				
		public Node GoldPassHolder { get { return _goldPassHolder; } }				
		public Node FreePassHolder { get { return _freePassHolder; } }				
        
		/// <summary>
		/// The root is already a child by the time the lookups run, so a missing node throws out of
		/// the constructor after AddChild has happened.
		/// </summary>
		public RubyRushContentcontentSceneViewBase(Node root) : base(root.Game, root.ContentManager)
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
		/// Modes is searched from the root first, and the three holders are then searched only
		/// beneath Modes. A holder with a matching name elsewhere in the scene is not found, and
		/// the search order must stay Modes first.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_modes = root.BfSearch<Node>("Modes");
			if(null == _modes) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _modes");
			_pogressPHolder = _modes.BfSearch<Node>("pogressPHolder");
			if(null == _pogressPHolder) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _pogressPHolder");
			_goldPassHolder = _modes.BfSearch<Node>("goldPassHolder");
			if(null == _goldPassHolder) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _goldPassHolder");
			_freePassHolder = _modes.BfSearch<Node>("freePassHolder");
			if(null == _freePassHolder) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _freePassHolder");			
		}

        public void Modes_hide()
        {
            Log.Info("Sending event Modes hide");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        /// <summary>
        /// With marshal false, the event is sent on the calling thread, bypassing
        /// ContextMarshaller, and nothing is logged.
        /// </summary>
        public void Modes_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes hide");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        public void Modes_show()
        {
            Log.Info("Sending event Modes show");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }

        /// <summary>
        /// Mirrors Modes_hide_Sync. Marshal is used instead of MarshalAsync, and passing false
        /// sends the event directly without a log line.
        /// </summary>
        public void Modes_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes show");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }
	}
}
