/*
 * Binds a free-spins bonus popup scene tree to typed fields and turns method calls into named
 * state-machine events. The constructor copies the root's BoundingRect, adopts the root, then
 * InitializeComponent resolves each element under its parent, throwing on the first missing one,
 * and subscribes to checkbox and collect button clicks. Public senders log, then queue a private
 * Send method on the game with ContextMarshaller; that method posts a ParamEvent<string> to one
 * node's state machine. The two wheel nodes are addressed separately with epic, mega and bonus.
 * Clicks reach callers through CollectBtnClicked, and Dispose removes both click handlers.
 */
using System;
using MetroLog;
using Solrivex.Common.View;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Input;
using Pulse.Scene;

namespace Solrivex.BaseViews
{
    /// <summary>
    /// Same element layout as the CB popup plus two wheel state nodes, FSWheelStates and
    /// FSWheelStates_1, each driven on its own by epic, mega and bonus events.
    /// </summary>
    public class BonusFSPopupViewBase : Pulse.Scene.Node
    {
        #region Fields
        /// <summary>
        /// The adopted tree and the root of every lookup chain; all other fields are found beneath
        /// it.
        /// </summary>
        protected Node _root;
        /// <summary>
        /// Receives only show; PopupWinStates is searched under this node.
        /// </summary>
        protected Node _popupStates;
        protected Node _popupWinStates;
        protected BitmapTextNode _returnBonusText;
        protected BitmapTextNode _friendsBonusText;
        protected BitmapTextNode _tierBonusText;
        protected BitmapTextNode _wheelBonusText_1;
        protected BitmapTextNode _winText;
        /// <summary>
        /// Both a click source and the target of hide; _sound is searched beneath it.
        /// </summary>
        protected CheckBoxNode _shareCheckbox;
        protected Node _sound;
        /// <summary>
        /// Target of one_booster and many_boosters, and the parent searched for StaticText and
        /// BoosterCountText.
        /// </summary>
        protected Node _boosterCountStates;
        protected BitmapTextNode _staticText;
        protected BitmapTextNode _boosterCountText;
        /// <summary>
        /// Searched under PopupWinStates before FSWheelStates; each wheel node has its own state
        /// machine and its own three senders.
        /// </summary>
        protected Node _fSWheelStates_1;
        protected Node _fSWheelStates;
        /// <summary>
        /// Looked up last, after both wheel nodes, so a missing wheel fails the build before this
        /// lookup runs.
        /// </summary>
        protected ButtonNode _collectBtn;
        #endregion
        #region Properties
        /// <summary>
        /// Returns the bound node without a null check; it is non-null once the constructor
        /// completes.
        /// </summary>
        public BitmapTextNode ReturnBonusText
        {
            get
            {
                return _returnBonusText;
            }
        }
        public BitmapTextNode FriendsBonusText
        {
            get
            {
                return _friendsBonusText;
            }
        }
        public BitmapTextNode TierBonusText
        {
            get
            {
                return _tierBonusText;
            }
        }
        public BitmapTextNode WheelBonusText_1
        {
            get
            {
                return _wheelBonusText_1;
            }
        }
        public BitmapTextNode WinText
        {
            get
            {
                return _winText;
            }
        }
        /// <summary>
        /// Exposed here so callers can write the booster count; the CB popup keeps this text
        /// protected.
        /// </summary>
        public BitmapTextNode BoosterCountText
        {
            get
            {
                return _boosterCountText;
            }
        }
        #endregion
        #region Events
        /// <summary>
        /// Raised from OnCollectBtnClicked; handlers receive no arguments.
        /// </summary>
        public event Action CollectBtnClicked;
        #endregion
        #region Logger
        /// <summary>
        /// Logger named after the class; the Trace and Info calls below go through it.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("BonusFSPopupViewBase");
        #endregion
        #region Ruid methods
        /// <summary>
        /// Throws ViewVerificationException on the first missing element; later lookups do not run.
        /// </summary>
        public BonusFSPopupViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            // Copied before the root is attached so this node covers the same area.
            BoundingRect = root.BoundingRect;
            // The root is attached before the lookups, so if one throws the root is already a
            // child of a node that is never returned.
            AddChild(root);
            InitializeComponent(root);
        } /* Base constructor */

        /// <summary>
        /// Only logs and defers to base; no view state is set here.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
            
        } /* OnInitialize */

        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
            
        } /* OnDeinitialize */

        #endregion
        #region Ruid functions
        /// <summary>
        /// Every child lookup runs only after its parent was found and checked, so no search starts
        /// from a null node.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _popupStates = _root.BfSearch<Node>("PopupStates");
            if (_popupStates == null)
                throw new ViewVerificationException("Can not find field _popupStates");

            _popupWinStates = _popupStates.BfSearch<Node>("PopupWinStates");
            if (_popupWinStates == null)
                throw new ViewVerificationException("Can not find field _popupWinStates");

            _returnBonusText = _popupWinStates.BfSearch<BitmapTextNode>("ReturnBonusText");
            if (_returnBonusText == null)
                throw new ViewVerificationException("Can not find field _returnBonusText");

            _friendsBonusText = _popupWinStates.BfSearch<BitmapTextNode>("FriendsBonusText");
            if (_friendsBonusText == null)
                throw new ViewVerificationException("Can not find field _friendsBonusText");

            _tierBonusText = _popupWinStates.BfSearch<BitmapTextNode>("TierBonusText");
            if (_tierBonusText == null)
                throw new ViewVerificationException("Can not find field _tierBonusText");

            _wheelBonusText_1 = _popupWinStates.BfSearch<BitmapTextNode>("WheelBonusText_1");
            if (_wheelBonusText_1 == null)
                throw new ViewVerificationException("Can not find field _wheelBonusText_1");

            _winText = _popupWinStates.BfSearch<BitmapTextNode>("WinText");
            if (_winText == null)
                throw new ViewVerificationException("Can not find field _winText");

            _shareCheckbox = _popupWinStates.BfSearch<CheckBoxNode>("shareCheckbox");
            if (_shareCheckbox == null)
                throw new ViewVerificationException("Can not find field _shareCheckbox");

            _sound = _shareCheckbox.BfSearch<Node>("sound");
            if (_sound == null)
                throw new ViewVerificationException("Can not find field _sound");

            _boosterCountStates = _popupWinStates.BfSearch<Node>("BoosterCountStates");
            if (_boosterCountStates == null)
                throw new ViewVerificationException("Can not find field _boosterCountStates");

            _staticText = _boosterCountStates.BfSearch<BitmapTextNode>("StaticText");
            if (_staticText == null)
                throw new ViewVerificationException("Can not find field _staticText");

            _boosterCountText = _boosterCountStates.BfSearch<BitmapTextNode>("BoosterCountText");
            if (_boosterCountText == null)
                throw new ViewVerificationException("Can not find field _boosterCountText");

            _fSWheelStates_1 = _popupWinStates.BfSearch<Node>("FSWheelStates_1");
            if (_fSWheelStates_1 == null)
                throw new ViewVerificationException("Can not find field _fSWheelStates_1");

            _fSWheelStates = _popupWinStates.BfSearch<Node>("FSWheelStates");
            if (_fSWheelStates == null)
                throw new ViewVerificationException("Can not find field _fSWheelStates");

            _collectBtn = _popupWinStates.BfSearch<ButtonNode>("CollectBtn");
            if (_collectBtn == null)
                throw new ViewVerificationException("Can not find field _collectBtn");


            _shareCheckbox.Clicked += OnshareCheckboxClicked;
            _collectBtn.Clicked += OnCollectBtnClicked;
        }
        #endregion
        #region Send events to state machines

		public void PopupStates_show()
		{
            Log.Info("Sending event PopupStates show");
			// Queues SendPopupShowEvent; this method returns before the event reaches PopupStates.
			ContextMarshaller.MarshalAsync(Game, SendPopupShowEvent);
		}
		/// <summary>
		/// This and PopupWinStates_win both post to the PopupWinStates state machine.
		/// </summary>
		public void PopupWinStates_win_coins()
		{
            Log.Info("Sending event PopupWinStates win_coins");
			ContextMarshaller.MarshalAsync(Game, SendPopupWinCoinsEvent);
		}
		public void PopupWinStates_win()
		{
            Log.Info("Sending event PopupWinStates win");
			ContextMarshaller.MarshalAsync(Game, SendPopupWinEvent);
		}
		/// <summary>
		/// Posts to the checkbox's own state machine; its click subscription stays in place.
		/// </summary>
		public void shareCheckbox_hide()
		{
            Log.Info("Sending event shareCheckbox hide");
			ContextMarshaller.MarshalAsync(Game, SendShareCheckboxHideEvent);
		}
		/// <summary>
		/// Neither booster event changes BoosterCountText; callers write that through the
		/// BoosterCountText property.
		/// </summary>
		public void BoosterCountStates_many_boosters()
		{
            Log.Info("Sending event BoosterCountStates many_boosters");
			ContextMarshaller.MarshalAsync(Game, SendManyBoostersEvent);
		}
		public void BoosterCountStates_one_booster()
		{
            Log.Info("Sending event BoosterCountStates one_booster");
			ContextMarshaller.MarshalAsync(Game, SendOneBoosterEvent);
		}
		/// <summary>
		/// FSWheelStates_1 and FSWheelStates receive the same event names but are separate nodes;
		/// calling one does not change the other.
		/// </summary>
		public void FSWheelStates_1_epic()
		{
            Log.Info("Sending event FSWheelStates_1 epic");
			ContextMarshaller.MarshalAsync(Game, SendWheel1EpicEvent);
		}
		public void FSWheelStates_1_mega()
		{
            Log.Info("Sending event FSWheelStates_1 mega");
			ContextMarshaller.MarshalAsync(Game, SendWheel1MegaEvent);
		}
		public void FSWheelStates_1_bonus()
		{
            Log.Info("Sending event FSWheelStates_1 bonus");
			ContextMarshaller.MarshalAsync(Game, SendWheel1BonusEvent);
		}
		/// <summary>
		/// Same event names as the FSWheelStates_1 senders, but these reach _fSWheelStates.
		/// </summary>
		public void FSWheelStates_epic()
		{
            Log.Info("Sending event FSWheelStates epic");
			ContextMarshaller.MarshalAsync(Game, SendWheelEpicEvent);
		}
		public void FSWheelStates_mega()
		{
            Log.Info("Sending event FSWheelStates mega");
			ContextMarshaller.MarshalAsync(Game, SendWheelMegaEvent);
		}
		public void FSWheelStates_bonus()
		{
            Log.Info("Sending event FSWheelStates bonus");
			ContextMarshaller.MarshalAsync(Game, SendWheelBonusEvent);
		}
        #endregion
        #region ControlEvents

        /// <summary>
        /// Nothing here exposes shareCheckboxClicked, so a checkbox click is only logged unless a
        /// subclass overrides this method.
        /// </summary>
        protected virtual void OnshareCheckboxClicked()
        {
            Log.Info("shareCheckboxClicked");
			// With no handler assigned, the click ends after the log line.
			if(shareCheckboxClicked!=null)
			{
				shareCheckboxClicked();	
			}
        }

        /// <summary>
        /// Raises CollectBtnClicked with no arguments; with no subscribers only the log line runs.
        /// </summary>
        protected virtual void OnCollectBtnClicked()
        {
            Log.Info("CollectBtnClicked");
			if(CollectBtnClicked!=null)
			{
				CollectBtnClicked();	
			}
        }
        #endregion

        /// <summary>
        /// Detaches handlers before base disposal; the null checks also cover a view whose build
        /// failed partway.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_shareCheckbox != null)
            {
                // Removing the same method group that InitializeComponent added detaches exactly
                // that subscription.
                _shareCheckbox.Clicked -= OnshareCheckboxClicked;
            }
            if (_collectBtn != null)
            {
                _collectBtn.Clicked -= OnCollectBtnClicked;
            }
            // Runs last, so both handlers are detached before base teardown.
            base.Dispose(disposing);
        }
        #region Ruid private functions
        /// <summary>
        /// Each Send method reads its field without a null check and depends on a constructor that
        /// completed.
        /// </summary>
        void SendPopupShowEvent()
        {
            _popupStates.StateMachine.SendEvent(new ParamEvent<string>("show"));
        }
        void SendPopupWinCoinsEvent()
        {
            _popupWinStates.StateMachine.SendEvent(new ParamEvent<string>("win_coins"));
        }
        void SendPopupWinEvent()
        {
            _popupWinStates.StateMachine.SendEvent(new ParamEvent<string>("win"));
        }
        void SendShareCheckboxHideEvent()
        {
            _shareCheckbox.StateMachine.SendEvent(new ParamEvent<string>("hide"));
        }
        void SendManyBoostersEvent()
        {
            _boosterCountStates.StateMachine.SendEvent(new ParamEvent<string>("many_boosters"));
        }
        void SendOneBoosterEvent()
        {
            _boosterCountStates.StateMachine.SendEvent(new ParamEvent<string>("one_booster"));
        }
        /// <summary>
        /// These senders run on the game thread via MarshalAsync, after the constructor has set
        /// every field, so the wheel nodes are never null here.
        /// </summary>
        void SendWheel1EpicEvent()
        {
            _fSWheelStates_1.StateMachine.SendEvent(new ParamEvent<string>("epic"));
        }
        void SendWheel1MegaEvent()
        {
            _fSWheelStates_1.StateMachine.SendEvent(new ParamEvent<string>("mega"));
        }
        void SendWheel1BonusEvent()
        {
            _fSWheelStates_1.StateMachine.SendEvent(new ParamEvent<string>("bonus"));
        }
        /// <summary>
        /// Posts to _fSWheelStates; the _1 wheel keeps its current state.
        /// </summary>
        void SendWheelEpicEvent()
        {
            _fSWheelStates.StateMachine.SendEvent(new ParamEvent<string>("epic"));
        }
        void SendWheelMegaEvent()
        {
            _fSWheelStates.StateMachine.SendEvent(new ParamEvent<string>("mega"));
        }
        void SendWheelBonusEvent()
        {
            _fSWheelStates.StateMachine.SendEvent(new ParamEvent<string>("bonus"));
        }
        #endregion
        #region Event delegates
        /// <summary>
        /// A plain delegate rather than an event; in this class only OnshareCheckboxClicked reads
        /// it.
        /// </summary>
        private Action shareCheckboxClicked;
        #endregion
    }
}
