/*
 * Wraps a loaded scene node tree, resolves six named child nodes into typed fields and exposes
 * them through read-only properties. The constructor attaches the given root as a child, copies
 * its bounds and then resolves the nodes, throwing ViewVerificationException if any name is
 * absent. Clicks on the three buttons pass through virtual handlers to public Action events, and
 * Dispose detaches those handlers. The remaining methods send fixed string events to the state
 * machines of the close button and the hook_type node. Each event has a queued form that uses
 * MarshalAsync and a _Sync form that either uses Marshal or sends directly.
 */
using System;

using Solrivex.Common;
using Solrivex.Common.View;
using Solrivex.Features.Common;
using Solrivex.Features;
using Pulse;
using Pulse.Scene;
using Pulse.Input;
using Pulse.Events;



namespace Solrivex.FeaturePlugins.Fishing.BaseViews
{
    /// <summary>
    /// View scene: Fishing/FishingItemsfishing_hl_hooks_autocompensation_inboxView.scene
    /// </summary>
    public class FishingItemsfishing_hl_hooks_autocompensation_inboxViewBase : Node
    {
        /// <summary>
        /// Set to the root passed to the constructor, and every other field is looked up beneath
        /// it, so none of them is usable until InitializeComponent has run.
        /// </summary>
        protected Node _root;
        protected ButtonNode _closeBtn;
        protected Node _hook_type;
        protected BitmapTextNode _amount;
        protected ButtonNode _okBtn;
        protected ButtonNode _infoBtn;
        protected BitmapTextNode _promo;

        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("FishingItemsfishing_hl_hooks_autocompensation_inboxViewBase");

        public Node SceneRoot { get { return _root; } }
        public ButtonNode CloseBtn { get { return _closeBtn; } }
        public Node Hook_type { get { return _hook_type; } }
        public BitmapTextNode Amount { get { return _amount; } }
        public ButtonNode OkBtn { get { return _okBtn; } }
        public ButtonNode InfoBtn { get { return _infoBtn; } }
        public BitmapTextNode Promo { get { return _promo; } }

        /// <summary>
        /// Raised by the matching On...Clicked handler; with no subscriber, a click only produces a
        /// log entry.
        /// </summary>
        public event Action CloseBtnClicked;
        public event Action OkBtnClicked;
        public event Action InfoBtnClicked;

        /// <summary>
        /// The base node takes root's Game and ContentManager, and copying BoundingRect makes this
        /// wrapper report root's bounds. InitializeComponent runs last and may throw, and by then
        /// root has already been added as a child.
        /// </summary>
        public FishingItemsfishing_hl_hooks_autocompensation_inboxViewBase(Node root)
            : base(root.Game, root.ContentManager)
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
        /// Each lookup is checked at once, so the first missing name stops construction with an
        /// exception naming that field. Click handlers are attached only after all six lookups
        /// succeed, so a view that fails verification holds no subscriptions.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
			_closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");

            if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");

			_hook_type = _root.BfSearch<Node>("hook_type");

            if (_hook_type == null) throw new ViewVerificationException("Can not find field _hook_type");

			_amount = _root.BfSearch<BitmapTextNode>("amount");

            if (_amount == null) throw new ViewVerificationException("Can not find field _amount");

			_okBtn = _root.BfSearch<ButtonNode>("OkBtn");

            if (_okBtn == null) throw new ViewVerificationException("Can not find field _okBtn");

			_infoBtn = _root.BfSearch<ButtonNode>("InfoBtn");

            if (_infoBtn == null) throw new ViewVerificationException("Can not find field _infoBtn");

			_promo = _root.BfSearch<BitmapTextNode>("promo");

            if (_promo == null) throw new ViewVerificationException("Can not find field _promo");

			_closeBtn.Clicked += OnCloseBtnClicked;
			_okBtn.Clicked += OnOkBtnClicked;
			_infoBtn.Clicked += OnInfoBtnClicked;
		}

		/// <summary>
		/// Hands the send of click_sound_play to ContextMarshaller.MarshalAsync together with Game;
		/// the log line is written by the caller before the handoff.
		/// </summary>
		public void CloseBtn_click_sound_play()
		{
            Log.Info("Sending event CloseBtn click_sound_play");
			ContextMarshaller.MarshalAsync( Game, () => _closeBtn.StateMachine.SendEvent( new ParamEvent<string>("click_sound_play") ) );
		}

		/// <summary>
		/// marshal defaults to true, which routes the send through ContextMarshaller.Marshal. With
		/// false, SendEvent runs directly in the caller's context and nothing is logged.
		/// </summary>
		public void CloseBtn_click_sound_play_Sync(bool marshal = true)
		{
			if( marshal )
			{
				Log.Info("Sending event CloseBtn click_sound_play");
				ContextMarshaller.Marshal( Game, () => _closeBtn.StateMachine.SendEvent( new ParamEvent<string>("click_sound_play") ) );
			}
			else
			{
				_closeBtn.StateMachine.SendEvent( new ParamEvent<string>("click_sound_play") );
			}
		}

		/// <summary>
		/// Same queued and _Sync pattern as click_sound_play, with the event name
		/// click_sound_default.
		/// </summary>
		public void CloseBtn_click_sound_default()
		{
            Log.Info("Sending event CloseBtn click_sound_default");
			ContextMarshaller.MarshalAsync( Game, () => _closeBtn.StateMachine.SendEvent( new ParamEvent<string>("click_sound_default") ) );
		}

		public void CloseBtn_click_sound_default_Sync(bool marshal = true)
		{
			if( marshal )
			{
				Log.Info("Sending event CloseBtn click_sound_default");
				ContextMarshaller.Marshal( Game, () => _closeBtn.StateMachine.SendEvent( new ParamEvent<string>("click_sound_default") ) );
			}
			else
			{
				_closeBtn.StateMachine.SendEvent( new ParamEvent<string>("click_sound_default") );
			}
		}

		/// <summary>
		/// Sends hide to the close button's state machine; what that changes on screen is decided
		/// by the state machine, not here.
		/// </summary>
		public void CloseBtn_hide()
		{
            Log.Info("Sending event CloseBtn hide");
			ContextMarshaller.MarshalAsync( Game, () => _closeBtn.StateMachine.SendEvent( new ParamEvent<string>("hide") ) );
		}

		public void CloseBtn_hide_Sync(bool marshal = true)
		{
			if( marshal )
			{
				Log.Info("Sending event CloseBtn hide");
				ContextMarshaller.Marshal( Game, () => _closeBtn.StateMachine.SendEvent( new ParamEvent<string>("hide") ) );
			}
			else
			{
				_closeBtn.StateMachine.SendEvent( new ParamEvent<string>("hide") );
			}
		}

		/// <summary>
		/// The up event follows the same two-form pattern on _closeBtn.
		/// </summary>
		public void CloseBtn_up()
		{
            Log.Info("Sending event CloseBtn up");
			ContextMarshaller.MarshalAsync( Game, () => _closeBtn.StateMachine.SendEvent( new ParamEvent<string>("up") ) );
		}

		public void CloseBtn_up_Sync(bool marshal = true)
		{
			if( marshal )
			{
				Log.Info("Sending event CloseBtn up");
				ContextMarshaller.Marshal( Game, () => _closeBtn.StateMachine.SendEvent( new ParamEvent<string>("up") ) );
			}
			else
			{
				_closeBtn.StateMachine.SendEvent( new ParamEvent<string>("up") );
			}
		}

		/// <summary>
		/// The four HOOK_n senders all target hook_type and are independent of each other; which
		/// state results is up to hook_type's state machine.
		/// </summary>
		public void hook_type_HOOK_4()
		{
            Log.Info("Sending event hook_type HOOK_4");
			ContextMarshaller.MarshalAsync( Game, () => _hook_type.StateMachine.SendEvent( new ParamEvent<string>("HOOK_4") ) );
		}

		public void hook_type_HOOK_4_Sync(bool marshal = true)
		{
			if( marshal )
			{
				Log.Info("Sending event hook_type HOOK_4");
				ContextMarshaller.Marshal( Game, () => _hook_type.StateMachine.SendEvent( new ParamEvent<string>("HOOK_4") ) );
			}
			else
			{
				_hook_type.StateMachine.SendEvent( new ParamEvent<string>("HOOK_4") );
			}
		}

		public void hook_type_HOOK_2()
		{
            Log.Info("Sending event hook_type HOOK_2");
			ContextMarshaller.MarshalAsync( Game, () => _hook_type.StateMachine.SendEvent( new ParamEvent<string>("HOOK_2") ) );
		}

		public void hook_type_HOOK_2_Sync(bool marshal = true)
		{
			if( marshal )
			{
				Log.Info("Sending event hook_type HOOK_2");
				ContextMarshaller.Marshal( Game, () => _hook_type.StateMachine.SendEvent( new ParamEvent<string>("HOOK_2") ) );
			}
			else
			{
				_hook_type.StateMachine.SendEvent( new ParamEvent<string>("HOOK_2") );
			}
		}

		public void hook_type_HOOK_3()
		{
            Log.Info("Sending event hook_type HOOK_3");
			ContextMarshaller.MarshalAsync( Game, () => _hook_type.StateMachine.SendEvent( new ParamEvent<string>("HOOK_3") ) );
		}

		public void hook_type_HOOK_3_Sync(bool marshal = true)
		{
			if( marshal )
			{
				Log.Info("Sending event hook_type HOOK_3");
				ContextMarshaller.Marshal( Game, () => _hook_type.StateMachine.SendEvent( new ParamEvent<string>("HOOK_3") ) );
			}
			else
			{
				_hook_type.StateMachine.SendEvent( new ParamEvent<string>("HOOK_3") );
			}
		}

		public void hook_type_HOOK_1()
		{
            Log.Info("Sending event hook_type HOOK_1");
			ContextMarshaller.MarshalAsync( Game, () => _hook_type.StateMachine.SendEvent( new ParamEvent<string>("HOOK_1") ) );
		}

		public void hook_type_HOOK_1_Sync(bool marshal = true)
		{
			if( marshal )
			{
				Log.Info("Sending event hook_type HOOK_1");
				ContextMarshaller.Marshal( Game, () => _hook_type.StateMachine.SendEvent( new ParamEvent<string>("HOOK_1") ) );
			}
			else
			{
				_hook_type.StateMachine.SendEvent( new ParamEvent<string>("HOOK_1") );
			}
		}

        /// <summary>
        /// Virtual so that subclasses can react to the click; an override that skips base stops
        /// CloseBtnClicked from being raised.
        /// </summary>
        protected virtual void OnCloseBtnClicked() {
            Log.Info("CloseBtnClicked");
            if (CloseBtnClicked != null) {
                CloseBtnClicked();
            }
        }

        /// <summary>
        /// Same relay for OkBtn: it logs, then raises OkBtnClicked only if something is subscribed.
        /// </summary>
        protected virtual void OnOkBtnClicked() {
            Log.Info("OkBtnClicked");
            if (OkBtnClicked != null) {
                OkBtnClicked();
            }
        }

        /// <summary>
        /// Same relay for InfoBtn, raising InfoBtnClicked.
        /// </summary>
        protected virtual void OnInfoBtnClicked() {
            Log.Info("InfoBtnClicked");
            if (InfoBtnClicked != null) {
                InfoBtnClicked();
            }
        }

/// <summary>
/// Detaches the three click handlers before the base disposal; the null checks let this run even if
/// those fields were never assigned.
/// </summary>
protected override void Dispose(bool disposing)
{
	Log.Trace("Dispose");
	if( _closeBtn != null ) _closeBtn.Clicked -= OnCloseBtnClicked;
	if( _okBtn != null ) _okBtn.Clicked -= OnOkBtnClicked;
	if( _infoBtn != null ) _infoBtn.Clicked -= OnInfoBtnClicked;
	base.Dispose(disposing);
}


    }
}
