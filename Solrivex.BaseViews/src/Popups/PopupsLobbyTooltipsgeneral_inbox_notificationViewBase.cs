/*
 * Wraps a loaded notification tooltip scene that has no buttons and raises no events. The
 * constructor adopts the root node and resolves two nodes that are both looked up by the string
 * "Modes": the first under the root, and the second starting from that first match. If either
 * lookup returns null, it throws ViewVerificationException. Every event sender ("hide", "show",
 * "empty") targets _rootModes only. _modesModes is exposed through ModesModes, and no method here
 * drives it.
 */
using MetroLog;

using Solrivex.Common.View;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.BaseViews.Popups
{
	public class PopupsLobbyTooltipsgeneral_inbox_notificationViewBase : Node
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsLobbyTooltipsgeneral_inbox_notificationViewBase");

		protected Node _root;
		public Node SceneRoot { get { return _root; } }
		protected Node _rootModes;
		public Node RootModes { get { return _rootModes; } }
		protected Node _modesModes;
		public Node ModesModes { get { return _modesModes; } }

		/// <summary>
		/// Bounds are copied from root and root is added as a child before InitializeComponent. A
		/// failed lookup leaves the object unusable, because the exception propagates.
		/// </summary>
		public PopupsLobbyTooltipsgeneral_inbox_notificationViewBase(Node root) : base(root.Game, root.ContentManager)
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

		private void InitializeComponent(Node root)
		{
			_root = root;
			_rootModes = _root.BfSearch<Node>("Modes");
			if (_rootModes == null)
				throw new ViewVerificationException("Can not find field _rootModes");
			_modesModes = _rootModes.BfSearch<Node>("Modes");
			if (_modesModes == null)
				throw new ViewVerificationException("Can not find field _modesModes");
		}

		public void RootModes_hide()
		{
			Log.Info("Sending event RootModes hide");
			ContextMarshaller.MarshalAsync(Game, ()=>_rootModes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}
		/// <summary>
		/// With marshal false, the event goes straight to the state machine on the current thread
		/// without logging.
		/// </summary>
		public void RootModes_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event RootModes hide");
				ContextMarshaller.Marshal(Game, ()=>_rootModes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			}
			else
			{
				_rootModes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}

		public void RootModes_show()
		{
			Log.Info("Sending event RootModes show");
			ContextMarshaller.MarshalAsync(Game, ()=>_rootModes.StateMachine.SendEvent(new ParamEvent<string>("show")));
		}
		public void RootModes_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event RootModes show");
				ContextMarshaller.Marshal(Game, ()=>_rootModes.StateMachine.SendEvent(new ParamEvent<string>("show")));
			}
			else
			{
				_rootModes.StateMachine.SendEvent(new ParamEvent<string>("show"));
			}
		}

		public void RootModes_empty()
		{
			Log.Info("Sending event RootModes empty");
			ContextMarshaller.MarshalAsync(Game, ()=>_rootModes.StateMachine.SendEvent(new ParamEvent<string>("empty")));
		}
		public void RootModes_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event RootModes empty");
				ContextMarshaller.Marshal(Game, ()=>_rootModes.StateMachine.SendEvent(new ParamEvent<string>("empty")));
			}
			else
			{
				_rootModes.StateMachine.SendEvent(new ParamEvent<string>("empty"));
			}
		}
	}
}
