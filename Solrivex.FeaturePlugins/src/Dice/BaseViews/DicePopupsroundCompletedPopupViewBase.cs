/*
 * Wraps a loaded scene subtree for a round-completed dice popup. The constructor adopts the given
 * root node, finds the named child nodes beneath it, and fails at once if any is missing. Callers
 * then drive the popup and its two buttons by sending string events to those nodes' state
 * machines, either through the game's context marshaller or directly. Button clicks are passed on
 * through the closeBtnClicked and okBtnClicked events, and Dispose detaches the click handlers.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse.Events;
using Pulse.Scene;
using System;

namespace Solrivex.FeaturePlugins.Dice.BaseViews
{
	public class DicePopupsroundCompletedPopupViewBase : Node
	{
        /// <summary>
        /// Suffixes for the Modes events: formatting "show" with PopupFormat gives "popup_show",
        /// which equals PopupShowState below.
        /// </summary>
        public static readonly string[] Popup0Collection = new string[] { "hide", "show", "empty" };
        /// <summary>
        /// A separate literal, not read from Popup0Collection.Length, so it must be kept equal to
        /// the array size by hand.
        /// </summary>
        public readonly int Popup0Count = 3;
        public readonly string PopupFormat = "popup_{0}";
        /// <summary>
        /// Suffixes for the button sound events; with SoundFormat, "play" becomes "sound_play",
        /// matching SoundPlayState.
        /// </summary>
        public static readonly string[] Sound0Collection = new string[] { "play", "stop" };
        public readonly int Sound0Count = 2;
        public readonly string SoundFormat = "sound_{0}";

		/// <summary>
		/// Filled once by InitializeComponent and exposed read-only through the properties below.
		/// </summary>
		protected Node _root;
		protected Node _modes;
		protected ButtonNode _closeBtn;
		protected ButtonNode _okBtn;
		protected ProgressBarNode _btn_progress;
		protected Node _yetiHolder;
		protected BitmapTextNode _prizeTxt;

		/// <summary>
		/// InitializeComponent searches with its own string literals, not with these fields, so
		/// renaming a node means changing both places.
		/// </summary>
		public readonly string SceneRootName = "Root";
		public readonly string ModesName = "Modes";
		public readonly string CloseBtnName = "closeBtn";
		public readonly string OkBtnName = "okBtn";
		public readonly string BtnProgressName = "btn_progress";
		public readonly string YetiHolderName = "yetiHolder";
		public readonly string PrizeTxtName = "prizeTxt";

		/// <summary>
		/// Event names sent to the Modes state machine; each is the matching Popup0Collection entry
		/// formatted with PopupFormat.
		/// </summary>
		public readonly string PopupHideState = "popup_hide";
		public readonly string PopupShowState = "popup_show";
		public readonly string PopupEmptyState = "popup_empty";

		public readonly string SoundPlayState = "sound_play";
		public readonly string SoundStopState = "sound_stop";

		public Node SceneRoot { get { return _root; } }
		public Node Modes { get { return _modes; } }
		public ButtonNode CloseBtn { get { return _closeBtn; } }
		public ButtonNode OkBtn { get { return _okBtn; } }
		public ProgressBarNode Btn_progress { get { return _btn_progress; } }
		public Node YetiHolder { get { return _yetiHolder; } }
		public BitmapTextNode PrizeTxt { get { return _prizeTxt; } }

		/// <summary>
		/// Raised with no arguments from the virtual click handlers; with no subscribers a click is
		/// only logged.
		/// </summary>
		public event Action closeBtnClicked;
		public event Action okBtnClicked;

		/// <summary>
		/// Takes over root's bounding rect and makes root a child before the lookups, so the popup
		/// covers the same area as the scene it wraps.
		/// </summary>
		public DicePopupsroundCompletedPopupViewBase(Node root)
			: base(root.Game, root.ContentManager)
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
		/// Modes is found first because every other lookup searches beneath it. btn_progress is
		/// searched under okBtn only. Any missing node throws ViewVerificationException, and the
		/// click handlers are attached only after every lookup has succeeded.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_modes = _root.BfSearch<Node>("Modes"); if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
			
			_closeBtn = _modes.BfSearch<ButtonNode>("closeBtn"); if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
			_okBtn = _modes.BfSearch<ButtonNode>("okBtn"); if (_okBtn == null) throw new ViewVerificationException("Can not find field _okBtn");
			_btn_progress = _okBtn.BfSearch<ProgressBarNode>("btn_progress"); if (_btn_progress == null) throw new ViewVerificationException("Can not find field _btn_progress");
			_yetiHolder = _modes.BfSearch<Node>("yetiHolder"); if (_yetiHolder == null) throw new ViewVerificationException("Can not find field _yetiHolder");
			_prizeTxt = _modes.BfSearch<BitmapTextNode>("prizeTxt"); if (_prizeTxt == null) throw new ViewVerificationException("Can not find field _prizeTxt");
			_closeBtn.Clicked += this.OncloseBtnClicked;
			_okBtn.Clicked += this.OnokBtnClicked;
		}

		/// <summary>
		/// Hands the send to the game through MarshalAsync; the log entry is written on the calling
		/// thread before the event is sent.
		/// </summary>
		public void Modes_popup_hide()
		{
			Log.Info("Sending event {0} {1}", this.ModesName, this.PopupHideState);
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => { _modes.StateMachine.SendEvent(new ParamEvent<string>(this.PopupHideState)); });
		}

		/// <summary>
		/// With marshal true the send goes through ContextMarshaller.Marshal rather than
		/// MarshalAsync. With false it runs at once on the calling thread and nothing is logged, so
		/// use false only where the caller is already in the right context.
		/// </summary>
		public void Modes_popup_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event {0} {1}", this.ModesName, this.PopupHideState);
				Pulse.ContextMarshaller.Marshal(this.Game, () => { _modes.StateMachine.SendEvent(new ParamEvent<string>(this.PopupHideState)); });
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>(this.PopupHideState));
			}
		}

		public void Modes_popup_show()
		{
			Log.Info("Sending event {0} {1}", this.ModesName, this.PopupShowState);
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => { _modes.StateMachine.SendEvent(new ParamEvent<string>(this.PopupShowState)); });
		}

		public void Modes_popup_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event {0} {1}", this.ModesName, this.PopupShowState);
				Pulse.ContextMarshaller.Marshal(this.Game, () => { _modes.StateMachine.SendEvent(new ParamEvent<string>(this.PopupShowState)); });
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>(this.PopupShowState));
			}
		}

		public void Modes_popup_empty()
		{
			Log.Info("Sending event {0} {1}", this.ModesName, this.PopupEmptyState);
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => { _modes.StateMachine.SendEvent(new ParamEvent<string>(this.PopupEmptyState)); });
		}

		public void Modes_popup_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event {0} {1}", this.ModesName, this.PopupEmptyState);
				Pulse.ContextMarshaller.Marshal(this.Game, () => { _modes.StateMachine.SendEvent(new ParamEvent<string>(this.PopupEmptyState)); });
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>(this.PopupEmptyState));
			}
		}

		/// <summary>
		/// The sound methods follow the same pattern as the Modes methods but target the button's
		/// own state machine, so play and stop act on each button separately.
		/// </summary>
		public void closeBtn_sound_play()
		{
			Log.Info("Sending event {0} {1}", this.CloseBtnName, this.SoundPlayState);
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => { _closeBtn.StateMachine.SendEvent(new ParamEvent<string>(this.SoundPlayState)); });
		}

		public void closeBtn_sound_play_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event {0} {1}", this.CloseBtnName, this.SoundPlayState);
				Pulse.ContextMarshaller.Marshal(this.Game, () => { _closeBtn.StateMachine.SendEvent(new ParamEvent<string>(this.SoundPlayState)); });
			}
			else
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>(this.SoundPlayState));
			}
		}

		public void closeBtn_sound_stop()
		{
			Log.Info("Sending event {0} {1}", this.CloseBtnName, this.SoundStopState);
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => { _closeBtn.StateMachine.SendEvent(new ParamEvent<string>(this.SoundStopState)); });
		}

		public void closeBtn_sound_stop_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event {0} {1}", this.CloseBtnName, this.SoundStopState);
				Pulse.ContextMarshaller.Marshal(this.Game, () => { _closeBtn.StateMachine.SendEvent(new ParamEvent<string>(this.SoundStopState)); });
			}
			else
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>(this.SoundStopState));
			}
		}

		public void okBtn_sound_play()
		{
			Log.Info("Sending event {0} {1}", this.OkBtnName, this.SoundPlayState);
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => { _okBtn.StateMachine.SendEvent(new ParamEvent<string>(this.SoundPlayState)); });
		}

		public void okBtn_sound_play_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event {0} {1}", this.OkBtnName, this.SoundPlayState);
				Pulse.ContextMarshaller.Marshal(this.Game, () => { _okBtn.StateMachine.SendEvent(new ParamEvent<string>(this.SoundPlayState)); });
			}
			else
			{
				_okBtn.StateMachine.SendEvent(new ParamEvent<string>(this.SoundPlayState));
			}
		}

		public void okBtn_sound_stop()
		{
			Log.Info("Sending event {0} {1}", this.OkBtnName, this.SoundStopState);
			Pulse.ContextMarshaller.MarshalAsync(this.Game, () => { _okBtn.StateMachine.SendEvent(new ParamEvent<string>(this.SoundStopState)); });
		}

		public void okBtn_sound_stop_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event {0} {1}", this.OkBtnName, this.SoundStopState);
				Pulse.ContextMarshaller.Marshal(this.Game, () => { _okBtn.StateMachine.SendEvent(new ParamEvent<string>(this.SoundStopState)); });
			}
			else
			{
				_okBtn.StateMachine.SendEvent(new ParamEvent<string>(this.SoundStopState));
			}
		}

		/// <summary>
		/// Virtual so a subclass can act on the click; an override that skips the base call also
		/// stops closeBtnClicked from firing.
		/// </summary>
		protected virtual void OncloseBtnClicked()
		{
			Log.Info("{0}Clicked", this.CloseBtnName);
			if (closeBtnClicked != null)
			{
				closeBtnClicked();
			}
		}

		protected virtual void OnokBtnClicked()
		{
			Log.Info("{0}Clicked", this.OkBtnName);
			if (okBtnClicked != null)
			{
				okBtnClicked();
			}
		}

		/// <summary>
		/// The null checks cover fields that were never assigned because InitializeComponent
		/// stopped early. The handlers are removed before base.Dispose runs.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			if (_closeBtn != null) _closeBtn.Clicked -= this.OncloseBtnClicked;
			if (_okBtn != null) _okBtn.Clicked -= this.OnokBtnClicked;
			base.Dispose(disposing);
		}

		/// <summary>
		/// A single static logger shared by every instance; the constructor already uses it.
		/// </summary>
		private static readonly ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("DicePopupsroundCompletedPopupViewBase");
	}
}
