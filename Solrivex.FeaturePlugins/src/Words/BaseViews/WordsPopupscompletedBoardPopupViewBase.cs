/*
 * Wraps a loaded scene node as a popup view. The constructor adopts the given root, finds the
 * share checkbox and the Modes group, then finds the close button, prize text and OK button inside
 * Modes, and hooks their Clicked events. Clicks come back out as the public Action events through
 * the virtual On...Clicked methods. The public send methods go the other way, passing named string
 * events to the child nodes' state machines. Dispose removes the three Clicked handlers before the
 * base node is disposed.
 */
using System;
using Pulse.Scene;
using Pulse.Events;

namespace Solrivex.FeaturePlugins.Words.BaseViews
{
	public class WordsPopupscompletedBoardPopupViewBase : Node
	{
		/// <summary>
		/// Holds the node given to the constructor. Every other field is found under it.
		/// </summary>
		protected Node _root;

		protected CheckBoxNode _shareChb;

		/// <summary>
		/// Parent of the close button, prize text and OK button, which are searched for inside it
		/// rather than from the root.
		/// </summary>
		protected Node _modes;

		protected ButtonNode _closeBtn;

		protected BitmapTextNode _prizeTxt;

		protected ButtonNode _okBtn;

		private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("WordsPopupscompletedBoardPopupViewBase");

		public Node SceneRoot => _root;

		public CheckBoxNode ShareChb => _shareChb;

		public Node Modes => _modes;

		public ButtonNode CloseBtn => _closeBtn;

		public BitmapTextNode PrizeTxt => _prizeTxt;

		public ButtonNode OkBtn => _okBtn;

		/// <summary>
		/// Raised from OnShareChbClicked, so it only fires while that method keeps its base
		/// behaviour.
		/// </summary>
		public event Action ShareChbClicked;
		public event Action closeBtnClicked;
		public event Action okBtnClicked;
		/// <summary>
		/// The view takes its Game, content manager and bounding rectangle from root, and adds root
		/// as its child before the lookups. A missing node therefore throws
		/// ViewVerificationException out of this constructor.
		/// </summary>
		public WordsPopupscompletedBoardPopupViewBase(Node root) : base(root.Game, root.ContentManager)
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
		/// Looks up each node by name and type and throws on the first one not found. Modes must be
		/// set before the three lookups that search inside it. Clicked handlers are attached only
		/// after every lookup has passed, so a view that throws here has no subscriptions.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			this._root = root;
			this._shareChb = this._root.BfSearch<CheckBoxNode>("ShareChb");
			if (this._shareChb == null)
              	throw new Solrivex.Common.View.ViewVerificationException("Can not find field _shareChb");
			this._modes = this._root.BfSearch<Node>("Modes");
			if (this._modes == null)
              	throw new Solrivex.Common.View.ViewVerificationException("Can not find field _modes");
			this._closeBtn = this._modes.BfSearch<ButtonNode>("closeBtn");
			if (this._closeBtn == null)
              	throw new Solrivex.Common.View.ViewVerificationException("Can not find field _closeBtn");
			this._prizeTxt = this._modes.BfSearch<BitmapTextNode>("PrizeTxt");
			if (this._prizeTxt == null)
              	throw new Solrivex.Common.View.ViewVerificationException("Can not find field _prizeTxt");
			this._okBtn = this._modes.BfSearch<ButtonNode>("okBtn");
			if (this._okBtn == null)
              	throw new Solrivex.Common.View.ViewVerificationException("Can not find field _okBtn");
			this._shareChb.Clicked += OnShareChbClicked;
			this._closeBtn.Clicked += OncloseBtnClicked;
			this._okBtn.Clicked += OnokBtnClicked;
		}
        // Sent to "ShareChb"
        public void ShareChb_up()
        {
            Log.Info("Sending event ShareChb up");
			// Hands the send to MarshalAsync and returns without waiting for the state machine to
			// handle "up".
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _shareChb.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }
        // Sent to "ShareChb"
        public void ShareChb_up_Sync(bool marshal = true)
        {
			// With marshal true the send goes through Marshal instead of MarshalAsync and is
			// logged. With marshal false it runs at once on the caller's thread and writes no log
			// line.
			if (marshal)
			{
	            Log.Info("Sending event ShareChb up");
				Pulse.ContextMarshaller.Marshal(Game, () => _shareChb.StateMachine.SendEvent(new ParamEvent<string>("up")));
			}
			else
			{
				_shareChb.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
        }

        // Sent to "ShareChb"
        public void ShareChb_hide()
        {
            Log.Info("Sending event ShareChb hide");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _shareChb.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }
        // Sent to "ShareChb"
        public void ShareChb_hide_Sync(bool marshal = true)
        {
			if (marshal)
			{
	            Log.Info("Sending event ShareChb hide");
				Pulse.ContextMarshaller.Marshal(Game, () => _shareChb.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			}
			else
			{
				_shareChb.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
        }

        // Sent to "Modes"
        public void Modes_hide()
        {
            Log.Info("Sending event Modes hide");
			// "hide" goes to the Modes node's own state machine, not to the root, so only the
			// group under Modes is addressed.
			Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }
        // Sent to "Modes"
        public void Modes_hide_Sync(bool marshal = true)
        {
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

        // Sent to "closeBtn"
        public void closeBtn_play_sound()
        {
            Log.Info("Sending event closeBtn play_sound");
			// The sound events reach the button's state machine the same way as the other events.
			// Nothing in this class tracks whether a sound is playing, so play and stop may be
			// sent in any order.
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
		/// <summary>
		/// Bound to the checkbox's Clicked in InitializeComponent. The null check lets a click pass
		/// when nobody has subscribed. An override that skips the base call stops ShareChbClicked
		/// from firing.
		/// </summary>
		protected virtual void OnShareChbClicked()
        {
			Log.Info("ShareChbClicked");
			if (ShareChbClicked != null)
			{
				ShareChbClicked();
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
		protected virtual void OnokBtnClicked()
        {
			Log.Info("okBtnClicked");
			if (okBtnClicked != null)
			{
				okBtnClicked();
			}
        }
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			// The null checks cover a view whose lookups stopped before that field was set.
			if (_shareChb != null)
				_shareChb.Clicked -= OnShareChbClicked;
			if (_closeBtn != null)
				_closeBtn.Clicked -= OncloseBtnClicked;
			if (_okBtn != null)
				_okBtn.Clicked -= OnokBtnClicked;
			base.Dispose(disposing);
		}	}
}
