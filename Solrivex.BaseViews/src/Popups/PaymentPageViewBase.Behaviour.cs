/*
 * Wraps an already loaded scene subtree for the payment popup in a Node. The constructor adopts
 * the supplied root, and InitializeComponent resolves each named node beneath it into a protected
 * field, throwing ViewVerificationException at the first name it cannot find. It then attaches
 * each button's Clicked to a virtual On...Clicked method, which logs the click and raises a
 * matching Action event (public for some buttons, private for the rest). Other public methods send
 * string events to node state machines through ContextMarshaller, getters expose part of the
 * resolved nodes, and Dispose detaches the click handlers before base disposal.
 */
#region Using Directives

using System;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using Solrivex.Common.View;

#endregion

namespace Solrivex.BaseViews.Popups
{
    /// <summary>
    /// Node subclass that hosts the popup scene as its own child. All node lookups and handler
    /// hookups finish inside the constructor, so when it returns each protected node field holds a
    /// non-null reference. Subclasses add behaviour by overriding the virtual click methods or by
    /// reading the protected fields.
    /// </summary>
    public class PaymentPageViewBase : Node
    {
        #region Private Static Fields

        /// <summary>
        /// Static, so every instance writes to one logger named after the class. Clicks and state
        /// machine sends are logged at Info and lifecycle steps at Trace, so a level filter can
        /// keep user actions while dropping lifecycle entries.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PaymentPageViewBase");

        #endregion

        #region Public Events

        /// <summary>
        /// Raised by OnNoBtnClicked. Its button, _noBtn, is searched under _pPBonusBtn rather than
        /// directly under Modes, so it depends on that button existing in the scene.
        /// </summary>
        public event Action NoBtnClicked;

        /// <summary>
        /// Raised by OnRestoreBtnClicked for the button found inside RestoreBtnStates. Showing that
        /// container is a separate call, RestoreBtnStates_showRestoreBtn_Sync.
        /// </summary>
        public event Action RestoreBtnClicked;

        /// <summary>
        /// Raised for the standard info button, which is resolved from the InfoBtnStates container
        /// together with the policy, terms and premium info buttons.
        /// </summary>
        public event Action StandardInfoBtnClicked;

        /// <summary>
        /// Raised by OnPolicyBtnClicked. The policy button is one of the four buttons searched
        /// under InfoBtnStates.
        /// </summary>
        public event Action PolicyBtnClicked;

        /// <summary>
        /// Raised by OnTermsBtnClicked for the terms button under InfoBtnStates.
        /// </summary>
        public event Action TermsBtnClicked;

        /// <summary>
        /// Raised by OnPremiumInfoBtnClicked, the last of the buttons resolved from InfoBtnStates.
        /// </summary>
        public event Action PremiumInfoBtnClicked;

        /// <summary>
        /// Raised when the ExtraSpinsInfoBtn check box reports Clicked. Action passes no arguments,
        /// so a subscriber that needs the check state must read it from the node, for example
        /// through the ExtraSpinsInfoBtn getter.
        /// </summary>
        public event Action ExtraSpinsInfoBtnClicked;

        /// <summary>
        /// Raised when the ContestBoosterInfoBtn check box is clicked. Like the other check box
        /// events, it carries no checked state.
        /// </summary>
        public event Action ContestBoosterInfoBtnClicked;

        /// <summary>
        /// Raised when the XPBlastInfoBtn check box is clicked. The buy buttons nested inside that
        /// check box raise their own, private, events instead.
        /// </summary>
        public event Action XPBlastInfoBtnClicked;

        /// <summary>
        /// Raised by OnCoinsBtnClicked for CoinsBtn, found directly under Modes.
        /// </summary>
        public event Action CoinsBtnClicked;

        /// <summary>
        /// Raised for StandardBuyBtn. The text nodes inside that button are resolved into fields
        /// but are not involved in the click path.
        /// </summary>
        public event Action StandardBuyBtnClicked;

        /// <summary>
        /// Raised by OnCloseBtnClicked. Neither this event nor its raiser hides or disposes the
        /// view; that is left to whoever subscribes.
        /// </summary>
        public event Action CloseBtnClicked;

        /// <summary>
        /// Raised for LCBtn. LCBtn_hide sends "hide" to the state machine of this same button.
        /// </summary>
        public event Action LCBtnClicked;

        /// <summary>
        /// Raised for PremiumBuyBtn, the button whose subscribe and subscribed price texts are
        /// resolved as separate fields.
        /// </summary>
        public event Action PremiumBuyBtnClicked;

        /// <summary>
        /// Raised by OnBoostersBtnClicked. Switching Modes to its boosters state is a separate
        /// call, Modes_boosters_Sync, which the click path does not make.
        /// </summary>
        public event Action BoostersBtnClicked;

        /// <summary>
        /// Raised for the button inside SubscriptionBtnStates. That container's hide and active
        /// states are set through the two SubscriptionBtnStates methods.
        /// </summary>
        public event Action SubscriptionBtnClicked;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Reads root.Game and root.ContentManager in the base call before anything else, so a null
        /// root fails with NullReferenceException before any logging of fields. Root is added as a
        /// child before lookups start, so if a lookup throws, root has already been attached to
        /// this partly built instance.
        /// </summary>
        public PaymentPageViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            // Copies the scene's bounds onto the wrapper so this node reports the same area as the
            // content it hosts.
            BoundingRect = root.BoundingRect;
            AddChild(root);
            // Resolves the fields and attaches the click handlers. Searches start from root
            // itself, not from this wrapper.
            InitializeComponent(root);
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Adds a Trace entry and defers to the base initialization. An override in a subclass
        /// should keep calling this so the base step still runs.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        /// <summary>
        /// Mirror of OnInitialize: it traces, then runs the base deinitialization unchanged.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// Resolves fields top down. Modes is searched under root, most nodes under Modes, and
        /// nested names such as PaytableTouch, MGAP_holder, timerStates and PriceText under the
        /// button or container found just before them. This way the repeated names resolve
        /// separately per parent. A null result throws ViewVerificationException naming the field,
        /// stopping at the first missing node. Clicked handlers are attached only after every
        /// lookup succeeds, so a failed lookup leaves no subscriptions behind. A child search runs
        /// only after its parent field has been checked non-null.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null)
            {
                throw new ViewVerificationException("Can not find field _modes");
            }
            _pPBonusBtn = _modes.BfSearch<ButtonNode>("PPBonusBtn");
            if (_pPBonusBtn == null)
            {
                throw new ViewVerificationException("Can not find field _pPBonusBtn");
            }
            _pPBonusText = _pPBonusBtn.BfSearch<BitmapTextNode>("PPBonusText");
            if (_pPBonusText == null)
            {
                throw new ViewVerificationException("Can not find field _pPBonusText");
            }
            _noBtn = _pPBonusBtn.BfSearch<ButtonNode>("NoBtn");
            if (_noBtn == null)
            {
                throw new ViewVerificationException("Can not find field _noBtn");
            }
            _restoreBtnStates = _modes.BfSearch<Node>("RestoreBtnStates");
            if (_restoreBtnStates == null)
            {
                throw new ViewVerificationException("Can not find field _restoreBtnStates");
            }
            _restoreBtn = _restoreBtnStates.BfSearch<ButtonNode>("RestoreBtn");
            if (_restoreBtn == null)
            {
                throw new ViewVerificationException("Can not find field _restoreBtn");
            }
            _mGAP_btn_5 = _modes.BfSearch<ButtonNode>("MGAP_btn_5");
            if (_mGAP_btn_5 == null)
            {
                throw new ViewVerificationException("Can not find field _mGAP_btn_5");
            }
            _mGAP_btn_5PaytableTouch = _mGAP_btn_5.BfSearch<Node>("PaytableTouch");
            if (_mGAP_btn_5PaytableTouch == null)
            {
                throw new ViewVerificationException("Can not find field _mGAP_btn_5PaytableTouch");
            }
            _mGAP_btn_5MGAP_holder = _mGAP_btn_5.BfSearch<Node>("MGAP_holder");
            if (_mGAP_btn_5MGAP_holder == null)
            {
                throw new ViewVerificationException("Can not find field _mGAP_btn_5MGAP_holder");
            }
            _infoBtnStates = _modes.BfSearch<Node>("InfoBtnStates");
            if (_infoBtnStates == null)
            {
                throw new ViewVerificationException("Can not find field _infoBtnStates");
            }
            _standardInfoBtn = _infoBtnStates.BfSearch<ButtonNode>("StandardInfoBtn");
            if (_standardInfoBtn == null)
            {
                throw new ViewVerificationException("Can not find field _standardInfoBtn");
            }
            _policyBtn = _infoBtnStates.BfSearch<ButtonNode>("PolicyBtn");
            if (_policyBtn == null)
            {
                throw new ViewVerificationException("Can not find field _policyBtn");
            }
            _termsBtn = _infoBtnStates.BfSearch<ButtonNode>("TermsBtn");
            if (_termsBtn == null)
            {
                throw new ViewVerificationException("Can not find field _termsBtn");
            }
            _premiumInfoBtn = _infoBtnStates.BfSearch<ButtonNode>("PremiumInfoBtn");
            if (_premiumInfoBtn == null)
            {
                throw new ViewVerificationException("Can not find field _premiumInfoBtn");
            }
            _mGAP_btn_4 = _modes.BfSearch<ButtonNode>("MGAP_btn_4");
            if (_mGAP_btn_4 == null)
            {
                throw new ViewVerificationException("Can not find field _mGAP_btn_4");
            }
            _mGAP_btn_4PaytableTouch = _mGAP_btn_4.BfSearch<Node>("PaytableTouch");
            if (_mGAP_btn_4PaytableTouch == null)
            {
                throw new ViewVerificationException("Can not find field _mGAP_btn_4PaytableTouch");
            }
            _mGAP_btn_4MGAP_holder = _mGAP_btn_4.BfSearch<Node>("MGAP_holder");
            if (_mGAP_btn_4MGAP_holder == null)
            {
                throw new ViewVerificationException("Can not find field _mGAP_btn_4MGAP_holder");
            }
            _turbo_btn_5 = _modes.BfSearch<ButtonNode>("Turbo_btn_5");
            if (_turbo_btn_5 == null)
            {
                throw new ViewVerificationException("Can not find field _turbo_btn_5");
            }
            _turbo_btn_5PaytableTouch = _turbo_btn_5.BfSearch<Node>("PaytableTouch");
            if (_turbo_btn_5PaytableTouch == null)
            {
                throw new ViewVerificationException("Can not find field _turbo_btn_5PaytableTouch");
            }
            _turbo_btn_5timerStates = _turbo_btn_5.BfSearch<Node>("timerStates");
            if (_turbo_btn_5timerStates == null)
            {
                throw new ViewVerificationException("Can not find field _turbo_btn_5timerStates");
            }
            _turbo_btn_5timerStatesHoursMinutesTxt = _turbo_btn_5timerStates.BfSearch<BitmapTextNode>("HoursMinutesTxt");
            if (_turbo_btn_5timerStatesHoursMinutesTxt == null)
            {
                throw new ViewVerificationException("Can not find field _turbo_btn_5timerStatesHoursMinutesTxt");
            }
            _turbo_btn_5timerStatesHoursTxt = _turbo_btn_5timerStates.BfSearch<BitmapTextNode>("HoursTxt");
            if (_turbo_btn_5timerStatesHoursTxt == null)
            {
                throw new ViewVerificationException("Can not find field _turbo_btn_5timerStatesHoursTxt");
            }
            _turbo_btn_5timerStatesMinutesTxt = _turbo_btn_5timerStates.BfSearch<BitmapTextNode>("MinutesTxt");
            if (_turbo_btn_5timerStatesMinutesTxt == null)
            {
                throw new ViewVerificationException("Can not find field _turbo_btn_5timerStatesMinutesTxt");
            }
            _turbo_btn_5MGAP_holder = _turbo_btn_5.BfSearch<Node>("MGAP_holder");
            if (_turbo_btn_5MGAP_holder == null)
            {
                throw new ViewVerificationException("Can not find field _turbo_btn_5MGAP_holder");
            }
            _mGAP_btn_3 = _modes.BfSearch<ButtonNode>("MGAP_btn_3");
            if (_mGAP_btn_3 == null)
            {
                throw new ViewVerificationException("Can not find field _mGAP_btn_3");
            }
            _mGAP_btn_3PaytableTouch = _mGAP_btn_3.BfSearch<Node>("PaytableTouch");
            if (_mGAP_btn_3PaytableTouch == null)
            {
                throw new ViewVerificationException("Can not find field _mGAP_btn_3PaytableTouch");
            }
            _mGAP_btn_3MGAP_holder = _mGAP_btn_3.BfSearch<Node>("MGAP_holder");
            if (_mGAP_btn_3MGAP_holder == null)
            {
                throw new ViewVerificationException("Can not find field _mGAP_btn_3MGAP_holder");
            }
            _turbo_btn_4 = _modes.BfSearch<ButtonNode>("Turbo_btn_4");
            if (_turbo_btn_4 == null)
            {
                throw new ViewVerificationException("Can not find field _turbo_btn_4");
            }
            _turbo_btn_4PaytableTouch = _turbo_btn_4.BfSearch<Node>("PaytableTouch");
            if (_turbo_btn_4PaytableTouch == null)
            {
                throw new ViewVerificationException("Can not find field _turbo_btn_4PaytableTouch");
            }
            _turbo_btn_4timerStates = _turbo_btn_4.BfSearch<Node>("timerStates");
            if (_turbo_btn_4timerStates == null)
            {
                throw new ViewVerificationException("Can not find field _turbo_btn_4timerStates");
            }
            _turbo_btn_4timerStatesHoursMinutesTxt = _turbo_btn_4timerStates.BfSearch<BitmapTextNode>("HoursMinutesTxt");
            if (_turbo_btn_4timerStatesHoursMinutesTxt == null)
            {
                throw new ViewVerificationException("Can not find field _turbo_btn_4timerStatesHoursMinutesTxt");
            }
            _turbo_btn_4timerStatesHoursTxt = _turbo_btn_4timerStates.BfSearch<BitmapTextNode>("HoursTxt");
            if (_turbo_btn_4timerStatesHoursTxt == null)
            {
                throw new ViewVerificationException("Can not find field _turbo_btn_4timerStatesHoursTxt");
            }
            _turbo_btn_4timerStatesMinutesTxt = _turbo_btn_4timerStates.BfSearch<BitmapTextNode>("MinutesTxt");
            if (_turbo_btn_4timerStatesMinutesTxt == null)
            {
                throw new ViewVerificationException("Can not find field _turbo_btn_4timerStatesMinutesTxt");
            }
            _turbo_btn_4MGAP_holder = _turbo_btn_4.BfSearch<Node>("MGAP_holder");
            if (_turbo_btn_4MGAP_holder == null)
            {
                throw new ViewVerificationException("Can not find field _turbo_btn_4MGAP_holder");
            }
            _mGAP_btn_2 = _modes.BfSearch<ButtonNode>("MGAP_btn_2");
            if (_mGAP_btn_2 == null)
            {
                throw new ViewVerificationException("Can not find field _mGAP_btn_2");
            }
            _mGAP_btn_2PaytableTouch = _mGAP_btn_2.BfSearch<Node>("PaytableTouch");
            if (_mGAP_btn_2PaytableTouch == null)
            {
                throw new ViewVerificationException("Can not find field _mGAP_btn_2PaytableTouch");
            }
            _mGAP_btn_2MGAP_holder = _mGAP_btn_2.BfSearch<Node>("MGAP_holder");
            if (_mGAP_btn_2MGAP_holder == null)
            {
                throw new ViewVerificationException("Can not find field _mGAP_btn_2MGAP_holder");
            }
            _turbo_btn_3 = _modes.BfSearch<ButtonNode>("Turbo_btn_3");
            if (_turbo_btn_3 == null)
            {
                throw new ViewVerificationException("Can not find field _turbo_btn_3");
            }
            _turbo_btn_3PaytableTouch = _turbo_btn_3.BfSearch<Node>("PaytableTouch");
            if (_turbo_btn_3PaytableTouch == null)
            {
                throw new ViewVerificationException("Can not find field _turbo_btn_3PaytableTouch");
            }
            _turbo_btn_3timerStates = _turbo_btn_3.BfSearch<Node>("timerStates");
            if (_turbo_btn_3timerStates == null)
            {
                throw new ViewVerificationException("Can not find field _turbo_btn_3timerStates");
            }
            _turbo_btn_3timerStatesHoursMinutesTxt = _turbo_btn_3timerStates.BfSearch<BitmapTextNode>("HoursMinutesTxt");
            if (_turbo_btn_3timerStatesHoursMinutesTxt == null)
            {
                throw new ViewVerificationException("Can not find field _turbo_btn_3timerStatesHoursMinutesTxt");
            }
            _turbo_btn_3timerStatesHoursTxt = _turbo_btn_3timerStates.BfSearch<BitmapTextNode>("HoursTxt");
            if (_turbo_btn_3timerStatesHoursTxt == null)
            {
                throw new ViewVerificationException("Can not find field _turbo_btn_3timerStatesHoursTxt");
            }
            _turbo_btn_3timerStatesMinutesTxt = _turbo_btn_3timerStates.BfSearch<BitmapTextNode>("MinutesTxt");
            if (_turbo_btn_3timerStatesMinutesTxt == null)
            {
                throw new ViewVerificationException("Can not find field _turbo_btn_3timerStatesMinutesTxt");
            }
            _turbo_btn_3MGAP_holder = _turbo_btn_3.BfSearch<Node>("MGAP_holder");
            if (_turbo_btn_3MGAP_holder == null)
            {
                throw new ViewVerificationException("Can not find field _turbo_btn_3MGAP_holder");
            }
            _mGAP_btn_1 = _modes.BfSearch<ButtonNode>("MGAP_btn_1");
            if (_mGAP_btn_1 == null)
            {
                throw new ViewVerificationException("Can not find field _mGAP_btn_1");
            }
            _mGAP_btn_1PaytableTouch = _mGAP_btn_1.BfSearch<Node>("PaytableTouch");
            if (_mGAP_btn_1PaytableTouch == null)
            {
                throw new ViewVerificationException("Can not find field _mGAP_btn_1PaytableTouch");
            }
            _mGAP_btn_1MGAP_holder = _mGAP_btn_1.BfSearch<Node>("MGAP_holder");
            if (_mGAP_btn_1MGAP_holder == null)
            {
                throw new ViewVerificationException("Can not find field _mGAP_btn_1MGAP_holder");
            }
            _turbo_btn_2 = _modes.BfSearch<ButtonNode>("Turbo_btn_2");
            if (_turbo_btn_2 == null)
            {
                throw new ViewVerificationException("Can not find field _turbo_btn_2");
            }
            _turbo_btn_2PaytableTouch = _turbo_btn_2.BfSearch<Node>("PaytableTouch");
            if (_turbo_btn_2PaytableTouch == null)
            {
                throw new ViewVerificationException("Can not find field _turbo_btn_2PaytableTouch");
            }
            _turbo_btn_2timerStates = _turbo_btn_2.BfSearch<Node>("timerStates");
            if (_turbo_btn_2timerStates == null)
            {
                throw new ViewVerificationException("Can not find field _turbo_btn_2timerStates");
            }
            _turbo_btn_2timerStatesHoursMinutesTxt = _turbo_btn_2timerStates.BfSearch<BitmapTextNode>("HoursMinutesTxt");
            if (_turbo_btn_2timerStatesHoursMinutesTxt == null)
            {
                throw new ViewVerificationException("Can not find field _turbo_btn_2timerStatesHoursMinutesTxt");
            }
            _turbo_btn_2timerStatesHoursTxt = _turbo_btn_2timerStates.BfSearch<BitmapTextNode>("HoursTxt");
            if (_turbo_btn_2timerStatesHoursTxt == null)
            {
                throw new ViewVerificationException("Can not find field _turbo_btn_2timerStatesHoursTxt");
            }
            _turbo_btn_2timerStatesMinutesTxt = _turbo_btn_2timerStates.BfSearch<BitmapTextNode>("MinutesTxt");
            if (_turbo_btn_2timerStatesMinutesTxt == null)
            {
                throw new ViewVerificationException("Can not find field _turbo_btn_2timerStatesMinutesTxt");
            }
            _turbo_btn_2MGAP_holder = _turbo_btn_2.BfSearch<Node>("MGAP_holder");
            if (_turbo_btn_2MGAP_holder == null)
            {
                throw new ViewVerificationException("Can not find field _turbo_btn_2MGAP_holder");
            }
            _mGAP_btn_0 = _modes.BfSearch<ButtonNode>("MGAP_btn_0");
            if (_mGAP_btn_0 == null)
            {
                throw new ViewVerificationException("Can not find field _mGAP_btn_0");
            }
            _mGAP_btn_0PaytableTouch = _mGAP_btn_0.BfSearch<Node>("PaytableTouch");
            if (_mGAP_btn_0PaytableTouch == null)
            {
                throw new ViewVerificationException("Can not find field _mGAP_btn_0PaytableTouch");
            }
            _mGAP_btn_0MGAP_holder = _mGAP_btn_0.BfSearch<Node>("MGAP_holder");
            if (_mGAP_btn_0MGAP_holder == null)
            {
                throw new ViewVerificationException("Can not find field _mGAP_btn_0MGAP_holder");
            }
            _turbo_btn_1 = _modes.BfSearch<ButtonNode>("Turbo_btn_1");
            if (_turbo_btn_1 == null)
            {
                throw new ViewVerificationException("Can not find field _turbo_btn_1");
            }
            _turbo_btn_1PaytableTouch = _turbo_btn_1.BfSearch<Node>("PaytableTouch");
            if (_turbo_btn_1PaytableTouch == null)
            {
                throw new ViewVerificationException("Can not find field _turbo_btn_1PaytableTouch");
            }
            _turbo_btn_1timerStates = _turbo_btn_1.BfSearch<Node>("timerStates");
            if (_turbo_btn_1timerStates == null)
            {
                throw new ViewVerificationException("Can not find field _turbo_btn_1timerStates");
            }
            _turbo_btn_1timerStatesHoursMinutesTxt = _turbo_btn_1timerStates.BfSearch<BitmapTextNode>("HoursMinutesTxt");
            if (_turbo_btn_1timerStatesHoursMinutesTxt == null)
            {
                throw new ViewVerificationException("Can not find field _turbo_btn_1timerStatesHoursMinutesTxt");
            }
            _turbo_btn_1timerStatesHoursTxt = _turbo_btn_1timerStates.BfSearch<BitmapTextNode>("HoursTxt");
            if (_turbo_btn_1timerStatesHoursTxt == null)
            {
                throw new ViewVerificationException("Can not find field _turbo_btn_1timerStatesHoursTxt");
            }
            _turbo_btn_1timerStatesMinutesTxt = _turbo_btn_1timerStates.BfSearch<BitmapTextNode>("MinutesTxt");
            if (_turbo_btn_1timerStatesMinutesTxt == null)
            {
                throw new ViewVerificationException("Can not find field _turbo_btn_1timerStatesMinutesTxt");
            }
            _turbo_btn_1MGAP_holder = _turbo_btn_1.BfSearch<Node>("MGAP_holder");
            if (_turbo_btn_1MGAP_holder == null)
            {
                throw new ViewVerificationException("Can not find field _turbo_btn_1MGAP_holder");
            }
            _turbo_btn_0 = _modes.BfSearch<ButtonNode>("Turbo_btn_0");
            if (_turbo_btn_0 == null)
            {
                throw new ViewVerificationException("Can not find field _turbo_btn_0");
            }
            _turbo_btn_0PaytableTouch = _turbo_btn_0.BfSearch<Node>("PaytableTouch");
            if (_turbo_btn_0PaytableTouch == null)
            {
                throw new ViewVerificationException("Can not find field _turbo_btn_0PaytableTouch");
            }
            _turbo_btn_0timerStates = _turbo_btn_0.BfSearch<Node>("timerStates");
            if (_turbo_btn_0timerStates == null)
            {
                throw new ViewVerificationException("Can not find field _turbo_btn_0timerStates");
            }
            _turbo_btn_0timerStatesHoursMinutesTxt = _turbo_btn_0timerStates.BfSearch<BitmapTextNode>("HoursMinutesTxt");
            if (_turbo_btn_0timerStatesHoursMinutesTxt == null)
            {
                throw new ViewVerificationException("Can not find field _turbo_btn_0timerStatesHoursMinutesTxt");
            }
            _turbo_btn_0timerStatesHoursTxt = _turbo_btn_0timerStates.BfSearch<BitmapTextNode>("HoursTxt");
            if (_turbo_btn_0timerStatesHoursTxt == null)
            {
                throw new ViewVerificationException("Can not find field _turbo_btn_0timerStatesHoursTxt");
            }
            _turbo_btn_0timerStatesMinutesTxt = _turbo_btn_0timerStates.BfSearch<BitmapTextNode>("MinutesTxt");
            if (_turbo_btn_0timerStatesMinutesTxt == null)
            {
                throw new ViewVerificationException("Can not find field _turbo_btn_0timerStatesMinutesTxt");
            }
            _turbo_btn_0MGAP_holder = _turbo_btn_0.BfSearch<Node>("MGAP_holder");
            if (_turbo_btn_0MGAP_holder == null)
            {
                throw new ViewVerificationException("Can not find field _turbo_btn_0MGAP_holder");
            }
            _extraSpinsInfoBtn = _modes.BfSearch<CheckBoxNode>("ExtraSpinsInfoBtn");
            if (_extraSpinsInfoBtn == null)
            {
                throw new ViewVerificationException("Can not find field _extraSpinsInfoBtn");
            }
            _extraSpins_0 = _extraSpinsInfoBtn.BfSearch<Node>("ExtraSpins_0");
            if (_extraSpins_0 == null)
            {
                throw new ViewVerificationException("Can not find field _extraSpins_0");
            }
            _extraSpins_0CountExtraSpins_0 = _extraSpins_0.BfSearch<BitmapTextNode>("CountExtraSpins_0");
            if (_extraSpins_0CountExtraSpins_0 == null)
            {
                throw new ViewVerificationException("Can not find field _extraSpins_0CountExtraSpins_0");
            }
            _extraSpinsInfoBtnCountExtraSpins_0 = _extraSpinsInfoBtn.BfSearch<BitmapTextNode>("CountExtraSpins_0");
            if (_extraSpinsInfoBtnCountExtraSpins_0 == null)
            {
                throw new ViewVerificationException("Can not find field _extraSpinsInfoBtnCountExtraSpins_0");
            }
            _countExtraSpins_2 = _extraSpinsInfoBtn.BfSearch<BitmapTextNode>("CountExtraSpins_2");
            if (_countExtraSpins_2 == null)
            {
                throw new ViewVerificationException("Can not find field _countExtraSpins_2");
            }
            _countExtraSpins_1 = _extraSpinsInfoBtn.BfSearch<BitmapTextNode>("CountExtraSpins_1");
            if (_countExtraSpins_1 == null)
            {
                throw new ViewVerificationException("Can not find field _countExtraSpins_1");
            }
            _loyaltyPointsExtraSpins_2 = _extraSpinsInfoBtn.BfSearch<BitmapTextNode>("LoyaltyPointsExtraSpins_2");
            if (_loyaltyPointsExtraSpins_2 == null)
            {
                throw new ViewVerificationException("Can not find field _loyaltyPointsExtraSpins_2");
            }
            _loyaltyPointsExtraSpins_1 = _extraSpinsInfoBtn.BfSearch<BitmapTextNode>("LoyaltyPointsExtraSpins_1");
            if (_loyaltyPointsExtraSpins_1 == null)
            {
                throw new ViewVerificationException("Can not find field _loyaltyPointsExtraSpins_1");
            }
            _loyaltyPointsExtraSpins_0 = _extraSpinsInfoBtn.BfSearch<BitmapTextNode>("LoyaltyPointsExtraSpins_0");
            if (_loyaltyPointsExtraSpins_0 == null)
            {
                throw new ViewVerificationException("Can not find field _loyaltyPointsExtraSpins_0");
            }
            _buyExtraSpins2 = _extraSpinsInfoBtn.BfSearch<ButtonNode>("BuyExtraSpins2");
            if (_buyExtraSpins2 == null)
            {
                throw new ViewVerificationException("Can not find field _buyExtraSpins2");
            }
            _buyExtraSpins2PriceText = _buyExtraSpins2.BfSearch<BitmapTextNode>("PriceText");
            if (_buyExtraSpins2PriceText == null)
            {
                throw new ViewVerificationException("Can not find field _buyExtraSpins2PriceText");
            }
            _buyExtraSpins1 = _extraSpinsInfoBtn.BfSearch<ButtonNode>("BuyExtraSpins1");
            if (_buyExtraSpins1 == null)
            {
                throw new ViewVerificationException("Can not find field _buyExtraSpins1");
            }
            _buyExtraSpins1PriceText = _buyExtraSpins1.BfSearch<BitmapTextNode>("PriceText");
            if (_buyExtraSpins1PriceText == null)
            {
                throw new ViewVerificationException("Can not find field _buyExtraSpins1PriceText");
            }
            _buyExtraSpins0 = _extraSpinsInfoBtn.BfSearch<ButtonNode>("BuyExtraSpins0");
            if (_buyExtraSpins0 == null)
            {
                throw new ViewVerificationException("Can not find field _buyExtraSpins0");
            }
            _buyExtraSpins0PriceText = _buyExtraSpins0.BfSearch<BitmapTextNode>("PriceText");
            if (_buyExtraSpins0PriceText == null)
            {
                throw new ViewVerificationException("Can not find field _buyExtraSpins0PriceText");
            }
            _contestBoosterInfoBtn = _modes.BfSearch<CheckBoxNode>("ContestBoosterInfoBtn");
            if (_contestBoosterInfoBtn == null)
            {
                throw new ViewVerificationException("Can not find field _contestBoosterInfoBtn");
            }
            _contestBoosters_0 = _contestBoosterInfoBtn.BfSearch<Node>("ContestBoosters_0");
            if (_contestBoosters_0 == null)
            {
                throw new ViewVerificationException("Can not find field _contestBoosters_0");
            }
            _contestBoosters_0CountContestBooster_0 = _contestBoosters_0.BfSearch<BitmapTextNode>("CountContestBooster_0");
            if (_contestBoosters_0CountContestBooster_0 == null)
            {
                throw new ViewVerificationException("Can not find field _contestBoosters_0CountContestBooster_0");
            }
            _contestBoosterInfoBtnCountContestBooster_0 = _contestBoosterInfoBtn.BfSearch<BitmapTextNode>("CountContestBooster_0");
            if (_contestBoosterInfoBtnCountContestBooster_0 == null)
            {
                throw new ViewVerificationException("Can not find field _contestBoosterInfoBtnCountContestBooster_0");
            }
            _loyaltyPointsContestBooster_2 = _contestBoosterInfoBtn.BfSearch<BitmapTextNode>("LoyaltyPointsContestBooster_2");
            if (_loyaltyPointsContestBooster_2 == null)
            {
                throw new ViewVerificationException("Can not find field _loyaltyPointsContestBooster_2");
            }
            _loyaltyPointsContestBooster_1 = _contestBoosterInfoBtn.BfSearch<BitmapTextNode>("LoyaltyPointsContestBooster_1");
            if (_loyaltyPointsContestBooster_1 == null)
            {
                throw new ViewVerificationException("Can not find field _loyaltyPointsContestBooster_1");
            }
            _loyaltyPointsContestBooster_0 = _contestBoosterInfoBtn.BfSearch<BitmapTextNode>("LoyaltyPointsContestBooster_0");
            if (_loyaltyPointsContestBooster_0 == null)
            {
                throw new ViewVerificationException("Can not find field _loyaltyPointsContestBooster_0");
            }
            _buyContestBooster2 = _contestBoosterInfoBtn.BfSearch<ButtonNode>("BuyContestBooster2");
            if (_buyContestBooster2 == null)
            {
                throw new ViewVerificationException("Can not find field _buyContestBooster2");
            }
            _buyContestBooster2PriceText = _buyContestBooster2.BfSearch<BitmapTextNode>("PriceText");
            if (_buyContestBooster2PriceText == null)
            {
                throw new ViewVerificationException("Can not find field _buyContestBooster2PriceText");
            }
            _buyContestBooster1 = _contestBoosterInfoBtn.BfSearch<ButtonNode>("BuyContestBooster1");
            if (_buyContestBooster1 == null)
            {
                throw new ViewVerificationException("Can not find field _buyContestBooster1");
            }
            _buyContestBooster1PriceText = _buyContestBooster1.BfSearch<BitmapTextNode>("PriceText");
            if (_buyContestBooster1PriceText == null)
            {
                throw new ViewVerificationException("Can not find field _buyContestBooster1PriceText");
            }
            _buyContestBooster0 = _contestBoosterInfoBtn.BfSearch<ButtonNode>("BuyContestBooster0");
            if (_buyContestBooster0 == null)
            {
                throw new ViewVerificationException("Can not find field _buyContestBooster0");
            }
            _buyContestBooster0PriceText = _buyContestBooster0.BfSearch<BitmapTextNode>("PriceText");
            if (_buyContestBooster0PriceText == null)
            {
                throw new ViewVerificationException("Can not find field _buyContestBooster0PriceText");
            }
            _xPBlastInfoBtn = _modes.BfSearch<CheckBoxNode>("XPBlastInfoBtn");
            if (_xPBlastInfoBtn == null)
            {
                throw new ViewVerificationException("Can not find field _xPBlastInfoBtn");
            }
            _xPBlastInfoBtnCountXPBlast_0 = _xPBlastInfoBtn.BfSearch<BitmapTextNode>("CountXPBlast_0");
            if (_xPBlastInfoBtnCountXPBlast_0 == null)
            {
                throw new ViewVerificationException("Can not find field _xPBlastInfoBtnCountXPBlast_0");
            }
            _countXPBlast_2 = _xPBlastInfoBtn.BfSearch<BitmapTextNode>("CountXPBlast_2");
            if (_countXPBlast_2 == null)
            {
                throw new ViewVerificationException("Can not find field _countXPBlast_2");
            }
            _countXPBlast_1 = _xPBlastInfoBtn.BfSearch<BitmapTextNode>("CountXPBlast_1");
            if (_countXPBlast_1 == null)
            {
                throw new ViewVerificationException("Can not find field _countXPBlast_1");
            }
            _timeXPBlast_0 = _xPBlastInfoBtn.BfSearch<BitmapTextNode>("TimeXPBlast_0");
            if (_timeXPBlast_0 == null)
            {
                throw new ViewVerificationException("Can not find field _timeXPBlast_0");
            }
            _text2 = _xPBlastInfoBtn.BfSearch<BitmapTextNode>("text2");
            if (_text2 == null)
            {
                throw new ViewVerificationException("Can not find field _text2");
            }
            _xPBlast_0 = _xPBlastInfoBtn.BfSearch<Node>("XPBlast_0");
            if (_xPBlast_0 == null)
            {
                throw new ViewVerificationException("Can not find field _xPBlast_0");
            }
            _xPBlast_0CountXPBlast_0 = _xPBlast_0.BfSearch<BitmapTextNode>("CountXPBlast_0");
            if (_xPBlast_0CountXPBlast_0 == null)
            {
                throw new ViewVerificationException("Can not find field _xPBlast_0CountXPBlast_0");
            }
            _countAndMultiplierXPBlast_0 = _xPBlast_0.BfSearch<BitmapTextNode>("CountAndMultiplierXPBlast_0");
            if (_countAndMultiplierXPBlast_0 == null)
            {
                throw new ViewVerificationException("Can not find field _countAndMultiplierXPBlast_0");
            }
            _text1 = _xPBlastInfoBtn.BfSearch<BitmapTextNode>("text1");
            if (_text1 == null)
            {
                throw new ViewVerificationException("Can not find field _text1");
            }
            _text0 = _xPBlastInfoBtn.BfSearch<BitmapTextNode>("text0");
            if (_text0 == null)
            {
                throw new ViewVerificationException("Can not find field _text0");
            }
            _loyaltyPointsXPBlast_2 = _xPBlastInfoBtn.BfSearch<BitmapTextNode>("LoyaltyPointsXPBlast_2");
            if (_loyaltyPointsXPBlast_2 == null)
            {
                throw new ViewVerificationException("Can not find field _loyaltyPointsXPBlast_2");
            }
            _multiplierXPBlast = _xPBlastInfoBtn.BfSearch<BitmapTextNode>("MultiplierXPBlast");
            if (_multiplierXPBlast == null)
            {
                throw new ViewVerificationException("Can not find field _multiplierXPBlast");
            }
            _loyaltyPointsXPBlast_1 = _xPBlastInfoBtn.BfSearch<BitmapTextNode>("LoyaltyPointsXPBlast_1");
            if (_loyaltyPointsXPBlast_1 == null)
            {
                throw new ViewVerificationException("Can not find field _loyaltyPointsXPBlast_1");
            }
            _loyaltyPointsXPBlast_0 = _xPBlastInfoBtn.BfSearch<BitmapTextNode>("LoyaltyPointsXPBlast_0");
            if (_loyaltyPointsXPBlast_0 == null)
            {
                throw new ViewVerificationException("Can not find field _loyaltyPointsXPBlast_0");
            }
            _buyXPBlast2 = _xPBlastInfoBtn.BfSearch<ButtonNode>("BuyXPBlast2");
            if (_buyXPBlast2 == null)
            {
                throw new ViewVerificationException("Can not find field _buyXPBlast2");
            }
            _buyXPBlast2PriceText = _buyXPBlast2.BfSearch<BitmapTextNode>("PriceText");
            if (_buyXPBlast2PriceText == null)
            {
                throw new ViewVerificationException("Can not find field _buyXPBlast2PriceText");
            }
            _buyXPBlast1 = _xPBlastInfoBtn.BfSearch<ButtonNode>("BuyXPBlast1");
            if (_buyXPBlast1 == null)
            {
                throw new ViewVerificationException("Can not find field _buyXPBlast1");
            }
            _buyXPBlast1PriceText = _buyXPBlast1.BfSearch<BitmapTextNode>("PriceText");
            if (_buyXPBlast1PriceText == null)
            {
                throw new ViewVerificationException("Can not find field _buyXPBlast1PriceText");
            }
            _buyXPBlast0 = _xPBlastInfoBtn.BfSearch<ButtonNode>("BuyXPBlast0");
            if (_buyXPBlast0 == null)
            {
                throw new ViewVerificationException("Can not find field _buyXPBlast0");
            }
            _buyXPBlast0PriceText = _buyXPBlast0.BfSearch<BitmapTextNode>("PriceText");
            if (_buyXPBlast0PriceText == null)
            {
                throw new ViewVerificationException("Can not find field _buyXPBlast0PriceText");
            }
            _countAndMultiplierXPBlast_2 = _xPBlastInfoBtn.BfSearch<BitmapTextNode>("CountAndMultiplierXPBlast_2");
            if (_countAndMultiplierXPBlast_2 == null)
            {
                throw new ViewVerificationException("Can not find field _countAndMultiplierXPBlast_2");
            }
            _countAndMultiplierXPBlast_1 = _xPBlastInfoBtn.BfSearch<BitmapTextNode>("CountAndMultiplierXPBlast_1");
            if (_countAndMultiplierXPBlast_1 == null)
            {
                throw new ViewVerificationException("Can not find field _countAndMultiplierXPBlast_1");
            }
            _timeXPBlast_2 = _xPBlastInfoBtn.BfSearch<BitmapTextNode>("TimeXPBlast_2");
            if (_timeXPBlast_2 == null)
            {
                throw new ViewVerificationException("Can not find field _timeXPBlast_2");
            }
            _timeXPBlast_1 = _xPBlastInfoBtn.BfSearch<BitmapTextNode>("TimeXPBlast_1");
            if (_timeXPBlast_1 == null)
            {
                throw new ViewVerificationException("Can not find field _timeXPBlast_1");
            }
            _standartPlanGoldGCardRewardMultiplier = _modes.BfSearch<BitmapTextNode>("StandartPlanGoldGCardRewardMultiplier");
            if (_standartPlanGoldGCardRewardMultiplier == null)
            {
                throw new ViewVerificationException("Can not find field _standartPlanGoldGCardRewardMultiplier");
            }
            _bundleTooltipStates = _modes.BfSearch<Node>("BundleTooltipStates");
            if (_bundleTooltipStates == null)
            {
                throw new ViewVerificationException("Can not find field _bundleTooltipStates");
            }
            _closeTooltipBtn = _bundleTooltipStates.BfSearch<ButtonNode>("CloseTooltipBtn");
            if (_closeTooltipBtn == null)
            {
                throw new ViewVerificationException("Can not find field _closeTooltipBtn");
            }
            _boosterHolderTooltip_2 = _bundleTooltipStates.BfSearch<Node>("BoosterHolderTooltip_2");
            if (_boosterHolderTooltip_2 == null)
            {
                throw new ViewVerificationException("Can not find field _boosterHolderTooltip_2");
            }
            _boosterHolderTooltip_1 = _bundleTooltipStates.BfSearch<Node>("BoosterHolderTooltip_1");
            if (_boosterHolderTooltip_1 == null)
            {
                throw new ViewVerificationException("Can not find field _boosterHolderTooltip_1");
            }
            _boosterHolderTooltip_0 = _bundleTooltipStates.BfSearch<Node>("BoosterHolderTooltip_0");
            if (_boosterHolderTooltip_0 == null)
            {
                throw new ViewVerificationException("Can not find field _boosterHolderTooltip_0");
            }
            _tooltipTouch = _bundleTooltipStates.BfSearch<Node>("TooltipTouch");
            if (_tooltipTouch == null)
            {
                throw new ViewVerificationException("Can not find field _tooltipTouch");
            }
            _standartPlanLoyaltyPointsText = _modes.BfSearch<BitmapTextNode>("StandartPlanLoyaltyPointsText");
            if (_standartPlanLoyaltyPointsText == null)
            {
                throw new ViewVerificationException("Can not find field _standartPlanLoyaltyPointsText");
            }
            _standartPlanXpMultiplier = _modes.BfSearch<BitmapTextNode>("StandartPlanXpMultiplier");
            if (_standartPlanXpMultiplier == null)
            {
                throw new ViewVerificationException("Can not find field _standartPlanXpMultiplier");
            }
            _totalText5 = _modes.BfSearch<BitmapTextNode>("TotalText5");
            if (_totalText5 == null)
            {
                throw new ViewVerificationException("Can not find field _totalText5");
            }
            _coinsBtn = _modes.BfSearch<ButtonNode>("CoinsBtn");
            if (_coinsBtn == null)
            {
                throw new ViewVerificationException("Can not find field _coinsBtn");
            }
            _standartPlanMegaBonusWheelMultiplier = _modes.BfSearch<BitmapTextNode>("StandartPlanMegaBonusWheelMultiplier");
            if (_standartPlanMegaBonusWheelMultiplier == null)
            {
                throw new ViewVerificationException("Can not find field _standartPlanMegaBonusWheelMultiplier");
            }
            _totalText4 = _modes.BfSearch<BitmapTextNode>("TotalText4");
            if (_totalText4 == null)
            {
                throw new ViewVerificationException("Can not find field _totalText4");
            }
            _standartPlanChallengeRewardMultiplier = _modes.BfSearch<BitmapTextNode>("StandartPlanChallengeRewardMultiplier");
            if (_standartPlanChallengeRewardMultiplier == null)
            {
                throw new ViewVerificationException("Can not find field _standartPlanChallengeRewardMultiplier");
            }
            _totalText3 = _modes.BfSearch<BitmapTextNode>("TotalText3");
            if (_totalText3 == null)
            {
                throw new ViewVerificationException("Can not find field _totalText3");
            }
            _standartPlanTreasureVaultSpeedMultiplier = _modes.BfSearch<BitmapTextNode>("StandartPlanTreasureVaultSpeedMultiplier");
            if (_standartPlanTreasureVaultSpeedMultiplier == null)
            {
                throw new ViewVerificationException("Can not find field _standartPlanTreasureVaultSpeedMultiplier");
            }
            _totalText1 = _modes.BfSearch<BitmapTextNode>("TotalText1");
            if (_totalText1 == null)
            {
                throw new ViewVerificationException("Can not find field _totalText1");
            }
            _totalText2 = _modes.BfSearch<BitmapTextNode>("TotalText2");
            if (_totalText2 == null)
            {
                throw new ViewVerificationException("Can not find field _totalText2");
            }
            _totalText0 = _modes.BfSearch<BitmapTextNode>("TotalText0");
            if (_totalText0 == null)
            {
                throw new ViewVerificationException("Can not find field _totalText0");
            }
            _standardBuyBtn = _modes.BfSearch<ButtonNode>("StandardBuyBtn");
            if (_standardBuyBtn == null)
            {
                throw new ViewVerificationException("Can not find field _standardBuyBtn");
            }
            _standardBuyBtnSubscribedPriceText = _standardBuyBtn.BfSearch<BitmapTextNode>("SubscribedPriceText");
            if (_standardBuyBtnSubscribedPriceText == null)
            {
                throw new ViewVerificationException("Can not find field _standardBuyBtnSubscribedPriceText");
            }
            _simpleText2 = _standardBuyBtn.BfSearch<BitmapTextNode>("simpleText2");
            if (_simpleText2 == null)
            {
                throw new ViewVerificationException("Can not find field _simpleText2");
            }
            _standardBuyBtnPlanChangeDate = _standardBuyBtn.BfSearch<BitmapTextNode>("PlanChangeDate");
            if (_standardBuyBtnPlanChangeDate == null)
            {
                throw new ViewVerificationException("Can not find field _standardBuyBtnPlanChangeDate");
            }
            _standardBuyBtnsimpleText = _standardBuyBtn.BfSearch<BitmapTextNode>("simpleText");
            if (_standardBuyBtnsimpleText == null)
            {
                throw new ViewVerificationException("Can not find field _standardBuyBtnsimpleText");
            }
            _tierStates = _modes.BfSearch<Node>("tierStates");
            if (_tierStates == null)
            {
                throw new ViewVerificationException("Can not find field _tierStates");
            }
            _multiplierText = _tierStates.BfSearch<BitmapTextNode>("MultiplierText");
            if (_multiplierText == null)
            {
                throw new ViewVerificationException("Can not find field _multiplierText");
            }
            _premiumPlanGoldGCardRewardMultiplier = _modes.BfSearch<BitmapTextNode>("PremiumPlanGoldGCardRewardMultiplier");
            if (_premiumPlanGoldGCardRewardMultiplier == null)
            {
                throw new ViewVerificationException("Can not find field _premiumPlanGoldGCardRewardMultiplier");
            }
            _closeBtn = _modes.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null)
            {
                throw new ViewVerificationException("Can not find field _closeBtn");
            }
            _premiumPlanLoyaltyPointsText = _modes.BfSearch<BitmapTextNode>("PremiumPlanLoyaltyPointsText");
            if (_premiumPlanLoyaltyPointsText == null)
            {
                throw new ViewVerificationException("Can not find field _premiumPlanLoyaltyPointsText");
            }
            _lCBtn = _modes.BfSearch<ButtonNode>("LCBtn");
            if (_lCBtn == null)
            {
                throw new ViewVerificationException("Can not find field _lCBtn");
            }
            _premiumPlanXpMultiplier = _modes.BfSearch<BitmapTextNode>("PremiumPlanXpMultiplier");
            if (_premiumPlanXpMultiplier == null)
            {
                throw new ViewVerificationException("Can not find field _premiumPlanXpMultiplier");
            }
            _loyaltyPointsText5 = _modes.BfSearch<BitmapTextNode>("LoyaltyPointsText5");
            if (_loyaltyPointsText5 == null)
            {
                throw new ViewVerificationException("Can not find field _loyaltyPointsText5");
            }
            _premiumPlanMegaBonusWheelMultiplier = _modes.BfSearch<BitmapTextNode>("PremiumPlanMegaBonusWheelMultiplier");
            if (_premiumPlanMegaBonusWheelMultiplier == null)
            {
                throw new ViewVerificationException("Can not find field _premiumPlanMegaBonusWheelMultiplier");
            }
            _loyaltyPointsText4 = _modes.BfSearch<BitmapTextNode>("LoyaltyPointsText4");
            if (_loyaltyPointsText4 == null)
            {
                throw new ViewVerificationException("Can not find field _loyaltyPointsText4");
            }
            _premiumPlanChallengeRewardMultiplier = _modes.BfSearch<BitmapTextNode>("PremiumPlanChallengeRewardMultiplier");
            if (_premiumPlanChallengeRewardMultiplier == null)
            {
                throw new ViewVerificationException("Can not find field _premiumPlanChallengeRewardMultiplier");
            }
            _loyaltyPointsText3 = _modes.BfSearch<BitmapTextNode>("LoyaltyPointsText3");
            if (_loyaltyPointsText3 == null)
            {
                throw new ViewVerificationException("Can not find field _loyaltyPointsText3");
            }
            _premiumPlanTreasureVaultSpeedMultiplier = _modes.BfSearch<BitmapTextNode>("PremiumPlanTreasureVaultSpeedMultiplier");
            if (_premiumPlanTreasureVaultSpeedMultiplier == null)
            {
                throw new ViewVerificationException("Can not find field _premiumPlanTreasureVaultSpeedMultiplier");
            }
            _loyaltyPointsText2 = _modes.BfSearch<BitmapTextNode>("LoyaltyPointsText2");
            if (_loyaltyPointsText2 == null)
            {
                throw new ViewVerificationException("Can not find field _loyaltyPointsText2");
            }
            _premiumBuyBtn = _modes.BfSearch<ButtonNode>("PremiumBuyBtn");
            if (_premiumBuyBtn == null)
            {
                throw new ViewVerificationException("Can not find field _premiumBuyBtn");
            }
            _premiumBuyBtnblablabla = _premiumBuyBtn.BfSearch<BitmapTextNode>("blablabla");
            if (_premiumBuyBtnblablabla == null)
            {
                throw new ViewVerificationException("Can not find field _premiumBuyBtnblablabla");
            }
            _premiumBuyBtnSubscribedPriceText = _premiumBuyBtn.BfSearch<BitmapTextNode>("SubscribedPriceText");
            if (_premiumBuyBtnSubscribedPriceText == null)
            {
                throw new ViewVerificationException("Can not find field _premiumBuyBtnSubscribedPriceText");
            }
            _premiumBuyBtnPlanChangeDate = _premiumBuyBtn.BfSearch<BitmapTextNode>("PlanChangeDate");
            if (_premiumBuyBtnPlanChangeDate == null)
            {
                throw new ViewVerificationException("Can not find field _premiumBuyBtnPlanChangeDate");
            }
            _premiumBuyBtnSubscribePriceText = _premiumBuyBtn.BfSearch<BitmapTextNode>("SubscribePriceText");
            if (_premiumBuyBtnSubscribePriceText == null)
            {
                throw new ViewVerificationException("Can not find field _premiumBuyBtnSubscribePriceText");
            }
            _premiumBuyBtnsimpleText = _premiumBuyBtn.BfSearch<BitmapTextNode>("simpleText");
            if (_premiumBuyBtnsimpleText == null)
            {
                throw new ViewVerificationException("Can not find field _premiumBuyBtnsimpleText");
            }
            _loyaltyPointsText1 = _modes.BfSearch<BitmapTextNode>("LoyaltyPointsText1");
            if (_loyaltyPointsText1 == null)
            {
                throw new ViewVerificationException("Can not find field _loyaltyPointsText1");
            }
            _loyaltyPointsText0 = _modes.BfSearch<BitmapTextNode>("LoyaltyPointsText0");
            if (_loyaltyPointsText0 == null)
            {
                throw new ViewVerificationException("Can not find field _loyaltyPointsText0");
            }
            _buyCoinsBtn5 = _modes.BfSearch<ButtonNode>("BuyCoinsBtn5");
            if (_buyCoinsBtn5 == null)
            {
                throw new ViewVerificationException("Can not find field _buyCoinsBtn5");
            }
            _buyCoinsBtn5PriceText = _buyCoinsBtn5.BfSearch<BitmapTextNode>("PriceText");
            if (_buyCoinsBtn5PriceText == null)
            {
                throw new ViewVerificationException("Can not find field _buyCoinsBtn5PriceText");
            }
            _buyCoinsBtn4 = _modes.BfSearch<ButtonNode>("BuyCoinsBtn4");
            if (_buyCoinsBtn4 == null)
            {
                throw new ViewVerificationException("Can not find field _buyCoinsBtn4");
            }
            _buyCoinsBtn4PriceText = _buyCoinsBtn4.BfSearch<BitmapTextNode>("PriceText");
            if (_buyCoinsBtn4PriceText == null)
            {
                throw new ViewVerificationException("Can not find field _buyCoinsBtn4PriceText");
            }
            _buyCoinsBtn3 = _modes.BfSearch<ButtonNode>("BuyCoinsBtn3");
            if (_buyCoinsBtn3 == null)
            {
                throw new ViewVerificationException("Can not find field _buyCoinsBtn3");
            }
            _buyCoinsBtn3PriceText = _buyCoinsBtn3.BfSearch<BitmapTextNode>("PriceText");
            if (_buyCoinsBtn3PriceText == null)
            {
                throw new ViewVerificationException("Can not find field _buyCoinsBtn3PriceText");
            }
            _buyCoinsBtn2 = _modes.BfSearch<ButtonNode>("BuyCoinsBtn2");
            if (_buyCoinsBtn2 == null)
            {
                throw new ViewVerificationException("Can not find field _buyCoinsBtn2");
            }
            _buyCoinsBtn2PriceText = _buyCoinsBtn2.BfSearch<BitmapTextNode>("PriceText");
            if (_buyCoinsBtn2PriceText == null)
            {
                throw new ViewVerificationException("Can not find field _buyCoinsBtn2PriceText");
            }
            _buyCoinsBtn1 = _modes.BfSearch<ButtonNode>("BuyCoinsBtn1");
            if (_buyCoinsBtn1 == null)
            {
                throw new ViewVerificationException("Can not find field _buyCoinsBtn1");
            }
            _buyCoinsBtn1PriceText = _buyCoinsBtn1.BfSearch<BitmapTextNode>("PriceText");
            if (_buyCoinsBtn1PriceText == null)
            {
                throw new ViewVerificationException("Can not find field _buyCoinsBtn1PriceText");
            }
            _buyCoinsBtn0 = _modes.BfSearch<ButtonNode>("BuyCoinsBtn0");
            if (_buyCoinsBtn0 == null)
            {
                throw new ViewVerificationException("Can not find field _buyCoinsBtn0");
            }
            _buyCoinsBtn0PriceText = _buyCoinsBtn0.BfSearch<BitmapTextNode>("PriceText");
            if (_buyCoinsBtn0PriceText == null)
            {
                throw new ViewVerificationException("Can not find field _buyCoinsBtn0PriceText");
            }
            _boostersBtn = _modes.BfSearch<ButtonNode>("BoostersBtn");
            if (_boostersBtn == null)
            {
                throw new ViewVerificationException("Can not find field _boostersBtn");
            }
            _subscriptionBtnStates = _modes.BfSearch<Node>("SubscriptionBtnStates");
            if (_subscriptionBtnStates == null)
            {
                throw new ViewVerificationException("Can not find field _subscriptionBtnStates");
            }
            _subscriptionBtn = _subscriptionBtnStates.BfSearch<ButtonNode>("SubscriptionBtn");
            if (_subscriptionBtn == null)
            {
                throw new ViewVerificationException("Can not find field _subscriptionBtn");
            }
            _treasureBoxPlacePopups3 = _modes.BfSearch<Node>("TreasureBoxPlacePopups3");
            if (_treasureBoxPlacePopups3 == null)
            {
                throw new ViewVerificationException("Can not find field _treasureBoxPlacePopups3");
            }
            _percentText0 = _modes.BfSearch<BitmapTextNode>("PercentText0");
            if (_percentText0 == null)
            {
                throw new ViewVerificationException("Can not find field _percentText0");
            }
            _percentText5 = _modes.BfSearch<BitmapTextNode>("PercentText5");
            if (_percentText5 == null)
            {
                throw new ViewVerificationException("Can not find field _percentText5");
            }
            _percentText4 = _modes.BfSearch<BitmapTextNode>("PercentText4");
            if (_percentText4 == null)
            {
                throw new ViewVerificationException("Can not find field _percentText4");
            }
            _percentText3 = _modes.BfSearch<BitmapTextNode>("PercentText3");
            if (_percentText3 == null)
            {
                throw new ViewVerificationException("Can not find field _percentText3");
            }
            _percentText2 = _modes.BfSearch<BitmapTextNode>("PercentText2");
            if (_percentText2 == null)
            {
                throw new ViewVerificationException("Can not find field _percentText2");
            }
            _percentText1 = _modes.BfSearch<BitmapTextNode>("PercentText1");
            if (_percentText1 == null)
            {
                throw new ViewVerificationException("Can not find field _percentText1");
            }
            _amountText5 = _modes.BfSearch<BitmapTextNode>("AmountText5");
            if (_amountText5 == null)
            {
                throw new ViewVerificationException("Can not find field _amountText5");
            }
            _amountText4 = _modes.BfSearch<BitmapTextNode>("AmountText4");
            if (_amountText4 == null)
            {
                throw new ViewVerificationException("Can not find field _amountText4");
            }
            _amountText3 = _modes.BfSearch<BitmapTextNode>("AmountText3");
            if (_amountText3 == null)
            {
                throw new ViewVerificationException("Can not find field _amountText3");
            }
            _amountText1 = _modes.BfSearch<BitmapTextNode>("AmountText1");
            if (_amountText1 == null)
            {
                throw new ViewVerificationException("Can not find field _amountText1");
            }
            _amountText2 = _modes.BfSearch<BitmapTextNode>("AmountText2");
            if (_amountText2 == null)
            {
                throw new ViewVerificationException("Can not find field _amountText2");
            }
            _amountText0 = _modes.BfSearch<BitmapTextNode>("AmountText0");
            if (_amountText0 == null)
            {
                throw new ViewVerificationException("Can not find field _amountText0");
            }
            _pPBonusBtn.Clicked += OnPPBonusBtnClicked;
            _noBtn.Clicked += OnNoBtnClicked;
            _restoreBtn.Clicked += OnRestoreBtnClicked;
            _mGAP_btn_5.Clicked += OnMGAP_btn_5Clicked;
            _standardInfoBtn.Clicked += OnStandardInfoBtnClicked;
            _policyBtn.Clicked += OnPolicyBtnClicked;
            _termsBtn.Clicked += OnTermsBtnClicked;
            _premiumInfoBtn.Clicked += OnPremiumInfoBtnClicked;
            _mGAP_btn_4.Clicked += OnMGAP_btn_4Clicked;
            _turbo_btn_5.Clicked += OnTurbo_btn_5Clicked;
            _mGAP_btn_3.Clicked += OnMGAP_btn_3Clicked;
            _turbo_btn_4.Clicked += OnTurbo_btn_4Clicked;
            _mGAP_btn_2.Clicked += OnMGAP_btn_2Clicked;
            _turbo_btn_3.Clicked += OnTurbo_btn_3Clicked;
            _mGAP_btn_1.Clicked += OnMGAP_btn_1Clicked;
            _turbo_btn_2.Clicked += OnTurbo_btn_2Clicked;
            _mGAP_btn_0.Clicked += OnMGAP_btn_0Clicked;
            _turbo_btn_1.Clicked += OnTurbo_btn_1Clicked;
            _turbo_btn_0.Clicked += OnTurbo_btn_0Clicked;
            _extraSpinsInfoBtn.Clicked += OnExtraSpinsInfoBtnClicked;
            _buyExtraSpins2.Clicked += OnBuyExtraSpins2Clicked;
            _buyExtraSpins1.Clicked += OnBuyExtraSpins1Clicked;
            _buyExtraSpins0.Clicked += OnBuyExtraSpins0Clicked;
            _contestBoosterInfoBtn.Clicked += OnContestBoosterInfoBtnClicked;
            _buyContestBooster2.Clicked += OnBuyContestBooster2Clicked;
            _buyContestBooster1.Clicked += OnBuyContestBooster1Clicked;
            _buyContestBooster0.Clicked += OnBuyContestBooster0Clicked;
            _xPBlastInfoBtn.Clicked += OnXPBlastInfoBtnClicked;
            _buyXPBlast2.Clicked += OnBuyXPBlast2Clicked;
            _buyXPBlast1.Clicked += OnBuyXPBlast1Clicked;
            _buyXPBlast0.Clicked += OnBuyXPBlast0Clicked;
            _closeTooltipBtn.Clicked += OnCloseTooltipBtnClicked;
            _coinsBtn.Clicked += OnCoinsBtnClicked;
            _standardBuyBtn.Clicked += OnStandardBuyBtnClicked;
            _closeBtn.Clicked += OnCloseBtnClicked;
            _lCBtn.Clicked += OnLCBtnClicked;
            _premiumBuyBtn.Clicked += OnPremiumBuyBtnClicked;
            _buyCoinsBtn5.Clicked += OnBuyCoinsBtn5Clicked;
            _buyCoinsBtn4.Clicked += OnBuyCoinsBtn4Clicked;
            _buyCoinsBtn3.Clicked += OnBuyCoinsBtn3Clicked;
            _buyCoinsBtn2.Clicked += OnBuyCoinsBtn2Clicked;
            _buyCoinsBtn1.Clicked += OnBuyCoinsBtn1Clicked;
            _buyCoinsBtn0.Clicked += OnBuyCoinsBtn0Clicked;
            _boostersBtn.Clicked += OnBoostersBtnClicked;
            _subscriptionBtn.Clicked += OnSubscriptionBtnClicked;
        }
        #region Virtual methods

        /// <summary>
        /// Target of _pPBonusBtn.Clicked. It logs, then raises the private PPBonusBtnClicked event.
        /// Because that event is private, code outside this class reacts to this click by
        /// overriding this method.
        /// </summary>
        protected virtual void OnPPBonusBtnClicked()
        {
            Log.Info("PPBonusBtnClicked");
            // Copying the delegate to a local means a handler removed on another thread between
            // the null test and the call cannot cause a NullReferenceException. Each raiser below
            // uses the same pattern.
            var e = PPBonusBtnClicked;
            // The delegate is null when nothing has subscribed. The click is then logged and
            // nothing else happens.
            if (e != null)
            {
                e();
            }
        }

        /// <summary>
        /// Forwards clicks of _noBtn to the public NoBtnClicked event. An override that skips the
        /// base call also suppresses both the log entry and the event; this applies to every raiser
        /// in this region.
        /// </summary>
        protected virtual void OnNoBtnClicked()
        {
            Log.Info("NoBtnClicked");
            var e = NoBtnClicked;
            if (e != null)
            {
                e();
            }
        }

        /// <summary>
        /// Raises RestoreBtnClicked. It does not check whether RestoreBtnStates currently shows the
        /// button; it reacts to whatever Clicked the node reports.
        /// </summary>
        protected virtual void OnRestoreBtnClicked()
        {
            Log.Info("RestoreBtnClicked");
            var e = RestoreBtnClicked;
            if (e != null)
            {
                e();
            }
        }

        /// <summary>
        /// Handles the MGAP_btn_5 button found directly under Modes. The event it raises is
        /// private, so subclasses observe this click by overriding here. The other MGAP_btn_ and
        /// Turbo_btn_ handlers below follow the same rule.
        /// </summary>
        protected virtual void OnMGAP_btn_5Clicked()
        {
            Log.Info("MGAP_btn_5Clicked");
            var e = MGAP_btn_5Clicked;
            if (e != null)
            {
                e();
            }
        }

        /// <summary>
        /// Raises the public StandardInfoBtnClicked for the button inside InfoBtnStates, the
        /// container that InfoBtnStates_showInfoBtn_Sync switches.
        /// </summary>
        protected virtual void OnStandardInfoBtnClicked()
        {
            Log.Info("StandardInfoBtnClicked");
            var e = StandardInfoBtnClicked;
            if (e != null)
            {
                e();
            }
        }

        /// <summary>
        /// Raises PolicyBtnClicked. Subscribers run synchronously inside the button's Clicked
        /// callback, in the order they subscribed.
        /// </summary>
        protected virtual void OnPolicyBtnClicked()
        {
            Log.Info("PolicyBtnClicked");
            var e = PolicyBtnClicked;
            if (e != null)
            {
                e();
            }
        }

        /// <summary>
        /// Raises TermsBtnClicked. An exception from a subscriber propagates out of this method
        /// into the button's Clicked callback, because nothing here catches it.
        /// </summary>
        protected virtual void OnTermsBtnClicked()
        {
            Log.Info("TermsBtnClicked");
            var e = TermsBtnClicked;
            if (e != null)
            {
                e();
            }
        }

        /// <summary>
        /// Raises PremiumInfoBtnClicked for the premium info button found under InfoBtnStates.
        /// </summary>
        protected virtual void OnPremiumInfoBtnClicked()
        {
            Log.Info("PremiumInfoBtnClicked");
            var e = PremiumInfoBtnClicked;
            if (e != null)
            {
                e();
            }
        }

        /// <summary>
        /// Click target for MGAP_btn_4. It raises only the private MGAP_btn_4Clicked, so overriding
        /// is the hook for reacting to it.
        /// </summary>
        protected virtual void OnMGAP_btn_4Clicked()
        {
            Log.Info("MGAP_btn_4Clicked");
            var e = MGAP_btn_4Clicked;
            if (e != null)
            {
                e();
            }
        }

        /// <summary>
        /// Fires for Turbo_btn_5. That button's timerStates text nodes are resolved into protected
        /// fields, but this handler neither reads nor updates them.
        /// </summary>
        protected virtual void OnTurbo_btn_5Clicked()
        {
            Log.Info("Turbo_btn_5Clicked");
            var e = Turbo_btn_5Clicked;
            if (e != null)
            {
                e();
            }
        }

        /// <summary>
        /// Click target for MGAP_btn_3. It raises its private event after logging.
        /// </summary>
        protected virtual void OnMGAP_btn_3Clicked()
        {
            Log.Info("MGAP_btn_3Clicked");
            var e = MGAP_btn_3Clicked;
            if (e != null)
            {
                e();
            }
        }

        /// <summary>
        /// Click target for Turbo_btn_4. It raises its private event after logging.
        /// </summary>
        protected virtual void OnTurbo_btn_4Clicked()
        {
            Log.Info("Turbo_btn_4Clicked");
            var e = Turbo_btn_4Clicked;
            if (e != null)
            {
                e();
            }
        }

        /// <summary>
        /// Click target for MGAP_btn_2. Override to act on it from a subclass.
        /// </summary>
        protected virtual void OnMGAP_btn_2Clicked()
        {
            Log.Info("MGAP_btn_2Clicked");
            var e = MGAP_btn_2Clicked;
            if (e != null)
            {
                e();
            }
        }

        /// <summary>
        /// Click target for Turbo_btn_3. Override to act on it from a subclass.
        /// </summary>
        protected virtual void OnTurbo_btn_3Clicked()
        {
            Log.Info("Turbo_btn_3Clicked");
            var e = Turbo_btn_3Clicked;
            if (e != null)
            {
                e();
            }
        }

        /// <summary>
        /// Click target for MGAP_btn_1. It logs and raises its private event.
        /// </summary>
        protected virtual void OnMGAP_btn_1Clicked()
        {
            Log.Info("MGAP_btn_1Clicked");
            var e = MGAP_btn_1Clicked;
            if (e != null)
            {
                e();
            }
        }

        /// <summary>
        /// Click target for Turbo_btn_2. It logs and raises its private event.
        /// </summary>
        protected virtual void OnTurbo_btn_2Clicked()
        {
            Log.Info("Turbo_btn_2Clicked");
            var e = Turbo_btn_2Clicked;
            if (e != null)
            {
                e();
            }
        }

        /// <summary>
        /// Click target for MGAP_btn_0, the last MGAP button attached in InitializeComponent.
        /// </summary>
        protected virtual void OnMGAP_btn_0Clicked()
        {
            Log.Info("MGAP_btn_0Clicked");
            var e = MGAP_btn_0Clicked;
            if (e != null)
            {
                e();
            }
        }

        /// <summary>
        /// Click target for Turbo_btn_1. It logs and raises its private event.
        /// </summary>
        protected virtual void OnTurbo_btn_1Clicked()
        {
            Log.Info("Turbo_btn_1Clicked");
            var e = Turbo_btn_1Clicked;
            if (e != null)
            {
                e();
            }
        }

        /// <summary>
        /// Click target for Turbo_btn_0, the last Turbo button attached in InitializeComponent.
        /// </summary>
        protected virtual void OnTurbo_btn_0Clicked()
        {
            Log.Info("Turbo_btn_0Clicked");
            var e = Turbo_btn_0Clicked;
            if (e != null)
            {
                e();
            }
        }

        /// <summary>
        /// The source is a CheckBoxNode, not a ButtonNode. The raised Action carries no arguments,
        /// so any checked state has to be read from the node itself.
        /// </summary>
        protected virtual void OnExtraSpinsInfoBtnClicked()
        {
            Log.Info("ExtraSpinsInfoBtnClicked");
            var e = ExtraSpinsInfoBtnClicked;
            if (e != null)
            {
                e();
            }
        }

        /// <summary>
        /// Handles the BuyExtraSpins2 button found inside ExtraSpinsInfoBtn. Its event is private,
        /// so overriding is the way to react to it.
        /// </summary>
        protected virtual void OnBuyExtraSpins2Clicked()
        {
            Log.Info("BuyExtraSpins2Clicked");
            var e = BuyExtraSpins2Clicked;
            if (e != null)
            {
                e();
            }
        }

        /// <summary>
        /// Handles BuyExtraSpins1 from inside ExtraSpinsInfoBtn. It logs and raises its private
        /// event.
        /// </summary>
        protected virtual void OnBuyExtraSpins1Clicked()
        {
            Log.Info("BuyExtraSpins1Clicked");
            var e = BuyExtraSpins1Clicked;
            if (e != null)
            {
                e();
            }
        }

        /// <summary>
        /// Handles BuyExtraSpins0 from inside ExtraSpinsInfoBtn. It logs and raises its private
        /// event.
        /// </summary>
        protected virtual void OnBuyExtraSpins0Clicked()
        {
            Log.Info("BuyExtraSpins0Clicked");
            var e = BuyExtraSpins0Clicked;
            if (e != null)
            {
                e();
            }
        }

        /// <summary>
        /// Raises the public ContestBoosterInfoBtnClicked for the check box. As with the other
        /// check boxes, no state is passed along.
        /// </summary>
        protected virtual void OnContestBoosterInfoBtnClicked()
        {
            Log.Info("ContestBoosterInfoBtnClicked");
            var e = ContestBoosterInfoBtnClicked;
            if (e != null)
            {
                e();
            }
        }

        /// <summary>
        /// Handles BuyContestBooster2, found under ContestBoosterInfoBtn. It raises a private
        /// event.
        /// </summary>
        protected virtual void OnBuyContestBooster2Clicked()
        {
            Log.Info("BuyContestBooster2Clicked");
            var e = BuyContestBooster2Clicked;
            if (e != null)
            {
                e();
            }
        }

        /// <summary>
        /// Handles BuyContestBooster1, found under ContestBoosterInfoBtn. It raises a private
        /// event.
        /// </summary>
        protected virtual void OnBuyContestBooster1Clicked()
        {
            Log.Info("BuyContestBooster1Clicked");
            var e = BuyContestBooster1Clicked;
            if (e != null)
            {
                e();
            }
        }

        /// <summary>
        /// Handles BuyContestBooster0, found under ContestBoosterInfoBtn. It raises a private
        /// event.
        /// </summary>
        protected virtual void OnBuyContestBooster0Clicked()
        {
            Log.Info("BuyContestBooster0Clicked");
            var e = BuyContestBooster0Clicked;
            if (e != null)
            {
                e();
            }
        }

        /// <summary>
        /// Raises the public XPBlastInfoBtnClicked for the XPBlastInfoBtn check box.
        /// </summary>
        protected virtual void OnXPBlastInfoBtnClicked()
        {
            Log.Info("XPBlastInfoBtnClicked");
            var e = XPBlastInfoBtnClicked;
            if (e != null)
            {
                e();
            }
        }

        /// <summary>
        /// Handles BuyXPBlast2 from inside XPBlastInfoBtn. Override to react to it.
        /// </summary>
        protected virtual void OnBuyXPBlast2Clicked()
        {
            Log.Info("BuyXPBlast2Clicked");
            var e = BuyXPBlast2Clicked;
            if (e != null)
            {
                e();
            }
        }

        /// <summary>
        /// Handles BuyXPBlast1 from inside XPBlastInfoBtn. Override to react to it.
        /// </summary>
        protected virtual void OnBuyXPBlast1Clicked()
        {
            Log.Info("BuyXPBlast1Clicked");
            var e = BuyXPBlast1Clicked;
            if (e != null)
            {
                e();
            }
        }

        /// <summary>
        /// Handles BuyXPBlast0 from inside XPBlastInfoBtn. Override to react to it.
        /// </summary>
        protected virtual void OnBuyXPBlast0Clicked()
        {
            Log.Info("BuyXPBlast0Clicked");
            var e = BuyXPBlast0Clicked;
            if (e != null)
            {
                e();
            }
        }

        /// <summary>
        /// Handles CloseTooltipBtn from BundleTooltipStates. It raises a private event and sends no
        /// state machine event of its own.
        /// </summary>
        protected virtual void OnCloseTooltipBtnClicked()
        {
            Log.Info("CloseTooltipBtnClicked");
            var e = CloseTooltipBtnClicked;
            if (e != null)
            {
                e();
            }
        }

        /// <summary>
        /// Raises the public CoinsBtnClicked for the button found directly under Modes.
        /// </summary>
        protected virtual void OnCoinsBtnClicked()
        {
            Log.Info("CoinsBtnClicked");
            var e = CoinsBtnClicked;
            if (e != null)
            {
                e();
            }
        }

        /// <summary>
        /// Raises StandardBuyBtnClicked. It does not read the plan texts inside the button.
        /// </summary>
        protected virtual void OnStandardBuyBtnClicked()
        {
            Log.Info("StandardBuyBtnClicked");
            var e = StandardBuyBtnClicked;
            if (e != null)
            {
                e();
            }
        }

        /// <summary>
        /// Raises CloseBtnClicked. The view stays attached and undisposed after this returns unless
        /// a subscriber acts.
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");
            var e = CloseBtnClicked;
            if (e != null)
            {
                e();
            }
        }

        /// <summary>
        /// Raises LCBtnClicked. Hiding that same button is the separate LCBtn_hide call.
        /// </summary>
        protected virtual void OnLCBtnClicked()
        {
            Log.Info("LCBtnClicked");
            var e = LCBtnClicked;
            if (e != null)
            {
                e();
            }
        }

        /// <summary>
        /// Raises PremiumBuyBtnClicked for the premium plan button.
        /// </summary>
        protected virtual void OnPremiumBuyBtnClicked()
        {
            Log.Info("PremiumBuyBtnClicked");
            var e = PremiumBuyBtnClicked;
            if (e != null)
            {
                e();
            }
        }

        /// <summary>
        /// Handles BuyCoinsBtn5, found directly under Modes. Its event is private.
        /// </summary>
        protected virtual void OnBuyCoinsBtn5Clicked()
        {
            Log.Info("BuyCoinsBtn5Clicked");
            var e = BuyCoinsBtn5Clicked;
            if (e != null)
            {
                e();
            }
        }

        /// <summary>
        /// Handles BuyCoinsBtn4. Its event is private.
        /// </summary>
        protected virtual void OnBuyCoinsBtn4Clicked()
        {
            Log.Info("BuyCoinsBtn4Clicked");
            var e = BuyCoinsBtn4Clicked;
            if (e != null)
            {
                e();
            }
        }

        /// <summary>
        /// Handles BuyCoinsBtn3. Its event is private.
        /// </summary>
        protected virtual void OnBuyCoinsBtn3Clicked()
        {
            Log.Info("BuyCoinsBtn3Clicked");
            var e = BuyCoinsBtn3Clicked;
            if (e != null)
            {
                e();
            }
        }

        /// <summary>
        /// Handles BuyCoinsBtn2. Its event is private.
        /// </summary>
        protected virtual void OnBuyCoinsBtn2Clicked()
        {
            Log.Info("BuyCoinsBtn2Clicked");
            var e = BuyCoinsBtn2Clicked;
            if (e != null)
            {
                e();
            }
        }

        /// <summary>
        /// Handles BuyCoinsBtn1. Its event is private.
        /// </summary>
        protected virtual void OnBuyCoinsBtn1Clicked()
        {
            Log.Info("BuyCoinsBtn1Clicked");
            var e = BuyCoinsBtn1Clicked;
            if (e != null)
            {
                e();
            }
        }

        /// <summary>
        /// Handles BuyCoinsBtn0, the last coin button attached in InitializeComponent.
        /// </summary>
        protected virtual void OnBuyCoinsBtn0Clicked()
        {
            Log.Info("BuyCoinsBtn0Clicked");
            var e = BuyCoinsBtn0Clicked;
            if (e != null)
            {
                e();
            }
        }

        /// <summary>
        /// Raises BoostersBtnClicked. It does not change Modes state itself.
        /// </summary>
        protected virtual void OnBoostersBtnClicked()
        {
            Log.Info("BoostersBtnClicked");
            var e = BoostersBtnClicked;
            if (e != null)
            {
                e();
            }
        }

        /// <summary>
        /// Raises SubscriptionBtnClicked for the button inside SubscriptionBtnStates.
        /// </summary>
        protected virtual void OnSubscriptionBtnClicked()
        {
            Log.Info("SubscriptionBtnClicked");
            var e = SubscriptionBtnClicked;
            if (e != null)
            {
                e();
            }
        }

        #endregion

        #endregion

        #region Public Methods

        /// <summary>
        /// Sends "subscription_tab" to the Modes state machine. With marshal true (the default) it
        /// logs and hands the send, wrapped in a lambda, to ContextMarshaller.Marshal with Game.
        /// With false it sends right away on the calling thread and writes no log entry.
        /// </summary>
        public void Modes_subscription_tab_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes subscription_tab");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("subscription_tab"));
                });
                // Without this return, the event would also be sent directly after going through
                // Marshal, reaching the state machine twice.
                return;
            }
            _modes.StateMachine.SendEvent(new ParamEvent<string>("subscription_tab"));
        }

        /// <summary>
        /// Same two paths as Modes_subscription_tab_Sync, but it sends "boosters" to the Modes
        /// state machine.
        /// </summary>
        public void Modes_boosters_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes boosters");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("boosters"));
                });
                return;
            }
            _modes.StateMachine.SendEvent(new ParamEvent<string>("boosters"));
        }

        /// <summary>
        /// Unlike the _Sync methods it has no bypass flag. It always logs and goes through
        /// ContextMarshaller.MarshalAsync, so callers should not assume the button's state has
        /// changed when it returns.
        /// </summary>
        public void PPBonusBtn_up_double()
        {
            Log.Info("Sending event PPBonusBtn up_double");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _pPBonusBtn.StateMachine.SendEvent(new ParamEvent<string>("up_double"));
            });
        }

        /// <summary>
        /// Sends "up_collect_double" to the PPBonusBtn state machine through MarshalAsync, logging
        /// each call.
        /// </summary>
        public void PPBonusBtn_up_collect_double()
        {
            Log.Info("Sending event PPBonusBtn up_collect_double");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _pPBonusBtn.StateMachine.SendEvent(new ParamEvent<string>("up_collect_double"));
            });
        }
        
        /// <summary>
        /// Sends "hide" to PPBonusBtn through MarshalAsync. _noBtn sits under that button, so its
        /// appearance follows from the scene's handling of this state.
        /// </summary>
        public void PPBonusBtn_hide()
        {
            Log.Info("Sending event PPBonusBtn hide");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _pPBonusBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            });
        }

        /// <summary>
        /// Sends "up" to PPBonusBtn through MarshalAsync, the plain counterpart of the two double
        /// variants above.
        /// </summary>
        public void PPBonusBtn_up()
        {
            Log.Info("Sending event PPBonusBtn up");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _pPBonusBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            });
        }

        /// <summary>
        /// Sends "showRestoreBtn" to the RestoreBtnStates container. The marshal flag chooses
        /// between ContextMarshaller.Marshal with a log entry and a direct, unlogged send.
        /// </summary>
        public void RestoreBtnStates_showRestoreBtn_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event RestoreBtnStates showRestoreBtn");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _restoreBtnStates.StateMachine.SendEvent(new ParamEvent<string>("showRestoreBtn"));
                });
                return;
            }
            _restoreBtnStates.StateMachine.SendEvent(new ParamEvent<string>("showRestoreBtn"));
        }

        /// <summary>
        /// Sends "showInfoBtn" to InfoBtnStates, the parent of the standard, policy, terms and
        /// premium info buttons, using the same marshal switch.
        /// </summary>
        public void InfoBtnStates_showInfoBtn_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event InfoBtnStates showInfoBtn");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _infoBtnStates.StateMachine.SendEvent(new ParamEvent<string>("showInfoBtn"));
                });
                return;
            }
            _infoBtnStates.StateMachine.SendEvent(new ParamEvent<string>("showInfoBtn"));
        }

        /// <summary>
        /// Sends "ExtraSpinsInfo" to the ExtraSpinsInfoBtn check box's own state machine. It is
        /// paired with the Default variant below, which sends the other event to the same machine.
        /// </summary>
        public void ExtraSpinsInfoBtn_ExtraSpinsInfo_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ExtraSpinsInfoBtn ExtraSpinsInfo");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _extraSpinsInfoBtn.StateMachine.SendEvent(new ParamEvent<string>("ExtraSpinsInfo"));
                });
                return;
            }
            _extraSpinsInfoBtn.StateMachine.SendEvent(new ParamEvent<string>("ExtraSpinsInfo"));
        }

        /// <summary>
        /// Sends "ExtraSpinsDefault" to the ExtraSpinsInfoBtn state machine, either through Marshal
        /// or directly when marshal is false.
        /// </summary>
        public void ExtraSpinsInfoBtn_ExtraSpinsDefault_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ExtraSpinsInfoBtn ExtraSpinsDefault");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _extraSpinsInfoBtn.StateMachine.SendEvent(new ParamEvent<string>("ExtraSpinsDefault"));
                });
                return;
            }
            _extraSpinsInfoBtn.StateMachine.SendEvent(new ParamEvent<string>("ExtraSpinsDefault"));
        }

        /// <summary>
        /// Sends "ContestBoosterInfo" to the ContestBoosterInfoBtn state machine. It is paired with
        /// ContestBoosterInfoBtn_ContestBoosterDefault_Sync.
        /// </summary>
        public void ContestBoosterInfoBtn_ContestBoosterInfo_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ContestBoosterInfoBtn ContestBoosterInfo");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _contestBoosterInfoBtn.StateMachine.SendEvent(new ParamEvent<string>("ContestBoosterInfo"));
                });
                return;
            }
            _contestBoosterInfoBtn.StateMachine.SendEvent(new ParamEvent<string>("ContestBoosterInfo"));
        }

        /// <summary>
        /// Sends "ContestBoosterDefault" to the same check box, using the marshal flag as in the
        /// other _Sync methods.
        /// </summary>
        public void ContestBoosterInfoBtn_ContestBoosterDefault_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ContestBoosterInfoBtn ContestBoosterDefault");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _contestBoosterInfoBtn.StateMachine.SendEvent(new ParamEvent<string>("ContestBoosterDefault"));
                });
                return;
            }
            _contestBoosterInfoBtn.StateMachine.SendEvent(new ParamEvent<string>("ContestBoosterDefault"));
        }

        /// <summary>
        /// Sends "XPBlastInfo" to the XPBlastInfoBtn state machine. It is paired with the
        /// XPBlastDefault variant.
        /// </summary>
        public void XPBlastInfoBtn_XPBlastInfo_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event XPBlastInfoBtn XPBlastInfo");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _xPBlastInfoBtn.StateMachine.SendEvent(new ParamEvent<string>("XPBlastInfo"));
                });
                return;
            }
            _xPBlastInfoBtn.StateMachine.SendEvent(new ParamEvent<string>("XPBlastInfo"));
        }

        /// <summary>
        /// Sends "XPBlastDefault" to XPBlastInfoBtn, through Marshal by default or directly without
        /// logging.
        /// </summary>
        public void XPBlastInfoBtn_XPBlastDefault_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event XPBlastInfoBtn XPBlastDefault");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _xPBlastInfoBtn.StateMachine.SendEvent(new ParamEvent<string>("XPBlastDefault"));
                });
                return;
            }
            _xPBlastInfoBtn.StateMachine.SendEvent(new ParamEvent<string>("XPBlastDefault"));
        }

        /// <summary>
        /// Sends "hide" to the LCBtn state machine through MarshalAsync. It always logs and has no
        /// direct-send option.
        /// </summary>
        public void LCBtn_hide()
        {
            Log.Info("Sending event LCBtn hide");
            ContextMarshaller.MarshalAsync(Game, () =>
            {
                _lCBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            });
        }

        /// <summary>
        /// Sends "SubscriptionBtnHide" to SubscriptionBtnStates. Its counterpart below sends
        /// "SubscriptionBtnActive" to the same container.
        /// </summary>
        public void SubscriptionBtnStates_SubscriptionBtnHide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event SubscriptionBtnStates SubscriptionBtnHide");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _subscriptionBtnStates.StateMachine.SendEvent(new ParamEvent<string>("SubscriptionBtnHide"));
                });
                return;
            }
            _subscriptionBtnStates.StateMachine.SendEvent(new ParamEvent<string>("SubscriptionBtnHide"));
        }

        /// <summary>
        /// Sends "SubscriptionBtnActive" to SubscriptionBtnStates, with the same marshal switch as
        /// the hide variant.
        /// </summary>
        public void SubscriptionBtnStates_SubscriptionBtnActive_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event SubscriptionBtnStates SubscriptionBtnActive");
                ContextMarshaller.Marshal(Game, () =>
                {
                    _subscriptionBtnStates.StateMachine.SendEvent(new ParamEvent<string>("SubscriptionBtnActive"));
                });
                return;
            }
            _subscriptionBtnStates.StateMachine.SendEvent(new ParamEvent<string>("SubscriptionBtnActive"));
        }

        /// <summary>
        /// The root passed to the constructor, which is now a child of this view.
        /// </summary>
        public Node SceneRoot => _root;

        /// <summary>
        /// Starting node for most lookups and target of the Modes_*_Sync events.
        /// </summary>
        public Node Modes => _modes;

        /// <summary>
        /// Exposed together with its text. _noBtn beneath it has no getter; its clicks arrive
        /// through NoBtnClicked.
        /// </summary>
        public ButtonNode PPBonusBtn => _pPBonusBtn;

        public BitmapTextNode PPBonusText => _pPBonusText;

        /// <summary>
        /// Getter for the button whose clicks go to the private MGAP_btn_5Clicked. Its
        /// PaytableTouch and MGAP_holder children stay protected.
        /// </summary>
        public ButtonNode MGAP_btn_5 => _mGAP_btn_5;

        public ButtonNode PolicyBtn => _policyBtn;

        public ButtonNode TermsBtn => _termsBtn;

        public ButtonNode MGAP_btn_4 => _mGAP_btn_4;

        public ButtonNode MGAP_btn_3 => _mGAP_btn_3;

        public ButtonNode MGAP_btn_2 => _mGAP_btn_2;

        public ButtonNode MGAP_btn_1 => _mGAP_btn_1;

        public ButtonNode MGAP_btn_0 => _mGAP_btn_0;

        /// <summary>
        /// Exposes the CheckBoxNode itself, so callers can read its state after
        /// ExtraSpinsInfoBtnClicked fires.
        /// </summary>
        public CheckBoxNode ExtraSpinsInfoBtn => _extraSpinsInfoBtn;

        /// <summary>
        /// Container searched inside ExtraSpinsInfoBtn; one CountExtraSpins_0 lookup starts from
        /// it.
        /// </summary>
        public Node ExtraSpins_0 => _extraSpins_0;

        public CheckBoxNode ContestBoosterInfoBtn => _contestBoosterInfoBtn;

        /// <summary>
        /// Container inside ContestBoosterInfoBtn from which one CountContestBooster_0 lookup
        /// starts.
        /// </summary>
        public Node ContestBoosters_0 => _contestBoosters_0;

        public CheckBoxNode XPBlastInfoBtn => _xPBlastInfoBtn;

        /// <summary>
        /// Container inside XPBlastInfoBtn holding the CountXPBlast_0 and
        /// CountAndMultiplierXPBlast_0 texts searched from it.
        /// </summary>
        public Node XPBlast_0 => _xPBlast_0;

        /// <summary>
        /// The text searched from XPBlast_0, not from XPBlastInfoBtn like its _1 and _2 siblings.
        /// </summary>
        public BitmapTextNode CountAndMultiplierXPBlast_0 => _countAndMultiplierXPBlast_0;

        public BitmapTextNode MultiplierXPBlast => _multiplierXPBlast;

        public BitmapTextNode CountAndMultiplierXPBlast_1 => _countAndMultiplierXPBlast_1;

        public BitmapTextNode StandartPlanGoldGCardRewardMultiplier => _standartPlanGoldGCardRewardMultiplier;

        public BitmapTextNode StandartPlanLoyaltyPointsText => _standartPlanLoyaltyPointsText;

        public BitmapTextNode StandartPlanXpMultiplier => _standartPlanXpMultiplier;

        public BitmapTextNode TotalText5 => _totalText5;

        public BitmapTextNode StandartPlanMegaBonusWheelMultiplier => _standartPlanMegaBonusWheelMultiplier;

        public BitmapTextNode TotalText4 => _totalText4;

        public BitmapTextNode StandartPlanChallengeRewardMultiplier => _standartPlanChallengeRewardMultiplier;

        public BitmapTextNode TotalText3 => _totalText3;

        public BitmapTextNode StandartPlanTreasureVaultSpeedMultiplier => _standartPlanTreasureVaultSpeedMultiplier;

        public BitmapTextNode TotalText1 => _totalText1;

        public BitmapTextNode TotalText2 => _totalText2;

        public BitmapTextNode TotalText0 => _totalText0;

        public ButtonNode StandardBuyBtn => _standardBuyBtn;

        /// <summary>
        /// Exposes the container only. MultiplierText inside it is reachable through the protected
        /// _multiplierText.
        /// </summary>
        public Node TierStates => _tierStates;

        public BitmapTextNode PremiumPlanGoldGCardRewardMultiplier => _premiumPlanGoldGCardRewardMultiplier;

        public BitmapTextNode PremiumPlanLoyaltyPointsText => _premiumPlanLoyaltyPointsText;

        public BitmapTextNode PremiumPlanXpMultiplier => _premiumPlanXpMultiplier;

        public BitmapTextNode PremiumPlanMegaBonusWheelMultiplier => _premiumPlanMegaBonusWheelMultiplier;

        public BitmapTextNode PremiumPlanChallengeRewardMultiplier => _premiumPlanChallengeRewardMultiplier;

        public BitmapTextNode PremiumPlanTreasureVaultSpeedMultiplier => _premiumPlanTreasureVaultSpeedMultiplier;

        public ButtonNode PremiumBuyBtn => _premiumBuyBtn;

        /// <summary>
        /// Container whose state the two SubscriptionBtnStates methods set.
        /// </summary>
        public Node SubscriptionBtnStates => _subscriptionBtnStates;

        /// <summary>
        /// The amount texts are resolved and exposed in the order 5, 4, 3, 1, 2, 0; the digit in
        /// the name, not the position, tells them apart.
        /// </summary>
        public BitmapTextNode AmountText5 => _amountText5;

        public BitmapTextNode AmountText4 => _amountText4;

        public BitmapTextNode AmountText3 => _amountText3;

        public BitmapTextNode AmountText1 => _amountText1;

        public BitmapTextNode AmountText2 => _amountText2;

        public BitmapTextNode AmountText0 => _amountText0;

        #endregion

        #region Protected Fields

        /// <summary>
        /// Assigned first in InitializeComponent and returned by SceneRoot.
        /// </summary>
        protected Node _root;

        /// <summary>
        /// Must resolve before anything else, because almost every other search starts from it.
        /// </summary>
        protected Node _modes;

        protected ButtonNode _pPBonusBtn;

        protected BitmapTextNode _pPBonusText;

        /// <summary>
        /// Searched under _pPBonusBtn, not under Modes.
        /// </summary>
        protected ButtonNode _noBtn;

        protected Node _restoreBtnStates;

        protected ButtonNode _restoreBtn;

        protected ButtonNode _mGAP_btn_5;

        /// <summary>
        /// Several buttons have a child named PaytableTouch. Each such field holds the one found
        /// under its own button.
        /// </summary>
        protected Node _mGAP_btn_5PaytableTouch;

        protected Node _mGAP_btn_5MGAP_holder;

        protected Node _infoBtnStates;

        protected ButtonNode _standardInfoBtn;

        protected ButtonNode _policyBtn;

        protected ButtonNode _termsBtn;

        protected ButtonNode _premiumInfoBtn;

        protected ButtonNode _mGAP_btn_4;

        protected Node _mGAP_btn_4PaytableTouch;

        protected Node _mGAP_btn_4MGAP_holder;

        protected ButtonNode _turbo_btn_5;

        protected Node _turbo_btn_5PaytableTouch;

        /// <summary>
        /// Parent for the three timer text fields that follow, which are searched from it.
        /// </summary>
        protected Node _turbo_btn_5timerStates;

        protected BitmapTextNode _turbo_btn_5timerStatesHoursMinutesTxt;

        protected BitmapTextNode _turbo_btn_5timerStatesHoursTxt;

        protected BitmapTextNode _turbo_btn_5timerStatesMinutesTxt;

        protected Node _turbo_btn_5MGAP_holder;

        protected ButtonNode _mGAP_btn_3;

        protected Node _mGAP_btn_3PaytableTouch;

        protected Node _mGAP_btn_3MGAP_holder;

        protected ButtonNode _turbo_btn_4;

        protected Node _turbo_btn_4PaytableTouch;

        protected Node _turbo_btn_4timerStates;

        protected BitmapTextNode _turbo_btn_4timerStatesHoursMinutesTxt;

        protected BitmapTextNode _turbo_btn_4timerStatesHoursTxt;

        protected BitmapTextNode _turbo_btn_4timerStatesMinutesTxt;

        protected Node _turbo_btn_4MGAP_holder;

        protected ButtonNode _mGAP_btn_2;

        protected Node _mGAP_btn_2PaytableTouch;

        protected Node _mGAP_btn_2MGAP_holder;

        protected ButtonNode _turbo_btn_3;

        protected Node _turbo_btn_3PaytableTouch;

        protected Node _turbo_btn_3timerStates;

        protected BitmapTextNode _turbo_btn_3timerStatesHoursMinutesTxt;

        protected BitmapTextNode _turbo_btn_3timerStatesHoursTxt;

        protected BitmapTextNode _turbo_btn_3timerStatesMinutesTxt;

        protected Node _turbo_btn_3MGAP_holder;

        protected ButtonNode _mGAP_btn_1;

        protected Node _mGAP_btn_1PaytableTouch;

        protected Node _mGAP_btn_1MGAP_holder;

        protected ButtonNode _turbo_btn_2;

        protected Node _turbo_btn_2PaytableTouch;

        protected Node _turbo_btn_2timerStates;

        protected BitmapTextNode _turbo_btn_2timerStatesHoursMinutesTxt;

        protected BitmapTextNode _turbo_btn_2timerStatesHoursTxt;

        protected BitmapTextNode _turbo_btn_2timerStatesMinutesTxt;

        protected Node _turbo_btn_2MGAP_holder;

        protected ButtonNode _mGAP_btn_0;

        protected Node _mGAP_btn_0PaytableTouch;

        protected Node _mGAP_btn_0MGAP_holder;

        protected ButtonNode _turbo_btn_1;

        protected Node _turbo_btn_1PaytableTouch;

        protected Node _turbo_btn_1timerStates;

        protected BitmapTextNode _turbo_btn_1timerStatesHoursMinutesTxt;

        protected BitmapTextNode _turbo_btn_1timerStatesHoursTxt;

        protected BitmapTextNode _turbo_btn_1timerStatesMinutesTxt;

        protected Node _turbo_btn_1MGAP_holder;

        protected ButtonNode _turbo_btn_0;

        protected Node _turbo_btn_0PaytableTouch;

        protected Node _turbo_btn_0timerStates;

        protected BitmapTextNode _turbo_btn_0timerStatesHoursMinutesTxt;

        protected BitmapTextNode _turbo_btn_0timerStatesHoursTxt;

        protected BitmapTextNode _turbo_btn_0timerStatesMinutesTxt;

        protected Node _turbo_btn_0MGAP_holder;

        /// <summary>
        /// Check box that is the starting node for the extra spins counts, loyalty texts and buy
        /// buttons below.
        /// </summary>
        protected CheckBoxNode _extraSpinsInfoBtn;

        protected Node _extraSpins_0;

        /// <summary>
        /// This field and the next come from searches for the same name, one starting at
        /// ExtraSpins_0 and one at the check box. Which node each receives depends on BfSearch and
        /// the scene layout.
        /// </summary>
        protected BitmapTextNode _extraSpins_0CountExtraSpins_0;

        protected BitmapTextNode _extraSpinsInfoBtnCountExtraSpins_0;

        protected BitmapTextNode _countExtraSpins_2;

        protected BitmapTextNode _countExtraSpins_1;

        protected BitmapTextNode _loyaltyPointsExtraSpins_2;

        protected BitmapTextNode _loyaltyPointsExtraSpins_1;

        protected BitmapTextNode _loyaltyPointsExtraSpins_0;

        protected ButtonNode _buyExtraSpins2;

        protected BitmapTextNode _buyExtraSpins2PriceText;

        protected ButtonNode _buyExtraSpins1;

        protected BitmapTextNode _buyExtraSpins1PriceText;

        protected ButtonNode _buyExtraSpins0;

        protected BitmapTextNode _buyExtraSpins0PriceText;

        protected CheckBoxNode _contestBoosterInfoBtn;

        protected Node _contestBoosters_0;

        /// <summary>
        /// Searched from ContestBoosters_0, while the next field searches the same name from the
        /// check box.
        /// </summary>
        protected BitmapTextNode _contestBoosters_0CountContestBooster_0;

        protected BitmapTextNode _contestBoosterInfoBtnCountContestBooster_0;

        protected BitmapTextNode _loyaltyPointsContestBooster_2;

        protected BitmapTextNode _loyaltyPointsContestBooster_1;

        protected BitmapTextNode _loyaltyPointsContestBooster_0;

        protected ButtonNode _buyContestBooster2;

        protected BitmapTextNode _buyContestBooster2PriceText;

        protected ButtonNode _buyContestBooster1;

        protected BitmapTextNode _buyContestBooster1PriceText;

        protected ButtonNode _buyContestBooster0;

        protected BitmapTextNode _buyContestBooster0PriceText;

        /// <summary>
        /// Check box that is the starting node for the XP blast texts and buy buttons below, except
        /// the two searched from XPBlast_0.
        /// </summary>
        protected CheckBoxNode _xPBlastInfoBtn;

        protected BitmapTextNode _xPBlastInfoBtnCountXPBlast_0;

        protected BitmapTextNode _countXPBlast_2;

        protected BitmapTextNode _countXPBlast_1;

        protected BitmapTextNode _timeXPBlast_0;

        protected BitmapTextNode _text2;

        protected Node _xPBlast_0;

        protected BitmapTextNode _xPBlast_0CountXPBlast_0;

        protected BitmapTextNode _countAndMultiplierXPBlast_0;

        protected BitmapTextNode _text1;

        protected BitmapTextNode _text0;

        protected BitmapTextNode _loyaltyPointsXPBlast_2;

        protected BitmapTextNode _multiplierXPBlast;

        protected BitmapTextNode _loyaltyPointsXPBlast_1;

        protected BitmapTextNode _loyaltyPointsXPBlast_0;

        protected ButtonNode _buyXPBlast2;

        protected BitmapTextNode _buyXPBlast2PriceText;

        protected ButtonNode _buyXPBlast1;

        protected BitmapTextNode _buyXPBlast1PriceText;

        protected ButtonNode _buyXPBlast0;

        protected BitmapTextNode _buyXPBlast0PriceText;

        protected BitmapTextNode _countAndMultiplierXPBlast_2;

        protected BitmapTextNode _countAndMultiplierXPBlast_1;

        protected BitmapTextNode _timeXPBlast_2;

        protected BitmapTextNode _timeXPBlast_1;

        protected BitmapTextNode _standartPlanGoldGCardRewardMultiplier;

        /// <summary>
        /// Container for the tooltip close button, the three booster holders and TooltipTouch.
        /// </summary>
        protected Node _bundleTooltipStates;

        protected ButtonNode _closeTooltipBtn;

        protected Node _boosterHolderTooltip_2;

        protected Node _boosterHolderTooltip_1;

        protected Node _boosterHolderTooltip_0;

        protected Node _tooltipTouch;

        protected BitmapTextNode _standartPlanLoyaltyPointsText;

        protected BitmapTextNode _standartPlanXpMultiplier;

        protected BitmapTextNode _totalText5;

        protected ButtonNode _coinsBtn;

        protected BitmapTextNode _standartPlanMegaBonusWheelMultiplier;

        protected BitmapTextNode _totalText4;

        protected BitmapTextNode _standartPlanChallengeRewardMultiplier;

        protected BitmapTextNode _totalText3;

        protected BitmapTextNode _standartPlanTreasureVaultSpeedMultiplier;

        protected BitmapTextNode _totalText1;

        protected BitmapTextNode _totalText2;

        protected BitmapTextNode _totalText0;

        /// <summary>
        /// Button whose subscribed price, plan change date and simple texts are searched from it.
        /// </summary>
        protected ButtonNode _standardBuyBtn;

        protected BitmapTextNode _standardBuyBtnSubscribedPriceText;

        protected BitmapTextNode _simpleText2;

        protected BitmapTextNode _standardBuyBtnPlanChangeDate;

        protected BitmapTextNode _standardBuyBtnsimpleText;

        protected Node _tierStates;

        protected BitmapTextNode _multiplierText;

        protected BitmapTextNode _premiumPlanGoldGCardRewardMultiplier;

        protected ButtonNode _closeBtn;

        protected BitmapTextNode _premiumPlanLoyaltyPointsText;

        protected ButtonNode _lCBtn;

        protected BitmapTextNode _premiumPlanXpMultiplier;

        protected BitmapTextNode _loyaltyPointsText5;

        protected BitmapTextNode _premiumPlanMegaBonusWheelMultiplier;

        protected BitmapTextNode _loyaltyPointsText4;

        protected BitmapTextNode _premiumPlanChallengeRewardMultiplier;

        protected BitmapTextNode _loyaltyPointsText3;

        protected BitmapTextNode _premiumPlanTreasureVaultSpeedMultiplier;

        protected BitmapTextNode _loyaltyPointsText2;

        /// <summary>
        /// Button whose five text children below are searched from it.
        /// </summary>
        protected ButtonNode _premiumBuyBtn;

        protected BitmapTextNode _premiumBuyBtnblablabla;

        protected BitmapTextNode _premiumBuyBtnSubscribedPriceText;

        protected BitmapTextNode _premiumBuyBtnPlanChangeDate;

        protected BitmapTextNode _premiumBuyBtnSubscribePriceText;

        protected BitmapTextNode _premiumBuyBtnsimpleText;

        protected BitmapTextNode _loyaltyPointsText1;

        protected BitmapTextNode _loyaltyPointsText0;

        /// <summary>
        /// Each coin buy button is followed by the PriceText searched beneath it.
        /// </summary>
        protected ButtonNode _buyCoinsBtn5;

        protected BitmapTextNode _buyCoinsBtn5PriceText;

        protected ButtonNode _buyCoinsBtn4;

        protected BitmapTextNode _buyCoinsBtn4PriceText;

        protected ButtonNode _buyCoinsBtn3;

        protected BitmapTextNode _buyCoinsBtn3PriceText;

        protected ButtonNode _buyCoinsBtn2;

        protected BitmapTextNode _buyCoinsBtn2PriceText;

        protected ButtonNode _buyCoinsBtn1;

        protected BitmapTextNode _buyCoinsBtn1PriceText;

        protected ButtonNode _buyCoinsBtn0;

        protected BitmapTextNode _buyCoinsBtn0PriceText;

        protected ButtonNode _boostersBtn;

        /// <summary>
        /// Parent of _subscriptionBtn and target of the SubscriptionBtnStates events.
        /// </summary>
        protected Node _subscriptionBtnStates;

        protected ButtonNode _subscriptionBtn;

        protected Node _treasureBoxPlacePopups3;

        protected BitmapTextNode _percentText0;

        protected BitmapTextNode _percentText5;

        protected BitmapTextNode _percentText4;

        protected BitmapTextNode _percentText3;

        protected BitmapTextNode _percentText2;

        protected BitmapTextNode _percentText1;

        protected BitmapTextNode _amountText5;

        protected BitmapTextNode _amountText4;

        protected BitmapTextNode _amountText3;

        protected BitmapTextNode _amountText1;

        protected BitmapTextNode _amountText2;

        protected BitmapTextNode _amountText0;
#pragma warning disable 0067
        /// <summary>
        /// Private, so only code inside this class can attach handlers. OnPPBonusBtnClicked raises
        /// it, and subclasses reach the click by overriding that method instead.
        /// </summary>
        private event Action PPBonusBtnClicked;
#pragma warning restore 0067
#pragma warning disable 0067
        /// <summary>
        /// Private like the other button events in this block. The matching virtual On...Clicked
        /// method is the point where a subclass can react.
        /// </summary>
        private event Action MGAP_btn_5Clicked;
#pragma warning restore 0067
#pragma warning disable 0067
        private event Action MGAP_btn_4Clicked;
#pragma warning restore 0067
#pragma warning disable 0067
        private event Action Turbo_btn_5Clicked;
#pragma warning restore 0067
#pragma warning disable 0067
        private event Action MGAP_btn_3Clicked;
#pragma warning restore 0067
#pragma warning disable 0067
        private event Action Turbo_btn_4Clicked;
#pragma warning restore 0067
#pragma warning disable 0067
        private event Action MGAP_btn_2Clicked;
#pragma warning restore 0067
#pragma warning disable 0067
        private event Action Turbo_btn_3Clicked;
#pragma warning restore 0067
#pragma warning disable 0067
        private event Action MGAP_btn_1Clicked;
#pragma warning restore 0067
#pragma warning disable 0067
        private event Action Turbo_btn_2Clicked;
#pragma warning restore 0067
#pragma warning disable 0067
        private event Action MGAP_btn_0Clicked;
#pragma warning restore 0067
#pragma warning disable 0067
        private event Action Turbo_btn_1Clicked;
#pragma warning restore 0067
#pragma warning disable 0067
        private event Action Turbo_btn_0Clicked;
#pragma warning restore 0067
#pragma warning disable 0067
        private event Action BuyExtraSpins2Clicked;
#pragma warning restore 0067
#pragma warning disable 0067
        private event Action BuyExtraSpins1Clicked;
#pragma warning restore 0067
#pragma warning disable 0067
        private event Action BuyExtraSpins0Clicked;
#pragma warning restore 0067
#pragma warning disable 0067
        private event Action BuyContestBooster2Clicked;
#pragma warning restore 0067
#pragma warning disable 0067
        private event Action BuyContestBooster1Clicked;
#pragma warning restore 0067
#pragma warning disable 0067
        private event Action BuyContestBooster0Clicked;
#pragma warning restore 0067
#pragma warning disable 0067
        private event Action BuyXPBlast2Clicked;
#pragma warning restore 0067
#pragma warning disable 0067
        private event Action BuyXPBlast1Clicked;
#pragma warning restore 0067
#pragma warning disable 0067
        private event Action BuyXPBlast0Clicked;
#pragma warning restore 0067
#pragma warning disable 0067
        private event Action CloseTooltipBtnClicked;
#pragma warning restore 0067
#pragma warning disable 0067
        private event Action BuyCoinsBtn5Clicked;
#pragma warning restore 0067
#pragma warning disable 0067
        private event Action BuyCoinsBtn4Clicked;
#pragma warning restore 0067
#pragma warning disable 0067
        private event Action BuyCoinsBtn3Clicked;
#pragma warning restore 0067
#pragma warning disable 0067
        private event Action BuyCoinsBtn2Clicked;
#pragma warning restore 0067
#pragma warning disable 0067
        private event Action BuyCoinsBtn1Clicked;
#pragma warning restore 0067
#pragma warning disable 0067
        private event Action BuyCoinsBtn0Clicked;
#pragma warning restore 0067

        /// <summary>
        /// Detaches each click handler that InitializeComponent attached, then disposes the base.
        /// The disposing flag is not checked here, so the detaching runs on both paths. Removing
        /// the handlers stops buttons that outlive this wrapper from calling back into it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            // Each detach is guarded by a null check, so Dispose still completes for a field that
            // was never assigned.
            if (_pPBonusBtn != null)
            {
                _pPBonusBtn.Clicked -= OnPPBonusBtnClicked;
            }
            if (_noBtn != null)
            {
                _noBtn.Clicked -= OnNoBtnClicked;
            }
            if (_restoreBtn != null)
            {
                _restoreBtn.Clicked -= OnRestoreBtnClicked;
            }
            if (_mGAP_btn_5 != null)
            {
                _mGAP_btn_5.Clicked -= OnMGAP_btn_5Clicked;
            }
            if (_standardInfoBtn != null)
            {
                _standardInfoBtn.Clicked -= OnStandardInfoBtnClicked;
            }
            if (_policyBtn != null)
            {
                _policyBtn.Clicked -= OnPolicyBtnClicked;
            }
            if (_termsBtn != null)
            {
                _termsBtn.Clicked -= OnTermsBtnClicked;
            }
            if (_premiumInfoBtn != null)
            {
                _premiumInfoBtn.Clicked -= OnPremiumInfoBtnClicked;
            }
            if (_mGAP_btn_4 != null)
            {
                _mGAP_btn_4.Clicked -= OnMGAP_btn_4Clicked;
            }
            if (_turbo_btn_5 != null)
            {
                _turbo_btn_5.Clicked -= OnTurbo_btn_5Clicked;
            }
            if (_mGAP_btn_3 != null)
            {
                _mGAP_btn_3.Clicked -= OnMGAP_btn_3Clicked;
            }
            if (_turbo_btn_4 != null)
            {
                _turbo_btn_4.Clicked -= OnTurbo_btn_4Clicked;
            }
            if (_mGAP_btn_2 != null)
            {
                _mGAP_btn_2.Clicked -= OnMGAP_btn_2Clicked;
            }
            if (_turbo_btn_3 != null)
            {
                _turbo_btn_3.Clicked -= OnTurbo_btn_3Clicked;
            }
            if (_mGAP_btn_1 != null)
            {
                _mGAP_btn_1.Clicked -= OnMGAP_btn_1Clicked;
            }
            if (_turbo_btn_2 != null)
            {
                _turbo_btn_2.Clicked -= OnTurbo_btn_2Clicked;
            }
            if (_mGAP_btn_0 != null)
            {
                _mGAP_btn_0.Clicked -= OnMGAP_btn_0Clicked;
            }
            if (_turbo_btn_1 != null)
            {
                _turbo_btn_1.Clicked -= OnTurbo_btn_1Clicked;
            }
            if (_turbo_btn_0 != null)
            {
                _turbo_btn_0.Clicked -= OnTurbo_btn_0Clicked;
            }
            if (_extraSpinsInfoBtn != null)
            {
                _extraSpinsInfoBtn.Clicked -= OnExtraSpinsInfoBtnClicked;
            }
            if (_buyExtraSpins2 != null)
            {
                _buyExtraSpins2.Clicked -= OnBuyExtraSpins2Clicked;
            }
            if (_buyExtraSpins1 != null)
            {
                _buyExtraSpins1.Clicked -= OnBuyExtraSpins1Clicked;
            }
            if (_buyExtraSpins0 != null)
            {
                _buyExtraSpins0.Clicked -= OnBuyExtraSpins0Clicked;
            }
            if (_contestBoosterInfoBtn != null)
            {
                _contestBoosterInfoBtn.Clicked -= OnContestBoosterInfoBtnClicked;
            }
            if (_buyContestBooster2 != null)
            {
                _buyContestBooster2.Clicked -= OnBuyContestBooster2Clicked;
            }
            if (_buyContestBooster1 != null)
            {
                _buyContestBooster1.Clicked -= OnBuyContestBooster1Clicked;
            }
            if (_buyContestBooster0 != null)
            {
                _buyContestBooster0.Clicked -= OnBuyContestBooster0Clicked;
            }
            if (_xPBlastInfoBtn != null)
            {
                _xPBlastInfoBtn.Clicked -= OnXPBlastInfoBtnClicked;
            }
            if (_buyXPBlast2 != null)
            {
                _buyXPBlast2.Clicked -= OnBuyXPBlast2Clicked;
            }
            if (_buyXPBlast1 != null)
            {
                _buyXPBlast1.Clicked -= OnBuyXPBlast1Clicked;
            }
            if (_buyXPBlast0 != null)
            {
                _buyXPBlast0.Clicked -= OnBuyXPBlast0Clicked;
            }
            if (_closeTooltipBtn != null)
            {
                _closeTooltipBtn.Clicked -= OnCloseTooltipBtnClicked;
            }
            if (_coinsBtn != null)
            {
                _coinsBtn.Clicked -= OnCoinsBtnClicked;
            }
            if (_standardBuyBtn != null)
            {
                _standardBuyBtn.Clicked -= OnStandardBuyBtnClicked;
            }
            if (_closeBtn != null)
            {
                _closeBtn.Clicked -= OnCloseBtnClicked;
            }
            if (_lCBtn != null)
            {
                _lCBtn.Clicked -= OnLCBtnClicked;
            }
            if (_premiumBuyBtn != null)
            {
                _premiumBuyBtn.Clicked -= OnPremiumBuyBtnClicked;
            }
            if (_buyCoinsBtn5 != null)
            {
                _buyCoinsBtn5.Clicked -= OnBuyCoinsBtn5Clicked;
            }
            if (_buyCoinsBtn4 != null)
            {
                _buyCoinsBtn4.Clicked -= OnBuyCoinsBtn4Clicked;
            }
            if (_buyCoinsBtn3 != null)
            {
                _buyCoinsBtn3.Clicked -= OnBuyCoinsBtn3Clicked;
            }
            if (_buyCoinsBtn2 != null)
            {
                _buyCoinsBtn2.Clicked -= OnBuyCoinsBtn2Clicked;
            }
            if (_buyCoinsBtn1 != null)
            {
                _buyCoinsBtn1.Clicked -= OnBuyCoinsBtn1Clicked;
            }
            if (_buyCoinsBtn0 != null)
            {
                _buyCoinsBtn0.Clicked -= OnBuyCoinsBtn0Clicked;
            }
            if (_boostersBtn != null)
            {
                _boostersBtn.Clicked -= OnBoostersBtnClicked;
            }
            if (_subscriptionBtn != null)
            {
                _subscriptionBtn.Clicked -= OnSubscriptionBtnClicked;
            }
            // Runs after all detaching, so no handler of this view remains on a button during base
            // disposal.
            base.Dispose(disposing);
        }

        #endregion
    }
}
