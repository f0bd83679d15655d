/*
 * Wraps a scene subtree that has already been loaded as a view object, exposing its named
 * descendants as typed fields and turning button clicks into public C# events. The constructor
 * adds the given root as a child, then InitializeComponent finds each descendant with BfSearch,
 * starting from its parent field. It throws ViewVerificationException at the first node it cannot
 * find, before any click handler is attached. Each of the eight buttons' Clicked events reaches a
 * protected virtual handler, which logs and raises the matching public event; Dispose detaches
 * those same eight handlers. The remaining public methods send fixed string events to the state
 * machines of ten nodes.
 */
using System;
using MetroLog;

using Solrivex.Common.View;
using Pulse;
using Pulse.Events;
using Pulse.Scene;

#pragma warning disable 612
#pragma warning disable 1591

namespace Solrivex.FeaturePlugins.RubyRush.BaseViews
{
    public class RubyRushViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// Holds the root passed to the constructor. Every other lookup starts beneath it through
        /// _modes, and SceneRoot returns it unchanged.
        /// </summary>
        protected Pulse.Scene.Node _root;
        /// <summary>
        /// Parent for all other lookups. Modes_rewards, Modes_missions and Modes_empry send their
        /// strings to this node's state machine, so it has to be found before anything else.
        /// </summary>
        protected Pulse.Scene.Node _modes;
        /// <summary>
        /// Target of the fly, winAnim, sound_bg and btn sound events. No child of this node is read
        /// into a field.
        /// </summary>
        protected Pulse.Scene.Node _soundStates;
        /// <summary>
        /// Searched for loyaltyTxt, amount and buyBtn. It is also the node whose state machine
        /// receives both hotDealController events.
        /// </summary>
        protected Pulse.Scene.Node _salePanel;
        protected Pulse.Scene.BitmapTextNode _loyaltyTxt;
        protected Pulse.Scene.BitmapTextNode _amount;
        /// <summary>
        /// One of the eight buttons whose Clicked is forwarded to a public event. Its child
        /// priceTxt is searched from this button, so the button has to be found first.
        /// </summary>
        protected Pulse.Scene.ButtonNode _buyBtn;
        protected Pulse.Scene.BitmapTextNode _priceTxt;
        protected Pulse.Scene.Node _pageIndicatorPlace;
        /// <summary>
        /// item_2, item_1 and item_0 each get the same four lookups: missionText, diamondText,
        /// taskProgress and taskProgressText. Each set is searched from its own item node, and the
        /// field names carry the item prefix to keep the three sets apart.
        /// </summary>
        protected Pulse.Scene.Node _item_2;
        protected Pulse.Scene.MultilineBitmapTextNode _item_2missionText;
        protected Pulse.Scene.BitmapTextNode _item_2diamondText;
        protected Pulse.Scene.ProgressBarNode _item_2taskProgress;
        /// <summary>
        /// Searched from _item_2taskProgress rather than from _item_2, so the text node has to sit
        /// under the progress bar for the lookup chain to match.
        /// </summary>
        protected Pulse.Scene.BitmapTextNode _item_2taskProgresstaskProgressText;
        protected Pulse.Scene.ButtonNode _infoBtn;
        protected Pulse.Scene.Node _item_1;
        protected Pulse.Scene.MultilineBitmapTextNode _item_1missionText;
        protected Pulse.Scene.BitmapTextNode _item_1diamondText;
        protected Pulse.Scene.ProgressBarNode _item_1taskProgress;
        protected Pulse.Scene.BitmapTextNode _item_1taskProgresstaskProgressText;
        protected Pulse.Scene.ButtonNode _closeBtn;
        protected Pulse.Scene.Node _item_0;
        protected Pulse.Scene.MultilineBitmapTextNode _item_0missionText;
        protected Pulse.Scene.BitmapTextNode _item_0diamondText;
        protected Pulse.Scene.ProgressBarNode _item_0taskProgress;
        protected Pulse.Scene.BitmapTextNode _item_0taskProgresstaskProgressText;
        protected Pulse.Scene.ButtonNode _arrowRight;
        protected Pulse.Scene.ButtonNode _arrowLeft;
        /// <summary>
        /// Holds btnBuyPass, which in turn holds pricePassText. The three lookups run in that
        /// chained order, each starting from the field found just before it.
        /// </summary>
        protected Pulse.Scene.Node _buyPassStates;
        protected Pulse.Scene.ButtonNode _btnBuyPass;
        protected Pulse.Scene.BitmapTextNode _pricePassText;
        /// <summary>
        /// Both _timerStates and _refreshingTimerStates have a child named timerText. Each search
        /// starts at its own parent, and the two text fields are kept apart only by their prefixes.
        /// </summary>
        protected Pulse.Scene.Node _timerStates;
        protected Pulse.Scene.BitmapTextNode _timerStatestimerText;
        /// <summary>
        /// A progress bar that also acts as a parent: valueLevel and valueProgress are searched
        /// beneath it.
        /// </summary>
        protected Pulse.Scene.ProgressBarNode _rubyProgress;
        protected Pulse.Scene.BitmapTextNode _valueLevel;
        protected Pulse.Scene.BitmapTextNode _valueProgress;
        protected Pulse.Scene.ButtonNode _rewardsBtn;
        protected Pulse.Scene.ButtonNode _missionsBtn;
        protected Pulse.Scene.Node _refreshingTimerStates;
        protected Pulse.Scene.BitmapTextNode _refreshingTimerStatestimerText;
        /// <summary>
        /// The last lookup in InitializeComponent. No button wiring or state event uses it; it is
        /// only exposed through ContentHolder.
        /// </summary>
        protected Pulse.Scene.Node _contentHolder;

        /// <summary>
        /// Child 'root'
        /// </summary>
        public Pulse.Scene.Node SceneRoot { get { return _root; } }
        /// <summary>
        /// Child 'Modes'
        /// </summary>
        public Pulse.Scene.Node Modes { get { return _modes; } }
        /// <summary>
        /// Child 'soundStates', Node in Modes
        /// </summary>
        public Pulse.Scene.Node SoundStates { get { return _soundStates; } }
        /// <summary>
        /// Child 'salePanel', Node in Modes
        /// </summary>
        public Pulse.Scene.Node SalePanel { get { return _salePanel; } }
        /// <summary>
        /// Child 'loyaltyTxt', BitmapTextNode in salePanel
        /// </summary>
        public Pulse.Scene.BitmapTextNode LoyaltyTxt { get { return _loyaltyTxt; } }
        /// <summary>
        /// Child 'amount', BitmapTextNode in salePanel
        /// </summary>
        public Pulse.Scene.BitmapTextNode Amount { get { return _amount; } }
        /// <summary>
        /// Child 'buyBtn', ButtonNode in salePanel
        /// </summary>
        public Pulse.Scene.ButtonNode BuyBtn { get { return _buyBtn; } }
        /// <summary>
        /// Child 'priceTxt', BitmapTextNode in buyBtn
        /// </summary>
        public Pulse.Scene.BitmapTextNode PriceTxt { get { return _priceTxt; } }
        /// <summary>
        /// Child 'PageIndicatorPlace', Node in Modes
        /// </summary>
        public Pulse.Scene.Node PageIndicatorPlace { get { return _pageIndicatorPlace; } }
        /// <summary>
        /// Child 'item_2', Node in Modes
        /// </summary>
        public Pulse.Scene.Node Item_2 { get { return _item_2; } }
        /// <summary>
        /// Child 'missionText', MultilineBitmapTextNode in item_2
        /// </summary>
        public Pulse.Scene.MultilineBitmapTextNode Item_2missionText { get { return _item_2missionText; } }
        /// <summary>
        /// Child 'diamondText', BitmapTextNode in item_2
        /// </summary>
        public Pulse.Scene.BitmapTextNode Item_2diamondText { get { return _item_2diamondText; } }
        /// <summary>
        /// Child 'taskProgress', ProgressBarNode in item_2
        /// </summary>
        public Pulse.Scene.ProgressBarNode Item_2taskProgress { get { return _item_2taskProgress; } }
        /// <summary>
        /// Child 'taskProgressText', BitmapTextNode in taskProgress
        /// </summary>
        public Pulse.Scene.BitmapTextNode Item_2taskProgresstaskProgressText { get { return _item_2taskProgresstaskProgressText; } }
        /// <summary>
        /// Child 'infoBtn', ButtonNode in Modes
        /// </summary>
        public Pulse.Scene.ButtonNode InfoBtn { get { return _infoBtn; } }
        /// <summary>
        /// Child 'item_1', Node in Modes
        /// </summary>
        public Pulse.Scene.Node Item_1 { get { return _item_1; } }
        /// <summary>
        /// Child 'missionText', MultilineBitmapTextNode in item_1
        /// </summary>
        public Pulse.Scene.MultilineBitmapTextNode Item_1missionText { get { return _item_1missionText; } }
        /// <summary>
        /// Child 'diamondText', BitmapTextNode in item_1
        /// </summary>
        public Pulse.Scene.BitmapTextNode Item_1diamondText { get { return _item_1diamondText; } }
        /// <summary>
        /// Child 'taskProgress', ProgressBarNode in item_1
        /// </summary>
        public Pulse.Scene.ProgressBarNode Item_1taskProgress { get { return _item_1taskProgress; } }
        /// <summary>
        /// Child 'taskProgressText', BitmapTextNode in taskProgress
        /// </summary>
        public Pulse.Scene.BitmapTextNode Item_1taskProgresstaskProgressText { get { return _item_1taskProgresstaskProgressText; } }
        /// <summary>
        /// Child 'closeBtn', ButtonNode in Modes
        /// </summary>
        public Pulse.Scene.ButtonNode CloseBtn { get { return _closeBtn; } }
        /// <summary>
        /// Child 'item_0', Node in Modes
        /// </summary>
        public Pulse.Scene.Node Item_0 { get { return _item_0; } }
        /// <summary>
        /// Child 'missionText', MultilineBitmapTextNode in item_0
        /// </summary>
        public Pulse.Scene.MultilineBitmapTextNode Item_0missionText { get { return _item_0missionText; } }
        /// <summary>
        /// Child 'diamondText', BitmapTextNode in item_0
        /// </summary>
        public Pulse.Scene.BitmapTextNode Item_0diamondText { get { return _item_0diamondText; } }
        /// <summary>
        /// Child 'taskProgress', ProgressBarNode in item_0
        /// </summary>
        public Pulse.Scene.ProgressBarNode Item_0taskProgress { get { return _item_0taskProgress; } }
        /// <summary>
        /// Child 'taskProgressText', BitmapTextNode in taskProgress
        /// </summary>
        public Pulse.Scene.BitmapTextNode Item_0taskProgresstaskProgressText { get { return _item_0taskProgresstaskProgressText; } }
        /// <summary>
        /// Child 'arrowRight', ButtonNode in Modes
        /// </summary>
        public Pulse.Scene.ButtonNode ArrowRight { get { return _arrowRight; } }
        /// <summary>
        /// Child 'arrowLeft', ButtonNode in Modes
        /// </summary>
        public Pulse.Scene.ButtonNode ArrowLeft { get { return _arrowLeft; } }
        /// <summary>
        /// Child 'buyPassStates', Node in Modes
        /// </summary>
        public Pulse.Scene.Node BuyPassStates { get { return _buyPassStates; } }
        /// <summary>
        /// Child 'btnBuyPass', ButtonNode in buyPassStates
        /// </summary>
        public Pulse.Scene.ButtonNode BtnBuyPass { get { return _btnBuyPass; } }
        /// <summary>
        /// Child 'pricePassText', BitmapTextNode in btnBuyPass
        /// </summary>
        public Pulse.Scene.BitmapTextNode PricePassText { get { return _pricePassText; } }
        /// <summary>
        /// Child 'timerStates', Node in Modes
        /// </summary>
        public Pulse.Scene.Node TimerStates { get { return _timerStates; } }
        /// <summary>
        /// Child 'timerText', BitmapTextNode in timerStates
        /// </summary>
        public Pulse.Scene.BitmapTextNode TimerStatestimerText { get { return _timerStatestimerText; } }
        /// <summary>
        /// Child 'rubyProgress', ProgressBarNode in Modes
        /// </summary>
        public Pulse.Scene.ProgressBarNode RubyProgress { get { return _rubyProgress; } }
        /// <summary>
        /// Child 'valueLevel', BitmapTextNode in rubyProgress
        /// </summary>
        public Pulse.Scene.BitmapTextNode ValueLevel { get { return _valueLevel; } }
        /// <summary>
        /// Child 'valueProgress', BitmapTextNode in rubyProgress
        /// </summary>
        public Pulse.Scene.BitmapTextNode ValueProgress { get { return _valueProgress; } }
        /// <summary>
        /// Child 'rewardsBtn', ButtonNode in Modes
        /// </summary>
        public Pulse.Scene.ButtonNode RewardsBtn { get { return _rewardsBtn; } }
        /// <summary>
        /// Child 'missionsBtn', ButtonNode in Modes
        /// </summary>
        public Pulse.Scene.ButtonNode MissionsBtn { get { return _missionsBtn; } }
        /// <summary>
        /// Child 'refreshingTimerStates', Node in Modes
        /// </summary>
        public Pulse.Scene.Node RefreshingTimerStates { get { return _refreshingTimerStates; } }
        /// <summary>
        /// Child 'timerText', BitmapTextNode in refreshingTimerStates
        /// </summary>
        public Pulse.Scene.BitmapTextNode RefreshingTimerStatestimerText { get { return _refreshingTimerStatestimerText; } }
        /// <summary>
        /// Child 'contentHolder', Node in Modes
        /// </summary>
        public Pulse.Scene.Node ContentHolder { get { return _contentHolder; } }
        /// <summary>
        /// Static, so one logger named RubyRushViewBase serves every instance. The constructor,
        /// lifecycle and Dispose log at Trace; state events and clicks log at Info.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("RubyRushViewBase");

        /// <summary>
        /// These public events are null until something subscribes. Each On...Clicked handler
        /// checks for null before invoking, so a click with no subscriber only writes a log line.
        /// </summary>
        public event System.Action buyBtnClicked;
        public event System.Action infoBtnClicked;
        public event System.Action closeBtnClicked;
        public event System.Action arrowRightClicked;
        public event System.Action arrowLeftClicked;
        public event System.Action btnBuyPassClicked;
        public event System.Action rewardsBtnClicked;
        public event System.Action missionsBtnClicked;
        /// <summary>
        /// root must not be null, because root.Game and root.ContentManager are read for the base
        /// call before the body runs. The view is therefore built on the same Game and
        /// ContentManager as the subtree it wraps.
        /// </summary>
        public RubyRushViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            // Copying the rect makes the wrapper report the same bounds as the content it holds.
            BoundingRect = root.BoundingRect;
            // The subtree becomes a child of this view before any lookup runs. If
            // InitializeComponent throws, the constructor fails with root already attached as a
            // child.
            AddChild(root);

            // Resolves every field and then wires the eight Clicked handlers. Wiring follows the
            // last lookup, so a missing node stops construction with ViewVerificationException
            // before any handler is attached.
            InitializeComponent(root);
        }

        protected override void OnInitialize()
        {
            // Only traces and defers to base. A subclass override that skips base.OnInitialize
            // also skips this trace and the Node behaviour beneath it.
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        protected override void OnDeinitialize()
        {
            // Mirrors OnInitialize: it traces, then hands over to the Node base. Button handlers
            // are not removed here; that happens only in Dispose.
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        //=================
        // Private methods
        //=================

        private void InitializeComponent(Pulse.Scene.Node root)
        {

            _root = root;
            _modes = _root.BfSearch<Pulse.Scene.Node>("Modes");
            if(_modes == null) throw new ViewVerificationException("Can not find field _modes");
            _soundStates = _modes.BfSearch<Pulse.Scene.Node>("soundStates");
            if(_soundStates == null) throw new ViewVerificationException("Can not find field _soundStates");
            _salePanel = _modes.BfSearch<Pulse.Scene.Node>("salePanel");
            if(_salePanel == null) throw new ViewVerificationException("Can not find field _salePanel");
            _loyaltyTxt = _salePanel.BfSearch<Pulse.Scene.BitmapTextNode>("loyaltyTxt");
            if(_loyaltyTxt == null) throw new ViewVerificationException("Can not find field _loyaltyTxt");
            _amount = _salePanel.BfSearch<Pulse.Scene.BitmapTextNode>("amount");
            if(_amount == null) throw new ViewVerificationException("Can not find field _amount");
            _buyBtn = _salePanel.BfSearch<Pulse.Scene.ButtonNode>("buyBtn");
            if(_buyBtn == null) throw new ViewVerificationException("Can not find field _buyBtn");
            _priceTxt = _buyBtn.BfSearch<Pulse.Scene.BitmapTextNode>("priceTxt");
            if(_priceTxt == null) throw new ViewVerificationException("Can not find field _priceTxt");
            _pageIndicatorPlace = _modes.BfSearch<Pulse.Scene.Node>("PageIndicatorPlace");
            if(_pageIndicatorPlace == null) throw new ViewVerificationException("Can not find field _pageIndicatorPlace");
            _item_2 = _modes.BfSearch<Pulse.Scene.Node>("item_2");
            if(_item_2 == null) throw new ViewVerificationException("Can not find field _item_2");
            _item_2missionText = _item_2.BfSearch<Pulse.Scene.MultilineBitmapTextNode>("missionText");
            if(_item_2missionText == null) throw new ViewVerificationException("Can not find field _item_2missionText");
            _item_2diamondText = _item_2.BfSearch<Pulse.Scene.BitmapTextNode>("diamondText");
            if(_item_2diamondText == null) throw new ViewVerificationException("Can not find field _item_2diamondText");
            _item_2taskProgress = _item_2.BfSearch<Pulse.Scene.ProgressBarNode>("taskProgress");
            if(_item_2taskProgress == null) throw new ViewVerificationException("Can not find field _item_2taskProgress");
            _item_2taskProgresstaskProgressText = _item_2taskProgress.BfSearch<Pulse.Scene.BitmapTextNode>("taskProgressText");
            if(_item_2taskProgresstaskProgressText == null) throw new ViewVerificationException("Can not find field _item_2taskProgresstaskProgressText");
            _infoBtn = _modes.BfSearch<Pulse.Scene.ButtonNode>("infoBtn");
            if(_infoBtn == null) throw new ViewVerificationException("Can not find field _infoBtn");
            _item_1 = _modes.BfSearch<Pulse.Scene.Node>("item_1");
            if(_item_1 == null) throw new ViewVerificationException("Can not find field _item_1");
            _item_1missionText = _item_1.BfSearch<Pulse.Scene.MultilineBitmapTextNode>("missionText");
            if(_item_1missionText == null) throw new ViewVerificationException("Can not find field _item_1missionText");
            _item_1diamondText = _item_1.BfSearch<Pulse.Scene.BitmapTextNode>("diamondText");
            if(_item_1diamondText == null) throw new ViewVerificationException("Can not find field _item_1diamondText");
            _item_1taskProgress = _item_1.BfSearch<Pulse.Scene.ProgressBarNode>("taskProgress");
            if(_item_1taskProgress == null) throw new ViewVerificationException("Can not find field _item_1taskProgress");
            _item_1taskProgresstaskProgressText = _item_1taskProgress.BfSearch<Pulse.Scene.BitmapTextNode>("taskProgressText");
            if(_item_1taskProgresstaskProgressText == null) throw new ViewVerificationException("Can not find field _item_1taskProgresstaskProgressText");
            _closeBtn = _modes.BfSearch<Pulse.Scene.ButtonNode>("closeBtn");
            if(_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
            _item_0 = _modes.BfSearch<Pulse.Scene.Node>("item_0");
            if(_item_0 == null) throw new ViewVerificationException("Can not find field _item_0");
            _item_0missionText = _item_0.BfSearch<Pulse.Scene.MultilineBitmapTextNode>("missionText");
            if(_item_0missionText == null) throw new ViewVerificationException("Can not find field _item_0missionText");
            _item_0diamondText = _item_0.BfSearch<Pulse.Scene.BitmapTextNode>("diamondText");
            if(_item_0diamondText == null) throw new ViewVerificationException("Can not find field _item_0diamondText");
            _item_0taskProgress = _item_0.BfSearch<Pulse.Scene.ProgressBarNode>("taskProgress");
            if(_item_0taskProgress == null) throw new ViewVerificationException("Can not find field _item_0taskProgress");
            _item_0taskProgresstaskProgressText = _item_0taskProgress.BfSearch<Pulse.Scene.BitmapTextNode>("taskProgressText");
            if(_item_0taskProgresstaskProgressText == null) throw new ViewVerificationException("Can not find field _item_0taskProgresstaskProgressText");
            _arrowRight = _modes.BfSearch<Pulse.Scene.ButtonNode>("arrowRight");
            if(_arrowRight == null) throw new ViewVerificationException("Can not find field _arrowRight");
            _arrowLeft = _modes.BfSearch<Pulse.Scene.ButtonNode>("arrowLeft");
            if(_arrowLeft == null) throw new ViewVerificationException("Can not find field _arrowLeft");
            _buyPassStates = _modes.BfSearch<Pulse.Scene.Node>("buyPassStates");
            if(_buyPassStates == null) throw new ViewVerificationException("Can not find field _buyPassStates");
            _btnBuyPass = _buyPassStates.BfSearch<Pulse.Scene.ButtonNode>("btnBuyPass");
            if(_btnBuyPass == null) throw new ViewVerificationException("Can not find field _btnBuyPass");
            _pricePassText = _btnBuyPass.BfSearch<Pulse.Scene.BitmapTextNode>("pricePassText");
            if(_pricePassText == null) throw new ViewVerificationException("Can not find field _pricePassText");
            _timerStates = _modes.BfSearch<Pulse.Scene.Node>("timerStates");
            if(_timerStates == null) throw new ViewVerificationException("Can not find field _timerStates");
            _timerStatestimerText = _timerStates.BfSearch<Pulse.Scene.BitmapTextNode>("timerText");
            if(_timerStatestimerText == null) throw new ViewVerificationException("Can not find field _timerStatestimerText");
            _rubyProgress = _modes.BfSearch<Pulse.Scene.ProgressBarNode>("rubyProgress");
            if(_rubyProgress == null) throw new ViewVerificationException("Can not find field _rubyProgress");
            _valueLevel = _rubyProgress.BfSearch<Pulse.Scene.BitmapTextNode>("valueLevel");
            if(_valueLevel == null) throw new ViewVerificationException("Can not find field _valueLevel");
            _valueProgress = _rubyProgress.BfSearch<Pulse.Scene.BitmapTextNode>("valueProgress");
            if(_valueProgress == null) throw new ViewVerificationException("Can not find field _valueProgress");
            _rewardsBtn = _modes.BfSearch<Pulse.Scene.ButtonNode>("rewardsBtn");
            if(_rewardsBtn == null) throw new ViewVerificationException("Can not find field _rewardsBtn");
            _missionsBtn = _modes.BfSearch<Pulse.Scene.ButtonNode>("missionsBtn");
            if(_missionsBtn == null) throw new ViewVerificationException("Can not find field _missionsBtn");
            _refreshingTimerStates = _modes.BfSearch<Pulse.Scene.Node>("refreshingTimerStates");
            if(_refreshingTimerStates == null) throw new ViewVerificationException("Can not find field _refreshingTimerStates");
            _refreshingTimerStatestimerText = _refreshingTimerStates.BfSearch<Pulse.Scene.BitmapTextNode>("timerText");
            if(_refreshingTimerStatestimerText == null) throw new ViewVerificationException("Can not find field _refreshingTimerStatestimerText");
            _contentHolder = _modes.BfSearch<Pulse.Scene.Node>("contentHolder");
            if(_contentHolder == null) throw new ViewVerificationException("Can not find field _contentHolder");




            _buyBtn.Clicked += OnbuyBtnClicked;
            _infoBtn.Clicked += OninfoBtnClicked;
            _closeBtn.Clicked += OncloseBtnClicked;
            _arrowRight.Clicked += OnarrowRightClicked;
            _arrowLeft.Clicked += OnarrowLeftClicked;
            _btnBuyPass.Clicked += OnbtnBuyPassClicked;
            _rewardsBtn.Clicked += OnrewardsBtnClicked;
            _missionsBtn.Clicked += OnmissionsBtnClicked;
        }

        /// <summary>
        /// Logs first, then passes ContextMarshaller.MarshalAsync a lambda tied to Game. The
        /// lambda, not this method, reads _modes and builds the ParamEvent when the marshaller runs
        /// it.
        /// </summary>
        public void Modes_rewards()
        {
            Log.Info("Sending event Modes rewards");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("rewards")));
        }

        /// <summary>
        /// Sends the same "rewards" event with a choice of path. With marshal true, the default,
        /// the call goes through ContextMarshaller.Marshal rather than MarshalAsync; with false,
        /// SendEvent is called at once on the calling thread.
        /// </summary>
        public void Modes_rewards_Sync(bool marshal = true)
        {
            if (marshal)
            {
                // The Info line is written only on the marshalled branch; the direct branch leaves
                // no log entry.
                Log.Info("Sending event Modes rewards");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("rewards")));
            }
            else
            {
                // Direct call with no marshaller involved, so SendEvent has returned by the time
                // this method returns.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("rewards"));
            }
        }

        /// <summary>
        /// Second of the three Modes events. Modes_rewards, Modes_missions and Modes_empry differ
        /// only in the string they send to the same _modes state machine.
        /// </summary>
        public void Modes_missions()
        {
            Log.Info("Sending event Modes missions");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("missions")));
        }

        public void Modes_missions_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes missions");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("missions")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("missions"));
            }
        }

        /// <summary>
        /// "empry" is sent exactly as spelled here. Changing the string changes which event name
        /// the Modes state machine receives.
        /// </summary>
        public void Modes_empry()
        {
            Log.Info("Sending event Modes empry");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("empry")));
        }

        /// <summary>
        /// Follows the same pattern as the other _Sync methods: marshal defaults to true, and the
        /// direct branch skips both the marshaller and the log.
        /// </summary>
        public void Modes_empry_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes empry");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("empry")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("empry"));
            }
        }

        /// <summary>
        /// soundStates events come in play/stop pairs: fly, winAnim, sound_bg and btn. The class
        /// keeps no record of which was last sent, so two play calls in a row send two play events.
        /// </summary>
        public void soundStates_fly_sound_play()
        {
            Log.Info("Sending event soundStates fly_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _soundStates.StateMachine.SendEvent(new ParamEvent<string>("fly_sound_play")));
        }

        public void soundStates_fly_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event soundStates fly_sound_play");
                ContextMarshaller.Marshal(Game, () => _soundStates.StateMachine.SendEvent(new ParamEvent<string>("fly_sound_play")));
            }
            else
            {
                _soundStates.StateMachine.SendEvent(new ParamEvent<string>("fly_sound_play"));
            }
        }

        /// <summary>
        /// Counterpart of soundStates_fly_sound_play; the stop string goes to the same _soundStates
        /// machine.
        /// </summary>
        public void soundStates_fly_sound_stop()
        {
            Log.Info("Sending event soundStates fly_sound_stop");
            ContextMarshaller.MarshalAsync(Game, () => _soundStates.StateMachine.SendEvent(new ParamEvent<string>("fly_sound_stop")));
        }

        public void soundStates_fly_sound_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event soundStates fly_sound_stop");
                ContextMarshaller.Marshal(Game, () => _soundStates.StateMachine.SendEvent(new ParamEvent<string>("fly_sound_stop")));
            }
            else
            {
                _soundStates.StateMachine.SendEvent(new ParamEvent<string>("fly_sound_stop"));
            }
        }

        /// <summary>
        /// The winAnim pair works like the fly pair, with its own event names on the same state
        /// machine.
        /// </summary>
        public void soundStates_winAnim_sound_play()
        {
            Log.Info("Sending event soundStates winAnim_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _soundStates.StateMachine.SendEvent(new ParamEvent<string>("winAnim_sound_play")));
        }

        public void soundStates_winAnim_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event soundStates winAnim_sound_play");
                ContextMarshaller.Marshal(Game, () => _soundStates.StateMachine.SendEvent(new ParamEvent<string>("winAnim_sound_play")));
            }
            else
            {
                _soundStates.StateMachine.SendEvent(new ParamEvent<string>("winAnim_sound_play"));
            }
        }

        /// <summary>
        /// Stop half of the winAnim pair. The event is sent whether or not a play event was sent
        /// before it.
        /// </summary>
        public void soundStates_winAnim_sound_stop()
        {
            Log.Info("Sending event soundStates winAnim_sound_stop");
            ContextMarshaller.MarshalAsync(Game, () => _soundStates.StateMachine.SendEvent(new ParamEvent<string>("winAnim_sound_stop")));
        }

        public void soundStates_winAnim_sound_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event soundStates winAnim_sound_stop");
                ContextMarshaller.Marshal(Game, () => _soundStates.StateMachine.SendEvent(new ParamEvent<string>("winAnim_sound_stop")));
            }
            else
            {
                _soundStates.StateMachine.SendEvent(new ParamEvent<string>("winAnim_sound_stop"));
            }
        }

        /// <summary>
        /// The background pair puts sound_ before bg, unlike the other pairs. The string has to
        /// stay as written to reach its event.
        /// </summary>
        public void soundStates_sound_bg_stop()
        {
            Log.Info("Sending event soundStates sound_bg_stop");
            ContextMarshaller.MarshalAsync(Game, () => _soundStates.StateMachine.SendEvent(new ParamEvent<string>("sound_bg_stop")));
        }

        public void soundStates_sound_bg_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event soundStates sound_bg_stop");
                ContextMarshaller.Marshal(Game, () => _soundStates.StateMachine.SendEvent(new ParamEvent<string>("sound_bg_stop")));
            }
            else
            {
                _soundStates.StateMachine.SendEvent(new ParamEvent<string>("sound_bg_stop"));
            }
        }

        /// <summary>
        /// Play half of the background pair. Nothing here ties it to the fly or winAnim events,
        /// which are sent independently.
        /// </summary>
        public void soundStates_sound_bg_play()
        {
            Log.Info("Sending event soundStates sound_bg_play");
            ContextMarshaller.MarshalAsync(Game, () => _soundStates.StateMachine.SendEvent(new ParamEvent<string>("sound_bg_play")));
        }

        public void soundStates_sound_bg_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event soundStates sound_bg_play");
                ContextMarshaller.Marshal(Game, () => _soundStates.StateMachine.SendEvent(new ParamEvent<string>("sound_bg_play")));
            }
            else
            {
                _soundStates.StateMachine.SendEvent(new ParamEvent<string>("sound_bg_play"));
            }
        }

        /// <summary>
        /// btn_sound_play is sent only when a caller invokes it; none of the click handlers in this
        /// class call it.
        /// </summary>
        public void soundStates_btn_sound_play()
        {
            Log.Info("Sending event soundStates btn_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _soundStates.StateMachine.SendEvent(new ParamEvent<string>("btn_sound_play")));
        }

        public void soundStates_btn_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event soundStates btn_sound_play");
                ContextMarshaller.Marshal(Game, () => _soundStates.StateMachine.SendEvent(new ParamEvent<string>("btn_sound_play")));
            }
            else
            {
                _soundStates.StateMachine.SendEvent(new ParamEvent<string>("btn_sound_play"));
            }
        }

        /// <summary>
        /// Stop half of the btn pair, sent to _soundStates like the other sound events.
        /// </summary>
        public void soundStates_btn_sound_stop()
        {
            Log.Info("Sending event soundStates btn_sound_stop");
            ContextMarshaller.MarshalAsync(Game, () => _soundStates.StateMachine.SendEvent(new ParamEvent<string>("btn_sound_stop")));
        }

        public void soundStates_btn_sound_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event soundStates btn_sound_stop");
                ContextMarshaller.Marshal(Game, () => _soundStates.StateMachine.SendEvent(new ParamEvent<string>("btn_sound_stop")));
            }
            else
            {
                _soundStates.StateMachine.SendEvent(new ParamEvent<string>("btn_sound_stop"));
            }
        }

        /// <summary>
        /// The hotDealController strings go to _salePanel's state machine, not to a node of that
        /// name. hide and booster_0 are the only two strings this view sends there.
        /// </summary>
        public void salePanel_hotDealController_hide()
        {
            Log.Info("Sending event salePanel hotDealController_hide");
            ContextMarshaller.MarshalAsync(Game, () => _salePanel.StateMachine.SendEvent(new ParamEvent<string>("hotDealController_hide")));
        }

        public void salePanel_hotDealController_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event salePanel hotDealController_hide");
                ContextMarshaller.Marshal(Game, () => _salePanel.StateMachine.SendEvent(new ParamEvent<string>("hotDealController_hide")));
            }
            else
            {
                _salePanel.StateMachine.SendEvent(new ParamEvent<string>("hotDealController_hide"));
            }
        }

        /// <summary>
        /// The event name itself carries booster_0. ParamEvent here wraps only that string, so no
        /// separate index is passed.
        /// </summary>
        public void salePanel_hotDealController_booster_0()
        {
            Log.Info("Sending event salePanel hotDealController_booster_0");
            ContextMarshaller.MarshalAsync(Game, () => _salePanel.StateMachine.SendEvent(new ParamEvent<string>("hotDealController_booster_0")));
        }

        public void salePanel_hotDealController_booster_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event salePanel hotDealController_booster_0");
                ContextMarshaller.Marshal(Game, () => _salePanel.StateMachine.SendEvent(new ParamEvent<string>("hotDealController_booster_0")));
            }
            else
            {
                _salePanel.StateMachine.SendEvent(new ParamEvent<string>("hotDealController_booster_0"));
            }
        }

        /// <summary>
        /// dis and up go to the arrow button's own state machine. rewardsBtn_dis and missionsBtn_up
        /// send the same strings but reach different machines, because the target node differs.
        /// </summary>
        public void arrowRight_dis()
        {
            Log.Info("Sending event arrowRight dis");
            ContextMarshaller.MarshalAsync(Game, () => _arrowRight.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }

        public void arrowRight_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event arrowRight dis");
                ContextMarshaller.Marshal(Game, () => _arrowRight.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                _arrowRight.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }

        /// <summary>
        /// Counterpart of arrowRight_dis. This class keeps no enabled flag of its own; it only
        /// sends the string.
        /// </summary>
        public void arrowRight_up()
        {
            Log.Info("Sending event arrowRight up");
            ContextMarshaller.MarshalAsync(Game, () => _arrowRight.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void arrowRight_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event arrowRight up");
                ContextMarshaller.Marshal(Game, () => _arrowRight.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _arrowRight.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// Left-arrow version of arrowRight_dis, sent to _arrowLeft's state machine.
        /// </summary>
        public void arrowLeft_dis()
        {
            Log.Info("Sending event arrowLeft dis");
            ContextMarshaller.MarshalAsync(Game, () => _arrowLeft.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }

        public void arrowLeft_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event arrowLeft dis");
                ContextMarshaller.Marshal(Game, () => _arrowLeft.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                _arrowLeft.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }

        /// <summary>
        /// Counterpart of arrowLeft_dis, with the same up string the other buttons use.
        /// </summary>
        public void arrowLeft_up()
        {
            Log.Info("Sending event arrowLeft up");
            ContextMarshaller.MarshalAsync(Game, () => _arrowLeft.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void arrowLeft_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event arrowLeft up");
                ContextMarshaller.Marshal(Game, () => _arrowLeft.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _arrowLeft.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// btn_anim, btn_hide and btn_show change only the state machine of the parent
        /// _buyPassStates. The Clicked wiring of btnBuyPass is left as it is.
        /// </summary>
        public void buyPassStates_btn_anim()
        {
            Log.Info("Sending event buyPassStates btn_anim");
            ContextMarshaller.MarshalAsync(Game, () => _buyPassStates.StateMachine.SendEvent(new ParamEvent<string>("btn_anim")));
        }

        public void buyPassStates_btn_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event buyPassStates btn_anim");
                ContextMarshaller.Marshal(Game, () => _buyPassStates.StateMachine.SendEvent(new ParamEvent<string>("btn_anim")));
            }
            else
            {
                _buyPassStates.StateMachine.SendEvent(new ParamEvent<string>("btn_anim"));
            }
        }

        /// <summary>
        /// Hides through the state machine; _btnBuyPass and _pricePassText keep the same field
        /// references afterwards.
        /// </summary>
        public void buyPassStates_btn_hide()
        {
            Log.Info("Sending event buyPassStates btn_hide");
            ContextMarshaller.MarshalAsync(Game, () => _buyPassStates.StateMachine.SendEvent(new ParamEvent<string>("btn_hide")));
        }

        public void buyPassStates_btn_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event buyPassStates btn_hide");
                ContextMarshaller.Marshal(Game, () => _buyPassStates.StateMachine.SendEvent(new ParamEvent<string>("btn_hide")));
            }
            else
            {
                _buyPassStates.StateMachine.SendEvent(new ParamEvent<string>("btn_hide"));
            }
        }

        /// <summary>
        /// Third of the buyPassStates events; it and btn_hide are separate calls, not a toggle.
        /// </summary>
        public void buyPassStates_btn_show()
        {
            Log.Info("Sending event buyPassStates btn_show");
            ContextMarshaller.MarshalAsync(Game, () => _buyPassStates.StateMachine.SendEvent(new ParamEvent<string>("btn_show")));
        }

        public void buyPassStates_btn_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event buyPassStates btn_show");
                ContextMarshaller.Marshal(Game, () => _buyPassStates.StateMachine.SendEvent(new ParamEvent<string>("btn_show")));
            }
            else
            {
                _buyPassStates.StateMachine.SendEvent(new ParamEvent<string>("btn_show"));
            }
        }

        /// <summary>
        /// timerStates and refreshingTimerStates are sent the same five names: timer_showAnim,
        /// timer_anim, timer_static, timer_hideAnim and timer_hide. Each method pair targets only
        /// one of the two nodes.
        /// </summary>
        public void timerStates_timer_showAnim()
        {
            Log.Info("Sending event timerStates timer_showAnim");
            ContextMarshaller.MarshalAsync(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_showAnim")));
        }

        public void timerStates_timer_showAnim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event timerStates timer_showAnim");
                ContextMarshaller.Marshal(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_showAnim")));
            }
            else
            {
                _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_showAnim"));
            }
        }

        /// <summary>
        /// timer_anim goes to _timerStates only. _timerStatestimerText is not changed by this or
        /// any other event method here.
        /// </summary>
        public void timerStates_timer_anim()
        {
            Log.Info("Sending event timerStates timer_anim");
            ContextMarshaller.MarshalAsync(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_anim")));
        }

        public void timerStates_timer_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event timerStates timer_anim");
                ContextMarshaller.Marshal(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_anim")));
            }
            else
            {
                _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_anim"));
            }
        }

        /// <summary>
        /// Sends timer_static and nothing more; any text in the timer is set by callers through
        /// TimerStatestimerText.
        /// </summary>
        public void timerStates_timer_static()
        {
            Log.Info("Sending event timerStates timer_static");
            ContextMarshaller.MarshalAsync(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_static")));
        }

        public void timerStates_timer_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event timerStates timer_static");
                ContextMarshaller.Marshal(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_static")));
            }
            else
            {
                _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_static"));
            }
        }

        /// <summary>
        /// timer_hideAnim and timer_hide are separate strings; this class does not send one after
        /// the other.
        /// </summary>
        public void timerStates_timer_hideAnim()
        {
            Log.Info("Sending event timerStates timer_hideAnim");
            ContextMarshaller.MarshalAsync(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_hideAnim")));
        }

        public void timerStates_timer_hideAnim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event timerStates timer_hideAnim");
                ContextMarshaller.Marshal(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_hideAnim")));
            }
            else
            {
                _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_hideAnim"));
            }
        }

        /// <summary>
        /// Last timerStates event; like the others, it never touches _refreshingTimerStates.
        /// </summary>
        public void timerStates_timer_hide()
        {
            Log.Info("Sending event timerStates timer_hide");
            ContextMarshaller.MarshalAsync(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_hide")));
        }

        public void timerStates_timer_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event timerStates timer_hide");
                ContextMarshaller.Marshal(Game, () => _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_hide")));
            }
            else
            {
                _timerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_hide"));
            }
        }

        /// <summary>
        /// Sends dis to the rewards button's state machine. The Clicked handler stays attached, so
        /// OnrewardsBtnClicked is still wired after this call.
        /// </summary>
        public void rewardsBtn_dis()
        {
            Log.Info("Sending event rewardsBtn dis");
            ContextMarshaller.MarshalAsync(Game, () => _rewardsBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }

        public void rewardsBtn_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event rewardsBtn dis");
                ContextMarshaller.Marshal(Game, () => _rewardsBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                _rewardsBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }

        /// <summary>
        /// Counterpart of rewardsBtn_dis for the same button.
        /// </summary>
        public void rewardsBtn_up()
        {
            Log.Info("Sending event rewardsBtn up");
            ContextMarshaller.MarshalAsync(Game, () => _rewardsBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void rewardsBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event rewardsBtn up");
                ContextMarshaller.Marshal(Game, () => _rewardsBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _rewardsBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// Same dis string as the arrows and rewardsBtn, routed to _missionsBtn.
        /// </summary>
        public void missionsBtn_dis()
        {
            Log.Info("Sending event missionsBtn dis");
            ContextMarshaller.MarshalAsync(Game, () => _missionsBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }

        public void missionsBtn_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event missionsBtn dis");
                ContextMarshaller.Marshal(Game, () => _missionsBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                _missionsBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }

        /// <summary>
        /// Counterpart of missionsBtn_dis; the pair shares no state with the rewards pair.
        /// </summary>
        public void missionsBtn_up()
        {
            Log.Info("Sending event missionsBtn up");
            ContextMarshaller.MarshalAsync(Game, () => _missionsBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void missionsBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event missionsBtn up");
                ContextMarshaller.Marshal(Game, () => _missionsBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _missionsBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// Mirror of timerStates_timer_showAnim aimed at _refreshingTimerStates. The text under
        /// that node is a separate field, RefreshingTimerStatestimerText.
        /// </summary>
        public void refreshingTimerStates_timer_showAnim()
        {
            Log.Info("Sending event refreshingTimerStates timer_showAnim");
            ContextMarshaller.MarshalAsync(Game, () => _refreshingTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_showAnim")));
        }

        public void refreshingTimerStates_timer_showAnim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event refreshingTimerStates timer_showAnim");
                ContextMarshaller.Marshal(Game, () => _refreshingTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_showAnim")));
            }
            else
            {
                _refreshingTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_showAnim"));
            }
        }

        /// <summary>
        /// Same name as timerStates_timer_anim but sent to the second timer node's machine.
        /// </summary>
        public void refreshingTimerStates_timer_anim()
        {
            Log.Info("Sending event refreshingTimerStates timer_anim");
            ContextMarshaller.MarshalAsync(Game, () => _refreshingTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_anim")));
        }

        public void refreshingTimerStates_timer_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event refreshingTimerStates timer_anim");
                ContextMarshaller.Marshal(Game, () => _refreshingTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_anim")));
            }
            else
            {
                _refreshingTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_anim"));
            }
        }

        /// <summary>
        /// Sends timer_static to _refreshingTimerStates only.
        /// </summary>
        public void refreshingTimerStates_timer_static()
        {
            Log.Info("Sending event refreshingTimerStates timer_static");
            ContextMarshaller.MarshalAsync(Game, () => _refreshingTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_static")));
        }

        public void refreshingTimerStates_timer_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event refreshingTimerStates timer_static");
                ContextMarshaller.Marshal(Game, () => _refreshingTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_static")));
            }
            else
            {
                _refreshingTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_static"));
            }
        }

        /// <summary>
        /// Hide-animation event for the second timer, independent of the first timer's state.
        /// </summary>
        public void refreshingTimerStates_timer_hideAnim()
        {
            Log.Info("Sending event refreshingTimerStates timer_hideAnim");
            ContextMarshaller.MarshalAsync(Game, () => _refreshingTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_hideAnim")));
        }

        public void refreshingTimerStates_timer_hideAnim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event refreshingTimerStates timer_hideAnim");
                ContextMarshaller.Marshal(Game, () => _refreshingTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_hideAnim")));
            }
            else
            {
                _refreshingTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_hideAnim"));
            }
        }

        /// <summary>
        /// Last state event method in the class; the pattern is identical to its timerStates
        /// counterpart.
        /// </summary>
        public void refreshingTimerStates_timer_hide()
        {
            Log.Info("Sending event refreshingTimerStates timer_hide");
            ContextMarshaller.MarshalAsync(Game, () => _refreshingTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_hide")));
        }

        /// <summary>
        /// As in every _Sync method, marshal defaults to true, so a call with no argument takes the
        /// ContextMarshaller.Marshal path rather than the direct one.
        /// </summary>
        public void refreshingTimerStates_timer_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event refreshingTimerStates timer_hide");
                ContextMarshaller.Marshal(Game, () => _refreshingTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_hide")));
            }
            else
            {
                _refreshingTimerStates.StateMachine.SendEvent(new ParamEvent<string>("timer_hide"));
            }
        }

        //==========================
        // Event delegate handlers
        //==========================

        protected virtual void OnbuyBtnClicked()
        {
            // Protected virtual so a subclass can react to the click. An override that does not
            // call this base version stops buyBtnClicked from being raised.
            Log.Info("buyBtnClicked");
			// The null check stops a click that nobody listens to from throwing
			// NullReferenceException.
			if (buyBtnClicked != null) {
		        buyBtnClicked();
			}

        }

        protected virtual void OninfoBtnClicked()
        {
            // Same forwarding as the buy button: log at Info, then raise infoBtnClicked if it has
            // subscribers.
            Log.Info("infoBtnClicked");
			if (infoBtnClicked != null) {
		        infoBtnClicked();
			}

        }

        protected virtual void OncloseBtnClicked()
        {
            Log.Info("closeBtnClicked");
			// Raising closeBtnClicked is all this view does on close; it neither sends a state
			// event nor disposes itself.
			if (closeBtnClicked != null) {
		        closeBtnClicked();
			}

        }

        protected virtual void OnarrowRightClicked()
        {
            Log.Info("arrowRightClicked");
			// Paging is left to subscribers. The click does not send arrowRight_dis or
			// arrowRight_up on its own.
			if (arrowRightClicked != null) {
		        arrowRightClicked();
			}

        }

        protected virtual void OnarrowLeftClicked()
        {
            Log.Info("arrowLeftClicked");
			// Left-arrow click forwarding, independent of any dis or up event sent to _arrowLeft.
			if (arrowLeftClicked != null) {
		        arrowLeftClicked();
			}

        }

        protected virtual void OnbtnBuyPassClicked()
        {
            Log.Info("btnBuyPassClicked");
			// Only raises btnBuyPassClicked; no buyPassStates event is sent from here.
			if (btnBuyPassClicked != null) {
		        btnBuyPassClicked();
			}

        }

        protected virtual void OnrewardsBtnClicked()
        {
            Log.Info("rewardsBtnClicked");
			// A rewards click does not call Modes_rewards. A subscriber has to do that if the
			// Modes state should change.
			if (rewardsBtnClicked != null) {
		        rewardsBtnClicked();
			}

        }

        protected virtual void OnmissionsBtnClicked()
        {
            Log.Info("missionsBtnClicked");
			// A missions click does not call Modes_missions; the mode switch is left to whoever
			// handles missionsBtnClicked.
			if (missionsBtnClicked != null) {
		        missionsBtnClicked();
			}

        }

        //====================
        // Protected methods
        //====================

        protected override void Dispose(bool disposing)
        {
            // Unhooking runs regardless of the value of disposing and before base.Dispose, so the
            // Node base cleans up only after this class's handlers are gone.
            Log.Trace("Dispose");
            // The null checks cover button fields that were never assigned, for example when a
            // lookup threw before this button was found.
            if(_buyBtn != null) _buyBtn.Clicked -= OnbuyBtnClicked;
            if(_infoBtn != null) _infoBtn.Clicked -= OninfoBtnClicked;
            if(_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;
            if(_arrowRight != null) _arrowRight.Clicked -= OnarrowRightClicked;
            if(_arrowLeft != null) _arrowLeft.Clicked -= OnarrowLeftClicked;
            if(_btnBuyPass != null) _btnBuyPass.Clicked -= OnbtnBuyPassClicked;
            if(_rewardsBtn != null) _rewardsBtn.Clicked -= OnrewardsBtnClicked;
            if(_missionsBtn != null) _missionsBtn.Clicked -= OnmissionsBtnClicked;
            // Called last, after all eight handlers have been removed.
            base.Dispose(disposing);
        }

    }
}
#pragma warning restore 612
#pragma warning restore 1591
