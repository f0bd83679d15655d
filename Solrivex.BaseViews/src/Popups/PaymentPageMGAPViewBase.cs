/*
 * Wraps a ready-made scene subtree for a payment popup and turns each of its clickable controls
 * into a public event with no arguments. The constructor copies the subtree's bounds and adds it
 * as a child. InitializeComponent then finds 45 named controls by breadth-first search, throwing
 * ViewVerificationException at the first one missing, and attaches one virtual handler to each.
 * Every handler logs the click and raises its matching event, so outside code can subscribe and
 * derived classes can override. Dispose detaches all the handlers before base disposal. One static
 * logger carries the trace and info lines for every instance.
 */
using Pulse.Scene;
using Solrivex.Common;
using MetroLog;

namespace Solrivex.BaseViews.Popups
{
    public partial class PaymentPageMGAPViewBase : Node
    {
        /// <summary>
        /// InitializeComponent fills each field from the node whose name is the field name without
        /// the underscore and with a capital first letter, e.g. _pPBonusBtn from "PPBonusBtn".
        /// Renaming a scene node means changing the lookup string as well.
        /// </summary>
        protected ButtonNode _pPBonusBtn;
        protected ButtonNode _noBtn;
        protected ButtonNode _restoreBtn;
        protected ButtonNode _mGAP_btn_5;
        protected ButtonNode _standardInfoBtn;
        protected ButtonNode _policyBtn;
        protected ButtonNode _termsBtn;
        protected ButtonNode _premiumInfoBtn;
        /// <summary>
        /// The MGAP and Turbo fields are declared interleaved, counting down from 5 to 0.
        /// Declaration order has no effect, because lookups and wiring follow InitializeComponent's
        /// own sequence.
        /// </summary>
        protected ButtonNode _mGAP_btn_4;
        protected ButtonNode _turbo_btn_5;
        protected ButtonNode _mGAP_btn_3;
        protected ButtonNode _turbo_btn_4;
        protected ButtonNode _mGAP_btn_2;
        protected ButtonNode _turbo_btn_3;
        protected ButtonNode _mGAP_btn_1;
        protected ButtonNode _turbo_btn_2;
        protected ButtonNode _mGAP_btn_0;
        protected ButtonNode _turbo_btn_1;
        protected ButtonNode _turbo_btn_0;
        /// <summary>
        /// This control is looked up with the CheckBoxNode type argument, not ButtonNode. Its
        /// Clicked event still takes the same parameterless handler shape as the buttons.
        /// </summary>
        protected CheckBoxNode _extraSpinsInfoBtn;
        protected ButtonNode _buyExtraSpins2;
        protected ButtonNode _buyExtraSpins1;
        protected ButtonNode _buyExtraSpins0;
        /// <summary>
        /// A second CheckBoxNode, bound and unhooked the same way as the buttons around it.
        /// </summary>
        protected CheckBoxNode _contestBoosterInfoBtn;
        protected ButtonNode _buyContestBooster2;
        protected ButtonNode _buyContestBooster1;
        protected ButtonNode _buyContestBooster0;
        /// <summary>
        /// The third and last CheckBoxNode in this view, next to its three XPBlast buy buttons.
        /// </summary>
        protected CheckBoxNode _xPBlastInfoBtn;
        protected ButtonNode _buyXPBlast2;
        protected ButtonNode _buyXPBlast1;
        protected ButtonNode _buyXPBlast0;
        protected ButtonNode _closeTooltipBtn;
        protected ButtonNode _coinsBtn;
        protected ButtonNode _standardBuyBtn;
        protected ButtonNode _closeBtn;
        protected ButtonNode _lCBtn;
        protected ButtonNode _premiumBuyBtn;
        /// <summary>
        /// Coin buttons are declared from 5 down to 0, and each is wired to the handler with the
        /// same digit.
        /// </summary>
        protected ButtonNode _buyCoinsBtn5;
        protected ButtonNode _buyCoinsBtn4;
        protected ButtonNode _buyCoinsBtn3;
        protected ButtonNode _buyCoinsBtn2;
        protected ButtonNode _buyCoinsBtn1;
        protected ButtonNode _buyCoinsBtn0;
        protected ButtonNode _boostersBtn;
        protected ButtonNode _subscriptionBtn;
        /// <summary>
        /// Only the matching On...Clicked handler raises each event. Subscribers get no sender and
        /// no argument, so one delegate attached to several events cannot tell which one fired.
        /// </summary>
        public event System.Action PPBonusBtnClicked;
        public event System.Action NoBtnClicked;
        public event System.Action RestoreBtnClicked;
        public event System.Action MGAP_btn_5Clicked;
        public event System.Action StandardInfoBtnClicked;
        public event System.Action PolicyBtnClicked;
        public event System.Action TermsBtnClicked;
        public event System.Action PremiumInfoBtnClicked;
        public event System.Action MGAP_btn_4Clicked;
        public event System.Action Turbo_btn_5Clicked;
        public event System.Action MGAP_btn_3Clicked;
        public event System.Action Turbo_btn_4Clicked;
        public event System.Action MGAP_btn_2Clicked;
        public event System.Action Turbo_btn_3Clicked;
        public event System.Action MGAP_btn_1Clicked;
        public event System.Action Turbo_btn_2Clicked;
        public event System.Action MGAP_btn_0Clicked;
        public event System.Action Turbo_btn_1Clicked;
        public event System.Action Turbo_btn_0Clicked;
        public event System.Action ExtraSpinsInfoBtnClicked;
        public event System.Action BuyExtraSpins2Clicked;
        public event System.Action BuyExtraSpins1Clicked;
        public event System.Action BuyExtraSpins0Clicked;
        public event System.Action ContestBoosterInfoBtnClicked;
        public event System.Action BuyContestBooster2Clicked;
        public event System.Action BuyContestBooster1Clicked;
        public event System.Action BuyContestBooster0Clicked;
        public event System.Action XPBlastInfoBtnClicked;
        public event System.Action BuyXPBlast2Clicked;
        public event System.Action BuyXPBlast1Clicked;
        public event System.Action BuyXPBlast0Clicked;
        public event System.Action CloseTooltipBtnClicked;
        public event System.Action CoinsBtnClicked;
        public event System.Action StandardBuyBtnClicked;
        public event System.Action CloseBtnClicked;
        public event System.Action LCBtnClicked;
        public event System.Action PremiumBuyBtnClicked;
        public event System.Action BuyCoinsBtn5Clicked;
        public event System.Action BuyCoinsBtn4Clicked;
        public event System.Action BuyCoinsBtn3Clicked;
        public event System.Action BuyCoinsBtn2Clicked;
        public event System.Action BuyCoinsBtn1Clicked;
        public event System.Action BuyCoinsBtn0Clicked;
        public event System.Action BoostersBtnClicked;
        /// <summary>
        /// There is one event per control field, 45 in all. Adding a control means adding a field,
        /// a lookup, an event, a handler and a Dispose line.
        /// </summary>
        public event System.Action SubscriptionBtnClicked;

        /// <summary>
        /// Set to the same node that the constructor added as a child, so derived classes can reach
        /// the wrapped subtree directly.
        /// </summary>
        protected Node _root;

        /// <summary>
        /// root must be non-null, because its Game and ContentManager are read in the base
        /// constructor call before the body runs.
        /// </summary>
        public PaymentPageMGAPViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            // The Constructor, OnInitialize, OnDeinitialize and Dispose trace lines show each
            // instance's lifecycle order in the log.
            Log.Trace("Constructor");
            // The wrapper takes the subtree's bounds, so its rectangle matches the layout it
            // holds.
            BoundingRect = root.BoundingRect;
            // The child is added before any lookup. If a lookup then throws, the constructor fails
            // with root already attached to this partly built node.
            AddChild(root);
            // Called last, so fields are bound only after the subtree is under this node. A
            // missing control ends construction with ViewVerificationException, and no instance is
            // returned.
            InitializeComponent(root);
        }

        /// <summary>
        /// All 45 lookups finish before any handler is attached, so a missing control throws while
        /// no Clicked subscription exists yet. The message names the field, e.g. _closeBtn when no
        /// "CloseBtn" node is found.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _pPBonusBtn = _root.BfSearch<ButtonNode>("PPBonusBtn");
            if (_pPBonusBtn == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _pPBonusBtn");
            _noBtn = _root.BfSearch<ButtonNode>("NoBtn");
            if (_noBtn == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _noBtn");
            _restoreBtn = _root.BfSearch<ButtonNode>("RestoreBtn");
            if (_restoreBtn == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _restoreBtn");
            _mGAP_btn_5 = _root.BfSearch<ButtonNode>("MGAP_btn_5");
            if (_mGAP_btn_5 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _mGAP_btn_5");
            _standardInfoBtn = _root.BfSearch<ButtonNode>("StandardInfoBtn");
            if (_standardInfoBtn == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _standardInfoBtn");
            _policyBtn = _root.BfSearch<ButtonNode>("PolicyBtn");
            if (_policyBtn == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _policyBtn");
            _termsBtn = _root.BfSearch<ButtonNode>("TermsBtn");
            if (_termsBtn == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _termsBtn");
            _premiumInfoBtn = _root.BfSearch<ButtonNode>("PremiumInfoBtn");
            if (_premiumInfoBtn == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _premiumInfoBtn");
            _mGAP_btn_4 = _root.BfSearch<ButtonNode>("MGAP_btn_4");
            if (_mGAP_btn_4 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _mGAP_btn_4");
            _turbo_btn_5 = _root.BfSearch<ButtonNode>("Turbo_btn_5");
            if (_turbo_btn_5 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _turbo_btn_5");
            _mGAP_btn_3 = _root.BfSearch<ButtonNode>("MGAP_btn_3");
            if (_mGAP_btn_3 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _mGAP_btn_3");
            _turbo_btn_4 = _root.BfSearch<ButtonNode>("Turbo_btn_4");
            if (_turbo_btn_4 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _turbo_btn_4");
            _mGAP_btn_2 = _root.BfSearch<ButtonNode>("MGAP_btn_2");
            if (_mGAP_btn_2 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _mGAP_btn_2");
            _turbo_btn_3 = _root.BfSearch<ButtonNode>("Turbo_btn_3");
            if (_turbo_btn_3 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _turbo_btn_3");
            _mGAP_btn_1 = _root.BfSearch<ButtonNode>("MGAP_btn_1");
            if (_mGAP_btn_1 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _mGAP_btn_1");
            _turbo_btn_2 = _root.BfSearch<ButtonNode>("Turbo_btn_2");
            if (_turbo_btn_2 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _turbo_btn_2");
            _mGAP_btn_0 = _root.BfSearch<ButtonNode>("MGAP_btn_0");
            if (_mGAP_btn_0 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _mGAP_btn_0");
            _turbo_btn_1 = _root.BfSearch<ButtonNode>("Turbo_btn_1");
            if (_turbo_btn_1 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _turbo_btn_1");
            _turbo_btn_0 = _root.BfSearch<ButtonNode>("Turbo_btn_0");
            if (_turbo_btn_0 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _turbo_btn_0");
            _extraSpinsInfoBtn = _root.BfSearch<CheckBoxNode>("ExtraSpinsInfoBtn");
            if (_extraSpinsInfoBtn == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _extraSpinsInfoBtn");
            _buyExtraSpins2 = _root.BfSearch<ButtonNode>("BuyExtraSpins2");
            if (_buyExtraSpins2 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _buyExtraSpins2");
            _buyExtraSpins1 = _root.BfSearch<ButtonNode>("BuyExtraSpins1");
            if (_buyExtraSpins1 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _buyExtraSpins1");
            _buyExtraSpins0 = _root.BfSearch<ButtonNode>("BuyExtraSpins0");
            if (_buyExtraSpins0 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _buyExtraSpins0");
            _contestBoosterInfoBtn = _root.BfSearch<CheckBoxNode>("ContestBoosterInfoBtn");
            if (_contestBoosterInfoBtn == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _contestBoosterInfoBtn");
            _buyContestBooster2 = _root.BfSearch<ButtonNode>("BuyContestBooster2");
            if (_buyContestBooster2 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _buyContestBooster2");
            _buyContestBooster1 = _root.BfSearch<ButtonNode>("BuyContestBooster1");
            if (_buyContestBooster1 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _buyContestBooster1");
            _buyContestBooster0 = _root.BfSearch<ButtonNode>("BuyContestBooster0");
            if (_buyContestBooster0 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _buyContestBooster0");
            _xPBlastInfoBtn = _root.BfSearch<CheckBoxNode>("XPBlastInfoBtn");
            if (_xPBlastInfoBtn == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _xPBlastInfoBtn");
            _buyXPBlast2 = _root.BfSearch<ButtonNode>("BuyXPBlast2");
            if (_buyXPBlast2 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _buyXPBlast2");
            _buyXPBlast1 = _root.BfSearch<ButtonNode>("BuyXPBlast1");
            if (_buyXPBlast1 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _buyXPBlast1");
            _buyXPBlast0 = _root.BfSearch<ButtonNode>("BuyXPBlast0");
            if (_buyXPBlast0 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _buyXPBlast0");
            _closeTooltipBtn = _root.BfSearch<ButtonNode>("CloseTooltipBtn");
            if (_closeTooltipBtn == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _closeTooltipBtn");
            _coinsBtn = _root.BfSearch<ButtonNode>("CoinsBtn");
            if (_coinsBtn == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _coinsBtn");
            _standardBuyBtn = _root.BfSearch<ButtonNode>("StandardBuyBtn");
            if (_standardBuyBtn == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _standardBuyBtn");
            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _closeBtn");
            _lCBtn = _root.BfSearch<ButtonNode>("LCBtn");
            if (_lCBtn == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _lCBtn");
            _premiumBuyBtn = _root.BfSearch<ButtonNode>("PremiumBuyBtn");
            if (_premiumBuyBtn == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _premiumBuyBtn");
            _buyCoinsBtn5 = _root.BfSearch<ButtonNode>("BuyCoinsBtn5");
            if (_buyCoinsBtn5 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _buyCoinsBtn5");
            _buyCoinsBtn4 = _root.BfSearch<ButtonNode>("BuyCoinsBtn4");
            if (_buyCoinsBtn4 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _buyCoinsBtn4");
            _buyCoinsBtn3 = _root.BfSearch<ButtonNode>("BuyCoinsBtn3");
            if (_buyCoinsBtn3 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _buyCoinsBtn3");
            _buyCoinsBtn2 = _root.BfSearch<ButtonNode>("BuyCoinsBtn2");
            if (_buyCoinsBtn2 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _buyCoinsBtn2");
            _buyCoinsBtn1 = _root.BfSearch<ButtonNode>("BuyCoinsBtn1");
            if (_buyCoinsBtn1 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _buyCoinsBtn1");
            _buyCoinsBtn0 = _root.BfSearch<ButtonNode>("BuyCoinsBtn0");
            if (_buyCoinsBtn0 == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _buyCoinsBtn0");
            _boostersBtn = _root.BfSearch<ButtonNode>("BoostersBtn");
            if (_boostersBtn == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _boostersBtn");
            _subscriptionBtn = _root.BfSearch<ButtonNode>("SubscriptionBtn");
            if (_subscriptionBtn == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _subscriptionBtn");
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

        /// <summary>
        /// Log before calling the base, so the trace entry comes first even if base initialization
        /// throws.
        /// </summary>
        protected override void OnInitialize()
        {
            // Lifecycle lines use Trace, while clicks use Info, so the two kinds of entry can be
            // filtered apart.
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        /// <summary>
        /// Log before calling the base, so the trace entry comes first even if base teardown
        /// throws.
        /// </summary>
        protected override void OnDeinitialize()
        {
            // Deinitialization leaves the click handlers attached. They are removed only in
            // Dispose, so a deinitialized view can still raise events.
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// Every click handler follows the same pattern: log at Info level by name, then raise the
        /// matching event. The null check matters because raising an event with no subscribers
        /// would throw NullReferenceException, so a click nobody listens to only writes the log
        /// line.
        /// </summary>
        protected virtual void OnPPBonusBtnClicked()
        {
            // The Info text matches the event name exactly, so a log line maps straight to a
            // subscription.
            Log.Info("PPBonusBtnClicked");

            // Each event takes no arguments, so subscribers learn which button was pressed only
            // from which event fired.
            if(PPBonusBtnClicked != null) 
                PPBonusBtnClicked();
        }

        /// <summary>
        /// Same pattern as above. The Info message repeats the event name, so log lines can be
        /// matched to subscribers by text.
        /// </summary>
        protected virtual void OnNoBtnClicked()
        {
            Log.Info("NoBtnClicked");

            if(NoBtnClicked != null) 
                NoBtnClicked();
        }

        /// <summary>
        /// An override that does not call the base method skips both the log line and the event for
        /// this button.
        /// </summary>
        protected virtual void OnRestoreBtnClicked()
        {
            Log.Info("RestoreBtnClicked");

            // Raising the event does no restore work itself. Any effect comes from subscribers or
            // from an override.
            if(RestoreBtnClicked != null) 
                RestoreBtnClicked();
        }

        /// <summary>
        /// The numbered MGAP and Turbo handlers differ only by index. Keep each handler paired with
        /// the event of the same index, or one button would raise another's event.
        /// </summary>
        protected virtual void OnMGAP_btn_5Clicked()
        {
            Log.Info("MGAP_btn_5Clicked");

            if(MGAP_btn_5Clicked != null) 
                MGAP_btn_5Clicked();
        }

        protected virtual void OnStandardInfoBtnClicked()
        {
            // The info and buy buttons for the standard and premium options are separate controls
            // with separate events, so showing info never triggers a buy event.
            Log.Info("StandardInfoBtnClicked");

            if(StandardInfoBtnClicked != null) 
                StandardInfoBtnClicked();
        }

        protected virtual void OnPolicyBtnClicked()
        {
            // Policy and terms clicks are only logged and forwarded. Opening any document is left
            // to subscribers.
            Log.Info("PolicyBtnClicked");

            if(PolicyBtnClicked != null) 
                PolicyBtnClicked();
        }

        protected virtual void OnTermsBtnClicked()
        {
            Log.Info("TermsBtnClicked");

            if(TermsBtnClicked != null) 
                TermsBtnClicked();
        }

        protected virtual void OnPremiumInfoBtnClicked()
        {
            Log.Info("PremiumInfoBtnClicked");

            if(PremiumInfoBtnClicked != null) 
                PremiumInfoBtnClicked();
        }

        protected virtual void OnMGAP_btn_4Clicked()
        {
            Log.Info("MGAP_btn_4Clicked");

            if(MGAP_btn_4Clicked != null) 
                MGAP_btn_4Clicked();
        }

        /// <summary>
        /// Turbo buttons run 0 to 5, like the MGAP ones. Each index has its own handler, event and
        /// unsubscription in Dispose.
        /// </summary>
        protected virtual void OnTurbo_btn_5Clicked()
        {
            Log.Info("Turbo_btn_5Clicked");

            if(Turbo_btn_5Clicked != null) 
                Turbo_btn_5Clicked();
        }

        protected virtual void OnMGAP_btn_3Clicked()
        {
            Log.Info("MGAP_btn_3Clicked");

            if(MGAP_btn_3Clicked != null) 
                MGAP_btn_3Clicked();
        }

        protected virtual void OnTurbo_btn_4Clicked()
        {
            // Index 4 of the Turbo series maps only to Turbo_btn_4Clicked. Mixing up digits here
            // would send clicks to the wrong subscriber without any error.
            Log.Info("Turbo_btn_4Clicked");

            if(Turbo_btn_4Clicked != null) 
                Turbo_btn_4Clicked();
        }

        protected virtual void OnMGAP_btn_2Clicked()
        {
            Log.Info("MGAP_btn_2Clicked");

            if(MGAP_btn_2Clicked != null) 
                MGAP_btn_2Clicked();
        }

        protected virtual void OnTurbo_btn_3Clicked()
        {
            Log.Info("Turbo_btn_3Clicked");

            if(Turbo_btn_3Clicked != null) 
                Turbo_btn_3Clicked();
        }

        protected virtual void OnMGAP_btn_1Clicked()
        {
            Log.Info("MGAP_btn_1Clicked");

            if(MGAP_btn_1Clicked != null) 
                MGAP_btn_1Clicked();
        }

        protected virtual void OnTurbo_btn_2Clicked()
        {
            Log.Info("Turbo_btn_2Clicked");

            if(Turbo_btn_2Clicked != null) 
                Turbo_btn_2Clicked();
        }

        protected virtual void OnMGAP_btn_0Clicked()
        {
            Log.Info("MGAP_btn_0Clicked");

            // Index 0 is the lowest of the MGAP series, which runs 0 to 5, six buttons in all.
            if(MGAP_btn_0Clicked != null) 
                MGAP_btn_0Clicked();
        }

        protected virtual void OnTurbo_btn_1Clicked()
        {
            Log.Info("Turbo_btn_1Clicked");

            if(Turbo_btn_1Clicked != null) 
                Turbo_btn_1Clicked();
        }

        protected virtual void OnTurbo_btn_0Clicked()
        {
            Log.Info("Turbo_btn_0Clicked");

            if(Turbo_btn_0Clicked != null) 
                Turbo_btn_0Clicked();
        }

        protected virtual void OnExtraSpinsInfoBtnClicked()
        {
            // The checkbox's checked state is not passed on. An override that needs it must read
            // _extraSpinsInfoBtn itself.
            Log.Info("ExtraSpinsInfoBtnClicked");

            if(ExtraSpinsInfoBtnClicked != null) 
                ExtraSpinsInfoBtnClicked();
        }

        /// <summary>
        /// The ExtraSpins, ContestBooster and XPBlast buy handlers each run 0 to 2. Adding a fourth
        /// tier needs a new handler, event and line in Dispose.
        /// </summary>
        protected virtual void OnBuyExtraSpins2Clicked()
        {
            Log.Info("BuyExtraSpins2Clicked");

            // Tier 2 is handled first in each buy group, mirroring the field order. The order has
            // no effect at run time.
            if(BuyExtraSpins2Clicked != null) 
                BuyExtraSpins2Clicked();
        }

        protected virtual void OnBuyExtraSpins1Clicked()
        {
            Log.Info("BuyExtraSpins1Clicked");

            if(BuyExtraSpins1Clicked != null) 
                BuyExtraSpins1Clicked();
        }

        protected virtual void OnBuyExtraSpins0Clicked()
        {
            Log.Info("BuyExtraSpins0Clicked");

            if(BuyExtraSpins0Clicked != null) 
                BuyExtraSpins0Clicked();
        }

        protected virtual void OnContestBoosterInfoBtnClicked()
        {
            // Like the extra spins one, this CheckBoxNode handler forwards no checked state.
            Log.Info("ContestBoosterInfoBtnClicked");

            if(ContestBoosterInfoBtnClicked != null) 
                ContestBoosterInfoBtnClicked();
        }

        protected virtual void OnBuyContestBooster2Clicked()
        {
            Log.Info("BuyContestBooster2Clicked");

            if(BuyContestBooster2Clicked != null) 
                BuyContestBooster2Clicked();
        }

        protected virtual void OnBuyContestBooster1Clicked()
        {
            Log.Info("BuyContestBooster1Clicked");

            if(BuyContestBooster1Clicked != null) 
                BuyContestBooster1Clicked();
        }

        protected virtual void OnBuyContestBooster0Clicked()
        {
            Log.Info("BuyContestBooster0Clicked");

            if(BuyContestBooster0Clicked != null) 
                BuyContestBooster0Clicked();
        }

        protected virtual void OnXPBlastInfoBtnClicked()
        {
            // The last checkbox handler. All three forward only the fact that a click happened.
            Log.Info("XPBlastInfoBtnClicked");

            if(XPBlastInfoBtnClicked != null) 
                XPBlastInfoBtnClicked();
        }

        protected virtual void OnBuyXPBlast2Clicked()
        {
            Log.Info("BuyXPBlast2Clicked");

            if(BuyXPBlast2Clicked != null) 
                BuyXPBlast2Clicked();
        }

        protected virtual void OnBuyXPBlast1Clicked()
        {
            Log.Info("BuyXPBlast1Clicked");

            if(BuyXPBlast1Clicked != null) 
                BuyXPBlast1Clicked();
        }

        protected virtual void OnBuyXPBlast0Clicked()
        {
            Log.Info("BuyXPBlast0Clicked");

            if(BuyXPBlast0Clicked != null) 
                BuyXPBlast0Clicked();
        }

        /// <summary>
        /// This handler raises its own event. It does not close anything itself.
        /// </summary>
        protected virtual void OnCloseTooltipBtnClicked()
        {
            Log.Info("CloseTooltipBtnClicked");

            // Raising this event has no effect on the view unless a subscriber or an override acts
            // on it.
            if(CloseTooltipBtnClicked != null) 
                CloseTooltipBtnClicked();
        }

        protected virtual void OnCoinsBtnClicked()
        {
            Log.Info("CoinsBtnClicked");

            if(CoinsBtnClicked != null) 
                CoinsBtnClicked();
        }

        protected virtual void OnStandardBuyBtnClicked()
        {
            Log.Info("StandardBuyBtnClicked");

            if(StandardBuyBtnClicked != null) 
                StandardBuyBtnClicked();
        }

        protected virtual void OnCloseBtnClicked()
        {
            // Raising CloseBtnClicked neither hides nor disposes this view. Whoever handles the
            // event decides what closing means.
            Log.Info("CloseBtnClicked");

            if(CloseBtnClicked != null) 
                CloseBtnClicked();
        }

        protected virtual void OnLCBtnClicked()
        {
            // Logged and raised under the field's own name, with the same pattern as every other
            // handler.
            Log.Info("LCBtnClicked");

            if(LCBtnClicked != null) 
                LCBtnClicked();
        }

        protected virtual void OnPremiumBuyBtnClicked()
        {
            Log.Info("PremiumBuyBtnClicked");

            if(PremiumBuyBtnClicked != null) 
                PremiumBuyBtnClicked();
        }

        /// <summary>
        /// Coin tiers run 0 to 5. Each handler must stay matched to its own event.
        /// </summary>
        protected virtual void OnBuyCoinsBtn5Clicked()
        {
            Log.Info("BuyCoinsBtn5Clicked");

            // The highest coin index. Its handler is independent of the other five, so each can be
            // overridden on its own.
            if(BuyCoinsBtn5Clicked != null) 
                BuyCoinsBtn5Clicked();
        }

        protected virtual void OnBuyCoinsBtn4Clicked()
        {
            Log.Info("BuyCoinsBtn4Clicked");

            if(BuyCoinsBtn4Clicked != null) 
                BuyCoinsBtn4Clicked();
        }

        protected virtual void OnBuyCoinsBtn3Clicked()
        {
            Log.Info("BuyCoinsBtn3Clicked");

            if(BuyCoinsBtn3Clicked != null) 
                BuyCoinsBtn3Clicked();
        }

        protected virtual void OnBuyCoinsBtn2Clicked()
        {
            Log.Info("BuyCoinsBtn2Clicked");

            if(BuyCoinsBtn2Clicked != null) 
                BuyCoinsBtn2Clicked();
        }

        protected virtual void OnBuyCoinsBtn1Clicked()
        {
            Log.Info("BuyCoinsBtn1Clicked");

            if(BuyCoinsBtn1Clicked != null) 
                BuyCoinsBtn1Clicked();
        }

        protected virtual void OnBuyCoinsBtn0Clicked()
        {
            Log.Info("BuyCoinsBtn0Clicked");

            // Index 0 completes the coin series, with six handlers for six buttons.
            if(BuyCoinsBtn0Clicked != null) 
                BuyCoinsBtn0Clicked();
        }

        protected virtual void OnBoostersBtnClicked()
        {
            Log.Info("BoostersBtnClicked");

            // The boosters button only raises its event. The booster buy buttons above have their
            // own handlers.
            if(BoostersBtnClicked != null) 
                BoostersBtnClicked();
        }

        protected virtual void OnSubscriptionBtnClicked()
        {
            Log.Info("SubscriptionBtnClicked");

            // The last handler attached in InitializeComponent, and also the last one removed in
            // Dispose.
            if(SubscriptionBtnClicked != null) 
                SubscriptionBtnClicked();
        }

        /// <summary>
        /// Unhook every button's Clicked handler before the base disposes, so a button that
        /// outlives this view cannot call back into it or keep it reachable through the delegate.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Trace comes before any unhooking, so the log records that disposal started even if a
            // later step throws.
            Log.Trace("Dispose");

            // The null checks cover buttons that were never bound. With -= a handler that was
            // never added is a no-op, but a null field would throw.
            if(_pPBonusBtn != null)
                _pPBonusBtn.Clicked -= OnPPBonusBtnClicked;

            // Every handler method above must have a line here. If one is left out, that handler
            // stays attached after disposal.
            if(_noBtn != null)
                _noBtn.Clicked -= OnNoBtnClicked;

            // Each removal must name the same method that was added. Removing a different method
            // leaves the original attached and raises no error.
            if(_restoreBtn != null)
                _restoreBtn.Clicked -= OnRestoreBtnClicked;

            // This block runs whether disposing is true or false, so it also runs on a finalizer
            // path.
            if(_mGAP_btn_5 != null)
                _mGAP_btn_5.Clicked -= OnMGAP_btn_5Clicked;

            // Unhooking order has no effect, because each removal touches only its own button's
            // Clicked delegate list.
            if(_standardInfoBtn != null)
                _standardInfoBtn.Clicked -= OnStandardInfoBtnClicked;

            if(_policyBtn != null)
                _policyBtn.Clicked -= OnPolicyBtnClicked;

            if(_termsBtn != null)
                _termsBtn.Clicked -= OnTermsBtnClicked;

            if(_premiumInfoBtn != null)
                _premiumInfoBtn.Clicked -= OnPremiumInfoBtnClicked;

            if(_mGAP_btn_4 != null)
                _mGAP_btn_4.Clicked -= OnMGAP_btn_4Clicked;

            if(_turbo_btn_5 != null)
                _turbo_btn_5.Clicked -= OnTurbo_btn_5Clicked;

            if(_mGAP_btn_3 != null)
                _mGAP_btn_3.Clicked -= OnMGAP_btn_3Clicked;

            if(_turbo_btn_4 != null)
                _turbo_btn_4.Clicked -= OnTurbo_btn_4Clicked;

            if(_mGAP_btn_2 != null)
                _mGAP_btn_2.Clicked -= OnMGAP_btn_2Clicked;

            if(_turbo_btn_3 != null)
                _turbo_btn_3.Clicked -= OnTurbo_btn_3Clicked;

            if(_mGAP_btn_1 != null)
                _mGAP_btn_1.Clicked -= OnMGAP_btn_1Clicked;

            if(_turbo_btn_2 != null)
                _turbo_btn_2.Clicked -= OnTurbo_btn_2Clicked;

            if(_mGAP_btn_0 != null)
                _mGAP_btn_0.Clicked -= OnMGAP_btn_0Clicked;

            if(_turbo_btn_1 != null)
                _turbo_btn_1.Clicked -= OnTurbo_btn_1Clicked;

            if(_turbo_btn_0 != null)
                _turbo_btn_0.Clicked -= OnTurbo_btn_0Clicked;

            // Checkbox controls are unhooked exactly like buttons, through their Clicked event.
            if(_extraSpinsInfoBtn != null)
                _extraSpinsInfoBtn.Clicked -= OnExtraSpinsInfoBtnClicked;

            if(_buyExtraSpins2 != null)
                _buyExtraSpins2.Clicked -= OnBuyExtraSpins2Clicked;

            if(_buyExtraSpins1 != null)
                _buyExtraSpins1.Clicked -= OnBuyExtraSpins1Clicked;

            if(_buyExtraSpins0 != null)
                _buyExtraSpins0.Clicked -= OnBuyExtraSpins0Clicked;

            if(_contestBoosterInfoBtn != null)
                _contestBoosterInfoBtn.Clicked -= OnContestBoosterInfoBtnClicked;

            if(_buyContestBooster2 != null)
                _buyContestBooster2.Clicked -= OnBuyContestBooster2Clicked;

            if(_buyContestBooster1 != null)
                _buyContestBooster1.Clicked -= OnBuyContestBooster1Clicked;

            if(_buyContestBooster0 != null)
                _buyContestBooster0.Clicked -= OnBuyContestBooster0Clicked;

            if(_xPBlastInfoBtn != null)
                _xPBlastInfoBtn.Clicked -= OnXPBlastInfoBtnClicked;

            if(_buyXPBlast2 != null)
                _buyXPBlast2.Clicked -= OnBuyXPBlast2Clicked;

            if(_buyXPBlast1 != null)
                _buyXPBlast1.Clicked -= OnBuyXPBlast1Clicked;

            if(_buyXPBlast0 != null)
                _buyXPBlast0.Clicked -= OnBuyXPBlast0Clicked;

            if(_closeTooltipBtn != null)
                _closeTooltipBtn.Clicked -= OnCloseTooltipBtnClicked;

            if(_coinsBtn != null)
                _coinsBtn.Clicked -= OnCoinsBtnClicked;

            if(_standardBuyBtn != null)
                _standardBuyBtn.Clicked -= OnStandardBuyBtnClicked;

            // After this line, pressing close cannot reach OnCloseBtnClicked on this instance.
            if(_closeBtn != null)
                _closeBtn.Clicked -= OnCloseBtnClicked;

            if(_lCBtn != null)
                _lCBtn.Clicked -= OnLCBtnClicked;

            if(_premiumBuyBtn != null)
                _premiumBuyBtn.Clicked -= OnPremiumBuyBtnClicked;

            if(_buyCoinsBtn5 != null)
                _buyCoinsBtn5.Clicked -= OnBuyCoinsBtn5Clicked;

            if(_buyCoinsBtn4 != null)
                _buyCoinsBtn4.Clicked -= OnBuyCoinsBtn4Clicked;

            if(_buyCoinsBtn3 != null)
                _buyCoinsBtn3.Clicked -= OnBuyCoinsBtn3Clicked;

            if(_buyCoinsBtn2 != null)
                _buyCoinsBtn2.Clicked -= OnBuyCoinsBtn2Clicked;

            if(_buyCoinsBtn1 != null)
                _buyCoinsBtn1.Clicked -= OnBuyCoinsBtn1Clicked;

            // Coin buttons are unhooked from 5 down to 0, mirroring their declaration order.
            if(_buyCoinsBtn0 != null)
                _buyCoinsBtn0.Clicked -= OnBuyCoinsBtn0Clicked;

            if(_boostersBtn != null)
                _boostersBtn.Clicked -= OnBoostersBtnClicked;

            // This is the 45th and final removal, matching the 45 subscriptions made in
            // InitializeComponent.
            if(_subscriptionBtn != null)
                _subscriptionBtn.Clicked -= OnSubscriptionBtnClicked;


            // Call the base last, after all unhooking, so base cleanup never runs while the
            // handlers are still attached.
            base.Dispose(disposing);
        }

        /// <summary>
        /// The type initializer runs before the first use of the type. This guarantees Log is set
        /// before any instance method logs.
        /// </summary>
        static PaymentPageMGAPViewBase()
        {
            // The logger name is the class name as a literal, so renaming the class does not
            // rename its log source.
            Log = LogManagerFactory.DefaultLogManager.GetLogger("PaymentPageMGAPViewBase");
        }

        /// <summary>
        /// One logger is shared by all instances of this view.
        /// </summary>
        private static readonly ILogger Log;
    }
}
