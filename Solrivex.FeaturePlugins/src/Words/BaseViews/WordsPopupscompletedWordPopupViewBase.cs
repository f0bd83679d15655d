using System;
using Pulse.Scene;
using Pulse.Events;

namespace Solrivex.FeaturePlugins.Words.BaseViews
{
	/// <summary>
	/// Wraps a loaded scene node as a popup view whose Modes group holds a word text, a prize text,
	/// an OK button and a close button. The constructor adopts the root, resolves these nodes and
	/// turns the buttons' Clicked into the public okBtnClicked and closeBtnClicked events. The
	/// public methods send "hide", "show", "play_sound" and "stop_sound" to the state machines of
	/// Modes and the buttons. The Sync forms can skip marshalling. Dispose unhooks both buttons.
	/// </summary>
	public class WordsPopupscompletedWordPopupViewBase : Node
	{
		protected Node _root;

		protected Node _modes;

		/// <summary>
		/// Exposed through WordText. This class never writes to it, so the text is set by whoever
		/// holds the view.
		/// </summary>
		protected BitmapTextNode _wordText;

		protected BitmapTextNode _prizeTxt;

		protected ButtonNode _okBtn;

		protected ButtonNode _closeBtn;

		private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("WordsPopupscompletedWordPopupViewBase");

		public Node SceneRoot => _root;

		public Node Modes => _modes;

		public BitmapTextNode WordText => _wordText;

		public BitmapTextNode PrizeTxt => _prizeTxt;

		public ButtonNode OkBtn => _okBtn;

		public ButtonNode CloseBtn => _closeBtn;

		public event Action okBtnClicked;
		public event Action closeBtnClicked;
		/// <summary>
		/// Adds root as a child and copies its bounding rectangle before the lookups run. Any node
		/// missing from the scene makes this constructor throw ViewVerificationException.
		/// </summary>
		public WordsPopupscompletedWordPopupViewBase(Node root) : base(root.Game, root.ContentManager)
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
		/// Modes is found from the root, and all other nodes are found inside it, so the order of
		/// the first lookup matters. The check after each lookup throws on the first missing node.
		/// Handlers are attached only once all five are found.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			this._root = root;
			this._modes = this._root.BfSearch<Node>("Modes");
			if (this._modes == null)
              	throw new Solrivex.Common.View.ViewVerificationException("Can not find field _modes");
			this._wordText = this._modes.BfSearch<BitmapTextNode>("WordText");
			if (this._wordText == null)
              	throw new Solrivex.Common.View.ViewVerificationException("Can not find field _wordText");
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
			// Queued through MarshalAsync, so the call returns before the Modes state machine has
			// handled "hide".
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }
        // Sent to "Modes"
        public void Modes_hide_Sync(bool marshal = true)
        {
			// marshal true sends through Marshal and logs. marshal false sends straight to the
			// state machine on the calling thread with no log.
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
		/// Bound to the OK button in InitializeComponent. The null check lets a click go through
		/// with no subscribers. An override has to call the base for okBtnClicked to fire.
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
			// The guards cover a view whose lookups stopped before the button was found. Both
			// handlers are removed before base.Dispose runs.
			if (_okBtn != null)
				_okBtn.Clicked -= OnokBtnClicked;
			if (_closeBtn != null)
				_closeBtn.Clicked -= OncloseBtnClicked;
			base.Dispose(disposing);
		}	}
}
