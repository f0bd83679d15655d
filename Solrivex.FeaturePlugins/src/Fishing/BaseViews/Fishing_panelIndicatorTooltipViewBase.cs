/*
 * Wraps a prebuilt scene subtree in a node that exposes its named parts and drives the state
 * machine of its tooltipStates node. The constructor copies the root's bounds, adds the root as a
 * child, and then resolves the tooltipPlaceholder, tooltipStates and multilineText nodes, throwing
 * ViewVerificationException if any of them is missing. A constructed instance therefore starts
 * with all three fields non-null. Every public event method sends one fixed string event to
 * tooltipStates. Each event has two entry points: a plain one that passes the send to
 * ContextMarshaller.MarshalAsync, and a _Sync one that uses ContextMarshaller.Marshal, or sends
 * directly without logging when marshal is false.
 */
using Solrivex.Common.View;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Fishing.BaseViews
{
	public class Fishing_panelIndicatorTooltipViewBase : Pulse.Scene.Node
	{
		/// <summary>
		/// One logger is shared by all instances and named after the class; the event methods write
		/// at Info level and the lifecycle steps at Trace level.
		/// </summary>
		private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("Fishing_panelIndicatorTooltipViewBase");
		/// <summary>
		/// Holds the subtree passed to the constructor; the other node fields are looked up
		/// starting from it.
		/// </summary>
		protected Pulse.Scene.Node _root;
		protected Pulse.Scene.Node _tooltipPlaceholder;
		protected Pulse.Scene.Node _tooltipStates;
		/// <summary>
		/// Searched inside _tooltipStates rather than from _root, so in the scene it must sit under
		/// the tooltipStates node.
		/// </summary>
		protected Pulse.Scene.MultilineBitmapTextNode _multilineText;
		/// <summary>
		/// These read-only properties return whatever the protected fields currently hold;
		/// subclasses can reassign those fields.
		/// </summary>
		public Pulse.Scene.Node SceneRoot
		{
			get { return _root; }
		}
		public Pulse.Scene.Node TooltipPlaceholder
		{
			get { return _tooltipPlaceholder; }
		}
		public Pulse.Scene.Node TooltipStates
		{
			get { return _tooltipStates; }
		}
		public Pulse.Scene.MultilineBitmapTextNode MultilineText
		{
			get { return _multilineText; }
		}
		/// <summary>
		/// root must be non-null, because the base call reads root.Game and root.ContentManager
		/// before the body runs. Bounds are copied before the root is attached, so the wrapper
		/// covers the same area. If InitializeComponent throws, the exception leaves the
		/// constructor and no instance is returned.
		/// </summary>
		public Fishing_panelIndicatorTooltipViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			BoundingRect = root.BoundingRect;
			AddChild(root);
			InitializeComponent(root);
		}
		/// <summary>
		/// This method and OnDeinitialize only add a trace entry around the base call; no view
		/// state is set up or torn down here.
		/// </summary>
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
		/// The order matters: _tooltipStates has to be assigned before multilineText is searched
		/// inside it. Each failed lookup throws with the field name, so a scene without
		/// tooltipPlaceholder fails here even though no event method uses that node.
		/// </summary>
		private void InitializeComponent(Pulse.Scene.Node root)
		{
			_root = root;
			_tooltipPlaceholder = _root.BfSearch<Pulse.Scene.Node> ("tooltipPlaceholder");
			if (_tooltipPlaceholder == null)
				throw new ViewVerificationException("Can not find field _tooltipPlaceholder");
			_tooltipStates = _root.BfSearch<Pulse.Scene.Node> ("tooltipStates");
			if (_tooltipStates == null)
				throw new ViewVerificationException("Can not find field _tooltipStates");
			_multilineText = _tooltipStates.BfSearch<Pulse.Scene.MultilineBitmapTextNode> ("multilineText");
			if (_multilineText == null)
				throw new ViewVerificationException("Can not find field _multilineText");
		}
		/// <summary>
		/// The lambda reads _tooltipStates when it runs, not when this method is called, and it
		/// creates a new ParamEvent each time.
		/// </summary>
		public void tooltipStates_hide_game_lastShotTooltip()
		{
			Log.Info("Sending event tooltipStates hide_game_lastShotTooltip");
			ContextMarshaller.MarshalAsync(Game,   () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("hide_game_lastShotTooltip") ) );
		}
		/// <summary>
		/// When marshal is true, the send is logged and routed through ContextMarshaller.Marshal
		/// with Game. When it is false, the event is sent on the calling thread and no log entry is
		/// written.
		/// </summary>
		public void tooltipStates_hide_game_lastShotTooltip_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltipStates hide_game_lastShotTooltip");
				ContextMarshaller.Marshal(Game,   () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("hide_game_lastShotTooltip"))  );
			}
			else
			{
				_tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("hide_game_lastShotTooltip")); }
		}
		/// <summary>
		/// Same pattern as the lastShotTooltip pair, with the event string
		/// show_game_raiseBetTooltip.
		/// </summary>
		public void tooltipStates_show_game_raiseBetTooltip()
		{
			Log.Info("Sending event tooltipStates show_game_raiseBetTooltip");
			ContextMarshaller.MarshalAsync(Game,   () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("show_game_raiseBetTooltip") ) );
		}
		public void tooltipStates_show_game_raiseBetTooltip_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltipStates show_game_raiseBetTooltip");
				ContextMarshaller.Marshal(Game,   () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("show_game_raiseBetTooltip"))  );
			}
			else
			{
				_tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("show_game_raiseBetTooltip")); }
		}
		/// <summary>
		/// The tooltip text lives in MultilineText; this method only sends the show event and never
		/// sets that text.
		/// </summary>
		public void tooltipStates_show_game_multilineTooltip()
		{
			Log.Info("Sending event tooltipStates show_game_multilineTooltip");
			ContextMarshaller.MarshalAsync(Game,   () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("show_game_multilineTooltip") ) );
		}
		public void tooltipStates_show_game_multilineTooltip_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltipStates show_game_multilineTooltip");
				ContextMarshaller.Marshal(Game,   () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("show_game_multilineTooltip"))  );
			}
			else
			{
				_tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("show_game_multilineTooltip")); }
		}
		public void tooltipStates_hide_game_multilineTooltip()
		{
			Log.Info("Sending event tooltipStates hide_game_multilineTooltip");
			ContextMarshaller.MarshalAsync(Game,   () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("hide_game_multilineTooltip") ) );
		}
		public void tooltipStates_hide_game_multilineTooltip_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltipStates hide_game_multilineTooltip");
				ContextMarshaller.Marshal(Game,   () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("hide_game_multilineTooltip"))  );
			}
			else
			{
				_tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("hide_game_multilineTooltip")); }
		}
		public void tooltipStates_hide_game_raiseBetTooltip()
		{
			Log.Info("Sending event tooltipStates hide_game_raiseBetTooltip");
			ContextMarshaller.MarshalAsync(Game,   () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("hide_game_raiseBetTooltip") ) );
		}
		public void tooltipStates_hide_game_raiseBetTooltip_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltipStates hide_game_raiseBetTooltip");
				ContextMarshaller.Marshal(Game,   () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("hide_game_raiseBetTooltip"))  );
			}
			else
			{
				_tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("hide_game_raiseBetTooltip")); }
		}
		public void tooltipStates_show_game_getHooksTooltip()
		{
			Log.Info("Sending event tooltipStates show_game_getHooksTooltip");
			ContextMarshaller.MarshalAsync(Game,   () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("show_game_getHooksTooltip") ) );
		}
		public void tooltipStates_show_game_getHooksTooltip_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltipStates show_game_getHooksTooltip");
				ContextMarshaller.Marshal(Game,   () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("show_game_getHooksTooltip"))  );
			}
			else
			{
				_tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("show_game_getHooksTooltip")); }
		}
		public void tooltipStates_hide_game_getHooksTooltip()
		{
			Log.Info("Sending event tooltipStates hide_game_getHooksTooltip");
			ContextMarshaller.MarshalAsync(Game,   () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("hide_game_getHooksTooltip") ) );
		}
		public void tooltipStates_hide_game_getHooksTooltip_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltipStates hide_game_getHooksTooltip");
				ContextMarshaller.Marshal(Game,   () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("hide_game_getHooksTooltip"))  );
			}
			else
			{
				_tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("hide_game_getHooksTooltip")); }
		}
		public void tooltipStates_show_game_lastShotTooltip()
		{
			Log.Info("Sending event tooltipStates show_game_lastShotTooltip");
			ContextMarshaller.MarshalAsync(Game,   () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("show_game_lastShotTooltip") ) );
		}
		public void tooltipStates_show_game_lastShotTooltip_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltipStates show_game_lastShotTooltip");
				ContextMarshaller.Marshal(Game,   () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("show_game_lastShotTooltip"))  );
			}
			else
			{
				_tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("show_game_lastShotTooltip")); }
		}
		/// <summary>
		/// Unlike the other events, hide_tooltip names no particular tooltip; which tooltips it
		/// hides is decided by the state machine.
		/// </summary>
		public void tooltipStates_hide_tooltip()
		{
			Log.Info("Sending event tooltipStates hide_tooltip");
			ContextMarshaller.MarshalAsync(Game,   () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("hide_tooltip") ) );
		}
		public void tooltipStates_hide_tooltip_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltipStates hide_tooltip");
				ContextMarshaller.Marshal(Game,   () => _tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("hide_tooltip"))  );
			}
			else
			{
				_tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("hide_tooltip")); }
		}
	}
}
