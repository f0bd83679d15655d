/*
 * Wraps a loaded scene subtree as the inbox form of the chip compensation view. Besides the amount
 * text, the chip_type node and the OK and close buttons, it also requires an InfoBtn, and
 * construction throws ViewVerificationException if any of the five is missing. Clicks on the three
 * buttons pass through protected virtual handlers to public events, and Dispose removes those
 * handlers. The public methods send fixed string events to the CloseBtn and chip_type state
 * machines, either through ContextMarshaller.MarshalAsync or through the _Sync forms, which use
 * ContextMarshaller.Marshal or a direct call.
 */
using System;
using MetroLog;
using Pulse;
using Pulse.Scene;
using Pulse.Components;
using Pulse.Events;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.CashInVegas.BaseViews
{
    /// <summary>
    /// Unlike the non-inbox view, this class has no methods that drive the OK button's state
    /// machine; only its click is exposed.
    /// </summary>
    public class CIVItemscash_in_vegas_chips_compensation_inboxViewBase : Node
    {
        protected Node _root;
        protected ButtonNode _closeBtn;
        protected BitmapTextNode _amount;
        protected Node _chip_type;
        protected ButtonNode _okBtn;
        /// <summary>
        /// InfoBtn is found and wired like the other buttons, but no method here sends events to
        /// its state machine. It is seen only through InfoBtnClicked.
        /// </summary>
        protected ButtonNode _infoBtn;
        #region Public Properties
        public Node SceneRoot
        {
            get { return _root; }
        }

        public ButtonNode CloseBtn
        {
            get { return _closeBtn; }
        }

        public BitmapTextNode Amount
        {
            get { return _amount; }
        }

        public Node Chip_type
        {
            get { return _chip_type; }
        }

        public ButtonNode OkBtn
        {
            get { return _okBtn; }
        }

        public ButtonNode InfoBtn
        {
            get { return _infoBtn; }
        }

        #endregion Public Properties

        #region Events
        public event Action CloseBtnClicked;

        public event Action OkBtnClicked;

        public event Action InfoBtnClicked;

        #endregion Events

        #region Constructors
        /// <summary>
        /// Copies the root's bounds, adopts the root as a child, and then resolves the named nodes.
        /// A failed lookup throws out of the constructor after the root is already attached.
        /// </summary>
        public CIVItemscash_in_vegas_chips_compensation_inboxViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }

        #endregion Constructors

        #region Init / Deinit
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

        #endregion Init / Deinit

        /// <summary>
        /// Static logger named after this class; every instance writes through it.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("CIVItemscash_in_vegas_chips_compensation_inboxViewBase");

        /// <summary>
        /// Looks up CloseBtn, amount, chip_type, OkBtn and InfoBtn, in that order, under root. The
        /// first one missing stops the search with a ViewVerificationException that names its
        /// field. The three Clicked handlers are attached only after all five are found.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
			if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
            _amount = _root.BfSearch<BitmapTextNode>("amount");
			if (_amount == null) throw new ViewVerificationException("Can not find field _amount");
            _chip_type = _root.BfSearch<Node>("chip_type");
			if (_chip_type == null) throw new ViewVerificationException("Can not find field _chip_type");
            _okBtn = _root.BfSearch<ButtonNode>("OkBtn");
			if (_okBtn == null) throw new ViewVerificationException("Can not find field _okBtn");
            _infoBtn = _root.BfSearch<ButtonNode>("InfoBtn");
			if (_infoBtn == null) throw new ViewVerificationException("Can not find field _infoBtn");

            _closeBtn.Clicked += OnCloseBtnClicked;
			_okBtn.Clicked += OnOkBtnClicked;
			_infoBtn.Clicked += OnInfoBtnClicked;
        }

		/// <summary>
		/// Sends hide to the close button's state machine through ContextMarshaller.MarshalAsync.
		/// The up, click_sound_play and click_sound_default methods below work the same way with
		/// their own strings.
		/// </summary>
		public void CloseBtn_hide()
		{
            Log.Info("Sending event CloseBtn hide");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        /// <summary>
        /// With marshal set to true (the default), the call goes through ContextMarshaller.Marshal
        /// and writes a log entry. With marshal set to false, the event is sent directly on the
        /// calling thread and nothing is logged. All _Sync methods in this class share this shape.
        /// </summary>
        public void CloseBtn_hide_Sync(bool marshal = true)
        {
			if (marshal) {
				Log.Info("Sending event CloseBtn hide");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			} else {
              _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
        }

		public void CloseBtn_up()
		{
            Log.Info("Sending event CloseBtn up");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void CloseBtn_up_Sync(bool marshal = true)
        {
			if (marshal) {
				Log.Info("Sending event CloseBtn up");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
			} else {
              _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
        }

		public void CloseBtn_click_sound_play()
		{
            Log.Info("Sending event CloseBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        public void CloseBtn_click_sound_play_Sync(bool marshal = true)
        {
			if (marshal) {
				Log.Info("Sending event CloseBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
			} else {
              _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
			}
        }

		public void CloseBtn_click_sound_default()
		{
            Log.Info("Sending event CloseBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        public void CloseBtn_click_sound_default_Sync(bool marshal = true)
        {
			if (marshal) {
				Log.Info("Sending event CloseBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
			} else {
              _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
			}
        }



		/// <summary>
		/// The chip selection events CHIP_1 to CHIP_5 go to chip_type's state machine. The string
		/// is passed unchanged, and nothing here checks that the state machine handles it.
		/// </summary>
		public void chip_type_CHIP_3()
		{
            Log.Info("Sending event chip_type CHIP_3");
            ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3")));
        }

        public void chip_type_CHIP_3_Sync(bool marshal = true)
        {
			if (marshal) {
				Log.Info("Sending event chip_type CHIP_3");
                ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3")));
			} else {
              _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3"));
			}
        }

		public void chip_type_CHIP_2()
		{
            Log.Info("Sending event chip_type CHIP_2");
            ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_2")));
        }

        public void chip_type_CHIP_2_Sync(bool marshal = true)
        {
			if (marshal) {
				Log.Info("Sending event chip_type CHIP_2");
                ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_2")));
			} else {
              _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_2"));
			}
        }

		public void chip_type_CHIP_5()
		{
            Log.Info("Sending event chip_type CHIP_5");
            ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_5")));
        }

        public void chip_type_CHIP_5_Sync(bool marshal = true)
        {
			if (marshal) {
				Log.Info("Sending event chip_type CHIP_5");
                ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_5")));
			} else {
              _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_5"));
			}
        }

		public void chip_type_CHIP_4()
		{
            Log.Info("Sending event chip_type CHIP_4");
            ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_4")));
        }

        public void chip_type_CHIP_4_Sync(bool marshal = true)
        {
			if (marshal) {
				Log.Info("Sending event chip_type CHIP_4");
                ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_4")));
			} else {
              _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_4"));
			}
        }

		public void chip_type_CHIP_1()
		{
            Log.Info("Sending event chip_type CHIP_1");
            ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1")));
        }

        public void chip_type_CHIP_1_Sync(bool marshal = true)
        {
			if (marshal) {
				Log.Info("Sending event chip_type CHIP_1");
                ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1")));
			} else {
              _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1"));
			}
        }



        /// <summary>
        /// Each of the three click handlers logs, then raises its event only if it has subscribers.
        /// An override that skips the base call keeps the public event from firing.
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");

            if (CloseBtnClicked != null)
            {
                CloseBtnClicked.Invoke();
            }
        }
        protected virtual void OnOkBtnClicked()
        {
            Log.Info("OkBtnClicked");

            if (OkBtnClicked != null)
            {
                OkBtnClicked.Invoke();
            }
        }
        protected virtual void OnInfoBtnClicked()
        {
            Log.Info("InfoBtnClicked");

            if (InfoBtnClicked != null)
            {
                InfoBtnClicked.Invoke();
            }
        }

        /// <summary>
        /// Unhooks all three Clicked handlers before base disposal, so later clicks no longer reach
        /// this view. The null checks allow for fields that were never assigned.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;
            if (_okBtn != null) _okBtn.Clicked -= OnOkBtnClicked;
            if (_infoBtn != null) _infoBtn.Clicked -= OnInfoBtnClicked;
            base.Dispose(disposing);
        }
    }
}
