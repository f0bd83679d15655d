/*
 * Wraps an already-built scene graph as a typed view. The constructor adopts the given root node
 * as a child and resolves a fixed set of named descendants into fields. It throws
 * ViewVerificationException at the first descendant that is absent. Eleven button nodes have their
 * Clicked events forwarded through virtual handlers to matching public Action events, so
 * controllers subscribe to the view rather than to raw nodes. The remaining public methods drive
 * the scene by sending string events into the state machine of one resolved node. Each comes in a
 * form that goes through MarshalAsync and a Sync form that uses Marshal or can skip marshalling.
 * Dispose detaches the eleven Clicked subscriptions before the base cleanup runs.
 */
using System;
using Solrivex.Common.View;
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.CashInVegas.BaseViews
{
    /// <summary>
    /// Holds no game logic of its own. Every field is assigned in InitializeComponent during
    /// construction and is not reassigned anywhere in this class. Subclasses reach the nodes
    /// through the protected fields, other code through the read-only properties, and button
    /// presses arrive through the public events.
    /// </summary>
    public class CIVMapViewBase : Node
    {
        /// <summary>
        /// One static logger named after the class is shared by every instance, so log lines from
        /// several live views of this type carry the same logger name and cannot be told apart by
        /// it.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger(nameof(CIVMapViewBase));
        
        /// <summary>
        /// The node passed to the constructor, which is also added as a child of this view; the
        /// only lookup made directly under it is the one for _modes.
        /// </summary>
        protected Node _root;
        /// <summary>
        /// Parent for almost every lookup in InitializeComponent, so it has to be found first or
        /// nothing else can be resolved. Its own state machine receives the hide, start and
        /// tutorial events.
        /// </summary>
        protected Node _modes;
        /// <summary>
        /// Searched under _modes by the name "piggyFeatureHolder" and handed out through
        /// PiggyFeatureHolder.
        /// </summary>
        protected Node _piggyFeatureHolder;
        /// <summary>
        /// One of the eleven buttons whose Clicked event is attached to a virtual handler in
        /// InitializeComponent and detached in Dispose.
        /// </summary>
        protected ButtonNode _okBtn;
        /// <summary>
        /// Searched under _modes by the name "chipFlyHolder" and handed out through ChipFlyHolder.
        /// </summary>
        protected Node _chipFlyHolder;
        /// <summary>
        /// Node whose state machine takes "play" and "stop" through chipPickSound_play,
        /// chipPickSound_stop and their Sync forms.
        /// </summary>
        protected Node _chipPickSound;
        /// <summary>
        /// Button with two roles: its clicks are forwarded to nextBtnClicked, and nextBtn_hide and
        /// nextBtn_up send "hide" and "up" to its own state machine.
        /// </summary>
        protected ButtonNode _nextBtn;
        /// <summary>
        /// Same two roles as _nextBtn: clicks go to backBtnClicked, and backBtn_hide and backBtn_up
        /// send state events.
        /// </summary>
        protected ButtonNode _backBtn;
        /// <summary>
        /// First of five chip groups (red, blue, green, black, gold) that share one shape: a button
        /// with a chipHolder child and an indicator child, plus a value text under the indicator.
        /// The button's state machine takes pick, add and up. The indicator's state machine takes
        /// static, anim_add, hide, empty and show.
        /// </summary>
        protected ButtonNode _redChips;
        /// <summary>
        /// Looked up under _redChips rather than under _modes, because every chip button has a
        /// child named "chipHolder". Scoping the search to _redChips is what ties this field to the
        /// red button.
        /// </summary>
        protected Node _redChipschipHolder;
        /// <summary>
        /// Indicator for the red group. The five redChipsindicator_* methods send to this node's
        /// state machine, which is separate from the state machine of the red button that contains
        /// it.
        /// </summary>
        protected Node _redChipsindicator;
        /// <summary>
        /// Found under the indicator rather than the button, so _redChipsindicator must already be
        /// resolved when this lookup runs.
        /// </summary>
        protected BitmapTextNode _redChipsindicatorvalue;
        /// <summary>
        /// Blue group, built the same way as red, with its own chipHolder, indicator and value
        /// found under the blue button.
        /// </summary>
        protected ButtonNode _blueChips;
        protected Node _blueChipschipHolder;
        protected Node _blueChipsindicator;
        protected BitmapTextNode _blueChipsindicatorvalue;
        /// <summary>
        /// Green group, with the same structure and the same per-button scoping of its chipHolder
        /// and indicator lookups.
        /// </summary>
        protected ButtonNode _greenChips;
        protected Node _greenChipschipHolder;
        protected Node _greenChipsindicator;
        protected BitmapTextNode _greenChipsindicatorvalue;
        /// <summary>
        /// Black group, resolved after green with the same three nested lookups.
        /// </summary>
        protected ButtonNode _blackChips;
        protected Node _blackChipschipHolder;
        protected Node _blackChipsindicator;
        protected BitmapTextNode _blackChipsindicatorvalue;
        /// <summary>
        /// Gold group, the last of the five; its lookups run after black and before touchCover.
        /// </summary>
        protected ButtonNode _goldChips;
        protected Node _goldChipschipHolder;
        protected Node _goldChipsindicator;
        protected BitmapTextNode _goldChipsindicatorvalue;
        /// <summary>
        /// Searched under _modes by the name "touchCover" and handed out through TouchCover.
        /// </summary>
        protected Node _touchCover;
        /// <summary>
        /// Parent for the three map holders and the sale panel. Its state machine takes the eight
        /// map_* events.
        /// </summary>
        protected Node _map;
        /// <summary>
        /// Holders 0, 1 and 2 are all searched under _map, so _map must be found before any of
        /// them.
        /// </summary>
        protected Node _map_0_holder;
        protected Node _map_1_holder;
        protected Node _map_2_holder;
        /// <summary>
        /// Found under _map, not directly under _modes. It is the parent of the buy button, the
        /// sale texts and both booster holders, and its state machine receives the
        /// hotDealController_* events.
        /// </summary>
        protected Node _salePanel;
        /// <summary>
        /// Nested in _salePanel and itself the parent of _priceTxt. Its clicks are forwarded to
        /// buyBtnClicked.
        /// </summary>
        protected ButtonNode _buyBtn;
        /// <summary>
        /// Searched under _buyBtn, the only lookup scoped to a button other than the five chip
        /// buttons.
        /// </summary>
        protected BitmapTextNode _priceTxt;
        /// <summary>
        /// _loyaltyTxt, _coinsSaleText, _saleText, _amount_1 and _amount are all searched under
        /// _salePanel.
        /// </summary>
        protected BitmapTextNode _loyaltyTxt;
        /// <summary>
        /// The lookup string is "CoinsSaleText" with a capital first letter, so the scene node must
        /// carry that exact spelling even though the field does not.
        /// </summary>
        protected BitmapTextNode _coinsSaleText;
        protected BitmapTextNode _saleText;
        /// <summary>
        /// _amount_1 and _amount are separate nodes with the distinct names "amount_1" and
        /// "amount"; the suffix is part of the node name, not an index into a list.
        /// </summary>
        protected BitmapTextNode _amount_1;
        protected BitmapTextNode _amount;
        /// <summary>
        /// Both booster holders come from _salePanel and are looked up in the order
        /// _boosterHolder_1, then _boosterHolder.
        /// </summary>
        protected Node _boosterHolder_1;
        protected Node _boosterHolder;
        /// <summary>
        /// _progressBlackout and _blackout are two separate nodes with separate event sets.
        /// progressBlackout takes blackout_anim, blackout_hide and blackout_off. blackout takes
        /// only blackout_anim and blackout_off.
        /// </summary>
        protected Node _progressBlackout;
        protected Node _blackout;
        /// <summary>
        /// The info and close buttons only forward clicks; no state events are sent to them here.
        /// </summary>
        protected ButtonNode _infoBtn;
        protected ButtonNode _closeBtn;
        /// <summary>
        /// Parent of _timer. Its state machine takes last_day_timer, hide_timer and default_timer.
        /// </summary>
        protected Node _timerStates;
        /// <summary>
        /// Searched under _timerStates, so the lookup depends on _timerStates being found first.
        /// </summary>
        protected BitmapTextNode _timer;
        /// <summary>
        /// The lookup string "GrandPrizeTxt" begins with a capital letter while the field does not;
        /// the scene node must match the string.
        /// </summary>
        protected BitmapTextNode _grandPrizeTxt;
        /// <summary>
        /// Searched under _modes by the name "Top" and handed out through the Top property.
        /// </summary>
        protected Node _top;
        /// <summary>
        /// Sound node whose state machine takes play and stop, sent by sound_progression_play and
        /// sound_progression_stop.
        /// </summary>
        protected Node _sound_progression;

        /// <summary>
        /// Read-only accessors that return whatever InitializeComponent stored. When the
        /// constructor returns, each one is non-null, because every lookup throws if it finds
        /// nothing. SceneRoot returns the root passed to the constructor, not this view node.
        /// </summary>
        public Node SceneRoot { get { return _root; } }
        public Node Modes { get { return _modes; } }
        public Node PiggyFeatureHolder { get { return _piggyFeatureHolder; } }
        public ButtonNode OkBtn { get { return _okBtn; } }
        public Node ChipFlyHolder { get { return _chipFlyHolder; } }
        public Node ChipPickSound { get { return _chipPickSound; } }
        public ButtonNode NextBtn { get { return _nextBtn; } }
        public ButtonNode BackBtn { get { return _backBtn; } }
        /// <summary>
        /// The chip accessors come in fours per colour: button, chipHolder, indicator and the
        /// indicator's value text.
        /// </summary>
        public ButtonNode RedChips { get { return _redChips; } }
        public Node RedChipschipHolder { get { return _redChipschipHolder; } }
        public Node RedChipsindicator { get { return _redChipsindicator; } }
        public BitmapTextNode RedChipsindicatorvalue { get { return _redChipsindicatorvalue; } }
        public ButtonNode BlueChips { get { return _blueChips; } }
        public Node BlueChipschipHolder { get { return _blueChipschipHolder; } }
        public Node BlueChipsindicator { get { return _blueChipsindicator; } }
        public BitmapTextNode BlueChipsindicatorvalue { get { return _blueChipsindicatorvalue; } }
        public ButtonNode GreenChips { get { return _greenChips; } }
        public Node GreenChipschipHolder { get { return _greenChipschipHolder; } }
        public Node GreenChipsindicator { get { return _greenChipsindicator; } }
        public BitmapTextNode GreenChipsindicatorvalue { get { return _greenChipsindicatorvalue; } }
        public ButtonNode BlackChips { get { return _blackChips; } }
        public Node BlackChipschipHolder { get { return _blackChipschipHolder; } }
        public Node BlackChipsindicator { get { return _blackChipsindicator; } }
        public BitmapTextNode BlackChipsindicatorvalue { get { return _blackChipsindicatorvalue; } }
        public ButtonNode GoldChips { get { return _goldChips; } }
        public Node GoldChipschipHolder { get { return _goldChipschipHolder; } }
        public Node GoldChipsindicator { get { return _goldChipsindicator; } }
        public BitmapTextNode GoldChipsindicatorvalue { get { return _goldChipsindicatorvalue; } }
        public Node TouchCover { get { return _touchCover; } }
        /// <summary>
        /// Map and its holders are separate nodes; Map_0_holder through Map_2_holder are children
        /// found under Map.
        /// </summary>
        public Node Map { get { return _map; } }
        public Node Map_0_holder { get { return _map_0_holder; } }
        public Node Map_1_holder { get { return _map_1_holder; } }
        public Node Map_2_holder { get { return _map_2_holder; } }
        /// <summary>
        /// SalePanel contains BuyBtn, and BuyBtn in turn contains PriceTxt.
        /// </summary>
        public Node SalePanel { get { return _salePanel; } }
        public ButtonNode BuyBtn { get { return _buyBtn; } }
        public BitmapTextNode PriceTxt { get { return _priceTxt; } }
        public BitmapTextNode LoyaltyTxt { get { return _loyaltyTxt; } }
        public BitmapTextNode CoinsSaleText { get { return _coinsSaleText; } }
        public BitmapTextNode SaleText { get { return _saleText; } }
        public BitmapTextNode Amount_1 { get { return _amount_1; } }
        public BitmapTextNode Amount { get { return _amount; } }
        public Node BoosterHolder_1 { get { return _boosterHolder_1; } }
        public Node BoosterHolder { get { return _boosterHolder; } }
        public Node ProgressBlackout { get { return _progressBlackout; } }
        public Node Blackout { get { return _blackout; } }
        public ButtonNode InfoBtn { get { return _infoBtn; } }
        public ButtonNode CloseBtn { get { return _closeBtn; } }
        public Node TimerStates { get { return _timerStates; } }
        public BitmapTextNode Timer { get { return _timer; } }
        public BitmapTextNode GrandPrizeTxt { get { return _grandPrizeTxt; } }
        public Node Top { get { return _top; } }
        /// <summary>
        /// Last accessor; the property names keep the same spelling as the node names, including
        /// the underscores.
        /// </summary>
        public Node Sound_progression { get { return _sound_progression; } }

        /// <summary>
        /// Raised by the matching On...Clicked handler after it logs. With no subscribers, a click
        /// is only logged. Each event is a plain Action, so subscribers get no sender or arguments
        /// and must capture the view themselves if they need it.
        /// </summary>
        public event Action okBtnClicked;
        /// <summary>
        /// Subscribers run in the order they were added. An exception from one stops the rest and
        /// propagates out of the On...Clicked handler.
        /// </summary>
        public event Action nextBtnClicked;
        public event Action backBtnClicked;
        /// <summary>
        /// The five chip events are separate, so a handler attached to one colour never sees clicks
        /// on another.
        /// </summary>
        public event Action redChipsClicked;
        public event Action blueChipsClicked;
        public event Action greenChipsClicked;
        public event Action blackChipsClicked;
        public event Action goldChipsClicked;
        /// <summary>
        /// Fired for clicks on the buy button inside the sale panel; the panel itself has no click
        /// event.
        /// </summary>
        public event Action buyBtnClicked;
        public event Action infoBtnClicked;
        /// <summary>
        /// Paired with _closeBtn, the last of the eleven subscriptions made in InitializeComponent.
        /// </summary>
        public event Action closeBtnClicked;

        /// <summary>
        /// Builds the Node with the root's Game and ContentManager, so the view shares them with
        /// the scene it wraps. root must be non-null: root.Game is read in the base call before the
        /// body runs, and a null root fails there with a NullReferenceException.
        /// </summary>
        public CIVMapViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            // Logged at Trace level, like the other lifecycle lines; the event and click methods
            // log at Info.
            Log.Trace("Constructor");
            
            // The view's bounds are taken from root before root is attached, so the view reports
            // the same rectangle as the scene it wraps.
            BoundingRect = root.BoundingRect;
            
            // root becomes a child of this node before any lookup. All later searches start from
            // root or its descendants, never from this node.
            AddChild(root);

            // Runs last, so a ViewVerificationException thrown during lookups leaves the
            // constructor unfinished and no partly wired view is returned to the caller.
            InitializeComponent(root);
        }

        /// <summary>
        /// Adds only a trace line; the base call keeps the Node initialization step running for
        /// this view.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace(nameof(OnInitialize));
            
            // Any override of this method in a subclass goes through here only if it calls base.
            base.OnInitialize();
        }

        /// <summary>
        /// Mirror of OnInitialize. It does not detach click handlers; that happens only in Dispose.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace(nameof(OnDeinitialize));
            
            // The base call carries out the Node deinitialization step; this class adds nothing
            // else.
            base.OnDeinitialize();
        }

        /// <summary>
        /// Resolves every field with BfSearch, passing a name string and the expected node type,
        /// each search scoped to a node already found. _modes is searched under root, most nodes
        /// under _modes, chip holders and indicators under their button, and value texts under
        /// their indicator. Holders and _salePanel are searched under _map, and sale contents under
        /// _salePanel. A missing node throws ViewVerificationException naming the field, leaving
        /// later fields unassigned. For example, without "indicator" under blueChips, all red
        /// fields and _blueChipschipHolder are set, everything after them is null, and no Clicked
        /// subscription is made.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null)
                throw new ViewVerificationException("Can not find field _modes");
            _piggyFeatureHolder = _modes.BfSearch<Node>("piggyFeatureHolder");
            if (_piggyFeatureHolder == null)
                throw new ViewVerificationException("Can not find field _piggyFeatureHolder");
            _okBtn = _modes.BfSearch<ButtonNode>("okBtn");
            if (_okBtn == null)
                throw new ViewVerificationException("Can not find field _okBtn");
            _chipFlyHolder = _modes.BfSearch<Node>("chipFlyHolder");
            if (_chipFlyHolder == null)
                throw new ViewVerificationException("Can not find field _chipFlyHolder");
            _chipPickSound = _modes.BfSearch<Node>("chipPickSound");
            if (_chipPickSound == null)
                throw new ViewVerificationException("Can not find field _chipPickSound");
            _nextBtn = _modes.BfSearch<ButtonNode>("nextBtn");
            if (_nextBtn == null)
                throw new ViewVerificationException("Can not find field _nextBtn");
            _backBtn = _modes.BfSearch<ButtonNode>("backBtn");
            if (_backBtn == null)
                throw new ViewVerificationException("Can not find field _backBtn");
            _redChips = _modes.BfSearch<ButtonNode>("redChips");
            if (_redChips == null)
                throw new ViewVerificationException("Can not find field _redChips");
            _redChipschipHolder = _redChips.BfSearch<Node>("chipHolder");
            if (_redChipschipHolder == null)
                throw new ViewVerificationException("Can not find field _redChipschipHolder");
            _redChipsindicator = _redChips.BfSearch<Node>("indicator");
            if (_redChipsindicator == null)
                throw new ViewVerificationException("Can not find field _redChipsindicator");
            _redChipsindicatorvalue = _redChipsindicator.BfSearch<BitmapTextNode>("value");
            if (_redChipsindicatorvalue == null)
                throw new ViewVerificationException("Can not find field _redChipsindicatorvalue");
            _blueChips = _modes.BfSearch<ButtonNode>("blueChips");
            if (_blueChips == null)
                throw new ViewVerificationException("Can not find field _blueChips");
            _blueChipschipHolder = _blueChips.BfSearch<Node>("chipHolder");
            if (_blueChipschipHolder == null)
                throw new ViewVerificationException("Can not find field _blueChipschipHolder");
            _blueChipsindicator = _blueChips.BfSearch<Node>("indicator");
            if (_blueChipsindicator == null)
                throw new ViewVerificationException("Can not find field _blueChipsindicator");
            _blueChipsindicatorvalue = _blueChipsindicator.BfSearch<BitmapTextNode>("value");
            if (_blueChipsindicatorvalue == null)
                throw new ViewVerificationException("Can not find field _blueChipsindicatorvalue");
            _greenChips = _modes.BfSearch<ButtonNode>("greenChips");
            if (_greenChips == null)
                throw new ViewVerificationException("Can not find field _greenChips");
            _greenChipschipHolder = _greenChips.BfSearch<Node>("chipHolder");
            if (_greenChipschipHolder == null)
                throw new ViewVerificationException("Can not find field _greenChipschipHolder");
            _greenChipsindicator = _greenChips.BfSearch<Node>("indicator");
            if (_greenChipsindicator == null)
                throw new ViewVerificationException("Can not find field _greenChipsindicator");
            _greenChipsindicatorvalue = _greenChipsindicator.BfSearch<BitmapTextNode>("value");
            if (_greenChipsindicatorvalue == null)
                throw new ViewVerificationException("Can not find field _greenChipsindicatorvalue");
            _blackChips = _modes.BfSearch<ButtonNode>("blackChips");
            if (_blackChips == null)
                throw new ViewVerificationException("Can not find field _blackChips");
            _blackChipschipHolder = _blackChips.BfSearch<Node>("chipHolder");
            if (_blackChipschipHolder == null)
                throw new ViewVerificationException("Can not find field _blackChipschipHolder");
            _blackChipsindicator = _blackChips.BfSearch<Node>("indicator");
            if (_blackChipsindicator == null)
                throw new ViewVerificationException("Can not find field _blackChipsindicator");
            _blackChipsindicatorvalue = _blackChipsindicator.BfSearch<BitmapTextNode>("value");
            if (_blackChipsindicatorvalue == null)
                throw new ViewVerificationException("Can not find field _blackChipsindicatorvalue");
            _goldChips = _modes.BfSearch<ButtonNode>("goldChips");
            if (_goldChips == null)
                throw new ViewVerificationException("Can not find field _goldChips");
            _goldChipschipHolder = _goldChips.BfSearch<Node>("chipHolder");
            if (_goldChipschipHolder == null)
                throw new ViewVerificationException("Can not find field _goldChipschipHolder");
            _goldChipsindicator = _goldChips.BfSearch<Node>("indicator");
            if (_goldChipsindicator == null)
                throw new ViewVerificationException("Can not find field _goldChipsindicator");
            _goldChipsindicatorvalue = _goldChipsindicator.BfSearch<BitmapTextNode>("value");
            if (_goldChipsindicatorvalue == null)
                throw new ViewVerificationException("Can not find field _goldChipsindicatorvalue");
            _touchCover = _modes.BfSearch<Node>("touchCover");
            if (_touchCover == null)
                throw new ViewVerificationException("Can not find field _touchCover");
            _map = _modes.BfSearch<Node>("Map");
            if (_map == null)
                throw new ViewVerificationException("Can not find field _map");
            _map_0_holder = _map.BfSearch<Node>("map_0_holder");
            if (_map_0_holder == null)
                throw new ViewVerificationException("Can not find field _map_0_holder");
            _map_1_holder = _map.BfSearch<Node>("map_1_holder");
            if (_map_1_holder == null)
                throw new ViewVerificationException("Can not find field _map_1_holder");
            _map_2_holder = _map.BfSearch<Node>("map_2_holder");
            if (_map_2_holder == null)
                throw new ViewVerificationException("Can not find field _map_2_holder");
            _salePanel = _map.BfSearch<Node>("salePanel");
            if (_salePanel == null)
                throw new ViewVerificationException("Can not find field _salePanel");
            _buyBtn = _salePanel.BfSearch<ButtonNode>("buyBtn");
            if (_buyBtn == null)
                throw new ViewVerificationException("Can not find field _buyBtn");
            _priceTxt = _buyBtn.BfSearch<BitmapTextNode>("priceTxt");
            if (_priceTxt == null)
                throw new ViewVerificationException("Can not find field _priceTxt");
            _loyaltyTxt = _salePanel.BfSearch<BitmapTextNode>("loyaltyTxt");
            if (_loyaltyTxt == null)
                throw new ViewVerificationException("Can not find field _loyaltyTxt");
            _coinsSaleText = _salePanel.BfSearch<BitmapTextNode>("CoinsSaleText");
            if (_coinsSaleText == null)
                throw new ViewVerificationException("Can not find field _coinsSaleText");
            _saleText = _salePanel.BfSearch<BitmapTextNode>("saleText");
            if (_saleText == null)
                throw new ViewVerificationException("Can not find field _saleText");
            _amount_1 = _salePanel.BfSearch<BitmapTextNode>("amount_1");
            if (_amount_1 == null)
                throw new ViewVerificationException("Can not find field _amount_1");
            _amount = _salePanel.BfSearch<BitmapTextNode>("amount");
            if (_amount == null)
                throw new ViewVerificationException("Can not find field _amount");
            _boosterHolder_1 = _salePanel.BfSearch<Node>("boosterHolder_1");
            if (_boosterHolder_1 == null)
                throw new ViewVerificationException("Can not find field _boosterHolder_1");
            _boosterHolder = _salePanel.BfSearch<Node>("boosterHolder");
            if (_boosterHolder == null)
                throw new ViewVerificationException("Can not find field _boosterHolder");
            _progressBlackout = _modes.BfSearch<Node>("progressBlackout");
            if (_progressBlackout == null)
                throw new ViewVerificationException("Can not find field _progressBlackout");
            _blackout = _modes.BfSearch<Node>("blackout");
            if (_blackout == null)
                throw new ViewVerificationException("Can not find field _blackout");
            _infoBtn = _modes.BfSearch<ButtonNode>("infoBtn");
            if (_infoBtn == null)
                throw new ViewVerificationException("Can not find field _infoBtn");
            _closeBtn = _modes.BfSearch<ButtonNode>("closeBtn");
            if (_closeBtn == null)
                throw new ViewVerificationException("Can not find field _closeBtn");
            _timerStates = _modes.BfSearch<Node>("timerStates");
            if (_timerStates == null)
                throw new ViewVerificationException("Can not find field _timerStates");
            _timer = _timerStates.BfSearch<BitmapTextNode>("timer");
            if (_timer == null)
                throw new ViewVerificationException("Can not find field _timer");
            _grandPrizeTxt = _modes.BfSearch<BitmapTextNode>("GrandPrizeTxt");
            if (_grandPrizeTxt == null)
                throw new ViewVerificationException("Can not find field _grandPrizeTxt");
            _top = _modes.BfSearch<Node>("Top");
            if (_top == null)
                throw new ViewVerificationException("Can not find field _top");
            _sound_progression = _modes.BfSearch<Node>("sound_progression");
            if (_sound_progression == null)
                throw new ViewVerificationException("Can not find field _sound_progression");

            if (_okBtn != null)
                _okBtn.Clicked += OnokBtnClicked;
            if (_nextBtn != null)
                _nextBtn.Clicked += OnnextBtnClicked;
            if (_backBtn != null)
                _backBtn.Clicked += OnbackBtnClicked;
            if (_redChips != null)
                _redChips.Clicked += OnredChipsClicked;
            if (_blueChips != null)
                _blueChips.Clicked += OnblueChipsClicked;
            if (_greenChips != null)
                _greenChips.Clicked += OngreenChipsClicked;
            if (_blackChips != null)
                _blackChips.Clicked += OnblackChipsClicked;
            if (_goldChips != null)
                _goldChips.Clicked += OngoldChipsClicked;
            if (_buyBtn != null)
                _buyBtn.Clicked += OnbuyBtnClicked;
            if (_infoBtn != null)
                _infoBtn.Clicked += OninfoBtnClicked;
            if (_closeBtn != null)
                _closeBtn.Clicked += OncloseBtnClicked;
        }

        /// <summary>
        /// Sends "hide" to the Modes state machine through MarshalAsync. The caller gets no result
        /// back, and the event reaches only _modes, not the other nodes that have their own hide
        /// methods.
        /// </summary>
        public void Modes_hide()
        {
            // Logged when the request is made, before the lambda is handed to the marshaller.
            Log.Info("Sending event Modes hide");
            
            // Game is passed as the marshalling target. The lambda captures this, so _modes is
            // read when the lambda runs rather than when Modes_hide is called.
            Pulse.ContextMarshaller.MarshalAsync(
                Game,
                () =>
                {
                    // A new ParamEvent<string> is built each time the lambda runs; the string is
                    // the event name the Modes state machine receives.
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
                });
        }
        
        /// <summary>
        /// Same event as Modes_hide with a choice of path. Modes_hide_Sync() takes the default
        /// true, logs and goes through Marshal. Modes_hide_Sync(false) skips both the log and the
        /// marshaller and calls SendEvent directly on the calling thread.
        /// </summary>
        public void Modes_hide_Sync(Boolean marshal = true)
        {
            // Only the marshalled branch logs, so sends with marshal set to false leave no Info
            // entry.
            if (marshal)
            {
                Log.Info("Sending event Modes hide");

                // Marshal here versus MarshalAsync in Modes_hide is the only difference between
                // the two marshalled forms.
                Pulse.ContextMarshaller.Marshal(
                    Game,
                    () =>
                    {
                        // Same event type and string as the unmarshalled branch below, so both
                        // branches deliver an identical event.
                        _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
                    });
            }
            else
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
        }
        
        /// <summary>
        /// Sends "tutorial_3_end" to Modes through MarshalAsync. Each numbered tutorial event has a
        /// matching _end method, but this class keeps no state and enforces no order between them.
        /// </summary>
        public void Modes_tutorial_3_end()
        {
            Log.Info("Sending event Modes tutorial_3_end");
            
            // As in every async form here, the node field is read inside the lambda, not at call
            // time.
            Pulse.ContextMarshaller.MarshalAsync(
                Game,
                () =>
                {
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_3_end"));
                });
        }
        
        /// <summary>
        /// Sync form of Modes_tutorial_3_end; when marshal is false, the event goes straight to
        /// SendEvent without logging.
        /// </summary>
        public void Modes_tutorial_3_end_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes tutorial_3_end");

                Pulse.ContextMarshaller.Marshal(
                    Game,
                    () =>
                    {
                        _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_3_end"));
                    });
            }
            else
                _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_3_end"));
        }
        
        /// <summary>
        /// Sends "tutorial_1" to Modes. Nothing here tracks which tutorial step is active, so the
        /// sequence is up to the caller.
        /// </summary>
        public void Modes_tutorial_1()
        {
            Log.Info("Sending event Modes tutorial_1");
            
            Pulse.ContextMarshaller.MarshalAsync(
                Game,
                () =>
                {
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_1"));
                });
        }
        
        /// <summary>
        /// Sync counterpart of Modes_tutorial_1, following the same marshal flag rule as
        /// Modes_hide_Sync.
        /// </summary>
        public void Modes_tutorial_1_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes tutorial_1");

                Pulse.ContextMarshaller.Marshal(
                    Game,
                    () =>
                    {
                        _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_1"));
                    });
            }
            else
                _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_1"));
        }
        
        /// <summary>
        /// Sends "tutorial_3"; like every Modes method, it targets only _modes' state machine.
        /// </summary>
        public void Modes_tutorial_3()
        {
            Log.Info("Sending event Modes tutorial_3");
            
            Pulse.ContextMarshaller.MarshalAsync(
                Game,
                () =>
                {
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_3"));
                });
        }
        
        /// <summary>
        /// Sync form of Modes_tutorial_3: Marshal by default, a direct SendEvent when marshal is
        /// false.
        /// </summary>
        public void Modes_tutorial_3_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes tutorial_3");

                Pulse.ContextMarshaller.Marshal(
                    Game,
                    () =>
                    {
                        _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_3"));
                    });
            }
            else
                _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_3"));
        }
        
        /// <summary>
        /// Sends "tutorial_2" to Modes through MarshalAsync with Game.
        /// </summary>
        public void Modes_tutorial_2()
        {
            Log.Info("Sending event Modes tutorial_2");
            
            Pulse.ContextMarshaller.MarshalAsync(
                Game,
                () =>
                {
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_2"));
                });
        }
        
        /// <summary>
        /// Sync form of Modes_tutorial_2; passing false also drops the Info log line.
        /// </summary>
        public void Modes_tutorial_2_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes tutorial_2");

                Pulse.ContextMarshaller.Marshal(
                    Game,
                    () =>
                    {
                        _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_2"));
                    });
            }
            else
                _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_2"));
        }
        
        /// <summary>
        /// Sends "tutorial_1_end" to Modes; it may be called without a prior Modes_tutorial_1,
        /// since nothing here checks.
        /// </summary>
        public void Modes_tutorial_1_end()
        {
            Log.Info("Sending event Modes tutorial_1_end");
            
            Pulse.ContextMarshaller.MarshalAsync(
                Game,
                () =>
                {
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_1_end"));
                });
        }
        
        /// <summary>
        /// Sync form of Modes_tutorial_1_end with the usual marshal flag.
        /// </summary>
        public void Modes_tutorial_1_end_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes tutorial_1_end");

                Pulse.ContextMarshaller.Marshal(
                    Game,
                    () =>
                    {
                        _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_1_end"));
                    });
            }
            else
                _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_1_end"));
        }
        
        /// <summary>
        /// Sends "tutorial_2_end" to Modes through MarshalAsync.
        /// </summary>
        public void Modes_tutorial_2_end()
        {
            Log.Info("Sending event Modes tutorial_2_end");
            
            Pulse.ContextMarshaller.MarshalAsync(
                Game,
                () =>
                {
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_2_end"));
                });
        }
        
        /// <summary>
        /// Sync form of Modes_tutorial_2_end; with the default true it logs and uses Marshal.
        /// </summary>
        public void Modes_tutorial_2_end_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes tutorial_2_end");

                Pulse.ContextMarshaller.Marshal(
                    Game,
                    () =>
                    {
                        _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_2_end"));
                    });
            }
            else
                _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_2_end"));
        }
        
        /// <summary>
        /// Sends "start" to Modes, the last of the seven Modes events this class exposes.
        /// </summary>
        public void Modes_start()
        {
            Log.Info("Sending event Modes start");
            
            Pulse.ContextMarshaller.MarshalAsync(
                Game,
                () =>
                {
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("start"));
                });
        }
        
        /// <summary>
        /// Sync form of Modes_start; marshal false sends directly and skips the log.
        /// </summary>
        public void Modes_start_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes start");

                Pulse.ContextMarshaller.Marshal(
                    Game,
                    () =>
                    {
                        _modes.StateMachine.SendEvent(new ParamEvent<string>("start"));
                    });
            }
            else
                _modes.StateMachine.SendEvent(new ParamEvent<string>("start"));
        }

        /// <summary>
        /// Sends "play" to _chipPickSound. sound_progression_play sends the same string to a
        /// different node, so the two sounds are driven independently.
        /// </summary>
        public void chipPickSound_play()
        {
            Log.Info("Sending event chipPickSound play");
            
            Pulse.ContextMarshaller.MarshalAsync(
                Game,
                () =>
                {
                    _chipPickSound.StateMachine.SendEvent(new ParamEvent<string>("play"));
                });
        }
        
        /// <summary>
        /// Sync form of chipPickSound_play, with the usual marshal flag.
        /// </summary>
        public void chipPickSound_play_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event chipPickSound play");

                Pulse.ContextMarshaller.Marshal(
                    Game,
                    () =>
                    {
                        _chipPickSound.StateMachine.SendEvent(new ParamEvent<string>("play"));
                    });
            }
            else
                _chipPickSound.StateMachine.SendEvent(new ParamEvent<string>("play"));
        }
        
        /// <summary>
        /// Sends "stop" to _chipPickSound through MarshalAsync; it does not affect
        /// _sound_progression.
        /// </summary>
        public void chipPickSound_stop()
        {
            Log.Info("Sending event chipPickSound stop");
            
            Pulse.ContextMarshaller.MarshalAsync(
                Game,
                () =>
                {
                    _chipPickSound.StateMachine.SendEvent(new ParamEvent<string>("stop"));
                });
        }
        
        /// <summary>
        /// Sync form of chipPickSound_stop.
        /// </summary>
        public void chipPickSound_stop_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event chipPickSound stop");

                Pulse.ContextMarshaller.Marshal(
                    Game,
                    () =>
                    {
                        _chipPickSound.StateMachine.SendEvent(new ParamEvent<string>("stop"));
                    });
            }
            else
                _chipPickSound.StateMachine.SendEvent(new ParamEvent<string>("stop"));
        }

        /// <summary>
        /// Sends "hide" to the next button's own state machine. It does not touch the Clicked
        /// subscription, so nextBtnClicked keeps its subscribers.
        /// </summary>
        public void nextBtn_hide()
        {
            Log.Info("Sending event nextBtn hide");
            
            Pulse.ContextMarshaller.MarshalAsync(
                Game,
                () =>
                {
                    _nextBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
                });
        }
        
        /// <summary>
        /// Sync form of nextBtn_hide; marshal false calls SendEvent directly and writes no log.
        /// </summary>
        public void nextBtn_hide_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event nextBtn hide");

                Pulse.ContextMarshaller.Marshal(
                    Game,
                    () =>
                    {
                        _nextBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
                    });
            }
            else
                _nextBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
        }
        
        /// <summary>
        /// Sends "up" to _nextBtn; the chip buttons and backBtn have their own "up" methods.
        /// </summary>
        public void nextBtn_up()
        {
            Log.Info("Sending event nextBtn up");
            
            Pulse.ContextMarshaller.MarshalAsync(
                Game,
                () =>
                {
                    _nextBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
                });
        }
        
        /// <summary>
        /// Sync form of nextBtn_up.
        /// </summary>
        public void nextBtn_up_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event nextBtn up");

                Pulse.ContextMarshaller.Marshal(
                    Game,
                    () =>
                    {
                        _nextBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
                    });
            }
            else
                _nextBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
        }

        /// <summary>
        /// Sends "hide" to _backBtn, independent of nextBtn_hide and of the Modes hide event.
        /// </summary>
        public void backBtn_hide()
        {
            Log.Info("Sending event backBtn hide");
            
            Pulse.ContextMarshaller.MarshalAsync(
                Game,
                () =>
                {
                    _backBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
                });
        }
        
        /// <summary>
        /// Sync form of backBtn_hide.
        /// </summary>
        public void backBtn_hide_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event backBtn hide");

                Pulse.ContextMarshaller.Marshal(
                    Game,
                    () =>
                    {
                        _backBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
                    });
            }
            else
                _backBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
        }
        
        /// <summary>
        /// Sends "up" to _backBtn through MarshalAsync.
        /// </summary>
        public void backBtn_up()
        {
            Log.Info("Sending event backBtn up");
            
            Pulse.ContextMarshaller.MarshalAsync(
                Game,
                () =>
                {
                    _backBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
                });
        }
        
        /// <summary>
        /// Sync form of backBtn_up with the usual marshal flag.
        /// </summary>
        public void backBtn_up_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event backBtn up");

                Pulse.ContextMarshaller.Marshal(
                    Game,
                    () =>
                    {
                        _backBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
                    });
            }
            else
                _backBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
        }

        /// <summary>
        /// Sends "pick" to the red chip button. The same string sent through blueChips_pick and the
        /// others reaches only that colour's button.
        /// </summary>
        public void redChips_pick()
        {
            Log.Info("Sending event redChips pick");
            
            Pulse.ContextMarshaller.MarshalAsync(
                Game,
                () =>
                {
                    _redChips.StateMachine.SendEvent(new ParamEvent<string>("pick"));
                });
        }
        
        /// <summary>
        /// Sync form of redChips_pick; with the default true, it logs and goes through Marshal.
        /// </summary>
        public void redChips_pick_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event redChips pick");

                Pulse.ContextMarshaller.Marshal(
                    Game,
                    () =>
                    {
                        _redChips.StateMachine.SendEvent(new ParamEvent<string>("pick"));
                    });
            }
            else
                _redChips.StateMachine.SendEvent(new ParamEvent<string>("pick"));
        }
        
        /// <summary>
        /// Sends "add" to the red button's state machine, not to its indicator; the indicator has
        /// its own anim_add event.
        /// </summary>
        public void redChips_add()
        {
            Log.Info("Sending event redChips add");
            
            Pulse.ContextMarshaller.MarshalAsync(
                Game,
                () =>
                {
                    _redChips.StateMachine.SendEvent(new ParamEvent<string>("add"));
                });
        }
        
        /// <summary>
        /// Sync form of redChips_add.
        /// </summary>
        public void redChips_add_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event redChips add");

                Pulse.ContextMarshaller.Marshal(
                    Game,
                    () =>
                    {
                        _redChips.StateMachine.SendEvent(new ParamEvent<string>("add"));
                    });
            }
            else
                _redChips.StateMachine.SendEvent(new ParamEvent<string>("add"));
        }
        
        /// <summary>
        /// Sends "up" to the red chip button.
        /// </summary>
        public void redChips_up()
        {
            Log.Info("Sending event redChips up");
            
            Pulse.ContextMarshaller.MarshalAsync(
                Game,
                () =>
                {
                    _redChips.StateMachine.SendEvent(new ParamEvent<string>("up"));
                });
        }
        
        /// <summary>
        /// Sync form of redChips_up; marshal false sends directly and skips logging.
        /// </summary>
        public void redChips_up_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event redChips up");

                Pulse.ContextMarshaller.Marshal(
                    Game,
                    () =>
                    {
                        _redChips.StateMachine.SendEvent(new ParamEvent<string>("up"));
                    });
            }
            else
                _redChips.StateMachine.SendEvent(new ParamEvent<string>("up"));
        }

        /// <summary>
        /// Sends "static" to the red indicator, a node separate from the red button, so button and
        /// indicator events can be sent independently.
        /// </summary>
        public void redChipsindicator_static()
        {
            Log.Info("Sending event redChipsindicator static");
            
            // Uses the same Game-based marshalling as the button methods, although the target is a
            // child of the button.
            Pulse.ContextMarshaller.MarshalAsync(
                Game,
                () =>
                {
                    _redChipsindicator.StateMachine.SendEvent(new ParamEvent<string>("static"));
                });
        }
        
        /// <summary>
        /// Sync form of redChipsindicator_static.
        /// </summary>
        public void redChipsindicator_static_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event redChipsindicator static");

                Pulse.ContextMarshaller.Marshal(
                    Game,
                    () =>
                    {
                        _redChipsindicator.StateMachine.SendEvent(new ParamEvent<string>("static"));
                    });
            }
            else
                _redChipsindicator.StateMachine.SendEvent(new ParamEvent<string>("static"));
        }
        
        /// <summary>
        /// Sends "anim_add" to the red indicator through MarshalAsync.
        /// </summary>
        public void redChipsindicator_anim_add()
        {
            Log.Info("Sending event redChipsindicator anim_add");
            
            Pulse.ContextMarshaller.MarshalAsync(
                Game,
                () =>
                {
                    _redChipsindicator.StateMachine.SendEvent(new ParamEvent<string>("anim_add"));
                });
        }
        
        /// <summary>
        /// Sync form of redChipsindicator_anim_add.
        /// </summary>
        public void redChipsindicator_anim_add_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event redChipsindicator anim_add");

                Pulse.ContextMarshaller.Marshal(
                    Game,
                    () =>
                    {
                        _redChipsindicator.StateMachine.SendEvent(new ParamEvent<string>("anim_add"));
                    });
            }
            else
                _redChipsindicator.StateMachine.SendEvent(new ParamEvent<string>("anim_add"));
        }
        
        /// <summary>
        /// Sends "hide" to the red indicator only; the button and its chipHolder get no event.
        /// </summary>
        public void redChipsindicator_hide()
        {
            Log.Info("Sending event redChipsindicator hide");
            
            Pulse.ContextMarshaller.MarshalAsync(
                Game,
                () =>
                {
                    _redChipsindicator.StateMachine.SendEvent(new ParamEvent<string>("hide"));
                });
        }
        
        /// <summary>
        /// Sync form of redChipsindicator_hide; with marshal false there is no log entry.
        /// </summary>
        public void redChipsindicator_hide_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event redChipsindicator hide");

                Pulse.ContextMarshaller.Marshal(
                    Game,
                    () =>
                    {
                        _redChipsindicator.StateMachine.SendEvent(new ParamEvent<string>("hide"));
                    });
            }
            else
                _redChipsindicator.StateMachine.SendEvent(new ParamEvent<string>("hide"));
        }
        
        /// <summary>
        /// Sends "empty" to the red indicator through MarshalAsync.
        /// </summary>
        public void redChipsindicator_empty()
        {
            Log.Info("Sending event redChipsindicator empty");
            
            Pulse.ContextMarshaller.MarshalAsync(
                Game,
                () =>
                {
                    _redChipsindicator.StateMachine.SendEvent(new ParamEvent<string>("empty"));
                });
        }
        
        /// <summary>
        /// Sync form of redChipsindicator_empty.
        /// </summary>
        public void redChipsindicator_empty_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event redChipsindicator empty");

                Pulse.ContextMarshaller.Marshal(
                    Game,
                    () =>
                    {
                        _redChipsindicator.StateMachine.SendEvent(new ParamEvent<string>("empty"));
                    });
            }
            else
                _redChipsindicator.StateMachine.SendEvent(new ParamEvent<string>("empty"));
        }
        
        /// <summary>
        /// Sends "show" to the red indicator, the fifth indicator event for this colour.
        /// </summary>
        public void redChipsindicator_show()
        {
            Log.Info("Sending event redChipsindicator show");
            
            Pulse.ContextMarshaller.MarshalAsync(
                Game,
                () =>
                {
                    _redChipsindicator.StateMachine.SendEvent(new ParamEvent<string>("show"));
                });
        }
        
        /// <summary>
        /// Sync form of redChipsindicator_show.
        /// </summary>
        public void redChipsindicator_show_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event redChipsindicator show");

                Pulse.ContextMarshaller.Marshal(
                    Game,
                    () =>
                    {
                        _redChipsindicator.StateMachine.SendEvent(new ParamEvent<string>("show"));
                    });
            }
            else
                _redChipsindicator.StateMachine.SendEvent(new ParamEvent<string>("show"));
        }

        /// <summary>
        /// Sends "pick" to the blue chip button; same event set as red, different node.
        /// </summary>
        public void blueChips_pick()
        {
            Log.Info("Sending event blueChips pick");
            
            Pulse.ContextMarshaller.MarshalAsync(
                Game,
                () =>
                {
                    _blueChips.StateMachine.SendEvent(new ParamEvent<string>("pick"));
                });
        }
        
        /// <summary>
        /// Sync form of blueChips_pick.
        /// </summary>
        public void blueChips_pick_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event blueChips pick");

                Pulse.ContextMarshaller.Marshal(
                    Game,
                    () =>
                    {
                        _blueChips.StateMachine.SendEvent(new ParamEvent<string>("pick"));
                    });
            }
            else
                _blueChips.StateMachine.SendEvent(new ParamEvent<string>("pick"));
        }
        
        /// <summary>
        /// Sends "add" to the blue chip button.
        /// </summary>
        public void blueChips_add()
        {
            Log.Info("Sending event blueChips add");
            
            Pulse.ContextMarshaller.MarshalAsync(
                Game,
                () =>
                {
                    _blueChips.StateMachine.SendEvent(new ParamEvent<string>("add"));
                });
        }
        
        /// <summary>
        /// Sync form of blueChips_add; marshal false calls SendEvent directly.
        /// </summary>
        public void blueChips_add_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event blueChips add");

                Pulse.ContextMarshaller.Marshal(
                    Game,
                    () =>
                    {
                        _blueChips.StateMachine.SendEvent(new ParamEvent<string>("add"));
                    });
            }
            else
                _blueChips.StateMachine.SendEvent(new ParamEvent<string>("add"));
        }
        
        /// <summary>
        /// Sends "up" to the blue chip button.
        /// </summary>
        public void blueChips_up()
        {
            Log.Info("Sending event blueChips up");
            
            Pulse.ContextMarshaller.MarshalAsync(
                Game,
                () =>
                {
                    _blueChips.StateMachine.SendEvent(new ParamEvent<string>("up"));
                });
        }
        
        /// <summary>
        /// Sync form of blueChips_up.
        /// </summary>
        public void blueChips_up_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event blueChips up");

                Pulse.ContextMarshaller.Marshal(
                    Game,
                    () =>
                    {
                        _blueChips.StateMachine.SendEvent(new ParamEvent<string>("up"));
                    });
            }
            else
                _blueChips.StateMachine.SendEvent(new ParamEvent<string>("up"));
        }

        /// <summary>
        /// Sends "static" to the blue indicator, not to the blue button.
        /// </summary>
        public void blueChipsindicator_static()
        {
            Log.Info("Sending event blueChipsindicator static");
            
            Pulse.ContextMarshaller.MarshalAsync(
                Game,
                () =>
                {
                    _blueChipsindicator.StateMachine.SendEvent(new ParamEvent<string>("static"));
                });
        }
        
        /// <summary>
        /// Sync form of blueChipsindicator_static.
        /// </summary>
        public void blueChipsindicator_static_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event blueChipsindicator static");

                Pulse.ContextMarshaller.Marshal(
                    Game,
                    () =>
                    {
                        _blueChipsindicator.StateMachine.SendEvent(new ParamEvent<string>("static"));
                    });
            }
            else
                _blueChipsindicator.StateMachine.SendEvent(new ParamEvent<string>("static"));
        }
        
        /// <summary>
        /// Sends "anim_add" to the blue indicator.
        /// </summary>
        public void blueChipsindicator_anim_add()
        {
            Log.Info("Sending event blueChipsindicator anim_add");
            
            Pulse.ContextMarshaller.MarshalAsync(
                Game,
                () =>
                {
                    _blueChipsindicator.StateMachine.SendEvent(new ParamEvent<string>("anim_add"));
                });
        }
        
        /// <summary>
        /// Sync form of blueChipsindicator_anim_add.
        /// </summary>
        public void blueChipsindicator_anim_add_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event blueChipsindicator anim_add");

                Pulse.ContextMarshaller.Marshal(
                    Game,
                    () =>
                    {
                        _blueChipsindicator.StateMachine.SendEvent(new ParamEvent<string>("anim_add"));
                    });
            }
            else
                _blueChipsindicator.StateMachine.SendEvent(new ParamEvent<string>("anim_add"));
        }
        
        /// <summary>
        /// Sends "hide" to the blue indicator.
        /// </summary>
        public void blueChipsindicator_hide()
        {
            Log.Info("Sending event blueChipsindicator hide");
            
            Pulse.ContextMarshaller.MarshalAsync(
                Game,
                () =>
                {
                    _blueChipsindicator.StateMachine.SendEvent(new ParamEvent<string>("hide"));
                });
        }
        
        /// <summary>
        /// Sync form of blueChipsindicator_hide; only the marshalled branch logs.
        /// </summary>
        public void blueChipsindicator_hide_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event blueChipsindicator hide");

                Pulse.ContextMarshaller.Marshal(
                    Game,
                    () =>
                    {
                        _blueChipsindicator.StateMachine.SendEvent(new ParamEvent<string>("hide"));
                    });
            }
            else
                _blueChipsindicator.StateMachine.SendEvent(new ParamEvent<string>("hide"));
        }
        
        /// <summary>
        /// Sends "empty" to the blue indicator.
        /// </summary>
        public void blueChipsindicator_empty()
        {
            Log.Info("Sending event blueChipsindicator empty");
            
            Pulse.ContextMarshaller.MarshalAsync(
                Game,
                () =>
                {
                    _blueChipsindicator.StateMachine.SendEvent(new ParamEvent<string>("empty"));
                });
        }
        
        /// <summary>
        /// Sync form of blueChipsindicator_empty.
        /// </summary>
        public void blueChipsindicator_empty_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event blueChipsindicator empty");

                Pulse.ContextMarshaller.Marshal(
                    Game,
                    () =>
                    {
                        _blueChipsindicator.StateMachine.SendEvent(new ParamEvent<string>("empty"));
                    });
            }
            else
                _blueChipsindicator.StateMachine.SendEvent(new ParamEvent<string>("empty"));
        }
        
        /// <summary>
        /// Sends "show" to the blue indicator.
        /// </summary>
        public void blueChipsindicator_show()
        {
            Log.Info("Sending event blueChipsindicator show");
            
            Pulse.ContextMarshaller.MarshalAsync(
                Game,
                () =>
                {
                    _blueChipsindicator.StateMachine.SendEvent(new ParamEvent<string>("show"));
                });
        }
        
        /// <summary>
        /// Sync form of blueChipsindicator_show.
        /// </summary>
        public void blueChipsindicator_show_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event blueChipsindicator show");

                Pulse.ContextMarshaller.Marshal(
                    Game,
                    () =>
                    {
                        _blueChipsindicator.StateMachine.SendEvent(new ParamEvent<string>("show"));
                    });
            }
            else
                _blueChipsindicator.StateMachine.SendEvent(new ParamEvent<string>("show"));
        }

        /// <summary>
        /// Sends "pick" to the green chip button through MarshalAsync.
        /// </summary>
        public void greenChips_pick()
        {
            Log.Info("Sending event greenChips pick");
            
            Pulse.ContextMarshaller.MarshalAsync(
                Game,
                () =>
                {
                    _greenChips.StateMachine.SendEvent(new ParamEvent<string>("pick"));
                });
        }
        
        /// <summary>
        /// Sync form of greenChips_pick.
        /// </summary>
        public void greenChips_pick_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event greenChips pick");

                Pulse.ContextMarshaller.Marshal(
                    Game,
                    () =>
                    {
                        _greenChips.StateMachine.SendEvent(new ParamEvent<string>("pick"));
                    });
            }
            else
                _greenChips.StateMachine.SendEvent(new ParamEvent<string>("pick"));
        }
        
        /// <summary>
        /// Sends "add" to the green chip button.
        /// </summary>
        public void greenChips_add()
        {
            Log.Info("Sending event greenChips add");
            
            Pulse.ContextMarshaller.MarshalAsync(
                Game,
                () =>
                {
                    _greenChips.StateMachine.SendEvent(new ParamEvent<string>("add"));
                });
        }
        
        /// <summary>
        /// Sync form of greenChips_add.
        /// </summary>
        public void greenChips_add_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event greenChips add");

                Pulse.ContextMarshaller.Marshal(
                    Game,
                    () =>
                    {
                        _greenChips.StateMachine.SendEvent(new ParamEvent<string>("add"));
                    });
            }
            else
                _greenChips.StateMachine.SendEvent(new ParamEvent<string>("add"));
        }
        
        /// <summary>
        /// Sends "up" to the green chip button.
        /// </summary>
        public void greenChips_up()
        {
            Log.Info("Sending event greenChips up");
            
            Pulse.ContextMarshaller.MarshalAsync(
                Game,
                () =>
                {
                    _greenChips.StateMachine.SendEvent(new ParamEvent<string>("up"));
                });
        }
        
        /// <summary>
        /// Sync form of greenChips_up; marshal false skips both Marshal and the log.
        /// </summary>
        public void greenChips_up_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event greenChips up");

                Pulse.ContextMarshaller.Marshal(
                    Game,
                    () =>
                    {
                        _greenChips.StateMachine.SendEvent(new ParamEvent<string>("up"));
                    });
            }
            else
                _greenChips.StateMachine.SendEvent(new ParamEvent<string>("up"));
        }

        /// <summary>
        /// Sends "static" to the green indicator.
        /// </summary>
        public void greenChipsindicator_static()
        {
            Log.Info("Sending event greenChipsindicator static");
            
            Pulse.ContextMarshaller.MarshalAsync(
                Game,
                () =>
                {
                    _greenChipsindicator.StateMachine.SendEvent(new ParamEvent<string>("static"));
                });
        }
        
        /// <summary>
        /// Sync form of greenChipsindicator_static.
        /// </summary>
        public void greenChipsindicator_static_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event greenChipsindicator static");

                Pulse.ContextMarshaller.Marshal(
                    Game,
                    () =>
                    {
                        _greenChipsindicator.StateMachine.SendEvent(new ParamEvent<string>("static"));
                    });
            }
            else
                _greenChipsindicator.StateMachine.SendEvent(new ParamEvent<string>("static"));
        }
        
        /// <summary>
        /// Sends "anim_add" to the green indicator.
        /// </summary>
        public void greenChipsindicator_anim_add()
        {
            Log.Info("Sending event greenChipsindicator anim_add");
            
            Pulse.ContextMarshaller.MarshalAsync(
                Game,
                () =>
                {
                    _greenChipsindicator.StateMachine.SendEvent(new ParamEvent<string>("anim_add"));
                });
        }
        
        /// <summary>
        /// Sync form of greenChipsindicator_anim_add.
        /// </summary>
        public void greenChipsindicator_anim_add_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event greenChipsindicator anim_add");

                Pulse.ContextMarshaller.Marshal(
                    Game,
                    () =>
                    {
                        _greenChipsindicator.StateMachine.SendEvent(new ParamEvent<string>("anim_add"));
                    });
            }
            else
                _greenChipsindicator.StateMachine.SendEvent(new ParamEvent<string>("anim_add"));
        }
        
        /// <summary>
        /// Sends "hide" to the green indicator.
        /// </summary>
        public void greenChipsindicator_hide()
        {
            Log.Info("Sending event greenChipsindicator hide");
            
            Pulse.ContextMarshaller.MarshalAsync(
                Game,
                () =>
                {
                    _greenChipsindicator.StateMachine.SendEvent(new ParamEvent<string>("hide"));
                });
        }
        
        /// <summary>
        /// Sync form of greenChipsindicator_hide.
        /// </summary>
        public void greenChipsindicator_hide_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event greenChipsindicator hide");

                Pulse.ContextMarshaller.Marshal(
                    Game,
                    () =>
                    {
                        _greenChipsindicator.StateMachine.SendEvent(new ParamEvent<string>("hide"));
                    });
            }
            else
                _greenChipsindicator.StateMachine.SendEvent(new ParamEvent<string>("hide"));
        }
        
        /// <summary>
        /// Sends "empty" to the green indicator.
        /// </summary>
        public void greenChipsindicator_empty()
        {
            Log.Info("Sending event greenChipsindicator empty");
            
            Pulse.ContextMarshaller.MarshalAsync(
                Game,
                () =>
                {
                    _greenChipsindicator.StateMachine.SendEvent(new ParamEvent<string>("empty"));
                });
        }
        
        /// <summary>
        /// Sync form of greenChipsindicator_empty.
        /// </summary>
        public void greenChipsindicator_empty_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event greenChipsindicator empty");

                Pulse.ContextMarshaller.Marshal(
                    Game,
                    () =>
                    {
                        _greenChipsindicator.StateMachine.SendEvent(new ParamEvent<string>("empty"));
                    });
            }
            else
                _greenChipsindicator.StateMachine.SendEvent(new ParamEvent<string>("empty"));
        }
        
        /// <summary>
        /// Sends "show" to the green indicator.
        /// </summary>
        public void greenChipsindicator_show()
        {
            Log.Info("Sending event greenChipsindicator show");
            
            Pulse.ContextMarshaller.MarshalAsync(
                Game,
                () =>
                {
                    _greenChipsindicator.StateMachine.SendEvent(new ParamEvent<string>("show"));
                });
        }
        
        /// <summary>
        /// Sync form of greenChipsindicator_show.
        /// </summary>
        public void greenChipsindicator_show_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event greenChipsindicator show");

                Pulse.ContextMarshaller.Marshal(
                    Game,
                    () =>
                    {
                        _greenChipsindicator.StateMachine.SendEvent(new ParamEvent<string>("show"));
                    });
            }
            else
                _greenChipsindicator.StateMachine.SendEvent(new ParamEvent<string>("show"));
        }

        /// <summary>
        /// Sends "pick" to the black chip button.
        /// </summary>
        public void blackChips_pick()
        {
            Log.Info("Sending event blackChips pick");
            
            Pulse.ContextMarshaller.MarshalAsync(
                Game,
                () =>
                {
                    _blackChips.StateMachine.SendEvent(new ParamEvent<string>("pick"));
                });
        }
        
        /// <summary>
        /// Sync form of blackChips_pick.
        /// </summary>
        public void blackChips_pick_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event blackChips pick");

                Pulse.ContextMarshaller.Marshal(
                    Game,
                    () =>
                    {
                        _blackChips.StateMachine.SendEvent(new ParamEvent<string>("pick"));
                    });
            }
            else
                _blackChips.StateMachine.SendEvent(new ParamEvent<string>("pick"));
        }
        
        /// <summary>
        /// Sends "add" to the black chip button.
        /// </summary>
        public void blackChips_add()
        {
            Log.Info("Sending event blackChips add");
            
            Pulse.ContextMarshaller.MarshalAsync(
                Game,
                () =>
                {
                    _blackChips.StateMachine.SendEvent(new ParamEvent<string>("add"));
                });
        }
        
        /// <summary>
        /// Sync form of blackChips_add.
        /// </summary>
        public void blackChips_add_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event blackChips add");

                Pulse.ContextMarshaller.Marshal(
                    Game,
                    () =>
                    {
                        _blackChips.StateMachine.SendEvent(new ParamEvent<string>("add"));
                    });
            }
            else
                _blackChips.StateMachine.SendEvent(new ParamEvent<string>("add"));
        }
        
        /// <summary>
        /// Sends "up" to the black chip button.
        /// </summary>
        public void blackChips_up()
        {
            Log.Info("Sending event blackChips up");
            
            Pulse.ContextMarshaller.MarshalAsync(
                Game,
                () =>
                {
                    _blackChips.StateMachine.SendEvent(new ParamEvent<string>("up"));
                });
        }
        
        /// <summary>
        /// Sync form of blackChips_up; the default true path logs and uses Marshal.
        /// </summary>
        public void blackChips_up_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event blackChips up");

                Pulse.ContextMarshaller.Marshal(
                    Game,
                    () =>
                    {
                        _blackChips.StateMachine.SendEvent(new ParamEvent<string>("up"));
                    });
            }
            else
                _blackChips.StateMachine.SendEvent(new ParamEvent<string>("up"));
        }

        /// <summary>
        /// Sends "static" to the black indicator.
        /// </summary>
        public void blackChipsindicator_static()
        {
            Log.Info("Sending event blackChipsindicator static");
            
            Pulse.ContextMarshaller.MarshalAsync(
                Game,
                () =>
                {
                    _blackChipsindicator.StateMachine.SendEvent(new ParamEvent<string>("static"));
                });
        }
        
        /// <summary>
        /// Sync form of blackChipsindicator_static.
        /// </summary>
        public void blackChipsindicator_static_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event blackChipsindicator static");

                Pulse.ContextMarshaller.Marshal(
                    Game,
                    () =>
                    {
                        _blackChipsindicator.StateMachine.SendEvent(new ParamEvent<string>("static"));
                    });
            }
            else
                _blackChipsindicator.StateMachine.SendEvent(new ParamEvent<string>("static"));
        }
        
        /// <summary>
        /// Sends "anim_add" to the black indicator.
        /// </summary>
        public void blackChipsindicator_anim_add()
        {
            Log.Info("Sending event blackChipsindicator anim_add");
            
            Pulse.ContextMarshaller.MarshalAsync(
                Game,
                () =>
                {
                    _blackChipsindicator.StateMachine.SendEvent(new ParamEvent<string>("anim_add"));
                });
        }
        
        /// <summary>
        /// Sync form of blackChipsindicator_anim_add.
        /// </summary>
        public void blackChipsindicator_anim_add_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event blackChipsindicator anim_add");

                Pulse.ContextMarshaller.Marshal(
                    Game,
                    () =>
                    {
                        _blackChipsindicator.StateMachine.SendEvent(new ParamEvent<string>("anim_add"));
                    });
            }
            else
                _blackChipsindicator.StateMachine.SendEvent(new ParamEvent<string>("anim_add"));
        }
        
        /// <summary>
        /// Sends "hide" to the black indicator.
        /// </summary>
        public void blackChipsindicator_hide()
        {
            Log.Info("Sending event blackChipsindicator hide");
            
            Pulse.ContextMarshaller.MarshalAsync(
                Game,
                () =>
                {
                    _blackChipsindicator.StateMachine.SendEvent(new ParamEvent<string>("hide"));
                });
        }
        
        /// <summary>
        /// Sync form of blackChipsindicator_hide.
        /// </summary>
        public void blackChipsindicator_hide_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event blackChipsindicator hide");

                Pulse.ContextMarshaller.Marshal(
                    Game,
                    () =>
                    {
                        _blackChipsindicator.StateMachine.SendEvent(new ParamEvent<string>("hide"));
                    });
            }
            else
                _blackChipsindicator.StateMachine.SendEvent(new ParamEvent<string>("hide"));
        }
        
        /// <summary>
        /// Sends "empty" to the black indicator.
        /// </summary>
        public void blackChipsindicator_empty()
        {
            Log.Info("Sending event blackChipsindicator empty");
            
            Pulse.ContextMarshaller.MarshalAsync(
                Game,
                () =>
                {
                    _blackChipsindicator.StateMachine.SendEvent(new ParamEvent<string>("empty"));
                });
        }
        
        /// <summary>
        /// Sync form of blackChipsindicator_empty.
        /// </summary>
        public void blackChipsindicator_empty_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event blackChipsindicator empty");

                Pulse.ContextMarshaller.Marshal(
                    Game,
                    () =>
                    {
                        _blackChipsindicator.StateMachine.SendEvent(new ParamEvent<string>("empty"));
                    });
            }
            else
                _blackChipsindicator.StateMachine.SendEvent(new ParamEvent<string>("empty"));
        }
        
        /// <summary>
        /// Sends "show" to the black indicator.
        /// </summary>
        public void blackChipsindicator_show()
        {
            Log.Info("Sending event blackChipsindicator show");
            
            Pulse.ContextMarshaller.MarshalAsync(
                Game,
                () =>
                {
                    _blackChipsindicator.StateMachine.SendEvent(new ParamEvent<string>("show"));
                });
        }
        
        /// <summary>
        /// Sync form of blackChipsindicator_show.
        /// </summary>
        public void blackChipsindicator_show_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event blackChipsindicator show");

                Pulse.ContextMarshaller.Marshal(
                    Game,
                    () =>
                    {
                        _blackChipsindicator.StateMachine.SendEvent(new ParamEvent<string>("show"));
                    });
            }
            else
                _blackChipsindicator.StateMachine.SendEvent(new ParamEvent<string>("show"));
        }

        /// <summary>
        /// Sends "pick" to the gold chip button, the last of the five colour groups.
        /// </summary>
        public void goldChips_pick()
        {
            Log.Info("Sending event goldChips pick");
            
            Pulse.ContextMarshaller.MarshalAsync(
                Game,
                () =>
                {
                    _goldChips.StateMachine.SendEvent(new ParamEvent<string>("pick"));
                });
        }
        
        /// <summary>
        /// Sync form of goldChips_pick.
        /// </summary>
        public void goldChips_pick_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event goldChips pick");

                Pulse.ContextMarshaller.Marshal(
                    Game,
                    () =>
                    {
                        _goldChips.StateMachine.SendEvent(new ParamEvent<string>("pick"));
                    });
            }
            else
                _goldChips.StateMachine.SendEvent(new ParamEvent<string>("pick"));
        }
        
        /// <summary>
        /// Sends "add" to the gold chip button.
        /// </summary>
        public void goldChips_add()
        {
            Log.Info("Sending event goldChips add");
            
            Pulse.ContextMarshaller.MarshalAsync(
                Game,
                () =>
                {
                    _goldChips.StateMachine.SendEvent(new ParamEvent<string>("add"));
                });
        }
        
        /// <summary>
        /// Sync form of goldChips_add.
        /// </summary>
        public void goldChips_add_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event goldChips add");

                Pulse.ContextMarshaller.Marshal(
                    Game,
                    () =>
                    {
                        _goldChips.StateMachine.SendEvent(new ParamEvent<string>("add"));
                    });
            }
            else
                _goldChips.StateMachine.SendEvent(new ParamEvent<string>("add"));
        }
        
        /// <summary>
        /// Sends "up" to the gold chip button.
        /// </summary>
        public void goldChips_up()
        {
            Log.Info("Sending event goldChips up");
            
            Pulse.ContextMarshaller.MarshalAsync(
                Game,
                () =>
                {
                    _goldChips.StateMachine.SendEvent(new ParamEvent<string>("up"));
                });
        }
        
        /// <summary>
        /// Sync form of goldChips_up; marshal false sends directly without logging.
        /// </summary>
        public void goldChips_up_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event goldChips up");

                Pulse.ContextMarshaller.Marshal(
                    Game,
                    () =>
                    {
                        _goldChips.StateMachine.SendEvent(new ParamEvent<string>("up"));
                    });
            }
            else
                _goldChips.StateMachine.SendEvent(new ParamEvent<string>("up"));
        }

        /// <summary>
        /// Sends "static" to the gold indicator.
        /// </summary>
        public void goldChipsindicator_static()
        {
            Log.Info("Sending event goldChipsindicator static");
            
            Pulse.ContextMarshaller.MarshalAsync(
                Game,
                () =>
                {
                    _goldChipsindicator.StateMachine.SendEvent(new ParamEvent<string>("static"));
                });
        }
        
        /// <summary>
        /// Sync form of goldChipsindicator_static.
        /// </summary>
        public void goldChipsindicator_static_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event goldChipsindicator static");

                Pulse.ContextMarshaller.Marshal(
                    Game,
                    () =>
                    {
                        _goldChipsindicator.StateMachine.SendEvent(new ParamEvent<string>("static"));
                    });
            }
            else
                _goldChipsindicator.StateMachine.SendEvent(new ParamEvent<string>("static"));
        }
        
        /// <summary>
        /// Sends "anim_add" to the gold indicator.
        /// </summary>
        public void goldChipsindicator_anim_add()
        {
            Log.Info("Sending event goldChipsindicator anim_add");
            
            Pulse.ContextMarshaller.MarshalAsync(
                Game,
                () =>
                {
                    _goldChipsindicator.StateMachine.SendEvent(new ParamEvent<string>("anim_add"));
                });
        }
        
        /// <summary>
        /// Sync form of goldChipsindicator_anim_add.
        /// </summary>
        public void goldChipsindicator_anim_add_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event goldChipsindicator anim_add");

                Pulse.ContextMarshaller.Marshal(
                    Game,
                    () =>
                    {
                        _goldChipsindicator.StateMachine.SendEvent(new ParamEvent<string>("anim_add"));
                    });
            }
            else
                _goldChipsindicator.StateMachine.SendEvent(new ParamEvent<string>("anim_add"));
        }
        
        /// <summary>
        /// Sends "hide" to the gold indicator.
        /// </summary>
        public void goldChipsindicator_hide()
        {
            Log.Info("Sending event goldChipsindicator hide");
            
            Pulse.ContextMarshaller.MarshalAsync(
                Game,
                () =>
                {
                    _goldChipsindicator.StateMachine.SendEvent(new ParamEvent<string>("hide"));
                });
        }
        
        /// <summary>
        /// Sync form of goldChipsindicator_hide.
        /// </summary>
        public void goldChipsindicator_hide_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event goldChipsindicator hide");

                Pulse.ContextMarshaller.Marshal(
                    Game,
                    () =>
                    {
                        _goldChipsindicator.StateMachine.SendEvent(new ParamEvent<string>("hide"));
                    });
            }
            else
                _goldChipsindicator.StateMachine.SendEvent(new ParamEvent<string>("hide"));
        }
        
        /// <summary>
        /// Sends "empty" to the gold indicator.
        /// </summary>
        public void goldChipsindicator_empty()
        {
            Log.Info("Sending event goldChipsindicator empty");
            
            Pulse.ContextMarshaller.MarshalAsync(
                Game,
                () =>
                {
                    _goldChipsindicator.StateMachine.SendEvent(new ParamEvent<string>("empty"));
                });
        }
        
        /// <summary>
        /// Sync form of goldChipsindicator_empty.
        /// </summary>
        public void goldChipsindicator_empty_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event goldChipsindicator empty");

                Pulse.ContextMarshaller.Marshal(
                    Game,
                    () =>
                    {
                        _goldChipsindicator.StateMachine.SendEvent(new ParamEvent<string>("empty"));
                    });
            }
            else
                _goldChipsindicator.StateMachine.SendEvent(new ParamEvent<string>("empty"));
        }
        
        /// <summary>
        /// Sends "show" to the gold indicator, the last chip-related method.
        /// </summary>
        public void goldChipsindicator_show()
        {
            Log.Info("Sending event goldChipsindicator show");
            
            Pulse.ContextMarshaller.MarshalAsync(
                Game,
                () =>
                {
                    _goldChipsindicator.StateMachine.SendEvent(new ParamEvent<string>("show"));
                });
        }
        
        /// <summary>
        /// Sync form of goldChipsindicator_show.
        /// </summary>
        public void goldChipsindicator_show_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event goldChipsindicator show");

                Pulse.ContextMarshaller.Marshal(
                    Game,
                    () =>
                    {
                        _goldChipsindicator.StateMachine.SendEvent(new ParamEvent<string>("show"));
                    });
            }
            else
                _goldChipsindicator.StateMachine.SendEvent(new ParamEvent<string>("show"));
        }

        /// <summary>
        /// Sends "map_1_0" to the Map state machine. It is one of eight map strings, and this class
        /// does not check which of them is valid from the current map state.
        /// </summary>
        public void Map_map_1_0()
        {
            Log.Info("Sending event Map map_1_0");
            
            // The holders under _map get no event of their own; only _map's state machine is
            // driven.
            Pulse.ContextMarshaller.MarshalAsync(
                Game,
                () =>
                {
                    _map.StateMachine.SendEvent(new ParamEvent<string>("map_1_0"));
                });
        }
        
        /// <summary>
        /// Sync form of Map_map_1_0.
        /// </summary>
        public void Map_map_1_0_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Map map_1_0");

                Pulse.ContextMarshaller.Marshal(
                    Game,
                    () =>
                    {
                        _map.StateMachine.SendEvent(new ParamEvent<string>("map_1_0"));
                    });
            }
            else
                _map.StateMachine.SendEvent(new ParamEvent<string>("map_1_0"));
        }
        
        /// <summary>
        /// Sends "map_1_2" to _map through MarshalAsync.
        /// </summary>
        public void Map_map_1_2()
        {
            Log.Info("Sending event Map map_1_2");
            
            Pulse.ContextMarshaller.MarshalAsync(
                Game,
                () =>
                {
                    _map.StateMachine.SendEvent(new ParamEvent<string>("map_1_2"));
                });
        }
        
        /// <summary>
        /// Sync form of Map_map_1_2.
        /// </summary>
        public void Map_map_1_2_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Map map_1_2");

                Pulse.ContextMarshaller.Marshal(
                    Game,
                    () =>
                    {
                        _map.StateMachine.SendEvent(new ParamEvent<string>("map_1_2"));
                    });
            }
            else
                _map.StateMachine.SendEvent(new ParamEvent<string>("map_1_2"));
        }
        
        /// <summary>
        /// Sends "map_2" to _map.
        /// </summary>
        public void Map_map_2()
        {
            Log.Info("Sending event Map map_2");
            
            Pulse.ContextMarshaller.MarshalAsync(
                Game,
                () =>
                {
                    _map.StateMachine.SendEvent(new ParamEvent<string>("map_2"));
                });
        }
        
        /// <summary>
        /// Sync form of Map_map_2; marshal false calls SendEvent directly.
        /// </summary>
        public void Map_map_2_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Map map_2");

                Pulse.ContextMarshaller.Marshal(
                    Game,
                    () =>
                    {
                        _map.StateMachine.SendEvent(new ParamEvent<string>("map_2"));
                    });
            }
            else
                _map.StateMachine.SendEvent(new ParamEvent<string>("map_2"));
        }
        
        /// <summary>
        /// Sends "map_2_1" to _map.
        /// </summary>
        public void Map_map_2_1()
        {
            Log.Info("Sending event Map map_2_1");
            
            Pulse.ContextMarshaller.MarshalAsync(
                Game,
                () =>
                {
                    _map.StateMachine.SendEvent(new ParamEvent<string>("map_2_1"));
                });
        }
        
        /// <summary>
        /// Sync form of Map_map_2_1.
        /// </summary>
        public void Map_map_2_1_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Map map_2_1");

                Pulse.ContextMarshaller.Marshal(
                    Game,
                    () =>
                    {
                        _map.StateMachine.SendEvent(new ParamEvent<string>("map_2_1"));
                    });
            }
            else
                _map.StateMachine.SendEvent(new ParamEvent<string>("map_2_1"));
        }
        
        /// <summary>
        /// Sends "map_2_0" to _map.
        /// </summary>
        public void Map_map_2_0()
        {
            Log.Info("Sending event Map map_2_0");
            
            Pulse.ContextMarshaller.MarshalAsync(
                Game,
                () =>
                {
                    _map.StateMachine.SendEvent(new ParamEvent<string>("map_2_0"));
                });
        }
        
        /// <summary>
        /// Sync form of Map_map_2_0.
        /// </summary>
        public void Map_map_2_0_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Map map_2_0");

                Pulse.ContextMarshaller.Marshal(
                    Game,
                    () =>
                    {
                        _map.StateMachine.SendEvent(new ParamEvent<string>("map_2_0"));
                    });
            }
            else
                _map.StateMachine.SendEvent(new ParamEvent<string>("map_2_0"));
        }
        
        /// <summary>
        /// Sends "map_0_1" to _map.
        /// </summary>
        public void Map_map_0_1()
        {
            Log.Info("Sending event Map map_0_1");
            
            Pulse.ContextMarshaller.MarshalAsync(
                Game,
                () =>
                {
                    _map.StateMachine.SendEvent(new ParamEvent<string>("map_0_1"));
                });
        }
        
        /// <summary>
        /// Sync form of Map_map_0_1.
        /// </summary>
        public void Map_map_0_1_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Map map_0_1");

                Pulse.ContextMarshaller.Marshal(
                    Game,
                    () =>
                    {
                        _map.StateMachine.SendEvent(new ParamEvent<string>("map_0_1"));
                    });
            }
            else
                _map.StateMachine.SendEvent(new ParamEvent<string>("map_0_1"));
        }
        
        /// <summary>
        /// Sends "map_1" to _map.
        /// </summary>
        public void Map_map_1()
        {
            Log.Info("Sending event Map map_1");
            
            Pulse.ContextMarshaller.MarshalAsync(
                Game,
                () =>
                {
                    _map.StateMachine.SendEvent(new ParamEvent<string>("map_1"));
                });
        }
        
        /// <summary>
        /// Sync form of Map_map_1.
        /// </summary>
        public void Map_map_1_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Map map_1");

                Pulse.ContextMarshaller.Marshal(
                    Game,
                    () =>
                    {
                        _map.StateMachine.SendEvent(new ParamEvent<string>("map_1"));
                    });
            }
            else
                _map.StateMachine.SendEvent(new ParamEvent<string>("map_1"));
        }
        
        /// <summary>
        /// Sends "map_0" to _map, the last of the eight map events.
        /// </summary>
        public void Map_map_0()
        {
            Log.Info("Sending event Map map_0");
            
            Pulse.ContextMarshaller.MarshalAsync(
                Game,
                () =>
                {
                    _map.StateMachine.SendEvent(new ParamEvent<string>("map_0"));
                });
        }
        
        /// <summary>
        /// Sync form of Map_map_0; with the default true, it logs and uses Marshal.
        /// </summary>
        public void Map_map_0_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Map map_0");

                Pulse.ContextMarshaller.Marshal(
                    Game,
                    () =>
                    {
                        _map.StateMachine.SendEvent(new ParamEvent<string>("map_0"));
                    });
            }
            else
                _map.StateMachine.SendEvent(new ParamEvent<string>("map_0"));
        }

        /// <summary>
        /// Sends "hotDealController_booster_0" to the sale panel's state machine. The booster
        /// holders and texts inside the panel get no event directly.
        /// </summary>
        public void salePanel_hotDealController_booster_0()
        {
            Log.Info("Sending event salePanel hotDealController_booster_0");
            
            Pulse.ContextMarshaller.MarshalAsync(
                Game,
                () =>
                {
                    _salePanel.StateMachine.SendEvent(new ParamEvent<string>("hotDealController_booster_0"));
                });
        }
        
        /// <summary>
        /// Sync form of salePanel_hotDealController_booster_0.
        /// </summary>
        public void salePanel_hotDealController_booster_0_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event salePanel hotDealController_booster_0");

                Pulse.ContextMarshaller.Marshal(
                    Game,
                    () =>
                    {
                        _salePanel.StateMachine.SendEvent(new ParamEvent<string>("hotDealController_booster_0"));
                    });
            }
            else
                _salePanel.StateMachine.SendEvent(new ParamEvent<string>("hotDealController_booster_0"));
        }
        
        /// <summary>
        /// Sends "hotDealController_booster_2" to _salePanel.
        /// </summary>
        public void salePanel_hotDealController_booster_2()
        {
            Log.Info("Sending event salePanel hotDealController_booster_2");
            
            Pulse.ContextMarshaller.MarshalAsync(
                Game,
                () =>
                {
                    _salePanel.StateMachine.SendEvent(new ParamEvent<string>("hotDealController_booster_2"));
                });
        }
        
        /// <summary>
        /// Sync form of salePanel_hotDealController_booster_2.
        /// </summary>
        public void salePanel_hotDealController_booster_2_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event salePanel hotDealController_booster_2");

                Pulse.ContextMarshaller.Marshal(
                    Game,
                    () =>
                    {
                        _salePanel.StateMachine.SendEvent(new ParamEvent<string>("hotDealController_booster_2"));
                    });
            }
            else
                _salePanel.StateMachine.SendEvent(new ParamEvent<string>("hotDealController_booster_2"));
        }
        
        /// <summary>
        /// Sends "hotDealController_booster_0_sale", a string distinct from
        /// "hotDealController_booster_0", so the two are separate events to the panel.
        /// </summary>
        public void salePanel_hotDealController_booster_0_sale()
        {
            Log.Info("Sending event salePanel hotDealController_booster_0_sale");
            
            Pulse.ContextMarshaller.MarshalAsync(
                Game,
                () =>
                {
                    _salePanel.StateMachine.SendEvent(new ParamEvent<string>("hotDealController_booster_0_sale"));
                });
        }
        
        /// <summary>
        /// Sync form of salePanel_hotDealController_booster_0_sale.
        /// </summary>
        public void salePanel_hotDealController_booster_0_sale_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event salePanel hotDealController_booster_0_sale");

                Pulse.ContextMarshaller.Marshal(
                    Game,
                    () =>
                    {
                        _salePanel.StateMachine.SendEvent(new ParamEvent<string>("hotDealController_booster_0_sale"));
                    });
            }
            else
                _salePanel.StateMachine.SendEvent(new ParamEvent<string>("hotDealController_booster_0_sale"));
        }
        
        /// <summary>
        /// Sends "hotDealController_booster_1" to _salePanel.
        /// </summary>
        public void salePanel_hotDealController_booster_1()
        {
            Log.Info("Sending event salePanel hotDealController_booster_1");
            
            Pulse.ContextMarshaller.MarshalAsync(
                Game,
                () =>
                {
                    _salePanel.StateMachine.SendEvent(new ParamEvent<string>("hotDealController_booster_1"));
                });
        }
        
        /// <summary>
        /// Sync form of salePanel_hotDealController_booster_1; marshal false skips the log.
        /// </summary>
        public void salePanel_hotDealController_booster_1_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event salePanel hotDealController_booster_1");

                Pulse.ContextMarshaller.Marshal(
                    Game,
                    () =>
                    {
                        _salePanel.StateMachine.SendEvent(new ParamEvent<string>("hotDealController_booster_1"));
                    });
            }
            else
                _salePanel.StateMachine.SendEvent(new ParamEvent<string>("hotDealController_booster_1"));
        }

        /// <summary>
        /// Sends "blackout_anim" to _progressBlackout. blackout_blackout_anim sends the same string
        /// to the other blackout node.
        /// </summary>
        public void progressBlackout_blackout_anim()
        {
            Log.Info("Sending event progressBlackout blackout_anim");
            
            Pulse.ContextMarshaller.MarshalAsync(
                Game,
                () =>
                {
                    _progressBlackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_anim"));
                });
        }
        
        /// <summary>
        /// Sync form of progressBlackout_blackout_anim.
        /// </summary>
        public void progressBlackout_blackout_anim_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event progressBlackout blackout_anim");

                Pulse.ContextMarshaller.Marshal(
                    Game,
                    () =>
                    {
                        _progressBlackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_anim"));
                    });
            }
            else
                _progressBlackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_anim"));
        }
        
        /// <summary>
        /// Sends "blackout_hide" to _progressBlackout; _blackout has no hide method here.
        /// </summary>
        public void progressBlackout_blackout_hide()
        {
            Log.Info("Sending event progressBlackout blackout_hide");
            
            Pulse.ContextMarshaller.MarshalAsync(
                Game,
                () =>
                {
                    _progressBlackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_hide"));
                });
        }
        
        /// <summary>
        /// Sync form of progressBlackout_blackout_hide.
        /// </summary>
        public void progressBlackout_blackout_hide_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event progressBlackout blackout_hide");

                Pulse.ContextMarshaller.Marshal(
                    Game,
                    () =>
                    {
                        _progressBlackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_hide"));
                    });
            }
            else
                _progressBlackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_hide"));
        }
        
        /// <summary>
        /// Sends "blackout_off" to _progressBlackout only.
        /// </summary>
        public void progressBlackout_blackout_off()
        {
            Log.Info("Sending event progressBlackout blackout_off");
            
            Pulse.ContextMarshaller.MarshalAsync(
                Game,
                () =>
                {
                    _progressBlackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_off"));
                });
        }
        
        /// <summary>
        /// Sync form of progressBlackout_blackout_off.
        /// </summary>
        public void progressBlackout_blackout_off_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event progressBlackout blackout_off");

                Pulse.ContextMarshaller.Marshal(
                    Game,
                    () =>
                    {
                        _progressBlackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_off"));
                    });
            }
            else
                _progressBlackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_off"));
        }

        /// <summary>
        /// Sends "blackout_anim" to _blackout, independently of _progressBlackout.
        /// </summary>
        public void blackout_blackout_anim()
        {
            Log.Info("Sending event blackout blackout_anim");
            
            Pulse.ContextMarshaller.MarshalAsync(
                Game,
                () =>
                {
                    _blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_anim"));
                });
        }
        
        /// <summary>
        /// Sync form of blackout_blackout_anim.
        /// </summary>
        public void blackout_blackout_anim_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event blackout blackout_anim");

                Pulse.ContextMarshaller.Marshal(
                    Game,
                    () =>
                    {
                        _blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_anim"));
                    });
            }
            else
                _blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_anim"));
        }
        
        /// <summary>
        /// Sends "blackout_off" to _blackout.
        /// </summary>
        public void blackout_blackout_off()
        {
            Log.Info("Sending event blackout blackout_off");
            
            Pulse.ContextMarshaller.MarshalAsync(
                Game,
                () =>
                {
                    _blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_off"));
                });
        }
        
        /// <summary>
        /// Sync form of blackout_blackout_off.
        /// </summary>
        public void blackout_blackout_off_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event blackout blackout_off");

                Pulse.ContextMarshaller.Marshal(
                    Game,
                    () =>
                    {
                        _blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_off"));
                    });
            }
            else
                _blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_off"));
        }

        /// <summary>
        /// Sends "last_day_timer" to _timerStates. The _timer text inside it is not written by any
        /// method here.
        /// </summary>
        public void timerStates_last_day_timer()
        {
            Log.Info("Sending event timerStates last_day_timer");
            
            Pulse.ContextMarshaller.MarshalAsync(
                Game,
                () =>
                {
                    _timerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer"));
                });
        }
        
        /// <summary>
        /// Sync form of timerStates_last_day_timer.
        /// </summary>
        public void timerStates_last_day_timer_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event timerStates last_day_timer");

                Pulse.ContextMarshaller.Marshal(
                    Game,
                    () =>
                    {
                        _timerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer"));
                    });
            }
            else
                _timerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer"));
        }
        
        /// <summary>
        /// Sends "hide_timer" to _timerStates.
        /// </summary>
        public void timerStates_hide_timer()
        {
            Log.Info("Sending event timerStates hide_timer");
            
            Pulse.ContextMarshaller.MarshalAsync(
                Game,
                () =>
                {
                    _timerStates.StateMachine.SendEvent(new ParamEvent<string>("hide_timer"));
                });
        }
        
        /// <summary>
        /// Sync form of timerStates_hide_timer.
        /// </summary>
        public void timerStates_hide_timer_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event timerStates hide_timer");

                Pulse.ContextMarshaller.Marshal(
                    Game,
                    () =>
                    {
                        _timerStates.StateMachine.SendEvent(new ParamEvent<string>("hide_timer"));
                    });
            }
            else
                _timerStates.StateMachine.SendEvent(new ParamEvent<string>("hide_timer"));
        }
        
        /// <summary>
        /// Sends "default_timer" to _timerStates.
        /// </summary>
        public void timerStates_default_timer()
        {
            Log.Info("Sending event timerStates default_timer");
            
            Pulse.ContextMarshaller.MarshalAsync(
                Game,
                () =>
                {
                    _timerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer"));
                });
        }
        
        /// <summary>
        /// Sync form of timerStates_default_timer; marshal false sends directly.
        /// </summary>
        public void timerStates_default_timer_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event timerStates default_timer");

                Pulse.ContextMarshaller.Marshal(
                    Game,
                    () =>
                    {
                        _timerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer"));
                    });
            }
            else
                _timerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer"));
        }

        /// <summary>
        /// Sends "play" to _sound_progression, separate from the chip pick sound.
        /// </summary>
        public void sound_progression_play()
        {
            Log.Info("Sending event sound_progression play");
            
            Pulse.ContextMarshaller.MarshalAsync(
                Game,
                () =>
                {
                    _sound_progression.StateMachine.SendEvent(new ParamEvent<string>("play"));
                });
        }
        
        /// <summary>
        /// Sync form of sound_progression_play.
        /// </summary>
        public void sound_progression_play_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sound_progression play");

                Pulse.ContextMarshaller.Marshal(
                    Game,
                    () =>
                    {
                        _sound_progression.StateMachine.SendEvent(new ParamEvent<string>("play"));
                    });
            }
            else
                _sound_progression.StateMachine.SendEvent(new ParamEvent<string>("play"));
        }
        
        /// <summary>
        /// Sends "stop" to _sound_progression only.
        /// </summary>
        public void sound_progression_stop()
        {
            Log.Info("Sending event sound_progression stop");
            
            Pulse.ContextMarshaller.MarshalAsync(
                Game,
                () =>
                {
                    _sound_progression.StateMachine.SendEvent(new ParamEvent<string>("stop"));
                });
        }
        
        /// <summary>
        /// Sync form of sound_progression_stop, the last state event method.
        /// </summary>
        public void sound_progression_stop_Sync(Boolean marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sound_progression stop");

                Pulse.ContextMarshaller.Marshal(
                    Game,
                    () =>
                    {
                        _sound_progression.StateMachine.SendEvent(new ParamEvent<string>("stop"));
                    });
            }
            else
                _sound_progression.StateMachine.SendEvent(new ParamEvent<string>("stop"));
        }

        /// <summary>
        /// Attached to _okBtn.Clicked in InitializeComponent. It is virtual so a subclass can add
        /// behaviour; an override that skips the base call stops okBtnClicked from firing. The null
        /// check keeps a click with no subscribers from throwing.
        /// </summary>
        protected virtual void OnokBtnClicked()
        {
            // The click is logged even when nobody is subscribed.
            Log.Info("okBtnClicked");
            
            if (okBtnClicked != null)
                okBtnClicked();
        }

        /// <summary>
        /// Forwards _nextBtn clicks to nextBtnClicked; a subclass override replaces this unless it
        /// calls base.
        /// </summary>
        protected virtual void OnnextBtnClicked()
        {
            Log.Info("nextBtnClicked");
            
            if (nextBtnClicked != null)
                nextBtnClicked();
        }

        /// <summary>
        /// Forwards _backBtn clicks to backBtnClicked.
        /// </summary>
        protected virtual void OnbackBtnClicked()
        {
            Log.Info("backBtnClicked");
            
            if (backBtnClicked != null)
                backBtnClicked();
        }

        /// <summary>
        /// Forwards red chip clicks to redChipsClicked; it sends no pick event, so any state change
        /// on click is left to subscribers.
        /// </summary>
        protected virtual void OnredChipsClicked()
        {
            Log.Info("redChipsClicked");
            
            if (redChipsClicked != null)
                redChipsClicked();
        }

        /// <summary>
        /// Forwards blue chip clicks to blueChipsClicked.
        /// </summary>
        protected virtual void OnblueChipsClicked()
        {
            Log.Info("blueChipsClicked");
            
            if (blueChipsClicked != null)
                blueChipsClicked();
        }

        /// <summary>
        /// Forwards green chip clicks to greenChipsClicked.
        /// </summary>
        protected virtual void OngreenChipsClicked()
        {
            Log.Info("greenChipsClicked");
            
            if (greenChipsClicked != null)
                greenChipsClicked();
        }

        /// <summary>
        /// Forwards black chip clicks to blackChipsClicked.
        /// </summary>
        protected virtual void OnblackChipsClicked()
        {
            Log.Info("blackChipsClicked");
            
            if (blackChipsClicked != null)
                blackChipsClicked();
        }

        /// <summary>
        /// Forwards gold chip clicks to goldChipsClicked.
        /// </summary>
        protected virtual void OngoldChipsClicked()
        {
            Log.Info("goldChipsClicked");
            
            if (goldChipsClicked != null)
                goldChipsClicked();
        }

        /// <summary>
        /// Forwards clicks on the buy button inside the sale panel to buyBtnClicked.
        /// </summary>
        protected virtual void OnbuyBtnClicked()
        {
            Log.Info("buyBtnClicked");
            
            if (buyBtnClicked != null)
                buyBtnClicked();
        }

        /// <summary>
        /// Forwards _infoBtn clicks to infoBtnClicked.
        /// </summary>
        protected virtual void OninfoBtnClicked()
        {
            Log.Info("infoBtnClicked");
            
            if (infoBtnClicked != null)
                infoBtnClicked();
        }

        /// <summary>
        /// Forwards _closeBtn clicks to closeBtnClicked; it does not dispose or hide the view
        /// itself.
        /// </summary>
        protected virtual void OncloseBtnClicked()
        {
            Log.Info("closeBtnClicked");
            
            if (closeBtnClicked != null)
                closeBtnClicked();
        }

        /// <summary>
        /// Detaches each of the eleven Clicked handlers that InitializeComponent attached, then
        /// runs base.Dispose, whether disposing is true or false. The Clicked delegates hold a
        /// reference to this instance, so without the removal a button node that outlives the view
        /// would keep it reachable and still call its handlers.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Logged at Trace level, like the other lifecycle lines.
            Log.Trace(nameof(Dispose));
            
            // Removal uses the same method groups as the subscriptions, so each -= matches a += in
            // InitializeComponent.
            if (_okBtn != null)
                _okBtn.Clicked -= OnokBtnClicked;
            // Detached in the same order they were attached, one button at a time.
            if (_nextBtn != null)
                _nextBtn.Clicked -= OnnextBtnClicked;
            if (_backBtn != null)
                _backBtn.Clicked -= OnbackBtnClicked;
            // The five chip buttons are detached together, red through gold.
            if (_redChips != null)
                _redChips.Clicked -= OnredChipsClicked;
            if (_blueChips != null)
                _blueChips.Clicked -= OnblueChipsClicked;
            if (_greenChips != null)
                _greenChips.Clicked -= OngreenChipsClicked;
            if (_blackChips != null)
                _blackChips.Clicked -= OnblackChipsClicked;
            if (_goldChips != null)
                _goldChips.Clicked -= OngoldChipsClicked;
            // _buyBtn is nested under _salePanel but is still detached here directly.
            if (_buyBtn != null)
                _buyBtn.Clicked -= OnbuyBtnClicked;
            if (_infoBtn != null)
                _infoBtn.Clicked -= OninfoBtnClicked;
            // Last of the eleven removals, matching the last subscription in InitializeComponent.
            if (_closeBtn != null)
                _closeBtn.Clicked -= OncloseBtnClicked;

            // Called last, so the base cleanup runs only after the click subscriptions have been
            // removed.
            base.Dispose(disposing);
        }
    }
}
