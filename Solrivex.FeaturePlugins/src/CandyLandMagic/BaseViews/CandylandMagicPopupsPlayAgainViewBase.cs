/*
 * Wraps an already loaded node tree as the play-again popup view. The constructor adopts the given
 * root as a child and copies its bounds, then finds a "Modes" node and, beneath it, a close button
 * and an OK button. If any of these is missing, construction fails with ViewVerificationException.
 * Clicks travel from each ButtonNode's Clicked event into a virtual handler and then out through
 * closeBtnClicked or okBtnClicked. Callers drive visuals by sending string events ("show",
 * "default", "sound_play", "sound_stop") to the state machines of Modes and the buttons. Dispose
 * detaches the click handlers before base disposal.
 */
namespace Solrivex.FeaturePlugins.CandylandMagic.BaseViews
{
    using Solrivex.Common.View;
    using MetroLog;
    using Pulse;
    using Pulse.Components;
    using Pulse.Events;
    using Pulse.Scene;
    using System;

    public class CandylandMagicPopupsPlayAgainViewBase : Node
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("CandylandMagicPopupsPlayAgainViewBase");

		/// <summary>
		/// Holds the node passed to the constructor, and SceneRoot returns it; the fields below
		/// point into its subtree and are assigned only in InitializeComponent.
		/// </summary>
		protected Node _root;
		public Node SceneRoot
		{
			get
			{
				return _root;
			}
		}
		protected Node _modes;
		public Node Modes
		{
			get
			{
				return _modes;
			}
		}
		protected ButtonNode _closeBtn;
		public ButtonNode CloseBtn
		{
			get
			{
				return _closeBtn;
			}
		}
		protected ButtonNode _okBtn;
		public ButtonNode OkBtn
		{
			get
			{
				return _okBtn;
			}
		}

		public event Action closeBtnClicked;
		public event Action okBtnClicked;

		/// <summary>
		/// Game and ContentManager come from the root, so the root must be non-null. The root is
		/// attached before the lookups run, and a failed lookup throws out of the constructor, so
		/// no partly wired view is returned.
		/// </summary>
		public CandylandMagicPopupsPlayAgainViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			this.BoundingRect = root.BoundingRect;
			this.AddChild(root);
			this.InitializeComponent(root);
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
		/// Order matters: both buttons are searched under _modes rather than _root, so "Modes" must
		/// be found first. Each null result throws with the field name, and click handlers are
		/// attached only after all three lookups succeed.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_modes = _root.BfSearch<Node>("Modes");
			if (_modes == null)
				throw new ViewVerificationException("Can not find field _modes");
			_closeBtn = _modes.BfSearch<ButtonNode>("closeBtn");
			if (_closeBtn == null)
				throw new ViewVerificationException("Can not find field _closeBtn");
			_okBtn = _modes.BfSearch<ButtonNode>("okBtn");
			if (_okBtn == null)
				throw new ViewVerificationException("Can not find field _okBtn");

			_closeBtn.Clicked += OncloseBtnClicked;
			_okBtn.Clicked += OnokBtnClicked;
		}

		/// <summary>
		/// Hands the "show" send to ContextMarshaller.MarshalAsync together with Game instead of
		/// calling the state machine here. The other methods without a _Sync suffix follow the same
		/// pattern for their own event and target.
		/// </summary>
		public void Modes_show()
		{
			Log.Info("Sending event Modes show");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
		}

		/// <summary>
		/// With marshal true, the send is logged and goes through ContextMarshaller.Marshal. With
		/// false, it runs on the caller's thread and writes no log line; every _Sync method below
		/// behaves the same way.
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
		public void Modes_default()
		{
			Log.Info("Sending event Modes default");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
		}

		public void Modes_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes default");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("default"));
			}
		}
		/// <summary>
		/// The sound events go to the close button's own state machine, not to Modes.
		/// </summary>
		public void closeBtn_sound_play()
		{
			Log.Info("Sending event closeBtn sound_play");
			ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
		}

		public void closeBtn_sound_play_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event closeBtn sound_play");
				ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
			}
			else
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
			}
		}
		public void closeBtn_sound_stop()
		{
			Log.Info("Sending event closeBtn sound_stop");
			ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
		}

		public void closeBtn_sound_stop_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event closeBtn sound_stop");
				ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
			}
			else
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
			}
		}
		public void okBtn_sound_play()
		{
			Log.Info("Sending event okBtn sound_play");
			ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
		}

		public void okBtn_sound_play_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event okBtn sound_play");
				ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
			}
			else
			{
				_okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
			}
		}
		public void okBtn_sound_stop()
		{
			Log.Info("Sending event okBtn sound_stop");
			ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
		}

		public void okBtn_sound_stop_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event okBtn sound_stop");
				ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
			}
			else
			{
				_okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
			}
		}

		/// <summary>
		/// Logs the click first, then raises closeBtnClicked; when nothing is subscribed, only the
		/// log entry is written. The method is virtual, so a subclass can change what a click does.
		/// </summary>
		protected virtual void OncloseBtnClicked()
		{
			Log.Info("closeBtnClicked");
			if (this.closeBtnClicked != null)
			{
				this.closeBtnClicked();
			}
		}

		protected virtual void OnokBtnClicked()
		{
			Log.Info("okBtnClicked");
			if (this.okBtnClicked != null)
			{
				this.okBtnClicked();
			}
		}

		/// <summary>
		/// Removes both click subscriptions before base disposal; the null checks skip a button
		/// field that was never assigned.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			if (_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;
			if (_okBtn != null) _okBtn.Clicked -= OnokBtnClicked;
			base.Dispose(disposing);
		}
	}
}
