

/*
 * Wraps a tooltip scene subtree as a view node and switches its "Modes" node by sending the events
 * "hide_tooltip", "show_tooltip" and "empty" to its state machine. The constructor takes the game
 * and content manager from the root, copies the root's bounding rectangle, adds the root as a
 * child and resolves _modes. A tree without a node named "Modes" makes the constructor throw
 * ViewVerificationException. Each event has an asynchronous sender through
 * ContextMarshaller.MarshalAsync and a _Sync sender that uses ContextMarshaller.Marshal unless
 * marshal is false, in which case it sends directly.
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
	public class LevelUpMapItemsgaby_gift_tooltipViewBase : Node
	{
		protected Node _root;
		/// <summary>
		/// Only lookup target and sole receiver of the tooltip events; non-null once construction
		/// succeeds.
		/// </summary>
		protected Node _modes;

		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("LevelUpMapItemsgaby_gift_tooltipViewBase");

		public Node SceneRoot { get { return _root; } }
		public Node Modes { get { return _modes; } }
		

		public LevelUpMapItemsgaby_gift_tooltipViewBase(Node root)
			: base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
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

		public void Modes_hide_tooltip()
		{
			Log.Info("Sending event Modes hide_tooltip");
			// Queued on the game's context; the call returns before the event is handled.
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide_tooltip"))); 
		}

		// synchronous version
		public void Modes_hide_tooltip_Sync(bool marshal = true)
		{
			// Defaults to true; false bypasses both marshaling and the log entry.
			if (marshal)
			{
				Log.Info("Sending event Modes hide_tooltip");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide_tooltip"))); 
			}
			else
			{
				// Direct send on the caller's thread.
				_modes.StateMachine.SendEvent(new ParamEvent<string>("hide_tooltip")); 
			}	
		}

		public void Modes_show_tooltip()
		{
			Log.Info("Sending event Modes show_tooltip");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show_tooltip"))); 
		}

		// synchronous version
		public void Modes_show_tooltip_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes show_tooltip");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show_tooltip"))); 
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("show_tooltip")); 
			}	
		}

		/// <summary>
		/// "empty" goes to the same state machine as the show and hide tooltip events.
		/// </summary>
		public void Modes_empty()
		{
			Log.Info("Sending event Modes empty");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("empty"))); 
		}

		// synchronous version
		public void Modes_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes empty");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("empty"))); 
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("empty")); 
			}	
		}
	}
}
