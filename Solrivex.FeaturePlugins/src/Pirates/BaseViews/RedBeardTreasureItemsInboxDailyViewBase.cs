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
    /// Class representing abstract view for RedBeardTreasureItemsInboxDaily.
    /// </summary>
    public class RedBeardTreasureItemsInboxDailyViewBase : Node {
        
		/// <summary>
		/// One logger shared by all instances of this view; messages carry the class name as the
		/// logger name.
		/// </summary>
		private readonly static ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("RedBeardTreasureItemsInboxDailyViewBase");
        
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
        /// Controller
        /// </summary>
        protected Node _titleController;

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
        /// Accessor for field _titleController
        /// </summary>
        public Node TitleController {
            get {
                return _titleController;
            }
        }

        #region Events

        /// <summary>
        /// Event fired when Ok is clicked.
        /// </summary>
        public event System.Action OkBtnClicked;
        #endregion
        

        #region Construction and destruction

        /// <summary>
        /// Constructor.
        /// </summary>
        public RedBeardTreasureItemsInboxDailyViewBase(Node root) : 
                base(root.Game, root.ContentManager) {
            // The scene root becomes this node's only child, so this view takes the root's bounds
            // and its place in the tree.
            Log.Trace("Constructor");
            // Bounds are copied once here; later changes to the root's bounds are not followed.
            BoundingRect = root.BoundingRect;
            AddChild(root);

            // Runs last so a missing node throws only after the root is attached; a failed lookup
            // leaves the constructor with the root already added as a child.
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
        /// Each lookup is breadth-first from the root by node name and type; the first match wins,
        /// so a duplicate name nearer the top shadows the intended node. Any miss throws
        /// ViewVerificationException and the view is unusable.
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
            _titleController = _root.BfSearch<Node>("titleController");
            if ((_titleController == null)) {
                throw (new ViewVerificationException("Can not find field _titleController"));
            }
            _okBtn.Clicked += OnOkBtnClicked;
        }

        #region Sender actions

        /// <summary>
        /// Event sender 'titleController_title_1' handler of node 'titleController'.
        /// </summary>
        public void titleController_titleController_title_1() {
            Log.Info("Sending event titleController titleController_title_1");
			// MarshalAsync queues the send on the game context and returns at once, so the title
			// state may not have changed when this method returns.
			Pulse.ContextMarshaller.MarshalAsync(Game, () => {
				_titleController.StateMachine.SendEvent(
                    new ParamEvent<string>("titleController_title_1"));
			});
        }

        /// <summary>
        /// Event sender 'titleController_title_1' handler of node 'titleController' which can be synchronized.
        /// </summary>
		/// <param name="marshal">If false, the event will be sent without marshaling (should only be used from the game thread).</param>
        public void titleController_titleController_title_1_Sync(bool marshal = true) {
			// Marshal waits for the game context to run the send; passing false skips that and is
			// only valid on the game thread.
			if (marshal) {
				Log.Info("Sending event titleController titleController_title_1");
				Pulse.ContextMarshaller.Marshal(Game, () => {
					_titleController.StateMachine.SendEvent(
						new ParamEvent<string>("titleController_title_1"));
				});
			} else {
				_titleController.StateMachine.SendEvent(
                    new ParamEvent<string>("titleController_title_1"));
			}
        }

        /// <summary>
        /// Event sender 'titleController_title_0' handler of node 'titleController'.
        /// </summary>
        public void titleController_titleController_title_0() {
            Log.Info("Sending event titleController titleController_title_0");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => {
				_titleController.StateMachine.SendEvent(
                    new ParamEvent<string>("titleController_title_0"));
			});
        }

        /// <summary>
        /// Event sender 'titleController_title_0' handler of node 'titleController' which can be synchronized.
        /// </summary>
		/// <param name="marshal">If false, the event will be sent without marshaling (should only be used from the game thread).</param>
        public void titleController_titleController_title_0_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event titleController titleController_title_0");
				Pulse.ContextMarshaller.Marshal(Game, () => {
					_titleController.StateMachine.SendEvent(
						new ParamEvent<string>("titleController_title_0"));
				});
			} else {
				_titleController.StateMachine.SendEvent(
                    new ParamEvent<string>("titleController_title_0"));
			}
        }
        #endregion


        #region Event handlers

        /// <summary>
        /// Event raiser for 'OkBtnClicked'
        /// </summary>
        protected virtual void OnOkBtnClicked() {
			Log.Info("OkBtnClicked");
			
            // With no subscribers the click is logged and then dropped.
            if (OkBtnClicked != null) {
                OkBtnClicked();
            }
        }

        #endregion
        
        #region IDisposable Members

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources
        /// </summary>
        protected override void Dispose(bool disposing) {
            Log.Trace("Dispose");
            // The null check covers a view whose lookup threw before the button was assigned.
            if ((_okBtn != null)) _okBtn.Clicked -= OnOkBtnClicked;
            base.Dispose(disposing);
        }

        #endregion
    }
}
