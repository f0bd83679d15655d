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
    /// Class representing abstract view for RedBeardTreasureItemspirates_hl_currency_battle_pass.
    /// </summary>
    public class RedBeardTreasureItemspirates_hl_currency_battle_passViewBase : Node {
        
		/// <summary>
		/// One logger shared by all instances of this view.
		/// </summary>
		private readonly static ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("RedBeardTreasureItemspirates_hl_currency_battle_passViewBase");
        
        #region Fields

        /// <summary>
        /// Group room
        /// </summary>
        protected Node _root;
        
        /// <summary>
        /// State machine
        /// </summary>
        protected Node _itemTextStates;
        
        /// <summary>
        /// Amount
        /// </summary>
        protected BitmapTextNode _amount;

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
        /// Accessor for field _itemTextStates
        /// </summary>
        public Node ItemTextStates {
            get {
                return _itemTextStates;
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

        #region Events

        #endregion
        

        #region Construction and destruction

        /// <summary>
        /// Constructor.
        /// </summary>
        public RedBeardTreasureItemspirates_hl_currency_battle_passViewBase(Node root) : 
                base(root.Game, root.ContentManager) {
            Log.Trace("Constructor");
            // Bounds are copied once from the root; the root is then attached as this node's
            // child.
            BoundingRect = root.BoundingRect;
            AddChild(root);

            // Lookups throw if a node is missing, after the root is already attached.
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
        /// The amount text is searched only inside itemTextStates, not from the root, so it must
        /// sit under that node in the scene. The order matters: itemTextStates has to be found
        /// first.
        /// </summary>
        private void InitializeComponent(Node root) {
            _root = root;
            _itemTextStates = _root.BfSearch<Node>("itemTextStates");
            if ((_itemTextStates == null)) {
                throw (new ViewVerificationException("Can not find field _itemTextStates"));
            }
            _amount = _itemTextStates.BfSearch<BitmapTextNode>("amount");
            if ((_amount == null)) {
                throw (new ViewVerificationException("Can not find field _amount"));
            }
        }

        #region Sender actions

        /// <summary>
        /// Event sender 'hide_anim' handler of node 'itemTextStates'.
        /// </summary>
        public void itemTextStates_hide_anim() {
            Log.Info("Sending event itemTextStates hide_anim");
			// The send is queued on the game context; the state change happens after this method
			// returns.
			Pulse.ContextMarshaller.MarshalAsync(Game, () => {
				_itemTextStates.StateMachine.SendEvent(
                    new ParamEvent<string>("hide_anim"));
			});
        }

        /// <summary>
        /// Event sender 'hide_anim' handler of node 'itemTextStates' which can be synchronized.
        /// </summary>
		/// <param name="marshal">If false, the event will be sent without marshaling (should only be used from the game thread).</param>
        public void itemTextStates_hide_anim_Sync(bool marshal = true) {
			// With marshal true the caller waits for the game context; false sends at once and is
			// only valid on the game thread.
			if (marshal) {
				Log.Info("Sending event itemTextStates hide_anim");
				Pulse.ContextMarshaller.Marshal(Game, () => {
					_itemTextStates.StateMachine.SendEvent(
						new ParamEvent<string>("hide_anim"));
				});
			} else {
				_itemTextStates.StateMachine.SendEvent(
                    new ParamEvent<string>("hide_anim"));
			}
        }

        /// <summary>
        /// Event sender 'hide' handler of node 'itemTextStates'.
        /// </summary>
        public void itemTextStates_hide() {
            Log.Info("Sending event itemTextStates hide");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => {
				_itemTextStates.StateMachine.SendEvent(
                    new ParamEvent<string>("hide"));
			});
        }

        /// <summary>
        /// Event sender 'hide' handler of node 'itemTextStates' which can be synchronized.
        /// </summary>
		/// <param name="marshal">If false, the event will be sent without marshaling (should only be used from the game thread).</param>
        public void itemTextStates_hide_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event itemTextStates hide");
				Pulse.ContextMarshaller.Marshal(Game, () => {
					_itemTextStates.StateMachine.SendEvent(
						new ParamEvent<string>("hide"));
				});
			} else {
				_itemTextStates.StateMachine.SendEvent(
                    new ParamEvent<string>("hide"));
			}
        }

        /// <summary>
        /// Event sender 'show' handler of node 'itemTextStates'.
        /// </summary>
        public void itemTextStates_show() {
            Log.Info("Sending event itemTextStates show");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => {
				_itemTextStates.StateMachine.SendEvent(
                    new ParamEvent<string>("show"));
			});
        }

        /// <summary>
        /// Event sender 'show' handler of node 'itemTextStates' which can be synchronized.
        /// </summary>
		/// <param name="marshal">If false, the event will be sent without marshaling (should only be used from the game thread).</param>
        public void itemTextStates_show_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event itemTextStates show");
				Pulse.ContextMarshaller.Marshal(Game, () => {
					_itemTextStates.StateMachine.SendEvent(
						new ParamEvent<string>("show"));
				});
			} else {
				_itemTextStates.StateMachine.SendEvent(
                    new ParamEvent<string>("show"));
			}
        }
        #endregion


        #region Event handlers

        #endregion
    }
}
