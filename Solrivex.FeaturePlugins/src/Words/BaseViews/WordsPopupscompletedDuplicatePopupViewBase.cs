using System;
using Pulse.Scene;
using Pulse.Events;

namespace Solrivex.FeaturePlugins.Words.BaseViews
{
	/// <summary>
	/// Wraps a loaded scene node as a popup view whose Modes group holds a prize text, an OK button
	/// and a close button. The constructor adopts the root, resolves those nodes and turns the two
	/// buttons' Clicked into the public okBtnClicked and closeBtnClicked events. The public methods
	/// send the string events "hide", "show", "play_sound" and "stop_sound" to the state machines
	/// of Modes and the buttons, either queued or at once. Dispose unhooks both buttons.
	/// </summary>
	public class WordsPopupscompletedDuplicatePopupViewBase : Node
	{
		/// <summary>
		/// The node passed in. The view adds it as its only child in the constructor.
		/// </summary>
		protected Node _root;

		protected Node _modes;

		protected BitmapTextNode _prizeTxt;

		protected ButtonNode _okBtn;

		protected ButtonNode _closeBtn;

		private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("WordsPopupscompletedDuplicatePopupViewBase");

		public Node SceneRoot => _root;

		public Node Modes => _modes;

		public BitmapTextNode PrizeTxt => _prizeTxt;

		public ButtonNode OkBtn => _okBtn;

		public ButtonNode CloseBtn => _closeBtn;

		public event Action okBtnClicked;
		public event Action closeBtnClicked;
		/// <summary>
		/// Game, content manager and bounding rectangle all come from root, so the view covers the
		/// same area as the scene it wraps. InitializeComponent runs last and may throw
		/// ViewVerificationException.
		/// </summary>
		public WordsPopupscompletedDuplicatePopupViewBase(Node root) : base(root.Game, root.ContentManager)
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
		/// Every node except Modes is searched for inside Modes, so Modes must be resolved first.
		/// The first missing node throws, and the two handlers are attached only after all four
		/// lookups succeed.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			this._root = root;
			this._modes = this._root.BfSearch<Node>("Modes");
			if (this._modes == null)
              	throw new Solrivex.Common.View.ViewVerificationException("Can not find field _modes");
			this._prizeTxt = this._modes.BfSearch<BitmapTextNode>("PrizeTxt");
			if (this._prizeTxt == null)
              	throw new Solrivex.Common.View.ViewVerificationException("Can not find field _prizeTxt");
			this._okBtn = this._modes.BfSearch<ButtonNode>("okBtn");
			if (this._okBtn == null)
              	throw new Solrivex.Common.View.ViewVerificationException("Can not find field _okBtn");
			this._closeBtn = this._modes.BfSearch<ButtonNode>("closeBtn");
			if (this._closeBtn == null)
              	throw new Solrivex.Common.View.ViewVerificationException("Can not find field _closeBtn");
			this._okBtn.Clicked += OnokBtnClicked;
			this._closeBtn.Clicked += OncloseBtnClicked;
		}
        // Sent to "Modes"
        public void Modes_hide()
        {
            Log.Info("Sending event Modes hide");
			// MarshalAsync queues the send and returns at once. The caller cannot tell when the
			// state machine has taken "hide".
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }
        // Sent to "Modes"
        public void Modes_hide_Sync(bool marshal = true)
        {
			// marshal true routes through Marshal and logs. marshal false calls SendEvent directly
			// on the current thread and logs nothing.
			if (marshal)
			{
	            Log.Info("Sending event Modes hide");
				Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
        }

        // Sent to "Modes"
        public void Modes_show()
        {
            Log.Info("Sending event Modes show");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }
        // Sent to "Modes"
        public void Modes_show_Sync(bool marshal = true)
        {
			if (marshal)
			{
	            Log.Info("Sending event Modes show");
				Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
			}
        }

        // Sent to "okBtn"
        public void okBtn_play_sound()
        {
            Log.Info("Sending event okBtn play_sound");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
        }
        // Sent to "okBtn"
        public void okBtn_play_sound_Sync(bool marshal = true)
        {
			if (marshal)
			{
	            Log.Info("Sending event okBtn play_sound");
				Pulse.ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
			}
			else
			{
				_okBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
			}
        }

        // Sent to "okBtn"
        public void okBtn_stop_sound()
        {
            Log.Info("Sending event okBtn stop_sound");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
        }
        // Sent to "okBtn"
        public void okBtn_stop_sound_Sync(bool marshal = true)
        {
			if (marshal)
			{
	            Log.Info("Sending event okBtn stop_sound");
				Pulse.ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
			}
			else
			{
				_okBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
			}
        }

        // Sent to "closeBtn"
        public void closeBtn_play_sound()
        {
            Log.Info("Sending event closeBtn play_sound");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
        }
        // Sent to "closeBtn"
        public void closeBtn_play_sound_Sync(bool marshal = true)
        {
			if (marshal)
			{
	            Log.Info("Sending event closeBtn play_sound");
				Pulse.ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
			}
			else
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
			}
        }

        // Sent to "closeBtn"
        public void closeBtn_stop_sound()
        {
            Log.Info("Sending event closeBtn stop_sound");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
        }
        // Sent to "closeBtn"
        public void closeBtn_stop_sound_Sync(bool marshal = true)
        {
			if (marshal)
			{
	            Log.Info("Sending event closeBtn stop_sound");
				Pulse.ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
			}
			else
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
			}
        }
		/// <summary>
		/// Reached from the OK button's Clicked. Without subscribers the click is only logged.
		/// Subclasses can override it, but must call the base to keep okBtnClicked firing.
		/// </summary>
		protected virtual void OnokBtnClicked()
        {
			Log.Info("okBtnClicked");
			if (okBtnClicked != null)
			{
				okBtnClicked();
			}
        }
		protected virtual void OncloseBtnClicked()
        {
			Log.Info("closeBtnClicked");
			if (closeBtnClicked != null)
			{
				closeBtnClicked();
			}
        }
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			// Each guard skips a field left null when lookup stopped early. Handlers come off
			// before base.Dispose.
			if (_okBtn != null)
				_okBtn.Clicked -= OnokBtnClicked;
			if (_closeBtn != null)
				_closeBtn.Clicked -= OncloseBtnClicked;
			base.Dispose(disposing);
		}	}
}
