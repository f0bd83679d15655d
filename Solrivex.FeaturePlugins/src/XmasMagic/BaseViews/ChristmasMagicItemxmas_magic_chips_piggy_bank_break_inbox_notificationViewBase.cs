/*
 * Wraps a scene node and binds two nested nodes named Modes, the second searched for inside the
 * first, and construction fails with ViewVerificationException if either is missing. The remaining
 * public methods send the string events hide, show and empty to the outer node's StateMachine.
 * Each event has two methods: one hands the send to ContextMarshaller.MarshalAsync with Game, and
 * a _Sync method that uses ContextMarshaller.Marshal or, when marshal is false, sends directly.
 */
using Pulse;
using Pulse.Scene;
using Pulse.Input;
using Pulse.Components;
using Pulse.Events;

using Solrivex.Machines;
using Solrivex.Common;
using Solrivex.Common.View;
using Solrivex.Shared;
using Solrivex.Network;
using MetroLog;


namespace Solrivex.FeaturePlugins.XmasMagic.BaseViews
{
	public class ChristmasMagicItemxmas_magic_chips_piggy_bank_break_inbox_notificationViewBase: Node
	{
		protected Node _root;
		/// <summary>
		/// _rootModes is the outer Modes node and the target of every event method here;
		/// _modesModes is found and checked but is only exposed through ModesModes.
		/// </summary>
		protected Node _rootModes;
		protected Node _modesModes;

		/// <summary>
		/// Use the property to access the SceneRoot.
		/// </summary>
		public Node SceneRoot => _root;

		public Node RootModes => _rootModes;

		public Node ModesModes => _modesModes;

		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ChristmasMagicItemxmas_magic_chips_piggy_bank_break_inbox_notificationViewBase");

		public ChristmasMagicItemxmas_magic_chips_piggy_bank_break_inbox_notificationViewBase(Node root): base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			this.BoundingRect = root.BoundingRect;
			this.AddChild(root);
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
		/// The order matters: _rootModes must be assigned before the second search, because that
		/// search starts from it. A missing node throws, so any constructed instance has both
		/// fields non-null.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			this._root = root;
			this._rootModes = this._root.BfSearch<Node>("Modes");
			if(_rootModes == null) throw new ViewVerificationException("Can not find field _rootModes");
			this._modesModes = this._rootModes.BfSearch<Node>("Modes");
			if(_modesModes == null) throw new ViewVerificationException("Can not find field _modesModes");
		}

		/// <summary>
		/// The string passed to ParamEvent is the event sent to the state machine, so renaming it
		/// changes which event _rootModes receives.
		/// </summary>
		public void RootModes_hide()
		{
			Log.Info("Sending event RootModes hide");
			ContextMarshaller.MarshalAsync(Game, () => { _rootModes.StateMachine.SendEvent(new ParamEvent<string>("hide")); });
		}

		/// <summary>
		/// When marshal is false the event goes straight to SendEvent on the caller's thread,
		/// skipping both ContextMarshaller and the Info log line.
		/// </summary>
		public void RootModes_hide_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event RootModes hide");
				ContextMarshaller.Marshal(Game, () => { _rootModes.StateMachine.SendEvent(new ParamEvent<string>("hide")); });
			}
			else
			{
				_rootModes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}

		public void RootModes_show()
		{
			Log.Info("Sending event RootModes show");
			ContextMarshaller.MarshalAsync(Game, () => { _rootModes.StateMachine.SendEvent(new ParamEvent<string>("show")); });
		}

		public void RootModes_show_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event RootModes show");
				ContextMarshaller.Marshal(Game, () => { _rootModes.StateMachine.SendEvent(new ParamEvent<string>("show")); });
			}
			else
			{
				_rootModes.StateMachine.SendEvent(new ParamEvent<string>("show"));
			}
		}

		/// <summary>
		/// empty follows the same two-method pattern as hide and show, so only the event string
		/// differs.
		/// </summary>
		public void RootModes_empty()
		{
			Log.Info("Sending event RootModes empty");
			ContextMarshaller.MarshalAsync(Game, () => { _rootModes.StateMachine.SendEvent(new ParamEvent<string>("empty")); });
		}

		public void RootModes_empty_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event RootModes empty");
				ContextMarshaller.Marshal(Game, () => { _rootModes.StateMachine.SendEvent(new ParamEvent<string>("empty")); });
			}
			else
			{
				_rootModes.StateMachine.SendEvent(new ParamEvent<string>("empty"));
			}
		}
	}
}
