/*
 * Wraps a loaded node tree as a start popup view with a single OK button. The constructor adopts
 * the root as a child and copies its bounds. It then finds "Modes" and an OK button under it, and
 * throws ViewVerificationException if either is absent. OK clicks pass through the virtual
 * OnokBtnClicked into okBtnClicked. Callers show or hide Modes, or play and stop the button sound,
 * by sending string events either through ContextMarshaller or directly.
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

    public class CandylandMagicPopupsPopupStart_0ViewBase : Node
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("CandylandMagicPopupsPopupStart_0ViewBase");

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
		protected ButtonNode _okBtn;
		public ButtonNode OkBtn
		{
			get
			{
				return _okBtn;
			}
		}

		public event Action okBtnClicked;

		/// <summary>
		/// The root supplies Game and ContentManager and is attached as a child before the lookups;
		/// a missing node makes the constructor throw.
		/// </summary>
		public CandylandMagicPopupsPopupStart_0ViewBase(Node root) : base(root.Game, root.ContentManager)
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
		/// The button lookup runs under _modes, so "Modes" must resolve first. The click handler is
		/// attached only after both lookups succeed.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_modes = _root.BfSearch<Node>("Modes");
			if (_modes == null)
				throw new ViewVerificationException("Can not find field _modes");
			_okBtn = _modes.BfSearch<ButtonNode>("okBtn");
			if (_okBtn == null)
				throw new ViewVerificationException("Can not find field _okBtn");

			_okBtn.Clicked += OnokBtnClicked;
		}

		/// <summary>
		/// Queues the event through ContextMarshaller.MarshalAsync with Game; the hide and sound
		/// methods repeat this pattern.
		/// </summary>
		public void Modes_show()
		{
			Log.Info("Sending event Modes show");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
		}

		/// <summary>
		/// When marshal is false, the event is sent on the caller's thread and nothing is logged.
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
		/// Logs the click, then raises okBtnClicked if anything is subscribed. Subclasses can
		/// override this handler.
		/// </summary>
		protected virtual void OnokBtnClicked()
		{
			Log.Info("okBtnClicked");
			if (this.okBtnClicked != null)
			{
				this.okBtnClicked();
			}
		}

		/// <summary>
		/// Detaches the click handler only if _okBtn was assigned, then defers to base disposal.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			if (_okBtn != null) _okBtn.Clicked -= OnokBtnClicked;
			base.Dispose(disposing);
		}
	}
}
