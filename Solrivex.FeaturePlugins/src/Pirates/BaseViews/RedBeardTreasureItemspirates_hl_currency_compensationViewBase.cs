using System;

using Solrivex.Common;
using Solrivex.Common.View;






using Pulse;
using Pulse.Input;
using Pulse.Scene;
using Pulse.Events;
using Pulse.Storage;

using MetroLog;


using Pulse.Utils;
using Pulse.Components;

namespace Solrivex.FeaturePlugins.Pirates.BaseViews {
    
    
    /// <summary>
    /// Class representing abstract view for RedBeardTreasureItemspirates_hl_currency_compensation.
    /// </summary>
    public class RedBeardTreasureItemspirates_hl_currency_compensationViewBase : Node {
        
		/// <summary>
		/// One logger shared by all instances of this view.
		/// </summary>
		private readonly static ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("RedBeardTreasureItemspirates_hl_currency_compensationViewBase");
        
        #region Fields

        /// <summary>
        /// Group root
        /// </summary>
        protected Node _root;
        
        /// <summary>
        /// Text
        /// </summary>
        protected BitmapTextNode _amount;
        
        /// <summary>
        /// Ok
        /// </summary>
        protected ButtonNode _okBtn;
        
        /// <summary>
        /// exit
        /// </summary>
        protected ButtonNode _closeBtn;

        #endregion

        /// <summary>
        /// Accessor for field _root
        /// </summary>
        public Node SceneRoot {
            get {
                return _root;
            }
        }

        /// <summary>
        /// Accessor for field _amount
        /// </summary>
        public BitmapTextNode Amount {
            get {
                return _amount;
            }
        }

        /// <summary>
        /// Accessor for field _okBtn
        /// </summary>
        public ButtonNode OkBtn {
            get {
                return _okBtn;
            }
        }

        /// <summary>
        /// Accessor for field _closeBtn
        /// </summary>
        public ButtonNode CloseBtn {
            get {
                return _closeBtn;
            }
        }

        #region Events

        /// <summary>
        /// Event fired when Ok is clicked.
        /// </summary>
        public event System.Action OkBtnClicked;
        
        /// <summary>
        /// Event fired when exit is clicked.
        /// </summary>
        public event System.Action CloseBtnClicked;
        #endregion
        

        #region Construction and destruction

        /// <summary>
        /// Constructor.
        /// </summary>
        public RedBeardTreasureItemspirates_hl_currency_compensationViewBase(Node root) : 
                base(root.Game, root.ContentManager) {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            // The scene root becomes this view's child; its bounds were copied just before.
            AddChild(root);

            // A missing node throws here, after the root has been attached.
            InitializeComponent(root);
        }

        #endregion
        
        /// <summary>
        /// Invoked on the node when added to active nodes in flow (i.e. added under initialized parent).
        /// </summary>
        protected override void OnInitialize() {
            Log.Trace("OnInitialize");
			base.OnInitialize();
        }

        /// <summary>
        /// Invoked on the node when removed from active nodes in flow.
        /// </summary>
        protected override void OnDeinitialize() {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// All three nodes are found before any handler is attached, so a failed lookup leaves no
        /// click subscription behind. Each lookup is breadth-first and takes the first match by
        /// name.
        /// </summary>
        private void InitializeComponent(Node root) {
            _root = root;
            _amount = _root.BfSearch<BitmapTextNode>("amount");
            if ((_amount == null)) {
                throw (new ViewVerificationException("Can not find field _amount"));
            }
            _okBtn = _root.BfSearch<ButtonNode>("OkBtn");
            if ((_okBtn == null)) {
                throw (new ViewVerificationException("Can not find field _okBtn"));
            }
            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if ((_closeBtn == null)) {
                throw (new ViewVerificationException("Can not find field _closeBtn"));
            }
            _okBtn.Clicked += OnOkBtnClicked;
            _closeBtn.Clicked += OnCloseBtnClicked;
        }

        #region Sender actions

        /// <summary>
        /// Event sender 'click_sound_play' handler of node 'OkBtn'.
        /// </summary>
        public void OkBtn_click_sound_play() {
            Log.Info("Sending event OkBtn click_sound_play");
			// Queued on the game context; the OkBtn state machine gets the event later, not during
			// this call.
			Pulse.ContextMarshaller.MarshalAsync(Game, () => {
				_okBtn.StateMachine.SendEvent(
                    new ParamEvent<string>("click_sound_play"));
			});
        }

        /// <summary>
        /// Event sender 'click_sound_play' handler of node 'OkBtn' which can be synchronized.
        /// </summary>
		/// <param name="marshal">If false, the event will be sent without marshaling (should only be used from the game thread).</param>
        public void OkBtn_click_sound_play_Sync(bool marshal = true) {
			// marshal true blocks until the game context runs the send; false sends directly and
			// must only be used on the game thread.
			if (marshal) {
				Log.Info("Sending event OkBtn click_sound_play");
				Pulse.ContextMarshaller.Marshal(Game, () => {
					_okBtn.StateMachine.SendEvent(
						new ParamEvent<string>("click_sound_play"));
				});
			} else {
				_okBtn.StateMachine.SendEvent(
                    new ParamEvent<string>("click_sound_play"));
			}
        }

        /// <summary>
        /// Event sender 'click_sound_default' handler of node 'OkBtn'.
        /// </summary>
        public void OkBtn_click_sound_default() {
            Log.Info("Sending event OkBtn click_sound_default");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => {
				_okBtn.StateMachine.SendEvent(
                    new ParamEvent<string>("click_sound_default"));
			});
        }

        /// <summary>
        /// Event sender 'click_sound_default' handler of node 'OkBtn' which can be synchronized.
        /// </summary>
		/// <param name="marshal">If false, the event will be sent without marshaling (should only be used from the game thread).</param>
        public void OkBtn_click_sound_default_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event OkBtn click_sound_default");
				Pulse.ContextMarshaller.Marshal(Game, () => {
					_okBtn.StateMachine.SendEvent(
						new ParamEvent<string>("click_sound_default"));
				});
			} else {
				_okBtn.StateMachine.SendEvent(
                    new ParamEvent<string>("click_sound_default"));
			}
        }

        /// <summary>
        /// Event sender 'hide' handler of node 'CloseBtn'.
        /// </summary>
        public void CloseBtn_hide() {
            Log.Info("Sending event CloseBtn hide");
			// The hide and up events go to the close button's own state machine, not to the view
			// root.
			Pulse.ContextMarshaller.MarshalAsync(Game, () => {
				_closeBtn.StateMachine.SendEvent(
                    new ParamEvent<string>("hide"));
			});
        }

        /// <summary>
        /// Event sender 'hide' handler of node 'CloseBtn' which can be synchronized.
        /// </summary>
		/// <param name="marshal">If false, the event will be sent without marshaling (should only be used from the game thread).</param>
        public void CloseBtn_hide_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event CloseBtn hide");
				Pulse.ContextMarshaller.Marshal(Game, () => {
					_closeBtn.StateMachine.SendEvent(
						new ParamEvent<string>("hide"));
				});
			} else {
				_closeBtn.StateMachine.SendEvent(
                    new ParamEvent<string>("hide"));
			}
        }

        /// <summary>
        /// Event sender 'up' handler of node 'CloseBtn'.
        /// </summary>
        public void CloseBtn_up() {
            Log.Info("Sending event CloseBtn up");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => {
				_closeBtn.StateMachine.SendEvent(
                    new ParamEvent<string>("up"));
			});
        }

        /// <summary>
        /// Event sender 'up' handler of node 'CloseBtn' which can be synchronized.
        /// </summary>
		/// <param name="marshal">If false, the event will be sent without marshaling (should only be used from the game thread).</param>
        public void CloseBtn_up_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event CloseBtn up");
				Pulse.ContextMarshaller.Marshal(Game, () => {
					_closeBtn.StateMachine.SendEvent(
						new ParamEvent<string>("up"));
				});
			} else {
				_closeBtn.StateMachine.SendEvent(
                    new ParamEvent<string>("up"));
			}
        }

        /// <summary>
        /// Event sender 'click_sound_play' handler of node 'CloseBtn'.
        /// </summary>
        public void CloseBtn_click_sound_play() {
            Log.Info("Sending event CloseBtn click_sound_play");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => {
				_closeBtn.StateMachine.SendEvent(
                    new ParamEvent<string>("click_sound_play"));
			});
        }

        /// <summary>
        /// Event sender 'click_sound_play' handler of node 'CloseBtn' which can be synchronized.
        /// </summary>
		/// <param name="marshal">If false, the event will be sent without marshaling (should only be used from the game thread).</param>
        public void CloseBtn_click_sound_play_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event CloseBtn click_sound_play");
				Pulse.ContextMarshaller.Marshal(Game, () => {
					_closeBtn.StateMachine.SendEvent(
						new ParamEvent<string>("click_sound_play"));
				});
			} else {
				_closeBtn.StateMachine.SendEvent(
                    new ParamEvent<string>("click_sound_play"));
			}
        }

        /// <summary>
        /// Event sender 'click_sound_default' handler of node 'CloseBtn'.
        /// </summary>
        public void CloseBtn_click_sound_default() {
            Log.Info("Sending event CloseBtn click_sound_default");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => {
				_closeBtn.StateMachine.SendEvent(
                    new ParamEvent<string>("click_sound_default"));
			});
        }

        /// <summary>
        /// Event sender 'click_sound_default' handler of node 'CloseBtn' which can be synchronized.
        /// </summary>
		/// <param name="marshal">If false, the event will be sent without marshaling (should only be used from the game thread).</param>
        public void CloseBtn_click_sound_default_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event CloseBtn click_sound_default");
				Pulse.ContextMarshaller.Marshal(Game, () => {
					_closeBtn.StateMachine.SendEvent(
						new ParamEvent<string>("click_sound_default"));
				});
			} else {
				_closeBtn.StateMachine.SendEvent(
                    new ParamEvent<string>("click_sound_default"));
			}
        }
        #endregion


        #region Event handlers

        /// <summary>
        /// Event raiser for 'OkBtnClicked'
        /// </summary>
        protected virtual void OnOkBtnClicked() {
			Log.Info("OkBtnClicked");
			
            // Without subscribers a click is only logged.
            if (OkBtnClicked != null) {
                OkBtnClicked();
            }
        }

        /// <summary>
        /// Event raiser for 'CloseBtnClicked'
        /// </summary>
        protected virtual void OnCloseBtnClicked() {
			Log.Info("CloseBtnClicked");
			
            if (CloseBtnClicked != null) {
                CloseBtnClicked();
            }
        }

        #endregion
        
        #region IDisposable Members

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources
        /// </summary>
        protected override void Dispose(bool disposing) {
            Log.Trace("Dispose");
            // Null checks cover a view whose lookup threw before the buttons were assigned;
            // handlers are removed before the base dispose runs.
            if ((_okBtn != null)) _okBtn.Clicked -= OnOkBtnClicked;
            if ((_closeBtn != null)) _closeBtn.Clicked -= OnCloseBtnClicked;
            base.Dispose(disposing);
        }

        #endregion
    }
}
