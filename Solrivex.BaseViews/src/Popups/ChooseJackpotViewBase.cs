/*
 * Wraps a scene tree that has already been built as a jackpot choice popup. The constructor adopts
 * the tree, looks up every named child it needs, and throws ViewVerificationException as soon as
 * one is missing. Four bet buttons and a close button are wired to virtual handlers that log each
 * click and forward it to a matching public event. Three lock nodes and three boosted nodes are
 * driven only by sending named string events to their state machines, either through
 * ContextMarshaller with Game or directly. Dispose detaches the click handlers before the base
 * node is disposed.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using System;

namespace Solrivex.BaseViews.Popups
{
	/// <summary>
	/// Subclasses get every resolved node through the protected fields, while outside callers see
	/// only the getters and events.
	/// </summary>
	public class ChooseJackpotViewBase : Node
	{
		protected Node _root;
		/// <summary>
		/// The three lock nodes have no public getter, so callers reach them only through the
		/// matching lock_show methods.
		/// </summary>
		protected Node _lockMinor;
		protected Node _lockMajor;
		protected Node _lockGrand;
		protected ButtonNode _playWithoutJackpotBtn;
		/// <summary>
		/// Each BetText field is searched inside its own button, so the shared child name BetText
		/// resolves separately for every button.
		/// </summary>
		protected BitmapTextNode _playWithoutJackpotBtnBetText;
		protected ButtonNode _minorBetBtn;
		protected BitmapTextNode _minorBetBtnBetText;
		protected ButtonNode _majorBetBtn;
		protected BitmapTextNode _majorBetBtnBetText;
		protected ButtonNode _grandBetBtn;
		protected BitmapTextNode _grandBetBtnBetText;
		protected BitmapTextNode _minorValue;
		protected BitmapTextNode _majorValue;
		protected BitmapTextNode _grandValue;
		protected BitmapTextNode _jackpotLevel;
		/// <summary>
		/// No getter exposes the close button, so consumers react to it through CloseBtnClicked.
		/// </summary>
		protected ButtonNode _closeBtn;
		/// <summary>
		/// Each boosted node holds its own MultiplierText child and receives show_multiplier and
		/// hide_multiplier events.
		/// </summary>
		protected Node _minorBoosted;
		protected BitmapTextNode _minorBoostedMultiplierText;
		protected Node _majorBoosted;
		protected BitmapTextNode _majorBoostedMultiplierText;
		protected Node _grandBoosted;
		protected BitmapTextNode _grandBoostedMultiplierText;

		/// <summary>
		/// Every getter returns a field set in InitializeComponent, so none of them is null once
		/// the constructor has returned.
		/// </summary>
		public BitmapTextNode PlayWithoutJackpotBtnBetText
		{
			get
			{
				return this._playWithoutJackpotBtnBetText;
			}
		}

		public ButtonNode MinorBetBtn
		{
			get
			{
				return this._minorBetBtn;
			}
		}

		public BitmapTextNode MinorBetBtnBetText
		{
			get
			{
				return this._minorBetBtnBetText;
			}
		}

		public ButtonNode MajorBetBtn
		{
			get
			{
				return this._majorBetBtn;
			}
		}

		public BitmapTextNode MajorBetBtnBetText
		{
			get
			{
				return this._majorBetBtnBetText;
			}
		}

		public ButtonNode GrandBetBtn
		{
			get
			{
				return this._grandBetBtn;
			}
		}

		public BitmapTextNode GrandBetBtnBetText
		{
			get
			{
				return this._grandBetBtnBetText;
			}
		}

		public BitmapTextNode MinorValue
		{
			get
			{
				return this._minorValue;
			}
		}

		public BitmapTextNode MajorValue
		{
			get
			{
				return this._majorValue;
			}
		}

		public BitmapTextNode GrandValue
		{
			get
			{
				return this._grandValue;
			}
		}

		public BitmapTextNode JackpotLevel
		{
			get
			{
				return this._jackpotLevel;
			}
		}

		public Node MinorBoosted
		{
			get
			{
				return this._minorBoosted;
			}
		}

		public BitmapTextNode MinorBoostedMultiplierText
		{
			get
			{
				return this._minorBoostedMultiplierText;
			}
		}

		public Node MajorBoosted
		{
			get
			{
				return this._majorBoosted;
			}
		}

		public BitmapTextNode MajorBoostedMultiplierText
		{
			get
			{
				return this._majorBoostedMultiplierText;
			}
		}

		public Node GrandBoosted
		{
			get
			{
				return this._grandBoosted;
			}
		}

		public BitmapTextNode GrandBoostedMultiplierText
		{
			get
			{
				return this._grandBoostedMultiplierText;
			}
		}


		/// <summary>
		/// Raised from the On...Clicked handlers after logging; with no subscriber, a click is only
		/// logged.
		/// </summary>
		public event Action PlayWithoutJackpotBtnClicked;
		public event Action MinorBetBtnClicked;
		public event Action MajorBetBtnClicked;
		public event Action GrandBetBtnClicked;
		public event Action CloseBtnClicked;


		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ChooseJackpotViewBase");


		public ChooseJackpotViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");

			// Copies the root's bounds so this wrapper reports the same area as the layout it
			// holds.
			this.BoundingRect = root.BoundingRect;

			// The root is attached before the lookups, so if InitializeComponent throws, the tree
			// is already a child of this partly built node.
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
		/// Resolves each field in a fixed order and throws ViewVerificationException at the first
		/// missing node, naming that field; fields found earlier stay assigned. Click handlers are
		/// attached only after every lookup succeeds, so a failed lookup leaves no button
		/// subscribed. Child texts are searched under their parent node, not under root: for
		/// example, MinorBetBtn is found first, then BetText inside it.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;

			_lockMinor = root.BfSearch<Node>("LockMinor");
			if (_lockMinor == null)
			{
				throw new ViewVerificationException("Can not find field _lockMinor");
			}
			_lockMajor = root.BfSearch<Node>("LockMajor");
			if (_lockMajor == null)
			{
				throw new ViewVerificationException("Can not find field _lockMajor");
			}
			_lockGrand = root.BfSearch<Node>("LockGrand");
			if (_lockGrand == null)
			{
				throw new ViewVerificationException("Can not find field _lockGrand");
			}
			_playWithoutJackpotBtn = root.BfSearch<ButtonNode>("PlayWithoutJackpotBtn");
			if (_playWithoutJackpotBtn == null)
			{
				throw new ViewVerificationException("Can not find field _playWithoutJackpotBtn");
			}
			_playWithoutJackpotBtnBetText = _playWithoutJackpotBtn.BfSearch<BitmapTextNode>("BetText");
			if (_playWithoutJackpotBtnBetText == null)
			{
				throw new ViewVerificationException("Can not find field _playWithoutJackpotBtnBetText");
			}
			_minorBetBtn = root.BfSearch<ButtonNode>("MinorBetBtn");
			if (_minorBetBtn == null)
			{
				throw new ViewVerificationException("Can not find field _minorBetBtn");
			}
			_minorBetBtnBetText = _minorBetBtn.BfSearch<BitmapTextNode>("BetText");
			if (_minorBetBtnBetText == null)
			{
				throw new ViewVerificationException("Can not find field _minorBetBtnBetText");
			}
			_majorBetBtn = root.BfSearch<ButtonNode>("MajorBetBtn");
			if (_majorBetBtn == null)
			{
				throw new ViewVerificationException("Can not find field _majorBetBtn");
			}
			_majorBetBtnBetText = _majorBetBtn.BfSearch<BitmapTextNode>("BetText");
			if (_majorBetBtnBetText == null)
			{
				throw new ViewVerificationException("Can not find field _majorBetBtnBetText");
			}
			_grandBetBtn = root.BfSearch<ButtonNode>("GrandBetBtn");
			if (_grandBetBtn == null)
			{
				throw new ViewVerificationException("Can not find field _grandBetBtn");
			}
			_grandBetBtnBetText = _grandBetBtn.BfSearch<BitmapTextNode>("BetText");
			if (_grandBetBtnBetText == null)
			{
				throw new ViewVerificationException("Can not find field _grandBetBtnBetText");
			}
			_minorValue = root.BfSearch<BitmapTextNode>("MinorValue");
			if (_minorValue == null)
			{
				throw new ViewVerificationException("Can not find field _minorValue");
			}
			_majorValue = root.BfSearch<BitmapTextNode>("MajorValue");
			if (_majorValue == null)
			{
				throw new ViewVerificationException("Can not find field _majorValue");
			}
			_grandValue = root.BfSearch<BitmapTextNode>("GrandValue");
			if (_grandValue == null)
			{
				throw new ViewVerificationException("Can not find field _grandValue");
			}
			_jackpotLevel = root.BfSearch<BitmapTextNode>("JackpotLevel");
			if (_jackpotLevel == null)
			{
				throw new ViewVerificationException("Can not find field _jackpotLevel");
			}
			_closeBtn = root.BfSearch<ButtonNode>("CloseBtn");
			if (_closeBtn == null)
			{
				throw new ViewVerificationException("Can not find field _closeBtn");
			}
			_minorBoosted = root.BfSearch<Node>("MinorBoosted");
			if (_minorBoosted == null)
			{
				throw new ViewVerificationException("Can not find field _minorBoosted");
			}
			_minorBoostedMultiplierText = _minorBoosted.BfSearch<BitmapTextNode>("MultiplierText");
			if (_minorBoostedMultiplierText == null)
			{
				throw new ViewVerificationException("Can not find field _minorBoostedMultiplierText");
			}
			_majorBoosted = root.BfSearch<Node>("MajorBoosted");
			if (_majorBoosted == null)
			{
				throw new ViewVerificationException("Can not find field _majorBoosted");
			}
			_majorBoostedMultiplierText = _majorBoosted.BfSearch<BitmapTextNode>("MultiplierText");
			if (_majorBoostedMultiplierText == null)
			{
				throw new ViewVerificationException("Can not find field _majorBoostedMultiplierText");
			}
			_grandBoosted = root.BfSearch<Node>("GrandBoosted");
			if (_grandBoosted == null)
			{
				throw new ViewVerificationException("Can not find field _grandBoosted");
			}
			_grandBoostedMultiplierText = _grandBoosted.BfSearch<BitmapTextNode>("MultiplierText");
			if (_grandBoostedMultiplierText == null)
			{
				throw new ViewVerificationException("Can not find field _grandBoostedMultiplierText");
			}

			this._playWithoutJackpotBtn.Clicked += OnPlayWithoutJackpotBtnClicked;
			this._minorBetBtn.Clicked += OnMinorBetBtnClicked;
			this._majorBetBtn.Clicked += OnMajorBetBtnClicked;
			this._grandBetBtn.Clicked += OnGrandBetBtnClicked;
			this._closeBtn.Clicked += OnCloseBtnClicked;
		}


		/// <summary>
		/// With marshal true, the default, the call is logged and a lambda sending lock_show is
		/// handed to ContextMarshaller.Marshal with Game, and the method returns without sending
		/// the event itself. With marshal false, the event goes straight to the state machine on
		/// the calling thread, with no log line.
		/// </summary>
		public void LockMinor_lock_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
			    Log.Info("Sending event LockMinor lock_show");
			    // The lambda captures this instance, so _lockMinor is read when the lambda
			    // executes, not when it is handed over.
			    ContextMarshaller.Marshal(Game, () =>
			    {
    		        _lockMinor.StateMachine.SendEvent(new ParamEvent<string>("lock_show"));
    		    });
                return;
			}
		    _lockMinor.StateMachine.SendEvent(new ParamEvent<string>("lock_show"));
		}

		public void LockMajor_lock_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
			    Log.Info("Sending event LockMajor lock_show");
			    ContextMarshaller.Marshal(Game, () =>
			    {
    		        _lockMajor.StateMachine.SendEvent(new ParamEvent<string>("lock_show"));
    		    });
                return;
			}
		    _lockMajor.StateMachine.SendEvent(new ParamEvent<string>("lock_show"));
		}

		public void LockGrand_lock_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
			    Log.Info("Sending event LockGrand lock_show");
			    ContextMarshaller.Marshal(Game, () =>
			    {
    		        _lockGrand.StateMachine.SendEvent(new ParamEvent<string>("lock_show"));
    		    });
                return;
			}
		    _lockGrand.StateMachine.SendEvent(new ParamEvent<string>("lock_show"));
		}

		/// <summary>
		/// Show and hide for each boosted level are separate methods sending show_multiplier or
		/// hide_multiplier. The view keeps no record of which was sent last, so only the state
		/// machine decides how a repeated or out of order event is handled.
		/// </summary>
		public void MinorBoosted_show_multiplier_Sync(bool marshal = true)
		{
			if (marshal)
			{
			    Log.Info("Sending event MinorBoosted show_multiplier");
			    ContextMarshaller.Marshal(Game, () =>
			    {
    		        _minorBoosted.StateMachine.SendEvent(new ParamEvent<string>("show_multiplier"));
    		    });
                return;
			}
		    _minorBoosted.StateMachine.SendEvent(new ParamEvent<string>("show_multiplier"));
		}

		public void MinorBoosted_hide_multiplier_Sync(bool marshal = true)
		{
			if (marshal)
			{
			    Log.Info("Sending event MinorBoosted hide_multiplier");
			    ContextMarshaller.Marshal(Game, () =>
			    {
    		        _minorBoosted.StateMachine.SendEvent(new ParamEvent<string>("hide_multiplier"));
    		    });
                return;
			}
		    _minorBoosted.StateMachine.SendEvent(new ParamEvent<string>("hide_multiplier"));
		}

		public void MajorBoosted_show_multiplier_Sync(bool marshal = true)
		{
			if (marshal)
			{
			    Log.Info("Sending event MajorBoosted show_multiplier");
			    ContextMarshaller.Marshal(Game, () =>
			    {
    		        _majorBoosted.StateMachine.SendEvent(new ParamEvent<string>("show_multiplier"));
    		    });
                return;
			}
		    _majorBoosted.StateMachine.SendEvent(new ParamEvent<string>("show_multiplier"));
		}

		public void MajorBoosted_hide_multiplier_Sync(bool marshal = true)
		{
			if (marshal)
			{
			    Log.Info("Sending event MajorBoosted hide_multiplier");
			    ContextMarshaller.Marshal(Game, () =>
			    {
    		        _majorBoosted.StateMachine.SendEvent(new ParamEvent<string>("hide_multiplier"));
    		    });
                return;
			}
		    _majorBoosted.StateMachine.SendEvent(new ParamEvent<string>("hide_multiplier"));
		}

		public void GrandBoosted_show_multiplier_Sync(bool marshal = true)
		{
			if (marshal)
			{
			    Log.Info("Sending event GrandBoosted show_multiplier");
			    ContextMarshaller.Marshal(Game, () =>
			    {
    		        _grandBoosted.StateMachine.SendEvent(new ParamEvent<string>("show_multiplier"));
    		    });
                return;
			}
		    _grandBoosted.StateMachine.SendEvent(new ParamEvent<string>("show_multiplier"));
		}

		public void GrandBoosted_hide_multiplier_Sync(bool marshal = true)
		{
			if (marshal)
			{
			    Log.Info("Sending event GrandBoosted hide_multiplier");
			    ContextMarshaller.Marshal(Game, () =>
			    {
    		        _grandBoosted.StateMachine.SendEvent(new ParamEvent<string>("hide_multiplier"));
    		    });
                return;
			}
		    _grandBoosted.StateMachine.SendEvent(new ParamEvent<string>("hide_multiplier"));
		}

		/// <summary>
		/// Virtual so a subclass can add behaviour; an override that skips the base call stops
		/// PlayWithoutJackpotBtnClicked from being raised.
		/// </summary>
		protected virtual void OnPlayWithoutJackpotBtnClicked()
		{
			Log.Info("PlayWithoutJackpotBtnClicked");

			// The null check skips raising the event when no handler is attached; when handlers
			// are attached, each is called in subscription order.
			if (PlayWithoutJackpotBtnClicked != null)
			{
				PlayWithoutJackpotBtnClicked();
			}
		}

		protected virtual void OnMinorBetBtnClicked()
		{
			Log.Info("MinorBetBtnClicked");

			if (MinorBetBtnClicked != null)
			{
				MinorBetBtnClicked();
			}
		}

		protected virtual void OnMajorBetBtnClicked()
		{
			Log.Info("MajorBetBtnClicked");

			if (MajorBetBtnClicked != null)
			{
				MajorBetBtnClicked();
			}
		}

		protected virtual void OnGrandBetBtnClicked()
		{
			Log.Info("GrandBetBtnClicked");

			if (GrandBetBtnClicked != null)
			{
				GrandBetBtnClicked();
			}
		}

		protected virtual void OnCloseBtnClicked()
		{
			Log.Info("CloseBtnClicked");

			if (CloseBtnClicked != null)
			{
				CloseBtnClicked();
			}
		}

		/// <summary>
		/// Each unsubscription has a null guard, so Dispose does not throw for a button field that
		/// was never assigned; disposing is then passed on to the base.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");

			if (_playWithoutJackpotBtn != null)
			{
				_playWithoutJackpotBtn.Clicked -= OnPlayWithoutJackpotBtnClicked;
			}
			if (_minorBetBtn != null)
			{
				_minorBetBtn.Clicked -= OnMinorBetBtnClicked;
			}
			if (_majorBetBtn != null)
			{
				_majorBetBtn.Clicked -= OnMajorBetBtnClicked;
			}
			if (_grandBetBtn != null)
			{
				_grandBetBtn.Clicked -= OnGrandBetBtnClicked;
			}
			if (_closeBtn != null)
			{
				_closeBtn.Clicked -= OnCloseBtnClicked;
			}

			base.Dispose(disposing);
		}
	}
}
