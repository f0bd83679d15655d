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
    /// Class representing abstract view for RedBeardTreasureItemspirates_hl_currency_compensation_inbox.
    /// </summary>
    public class RedBeardTreasureItemspirates_hl_currency_compensation_inboxViewBase : Node {
        
		/// <summary>
		/// One logger shared by all instances of this view.
		/// </summary>
		private readonly static ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("RedBeardTreasureItemspirates_hl_currency_compensation_inboxViewBase");
        
        #region Fields

        /// <summary>
        /// Group root
        /// </summary>
        protected Node _root;
        
        /// <summary>
        /// Amount
        /// </summary>
        protected BitmapTextNode _amount;
        
        /// <summary>
        /// CloseBtn
        /// </summary>
        protected ButtonNode _closeBtn;
        
        /// <summary>
        /// OkBtn
        /// </summary>
        protected ButtonNode _okBtn;
        
        /// <summary>
        /// infoBtn
        /// </summary>
        protected ButtonNode _infoBtn;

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
        /// Accessor for field _closeBtn
        /// </summary>
        public ButtonNode CloseBtn {
            get {
                return _closeBtn;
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
        /// Accessor for field _infoBtn
        /// </summary>
        public ButtonNode InfoBtn {
            get {
                return _infoBtn;
            }
        }

        #region Events

        /// <summary>
        /// Event fired when CloseBtn is clicked.
        /// </summary>
        public event System.Action CloseBtnClicked;
        
        /// <summary>
        /// Event fired when OkBtn is clicked.
        /// </summary>
        public event System.Action OkBtnClicked;
        
        /// <summary>
        /// Event fired when infoBtn is clicked.
        /// </summary>
        public event System.Action InfoBtnClicked;
        #endregion
        

        #region Construction and destruction

        /// <summary>
        /// Constructor.
        /// </summary>
        public RedBeardTreasureItemspirates_hl_currency_compensation_inboxViewBase(Node root) : 
                base(root.Game, root.ContentManager) {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            // The root is attached as the only child after its bounds are copied once.
            AddChild(root);

            // Throws ViewVerificationException on the first missing node, after the root is
            // attached.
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
        /// Lookups go amount, CloseBtn, OkBtn, InfoBtn; handlers are attached only after all four
        /// are found. InfoBtn has click handling but no state machine sender methods in this view.
        /// </summary>
        private void InitializeComponent(Node root) {
            _root = root;
            _amount = _root.BfSearch<BitmapTextNode>("amount");
            if ((_amount == null)) {
                throw (new ViewVerificationException("Can not find field _amount"));
            }
            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if ((_closeBtn == null)) {
                throw (new ViewVerificationException("Can not find field _closeBtn"));
            }
            _okBtn = _root.BfSearch<ButtonNode>("OkBtn");
            if ((_okBtn == null)) {
                throw (new ViewVerificationException("Can not find field _okBtn"));
            }
            _infoBtn = _root.BfSearch<ButtonNode>("InfoBtn");
            if ((_infoBtn == null)) {
                throw (new ViewVerificationException("Can not find field _infoBtn"));
            }
            _closeBtn.Clicked += OnCloseBtnClicked;
            _okBtn.Clicked += OnOkBtnClicked;
            _infoBtn.Clicked += OnInfoBtnClicked;
        }

        #region Sender actions

        /// <summary>
        /// Event sender 'hide' handler of node 'CloseBtn'.
        /// </summary>
        public void CloseBtn_hide() {
            Log.Info("Sending event CloseBtn hide");
			// Queued on the game context; the close button's state changes after this returns.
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
			// marshal true waits for the game context; false sends immediately and is only valid
			// on the game thread.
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
        /// Event raiser for 'CloseBtnClicked'
        /// </summary>
        protected virtual void OnCloseBtnClicked() {
			Log.Info("CloseBtnClicked");
			
            // A click with no subscribers is logged and otherwise ignored.
            if (CloseBtnClicked != null) {
                CloseBtnClicked();
            }
        }

        /// <summary>
        /// Event raiser for 'OkBtnClicked'
        /// </summary>
        protected virtual void OnOkBtnClicked() {
			Log.Info("OkBtnClicked");
			
            if (OkBtnClicked != null) {
                OkBtnClicked();
            }
        }

        /// <summary>
        /// Event raiser for 'InfoBtnClicked'
        /// </summary>
        protected virtual void OnInfoBtnClicked() {
			Log.Info("InfoBtnClicked");
			
            if (InfoBtnClicked != null) {
                InfoBtnClicked();
            }
        }

        #endregion
        
        #region IDisposable Members

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources
        /// </summary>
        protected override void Dispose(bool disposing) {
            Log.Trace("Dispose");
            // Each unsubscribe is null-checked, since construction may have thrown before that
            // button was assigned.
            if ((_closeBtn != null)) _closeBtn.Clicked -= OnCloseBtnClicked;
            if ((_okBtn != null)) _okBtn.Clicked -= OnOkBtnClicked;
            if ((_infoBtn != null)) _infoBtn.Clicked -= OnInfoBtnClicked;
            base.Dispose(disposing);
        }

        #endregion
    }
}
