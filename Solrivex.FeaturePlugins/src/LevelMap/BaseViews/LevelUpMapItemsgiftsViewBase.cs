

/*
 * Wraps a gifts scene subtree as a view node and drives its "Modes" state machine with the string
 * events "done_anim", "avatar_anim", "anim", "hide" and "show". The constructor passes the root's
 * game and content manager to the base node, copies the root's bounding rectangle, adds the root
 * as a child and resolves _modes. If no node named "Modes" exists, the constructor throws
 * ViewVerificationException. Each event has a method that queues the send through
 * ContextMarshaller.MarshalAsync. A matching _Sync method either uses ContextMarshaller.Marshal
 * or, when marshal is false, sends on the calling thread without logging.
 */
using Solrivex.Common.View;
using Solrivex.BaseViews;
using Solrivex.Common;

using Pulse;
using Pulse.Events;
using Pulse.Scene; 
using MetroLog;
using MetroLog.Targets;

namespace Solrivex.FeaturePlugins.LevelMap.BaseViews
{
	public class LevelUpMapItemsgiftsViewBase : Node
	{
		protected Node _root;
		/// <summary>
		/// Receives every event sent by this class; assigned once during construction.
		/// </summary>
		protected Node _modes;

		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("LevelUpMapItemsgiftsViewBase");

		public Node SceneRoot { get { return _root; } }
		public Node Modes { get { return _modes; } }
		

		public LevelUpMapItemsgiftsViewBase(Node root)
			: base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			// The wrapper takes the root's bounds so it occupies the same area as the wrapped
			// subtree.
			BoundingRect = root.BoundingRect;
			base.AddChild(root);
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

		private void InitializeComponent(Node root)
		{
			
			_root = root;

			_modes = _root.BfSearch<Node>("Modes"); 
			if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
			
		}

		public void Modes_done_anim()
		{
			Log.Info("Sending event Modes done_anim");
			// The send runs later on the game's context; the lambda reads _modes at that time.
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("done_anim"))); 
		}

		// synchronous version
		public void Modes_done_anim_Sync(bool marshal = true)
		{
			// Defaults to true, so a plain call marshals and logs.
			if (marshal)
			{
				Log.Info("Sending event Modes done_anim");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("done_anim"))); 
			}
			else
			{
				// Unmarshaled branch sends immediately and writes no log entry.
				_modes.StateMachine.SendEvent(new ParamEvent<string>("done_anim")); 
			}	
		}

		public void Modes_avatar_anim()
		{
			Log.Info("Sending event Modes avatar_anim");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("avatar_anim"))); 
		}

		// synchronous version
		public void Modes_avatar_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes avatar_anim");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("avatar_anim"))); 
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("avatar_anim")); 
			}	
		}

		public void Modes_anim()
		{
			Log.Info("Sending event Modes anim");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("anim"))); 
		}

		// synchronous version
		public void Modes_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes anim");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("anim"))); 
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("anim")); 
			}	
		}

		public void Modes_hide()
		{
			Log.Info("Sending event Modes hide");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"))); 
		}

		// synchronous version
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

		/// <summary>
		/// Same pattern as the other events; what "show" does depends on the state machine's
		/// current state.
		/// </summary>
		public void Modes_show()
		{
			Log.Info("Sending event Modes show");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show"))); 
		}

		// synchronous version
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
