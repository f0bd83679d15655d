/*
 * Builds the round-complete popup view by attaching a given scene root and resolving its named
 * elements by name, first Modes and then prizeController's children under prizeController. Clicks
 * on the checkbox and the two buttons are forwarded to public Action events through virtual
 * handlers. Paired public methods send named string events to the element state machines: queued
 * asynchronously, marshalled synchronously, or sent directly on the caller's thread. The element
 * fields are set during construction and then read by the event senders, the click handlers and
 * Dispose, which unhooks the click subscriptions before base disposal.
 */
using System;
using System.Runtime.CompilerServices;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using Pulse.Components;
using Solrivex.Common.View;

// Part of BaseViews

namespace Solrivex.FeaturePlugins.Plinko.BaseViews
{
	/// <summary>
	/// Wraps a scene subtree for the round complete popup and checks at construction that every
	/// named element exists, so a missing element fails here rather than at first use.
	/// </summary>
	public class PlinGoPopupsRoundCompleteViewBase : Node
	{
		/// <summary>
		/// A single logger is shared by all instances; Trace entries mark lifecycle calls, and Info
		/// entries mark sent events and clicks.
		/// </summary>
		static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PlinGoPopupsRoundCompleteViewBase");
		#region Field declarations
        /// <summary>
        /// Holds the node passed to the constructor, which stays a child of this wrapper.
        /// </summary>
        protected Node _root;
        /// <summary>
        /// Every other element is searched under Modes, so Modes has to be resolved first.
        /// </summary>
        protected Node _modes;
        protected CheckBoxNode _shareChb;
        protected ButtonNode _closeBtn;
        protected BitmapTextNode _roundTxt;
        protected ButtonNode _collectBtn;
        /// <summary>
        /// This field is both an element with its own state machine and the search scope for
        /// amount, prizeTxt and boosterHolder.
        /// </summary>
        protected Node _prizeController;
        protected BitmapTextNode _amount;
        protected BitmapTextNode _prizeTxt;
        protected Node _boosterHolder;
		#endregion
		/// <summary>
		/// SceneRoot returns the wrapped scene node, not this wrapper. None of these properties has
		/// a setter, so callers can read the elements but cannot replace them.
		/// </summary>
		public Node SceneRoot { get { return _root; } }
        public Node Modes { get { return _modes; } }
        public CheckBoxNode ShareChb { get { return _shareChb; } }
        public ButtonNode CloseBtn { get { return _closeBtn; } }
        public BitmapTextNode RoundTxt { get { return _roundTxt; } }
        public ButtonNode CollectBtn { get { return _collectBtn; } }
        public Node PrizeController { get { return _prizeController; } }
        public BitmapTextNode Amount { get { return _amount; } }
        public BitmapTextNode PrizeTxt { get { return _prizeTxt; } }
        public Node BoosterHolder { get { return _boosterHolder; } }
		#region Fields

		/// <summary>
		/// Each event is raised only from its matching virtual On…Clicked handler, after the
		/// handler logs the click.
		/// </summary>
		public event Action ShareChbClicked;
        public event Action closeBtnClicked;
        public event Action collectBtnClicked;
		#endregion

		/// <summary>
		/// The root is added as a child before the lookup, and any missing element throws
		/// ViewVerificationException, leaving the instance unusable with no click handlers wired.
		/// </summary>
		public PlinGoPopupsRoundCompleteViewBase(Node root) : base(root.Game,root.ContentManager)
		{
			Log.Trace("Constructor");

			// Copies the root's bounds so this wrapper node occupies the same area as the scene it
			// holds.
			BoundingRect = root.BoundingRect;

			AddChild(root);

			// This runs inside the base class constructor body, which finishes before any subclass
			// constructor body starts, so subclasses see every field already set.
			InitializeComponent(root);
		}

		/// <summary>
		/// Both lifecycle overrides only add a trace entry before deferring to the base behaviour.
		/// </summary>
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
		/// Each result is checked before any search that depends on it, so _modes and
		/// _prizeController are never searched while null. Click subscriptions are added only after
		/// all nine lookups succeed, so a throw here leaves no handler attached.
		/// </summary>
		void InitializeComponent(Node root)
		{
			_root = root;

            _modes = _root.BfSearch<Node>("Modes");
			if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
            _shareChb = _modes.BfSearch<CheckBoxNode>("ShareChb");
			if (_shareChb == null) throw new ViewVerificationException("Can not find field _shareChb");
            _closeBtn = _modes.BfSearch<ButtonNode>("closeBtn");
			if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
            _roundTxt = _modes.BfSearch<BitmapTextNode>("roundTxt");
			if (_roundTxt == null) throw new ViewVerificationException("Can not find field _roundTxt");
            _collectBtn = _modes.BfSearch<ButtonNode>("collectBtn");
			if (_collectBtn == null) throw new ViewVerificationException("Can not find field _collectBtn");
            _prizeController = _modes.BfSearch<Node>("prizeController");
			if (_prizeController == null) throw new ViewVerificationException("Can not find field _prizeController");
            _amount = _prizeController.BfSearch<BitmapTextNode>("amount");
			if (_amount == null) throw new ViewVerificationException("Can not find field _amount");
            _prizeTxt = _prizeController.BfSearch<BitmapTextNode>("prizeTxt");
			if (_prizeTxt == null) throw new ViewVerificationException("Can not find field _prizeTxt");
            _boosterHolder = _prizeController.BfSearch<Node>("boosterHolder");
			if (_boosterHolder == null) throw new ViewVerificationException("Can not find field _boosterHolder");

			_shareChb.Clicked+= OnShareChbClicked;
			_closeBtn.Clicked+= OncloseBtnClicked;
			_collectBtn.Clicked+= OncollectBtnClicked;
		}

		#region State Machine events

		/// <summary>
		/// Queues the "up" event through ContextMarshaller.MarshalAsync, so the state machine
		/// changes later on the game's context, not before this call returns.
		/// </summary>
		public void ShareChb_up()
		{
			Log.Info("Sending event ShareChb up");

			// The lambda captures this and reads _shareChb when it runs, not when it is queued.
			ContextMarshaller.MarshalAsync(Game,
				() => _shareChb.StateMachine.SendEvent(new ParamEvent<string>("up")));
		}

		/// <summary>
		/// With marshal true the event goes through ContextMarshaller.Marshal; with false it is
		/// sent on the calling thread and nothing is logged, so pass false only when already on the
		/// game's context.
		/// </summary>
		public void ShareChb_up_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event ShareChb up");

				ContextMarshaller.Marshal(Game,
					() => _shareChb.StateMachine.SendEvent(new ParamEvent<string>("up")));
			}
			else
			{
				_shareChb.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}
		
		/// <summary>
		/// Same pattern as ShareChb_up, with the string "hide" sent to the checkbox state machine.
		/// </summary>
		public void ShareChb_hide()
		{
			Log.Info("Sending event ShareChb hide");

			ContextMarshaller.MarshalAsync(Game,
				() => _shareChb.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}

		/// <summary>
		/// The Info log is written only on the marshalled path, as in every other _Sync method
		/// here.
		/// </summary>
		public void ShareChb_hide_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event ShareChb hide");

				ContextMarshaller.Marshal(Game,
					() => _shareChb.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			}
			else
			{
				_shareChb.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}
		
		/// <summary>
		/// The close button methods differ from one another only in the event string, "sound_play"
		/// or "sound_stop". What each string does is decided by the button's state machine.
		/// </summary>
		public void closeBtn_sound_play()
		{
			Log.Info("Sending event closeBtn sound_play");

			ContextMarshaller.MarshalAsync(Game,
				() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
		}

		public void closeBtn_sound_play_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event closeBtn sound_play");

				ContextMarshaller.Marshal(Game,
					() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
			}
			else
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
			}
		}
		
		public void closeBtn_sound_stop()
		{
			Log.Info("Sending event closeBtn sound_stop");

			ContextMarshaller.MarshalAsync(Game,
				() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
		}

		public void closeBtn_sound_stop_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event closeBtn sound_stop");

				ContextMarshaller.Marshal(Game,
					() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
			}
			else
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
			}
		}
		
		/// <summary>
		/// The same two sound event names are sent here, but to the collect button's state machine
		/// instead of the close button's.
		/// </summary>
		public void collectBtn_sound_play()
		{
			Log.Info("Sending event collectBtn sound_play");

			ContextMarshaller.MarshalAsync(Game,
				() => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
		}

		public void collectBtn_sound_play_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event collectBtn sound_play");

				ContextMarshaller.Marshal(Game,
					() => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
			}
			else
			{
				_collectBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
			}
		}
		
		public void collectBtn_sound_stop()
		{
			Log.Info("Sending event collectBtn sound_stop");

			ContextMarshaller.MarshalAsync(Game,
				() => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
		}

		public void collectBtn_sound_stop_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event collectBtn sound_stop");

				ContextMarshaller.Marshal(Game,
					() => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
			}
			else
			{
				_collectBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
			}
		}
		
		/// <summary>
		/// The event name repeats the element name, so the string sent is
		/// "prizeController_booster", not "booster".
		/// </summary>
		public void prizeController_prizeController_booster()
		{
			Log.Info("Sending event prizeController prizeController_booster");

			ContextMarshaller.MarshalAsync(Game,
				() => _prizeController.StateMachine.SendEvent(new ParamEvent<string>("prizeController_booster")));
		}

		public void prizeController_prizeController_booster_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event prizeController prizeController_booster");

				ContextMarshaller.Marshal(Game,
					() => _prizeController.StateMachine.SendEvent(new ParamEvent<string>("prizeController_booster")));
			}
			else
			{
				_prizeController.StateMachine.SendEvent(new ParamEvent<string>("prizeController_booster"));
			}
		}
		
		/// <summary>
		/// Sends to the same prizeController state machine as the booster methods, with the string
		/// "prizeController_coins".
		/// </summary>
		public void prizeController_prizeController_coins()
		{
			Log.Info("Sending event prizeController prizeController_coins");

			ContextMarshaller.MarshalAsync(Game,
				() => _prizeController.StateMachine.SendEvent(new ParamEvent<string>("prizeController_coins")));
		}

		public void prizeController_prizeController_coins_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event prizeController prizeController_coins");

				ContextMarshaller.Marshal(Game,
					() => _prizeController.StateMachine.SendEvent(new ParamEvent<string>("prizeController_coins")));
			}
			else
			{
				_prizeController.StateMachine.SendEvent(new ParamEvent<string>("prizeController_coins"));
			}
		}

		#endregion


		/// <summary>
		/// Raises ShareChbClicked only when a handler is attached; with no subscribers the click is
		/// just logged.
		/// </summary>
		protected virtual void OnShareChbClicked()
		{
			Log.Info("ShareChbClicked");

			if(ShareChbClicked != null) {
				ShareChbClicked();
			}
		}
		/// <summary>
		/// Because the handler is virtual, a subclass override that does not call base stops
		/// closeBtnClicked from being raised.
		/// </summary>
		protected virtual void OncloseBtnClicked()
		{
			Log.Info("closeBtnClicked");

			if(closeBtnClicked != null) {
				closeBtnClicked();
			}
		}
		/// <summary>
		/// As with the close button, the collectBtnClicked event depends on this handler reaching
		/// the invoke.
		/// </summary>
		protected virtual void OncollectBtnClicked()
		{
			Log.Info("collectBtnClicked");

			if(collectBtnClicked != null) {
				collectBtnClicked();
			}
		}

		/// <summary>
		/// Handlers are removed only for fields that were set, because a failed lookup in the
		/// constructor can leave later fields null.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");

			// These unsubscribe the same method groups that InitializeComponent subscribed, so the
			// buttons no longer hold a delegate to this view.
			if(_shareChb != null) _shareChb.Clicked -= OnShareChbClicked;
			if(_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;
			if(_collectBtn != null) _collectBtn.Clicked -= OncollectBtnClicked;
			// Base disposal runs last, after all three click handlers have been removed.
			base.Dispose(disposing);
		}
	}
}
