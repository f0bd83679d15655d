/*
 * Wraps a scene subtree as a view over two nodes that are both named Modes. The constructor copies
 * the root's bounds, attaches the root, finds the first Modes under the root, and then searches
 * for a second Modes from inside the first. Either lookup failing throws
 * ViewVerificationException. Only the outer node, RootModes, has event helpers, which send hide,
 * show or empty to its StateMachine. Each is available through ContextMarshaller.MarshalAsync or,
 * in the _Sync form, through ContextMarshaller.Marshal or a direct call.
 */
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Components;
using Pulse.Scene;
using Solrivex.Common.View;

namespace Solrivex.BaseViews.Popups
{
	public class PopupsPiggyBankItemspiggy_bank_break_inbox_notificationViewBase : Node
	{
		protected Node                          _root;
		
		protected Node                   _rootModes;
		protected Node                   _modesModes;

		
		public Node SceneRoot { get { return _root; } }
		
		public Node RootModes { get { return _rootModes; } }
		/// <summary>
		/// Exposed for callers, but no event helpers in this class target it.
		/// </summary>
		public Node ModesModes { get { return _modesModes; } }

		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsPiggyBankItemspiggy_bank_break_inbox_notificationViewBase");
		
		public PopupsPiggyBankItemspiggy_bank_break_inbox_notificationViewBase(Node root)
			: base(root.Game, root.ContentManager)
		{
			Log.Trace($"Constructor");
			this.BoundingRect = root.BoundingRect;
			AddChild(root);
			InitializeComponent(root);
		}

		protected override void OnInitialize()
		{
			Log.Trace($"OnInitialize");
			base.OnInitialize();
		}

		protected override void OnDeinitialize()
		{
			Log.Trace($"OnDeinitialize");
			base.OnDeinitialize();
		}

		/// <summary>
		/// The searches must run in this order, because the second starts from _rootModes rather
		/// than _root. That scoping is how the two nodes sharing the name Modes are told apart. A
		/// missing _rootModes throws before the second search would dereference it.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			this._root = root;
			this._rootModes = this._root.BfSearch<Node>("Modes");
			if (this._rootModes == null)
				throw new ViewVerificationException("Can not find field _rootModes");
			this._modesModes = this._rootModes.BfSearch<Node>("Modes");
			if (this._modesModes == null)
				throw new ViewVerificationException("Can not find field _modesModes");
		}

		public void RootModes_hide()
		{
			Log.Info("Sending event RootModes hide");
			ContextMarshaller.MarshalAsync(this.Game, () => this._rootModes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}

		/// <summary>
		/// Passing false sends the event on the caller's thread and logs nothing; the show and
		/// empty _Sync methods below work the same way.
		/// </summary>
		public void RootModes_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event RootModes hide");
				ContextMarshaller.Marshal(this.Game, () => this._rootModes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			}
			else
			{
				this._rootModes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}

		public void RootModes_show()
		{
			Log.Info("Sending event RootModes show");
			ContextMarshaller.MarshalAsync(this.Game, () => this._rootModes.StateMachine.SendEvent(new ParamEvent<string>("show")));
		}

		public void RootModes_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event RootModes show");
				ContextMarshaller.Marshal(this.Game, () => this._rootModes.StateMachine.SendEvent(new ParamEvent<string>("show")));
			}
			else
			{
				this._rootModes.StateMachine.SendEvent(new ParamEvent<string>("show"));
			}
		}

		public void RootModes_empty()
		{
			Log.Info("Sending event RootModes empty");
			ContextMarshaller.MarshalAsync(this.Game, () => this._rootModes.StateMachine.SendEvent(new ParamEvent<string>("empty")));
		}

		public void RootModes_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event RootModes empty");
				ContextMarshaller.Marshal(this.Game, () => this._rootModes.StateMachine.SendEvent(new ParamEvent<string>("empty")));
			}
			else
			{
				this._rootModes.StateMachine.SendEvent(new ParamEvent<string>("empty"));
			}
		}
	}
}
