/*
 * Wraps a loaded scene subtree as the chip compensation view. The constructor adopts the given
 * root, finds the amount text, the chip_type node and the OK and close buttons by name, and throws
 * ViewVerificationException if any of them is absent. Button clicks pass through protected virtual
 * handlers to the public OkBtnClicked and CloseBtnClicked events. The other public methods each
 * send one fixed string event to a node's state machine, either through
 * ContextMarshaller.MarshalAsync or through a _Sync form. Dispose removes the click handlers
 * before the base class disposes.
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
    public class CIVItemscash_in_vegas_chips_compensationViewBase : Node
    {
        /// <summary>
        /// Root node passed to the constructor; it becomes a child of this view, and every other
        /// field is found beneath it.
        /// </summary>
        protected Node _root;
        protected BitmapTextNode _amount;
        protected Node _chip_type;
        protected ButtonNode _okBtn;
        protected ButtonNode _closeBtn;
        #region Public Properties
        /// <summary>
        /// Returns the wrapped root, not this wrapper node, which sits one level above it in the
        /// tree.
        /// </summary>
        public Node SceneRoot
        {
            get { return _root; }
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

        public ButtonNode CloseBtn
        {
            get { return _closeBtn; }
        }

        #endregion Public Properties

        #region Events
        public event Action OkBtnClicked;

        public event Action CloseBtnClicked;

        #endregion Events

        #region Constructors
        /// <summary>
        /// The order matters: the wrapper copies the root's BoundingRect so it covers the same
        /// area, adopts the root as its child, and only then resolves the named nodes. If a lookup
        /// throws, the root is already attached to a wrapper that the caller never receives.
        /// </summary>
        public CIVItemscash_in_vegas_chips_compensationViewBase(Node root) : base(root.Game, root.ContentManager)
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
        /// A single logger shared by all instances and named after the class.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("CIVItemscash_in_vegas_chips_compensationViewBase");

        /// <summary>
        /// Each node is found by its scene name under root. A null result becomes a
        /// ViewVerificationException that names the field, so a scene missing a node fails here
        /// rather than with a null reference later. Click handlers are attached only after every
        /// lookup succeeds, so a failed lookup leaves no subscriptions. The lookups run in the
        /// order amount, chip_type, OkBtn, CloseBtn, which decides which node is reported when
        /// several are missing.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _amount = _root.BfSearch<BitmapTextNode>("amount");
			if (_amount == null) throw new ViewVerificationException("Can not find field _amount");
            _chip_type = _root.BfSearch<Node>("chip_type");
			if (_chip_type == null) throw new ViewVerificationException("Can not find field _chip_type");
            _okBtn = _root.BfSearch<ButtonNode>("OkBtn");
			if (_okBtn == null) throw new ViewVerificationException("Can not find field _okBtn");
            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
			if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");

            _okBtn.Clicked += OnOkBtnClicked;
			_closeBtn.Clicked += OnCloseBtnClicked;
        }

		/// <summary>
		/// Sends CHIP_3 to the chip_type state machine through ContextMarshaller.MarshalAsync
		/// instead of calling the state machine directly. The other chip_type_CHIP_n methods follow
		/// the same pattern with their own string. Nothing here checks that the state machine
		/// defines the event.
		/// </summary>
		public void chip_type_CHIP_3()
		{
            Log.Info("Sending event chip_type CHIP_3");
            ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3")));
        }

        /// <summary>
        /// With marshal set to true (the default), the event goes through ContextMarshaller.Marshal
        /// instead of MarshalAsync. With marshal set to false, the event is sent directly and no
        /// log entry is written. Every _Sync method in this class has this shape.
        /// </summary>
        public void chip_type_CHIP_3_Sync(bool marshal = true)
        {
			if (marshal) {
				Log.Info("Sending event chip_type CHIP_3");
                ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3")));
			} else {
              // Bypasses ContextMarshaller, so the state machine runs on whichever thread called
              // this method.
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
		/// These methods send click_sound_play or click_sound_default to the button's own state
		/// machine. That is separate from its Clicked event, which this class handles in
		/// OnOkBtnClicked.
		/// </summary>
		public void OkBtn_click_sound_play()
		{
            Log.Info("Sending event OkBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        public void OkBtn_click_sound_play_Sync(bool marshal = true)
        {
			if (marshal) {
				Log.Info("Sending event OkBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
			} else {
              _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
			}
        }

		public void OkBtn_click_sound_default()
		{
            Log.Info("Sending event OkBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        public void OkBtn_click_sound_default_Sync(bool marshal = true)
        {
			if (marshal) {
				Log.Info("Sending event OkBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
			} else {
              _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
			}
        }

		/// <summary>
		/// The close button accepts four events here: hide, up, click_sound_play and
		/// click_sound_default. Each uses the same marshalling choices as the chip_type methods.
		/// </summary>
		public void CloseBtn_hide()
		{
            Log.Info("Sending event CloseBtn hide");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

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
        /// Called from OkBtn.Clicked. It logs, then raises OkBtnClicked only if there are
        /// subscribers, so with none a click is only logged. An override that skips the base call
        /// stops the public event. Close clicks follow the matching path in OnCloseBtnClicked.
        /// </summary>
        protected virtual void OnOkBtnClicked()
        {
            Log.Info("OkBtnClicked");

            if (OkBtnClicked != null)
            {
                OkBtnClicked.Invoke();
            }
        }
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");

            if (CloseBtnClicked != null)
            {
                CloseBtnClicked.Invoke();
            }
        }

        /// <summary>
        /// Removes the handlers attached in InitializeComponent before base disposal, so the
        /// buttons no longer call into this view. The null checks let Dispose run even when those
        /// fields were never set.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_okBtn != null) _okBtn.Clicked -= OnOkBtnClicked;
            if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;
            base.Dispose(disposing);
        }
    }
}
