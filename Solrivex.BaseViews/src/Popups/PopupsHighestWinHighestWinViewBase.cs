/*
 * Wraps a loaded scene node as a popup view. The constructor takes the root's BoundingRect, adds
 * the root as a child, then resolves the Modes node and its okBtn, throwing
 * ViewVerificationException if either lookup returns null. Callers send "show" or "hide" to the
 * Modes state machine and subscribe to okBtnClicked. Dispose detaches the click handler.
 */
namespace Solrivex.BaseViews.Popups
{
	using System;
	using Pulse.Components;
	using Pulse.Scene;
	using Pulse.Utils;
	using Pulse.Events;
	using Pulse;


	public class PopupsHighestWinHighestWinViewBase : Node
	{
		protected Node _root;
		protected Node _modes;
		protected ButtonNode _okBtn;

		public Node SceneRoot { get { return _root; }}
		public Node Modes { get { return _modes; }}
		public ButtonNode OkBtn { get { return _okBtn; }}
		private static readonly global::MetroLog.ILogger Log = global::MetroLog.LogManagerFactory.DefaultLogManager.GetLogger ("PopupsHighestWinHighestWinViewBase", null);

		public PopupsHighestWinHighestWinViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			BoundingRect = root.BoundingRect;
			AddChild(root);

			// This runs after AddChild, and a failed lookup throws out of the constructor, so no
			// partly wired view is returned.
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
			if (_modes == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _modes");
			_okBtn = _modes.BfSearch<ButtonNode>("okBtn");
			if (_okBtn == null)
				throw new Solrivex.Common.View.ViewVerificationException("Can not find field _okBtn");
			_okBtn.Clicked += OnokBtnClicked;
		}

		public void Modes_show()
		{
			Log.Info("Sending event Modes show");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
		}

		/// <summary>
		/// With marshal false, the event goes straight to the state machine on the calling thread
		/// and nothing is logged. With true, it goes through ContextMarshaller.Marshal instead of
		/// MarshalAsync.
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

		public void Modes_hide()
		{
			Log.Info("Sending event Modes hide");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}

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

		public event Action okBtnClicked;

		/// <summary>
		/// An override that skips the base call suppresses both the log line and okBtnClicked.
		/// </summary>
		protected virtual void OnokBtnClicked()
		{
			Log.Info("okBtnClicked");
			okBtnClicked?.Invoke();
		}

		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			if (_okBtn != null) _okBtn.Clicked -= OnokBtnClicked;
			base.Dispose(disposing);
		}
	}
}
