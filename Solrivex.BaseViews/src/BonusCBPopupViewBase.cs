/*
 * Binds a bonus popup scene tree to typed fields and turns method calls into named state-machine
 * events. The constructor copies the root's BoundingRect, adopts the root, then
 * InitializeComponent finds each element breadth-first and subscribes to the checkbox and collect
 * button. Public senders log, then queue a private Send method on the game through
 * ContextMarshaller; that method posts a ParamEvent<string> to one node's state machine. Clicks go
 * the other way, from the button's Clicked through OnCollectBtnClicked to CollectBtnClicked.
 * Dispose detaches both click handlers.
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
    /// All lookups are nested: each text, checkbox and button is searched under PopupWinStates,
    /// which is itself under PopupStates, so renaming or moving a parent breaks every child lookup.
    /// </summary>
    public class BonusCBPopupViewBase : Pulse.Scene.Node
    {
        #region Fields
        /// <summary>
        /// The adopted tree and the start of the first lookup; every other field is found beneath
        /// it.
        /// </summary>
        protected Node _root;
        /// <summary>
        /// Receives only the show event; PopupWinStates is searched under this node rather than
        /// under the root.
        /// </summary>
        protected Node _popupStates;
        protected Node _popupWinStates;
        /// <summary>
        /// These five texts are exposed through read-only properties; the view itself never writes
        /// their content.
        /// </summary>
        protected BitmapTextNode _returnBonusText;
        protected BitmapTextNode _friendsBonusText;
        protected BitmapTextNode _tierBonusText;
        protected BitmapTextNode _wheelBonusText_1;
        protected BitmapTextNode _winText;
        /// <summary>
        /// Both a click source and a target of the hide event; _sound is searched beneath it rather
        /// than beneath PopupWinStates.
        /// </summary>
        protected CheckBoxNode _shareCheckbox;
        protected Node _sound;
        protected ButtonNode _collectBtn;
        /// <summary>
        /// Receives one_booster and many_boosters; StaticText and BoosterCountText are searched
        /// beneath it.
        /// </summary>
        protected Node _boosterCountStates;
        protected BitmapTextNode _staticText;
        protected BitmapTextNode _boosterCountText;
        #endregion
        #region Properties
        /// <summary>
        /// Returns the bound node with no null check; it is non-null on any instance whose
        /// constructor completed.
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
        #endregion
        #region Events
        /// <summary>
        /// Raised from OnCollectBtnClicked; it carries no click details.
        /// </summary>
        public event Action CollectBtnClicked;
        #endregion
        #region Logger
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("BonusCBPopupViewBase");
        #endregion
        #region Ruid methods
        /// <summary>
        /// Throws ViewVerificationException on the first missing element, so a view is either fully
        /// bound or never built.
        /// </summary>
        public BonusCBPopupViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            // Copied before AddChild, so the wrapper's area matches the adopted root.
            BoundingRect = root.BoundingRect;
            // The root is attached before any lookup. A failed lookup therefore throws with the
            // root already parented to a node the caller never receives.
            AddChild(root);
            InitializeComponent(root);
        } /* Base constructor */

        /// <summary>
        /// Only logs and defers to base; no view state is prepared here.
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
        /// The order matters: a child is searched only after its parent was found and checked, so
        /// no lookup runs on a null node.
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

            _collectBtn = _popupWinStates.BfSearch<ButtonNode>("CollectBtn");
            if (_collectBtn == null)
                throw new ViewVerificationException("Can not find field _collectBtn");

            _boosterCountStates = _popupWinStates.BfSearch<Node>("BoosterCountStates");
            if (_boosterCountStates == null)
                throw new ViewVerificationException("Can not find field _boosterCountStates");

            _staticText = _boosterCountStates.BfSearch<BitmapTextNode>("StaticText");
            if (_staticText == null)
                throw new ViewVerificationException("Can not find field _staticText");

            _boosterCountText = _boosterCountStates.BfSearch<BitmapTextNode>("BoosterCountText");
            if (_boosterCountText == null)
                throw new ViewVerificationException("Can not find field _boosterCountText");


            _shareCheckbox.Clicked += OnshareCheckboxClicked;
            _collectBtn.Clicked += OnCollectBtnClicked;
        }
        #endregion
        #region Send events to state machines

		/// <summary>
		/// Each of these public senders returns at once; the state change reaches the scene on the
		/// game thread and may run after the caller continues.
		/// </summary>
		public void PopupStates_show()
		{
            Log.Info("Sending event PopupStates show");
			// The method group becomes the queued delegate; SendPopupShowEvent runs later on the
			// game context.
			ContextMarshaller.MarshalAsync(Game, SendPopupShowEvent);
		}
		/// <summary>
		/// This and PopupWinStates_win both target the PopupWinStates state machine, not
		/// PopupStates.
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
		/// Targets the checkbox's own state machine; its click subscription is unaffected.
		/// </summary>
		public void shareCheckbox_hide()
		{
            Log.Info("Sending event shareCheckbox hide");
			ContextMarshaller.MarshalAsync(Game, SendShareCheckboxHideEvent);
		}
		/// <summary>
		/// Neither booster event writes BoosterCountText; they only switch BoosterCountStates.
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
        #endregion
        #region ControlEvents

        /// <summary>
        /// The delegate field is private with no public accessor here, so only a subclass
        /// overriding this method can react to the checkbox.
        /// </summary>
        protected virtual void OnshareCheckboxClicked()
        {
            Log.Info("shareCheckboxClicked");
			// With no handler set, the click ends after the log line.
			if(shareCheckboxClicked!=null)
			{
				shareCheckboxClicked();	
			}
        }

        /// <summary>
        /// Raises CollectBtnClicked with no arguments; with no subscribers the click is only
        /// logged.
        /// </summary>
        protected virtual void OnCollectBtnClicked()
        {
            Log.Info("CollectBtnClicked");
			// With no subscribers nothing beyond the log happens; the same method group is what
			// Dispose removes.
			if(CollectBtnClicked!=null)
			{
				CollectBtnClicked();	
			}
        }
        #endregion

        /// <summary>
        /// Unsubscribes from the child controls before base disposal; the null checks cover a view
        /// whose build stopped before these fields were set.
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
            // Called last, so both handlers are already detached when base teardown runs.
            base.Dispose(disposing);
        }
        #region Ruid private functions
        /// <summary>
        /// Each Send method reads its field without a null check and depends on a completed
        /// constructor.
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
        #endregion
        #region Event delegates
        /// <summary>
        /// A plain delegate rather than an event; in this class it is read only by
        /// OnshareCheckboxClicked.
        /// </summary>
        private Action shareCheckboxClicked;
        #endregion
    }
}
