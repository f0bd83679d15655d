/*
 * Wraps an already built scene node tree as a view. The constructor adopts the given root as its
 * child, looks up dozens of named descendants, and keeps them in protected fields exposed through
 * read-only properties; any lookup that comes back null throws ViewVerificationException, so a
 * constructed instance holds every looked-up node. Eleven ButtonNode Clicked events are forwarded
 * to public Action events through protected virtual handlers, and Dispose detaches those handlers
 * again. Nearly all other methods come in pairs, each sending one fixed string event to one node's
 * StateMachine, either posted through ContextMarshaller.MarshalAsync or, in the _Sync variant,
 * through ContextMarshaller.Marshal or a direct call.
 */
using System;
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Halloween.BaseViews
{
    /// <summary>
    /// Derives from Node so the wrapper itself can be placed in a scene, while the visible content
    /// stays in the adopted root. Subclasses inherit the protected fields and can override the
    /// OnXClicked hooks to react to clicks before or instead of raising the public events.
    /// </summary>
    public class HalloweenHlUIViewBase : Node
    {
        /// <summary>
        /// The one field set without a lookup: it is the constructor's argument, and every other
        /// search starts from it or from a node found under it.
        /// </summary>
        protected Node _root;
        /// <summary>
        /// Found under _root by the name "Modes", then used as the search scope for most other
        /// fields, so nearly the whole feature tree must sit beneath that node. Its own state
        /// machine receives the tutorial and start events sent further down.
        /// </summary>
        protected Node _modes;
        /// <summary>
        /// Searched only under _modes, and in turn the only scope used for _piggyFeatureHolder.
        /// Moving "piggyFeatureHolder" out from under "Top" in the scene makes construction throw.
        /// </summary>
        protected Node _top;
        protected Node _piggyFeatureHolder;
        /// <summary>
        /// One of the eleven buttons whose Clicked event InitializeComponent forwards; its clicks
        /// come out as fakeBtnClicked.
        /// </summary>
        protected ButtonNode _fakeBtn;
        /// <summary>
        /// Target of the "play" and "stop" events sent by the sound_progression methods; no other
        /// code here reads it.
        /// </summary>
        protected Node _sound_progression;
        protected Node _candyFlyHolder;
        /// <summary>
        /// Looked up under _modes by the bare name "value", which is also the name each candy
        /// indicator's text uses. The indicator texts are searched under their own indicator, but
        /// this one is searched across all of _modes, so it holds whichever "value" node BfSearch
        /// returns first from that scope.
        /// </summary>
        protected BitmapTextNode _modesvalue;
        protected Node _sceneHolder;
        /// <summary>
        /// Text nodes such as this one are only stored and exposed; nothing in this class writes to
        /// them, so filling in their text is left to callers through the properties.
        /// </summary>
        protected BitmapTextNode _amount;
        protected BitmapTextNode _loyaltyTxt;
        /// <summary>
        /// Its state machine receives the CHIP_1 to CHIP_5 events; it is a plain Node, not a
        /// button, so it has no click forwarding.
        /// </summary>
        protected Node _candyPO;
        /// <summary>
        /// Found before _priceTxt because the price text is searched inside this button rather than
        /// in _modes.
        /// </summary>
        protected ButtonNode _buyBtn;
        /// <summary>
        /// Must stay a descendant of the node named "buyBtn"; a price text placed elsewhere under
        /// Modes is not found and construction throws.
        /// </summary>
        protected BitmapTextNode _priceTxt;
        /// <summary>
        /// Used two ways: its Clicked event is forwarded to nextBtnClicked, and its StateMachine
        /// gets the "hide" and "up" events from nextBtn_hide and nextBtn_up.
        /// </summary>
        protected ButtonNode _nextBtn;
        protected ButtonNode _backBtn;
        /// <summary>
        /// Start of five identical groups, numbered from 4 down to 0. Each group holds the button
        /// found under _modes, its "candyHolder" and "indicator" found under that button, and the
        /// indicator's "value" text found under the indicator. Scoping every search to its own
        /// button keeps the five same-named children apart.
        /// </summary>
        protected ButtonNode _candy_4;
        /// <summary>
        /// Searched under _candy_4, not _modes, so a lookup of "candyHolder" cannot return the
        /// holder of another candy button.
        /// </summary>
        protected Node _candy_4candyHolder;
        /// <summary>
        /// Has its own state machine, separate from the button's, and receives hide, anim_add,
        /// empty, show and static.
        /// </summary>
        protected Node _candy_4indicator;
        /// <summary>
        /// Searched under _candy_4indicator, so it is the "value" node nearest that indicator as
        /// BfSearch orders them, not any other node of that name.
        /// </summary>
        protected BitmapTextNode _candy_4indicatorvalue;
        protected ButtonNode _candy_3;
        protected Node _candy_3candyHolder;
        protected Node _candy_3indicator;
        protected BitmapTextNode _candy_3indicatorvalue;
        protected ButtonNode _candy_2;
        protected Node _candy_2candyHolder;
        protected Node _candy_2indicator;
        protected BitmapTextNode _candy_2indicatorvalue;
        protected ButtonNode _candy_1;
        protected Node _candy_1candyHolder;
        protected Node _candy_1indicator;
        protected BitmapTextNode _candy_1indicatorvalue;
        protected ButtonNode _candy_0;
        protected Node _candy_0candyHolder;
        protected Node _candy_0indicator;
        protected BitmapTextNode _candy_0indicatorvalue;
        /// <summary>
        /// Target of the blackout_on and blackout_off events; a different node from
        /// _progressBlackout, which sits under MapBg.
        /// </summary>
        protected Node _blackout;
        /// <summary>
        /// Receives show_tooltip and hide_tooltip; _tapsTooltip below is a separate node with its
        /// own event names.
        /// </summary>
        protected Node _tooltip;
        /// <summary>
        /// closeBtn and infoBtn are forwarded only as click events; no methods here send state
        /// machine events to them.
        /// </summary>
        protected ButtonNode _closeBtn;
        protected ButtonNode _infoBtn;
        /// <summary>
        /// Scope for _timer and target of the last_day_timer and default_timer events, so the timer
        /// text must be a descendant of "timerStates".
        /// </summary>
        protected Node _timerStates;
        protected BitmapTextNode _timer;
        /// <summary>
        /// Looked up by "GrandPrizeTxt" with a capital G, unlike most names here; BfSearch gets the
        /// exact string, so the scene name must match it.
        /// </summary>
        protected BitmapTextNode _grandPrizeTxt;
        /// <summary>
        /// Only a target for the six play and stop sound events sent by the soundsStates methods.
        /// </summary>
        protected Node _soundsStates;
        /// <summary>
        /// Named "TapsTooltip" in the scene; receives tooltip_hide, tooltip_show and tooltip_off.
        /// </summary>
        protected Node _tapsTooltip;
        /// <summary>
        /// Scope for nine lookups: map_0_holder to map_3_holder, progressBlackout, and
        /// map_bg_holder_3 to map_bg_holder_0. All nine must sit beneath the node named "MapBg",
        /// and this node's own state machine takes the map_ events.
        /// </summary>
        protected Node _mapBg;
        protected Node _map_0_holder;
        protected Node _map_1_holder;
        protected Node _map_2_holder;
        protected Node _map_3_holder;
        /// <summary>
        /// Found under _mapBg, unlike _blackout, and driven by blackout_anim, blackout_hide and
        /// blackout_off.
        /// </summary>
        protected Node _progressBlackout;
        /// <summary>
        /// The four map_bg_holder fields are declared from 3 down to 0 and looked up in that order,
        /// so with one missing, the ones with higher numbers are already set when the exception is
        /// thrown.
        /// </summary>
        protected Node _map_bg_holder_3;
        protected Node _map_bg_holder_2;
        protected Node _map_bg_holder_1;
        protected Node _map_bg_holder_0;

        /// <summary>
        /// Returns the adopted tree rather than this wrapper; after construction the wrapper is
        /// that tree's parent.
        /// </summary>
        public Node SceneRoot
        {
            get { return _root; }
        }

        /// <summary>
        /// Every property below only returns its field; the references are live scene nodes, so a
        /// caller can change them directly without going through the state machine methods.
        /// </summary>
        public Node Modes
        {
            get { return _modes; }
        }

        public Node Top
        {
            get { return _top; }
        }

        public Node PiggyFeatureHolder
        {
            get { return _piggyFeatureHolder; }
        }

        public ButtonNode FakeBtn
        {
            get { return _fakeBtn; }
        }

        public Node Sound_progression
        {
            get { return _sound_progression; }
        }

        public Node CandyFlyHolder
        {
            get { return _candyFlyHolder; }
        }

        /// <summary>
        /// Gives out whatever node the "value" search under Modes returned.
        /// </summary>
        public BitmapTextNode Modesvalue
        {
            get { return _modesvalue; }
        }

        public Node SceneHolder
        {
            get { return _sceneHolder; }
        }

        public BitmapTextNode Amount
        {
            get { return _amount; }
        }

        public BitmapTextNode LoyaltyTxt
        {
            get { return _loyaltyTxt; }
        }

        public Node CandyPO
        {
            get { return _candyPO; }
        }

        public ButtonNode BuyBtn
        {
            get { return _buyBtn; }
        }

        /// <summary>
        /// The price text inside the buy button, exposed so callers can set the price shown on it.
        /// </summary>
        public BitmapTextNode PriceTxt
        {
            get { return _priceTxt; }
        }

        public ButtonNode NextBtn
        {
            get { return _nextBtn; }
        }

        public ButtonNode BackBtn
        {
            get { return _backBtn; }
        }

        /// <summary>
        /// The candy properties expose the same nodes the candy_4 methods send events to, so a
        /// caller can mix direct changes with state machine events on one node.
        /// </summary>
        public ButtonNode Candy_4
        {
            get { return _candy_4; }
        }

        public Node Candy_4candyHolder
        {
            get { return _candy_4candyHolder; }
        }

        public Node Candy_4indicator
        {
            get { return _candy_4indicator; }
        }

        /// <summary>
        /// The text child of indicator 4; the indicator's state machine events leave its text
        /// unchanged, since nothing here writes it.
        /// </summary>
        public BitmapTextNode Candy_4indicatorvalue
        {
            get { return _candy_4indicatorvalue; }
        }

        public ButtonNode Candy_3
        {
            get { return _candy_3; }
        }

        public Node Candy_3candyHolder
        {
            get { return _candy_3candyHolder; }
        }

        public Node Candy_3indicator
        {
            get { return _candy_3indicator; }
        }

        public BitmapTextNode Candy_3indicatorvalue
        {
            get { return _candy_3indicatorvalue; }
        }

        public ButtonNode Candy_2
        {
            get { return _candy_2; }
        }

        public Node Candy_2candyHolder
        {
            get { return _candy_2candyHolder; }
        }

        public Node Candy_2indicator
        {
            get { return _candy_2indicator; }
        }

        public BitmapTextNode Candy_2indicatorvalue
        {
            get { return _candy_2indicatorvalue; }
        }

        public ButtonNode Candy_1
        {
            get { return _candy_1; }
        }

        public Node Candy_1candyHolder
        {
            get { return _candy_1candyHolder; }
        }

        public Node Candy_1indicator
        {
            get { return _candy_1indicator; }
        }

        public BitmapTextNode Candy_1indicatorvalue
        {
            get { return _candy_1indicatorvalue; }
        }

        public ButtonNode Candy_0
        {
            get { return _candy_0; }
        }

        public Node Candy_0candyHolder
        {
            get { return _candy_0candyHolder; }
        }

        public Node Candy_0indicator
        {
            get { return _candy_0indicator; }
        }

        public BitmapTextNode Candy_0indicatorvalue
        {
            get { return _candy_0indicatorvalue; }
        }

        public Node Blackout
        {
            get { return _blackout; }
        }

        public Node Tooltip
        {
            get { return _tooltip; }
        }

        public ButtonNode CloseBtn
        {
            get { return _closeBtn; }
        }

        public ButtonNode InfoBtn
        {
            get { return _infoBtn; }
        }

        public Node TimerStates
        {
            get { return _timerStates; }
        }

        public BitmapTextNode Timer
        {
            get { return _timer; }
        }

        public BitmapTextNode GrandPrizeTxt
        {
            get { return _grandPrizeTxt; }
        }

        public Node SoundsStates
        {
            get { return _soundsStates; }
        }

        public Node TapsTooltip
        {
            get { return _tapsTooltip; }
        }

        /// <summary>
        /// Exposes the MapBg node whose state machine takes the ten map_ events.
        /// </summary>
        public Node MapBg
        {
            get { return _mapBg; }
        }

        /// <summary>
        /// The four map holders are returned exactly as found under MapBg; nothing here adds
        /// children to them.
        /// </summary>
        public Node Map_0_holder
        {
            get { return _map_0_holder; }
        }

        public Node Map_1_holder
        {
            get { return _map_1_holder; }
        }

        public Node Map_2_holder
        {
            get { return _map_2_holder; }
        }

        public Node Map_3_holder
        {
            get { return _map_3_holder; }
        }

        /// <summary>
        /// Same node the progressBlackout methods send events to.
        /// </summary>
        public Node ProgressBlackout
        {
            get { return _progressBlackout; }
        }

        public Node Map_bg_holder_3
        {
            get { return _map_bg_holder_3; }
        }

        public Node Map_bg_holder_2
        {
            get { return _map_bg_holder_2; }
        }

        public Node Map_bg_holder_1
        {
            get { return _map_bg_holder_1; }
        }

        public Node Map_bg_holder_0
        {
            get { return _map_bg_holder_0; }
        }

        /// <summary>
        /// Each event is raised only from its matching OnXClicked handler; with no subscribers a
        /// click is logged and nothing else happens. Subscribers are invoked synchronously inside
        /// the handler.
        /// </summary>
        public event Action fakeBtnClicked;

        public event Action buyBtnClicked;

        public event Action nextBtnClicked;

        public event Action backBtnClicked;

        /// <summary>
        /// The five candy click events are separate events, not one event with an index, so a
        /// subscriber wanting all five must attach to each.
        /// </summary>
        public event Action candy_4Clicked;

        public event Action candy_3Clicked;

        public event Action candy_2Clicked;

        public event Action candy_1Clicked;

        public event Action candy_0Clicked;

        public event Action closeBtnClicked;

        public event Action infoBtnClicked;

        /// <summary>
        /// Steps run in a fixed order. base(...) reads Game and ContentManager from root, so a null
        /// root fails with a NullReferenceException before anything else runs. BoundingRect is
        /// copied so the wrapper covers the same area as the root. The root is attached with
        /// AddChild before the lookups, so if InitializeComponent throws, the root is already a
        /// child of a wrapper the caller never receives.
        /// </summary>
        public HalloweenHlUIViewBase(Node root)
            :
                base(root.Game, root.ContentManager)
        {
            // The static Log field is set before any instance constructor runs, so tracing here is
            // already available.
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            // Runs last in the constructor, so the fields and click forwarding are all in place
            // before the constructor returns, and before any later call to OnInitialize.
            InitializeComponent(root);
        }

        /// <summary>
        /// Only adds a trace line before Node's own initialization; an override in a subclass
        /// should still reach base so Node's lifecycle runs.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        /// <summary>
        /// Mirror of OnInitialize: trace, then Node's deinitialization. Click handlers are not
        /// detached here; that happens only in Dispose.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// Resolves the tree top-down. Each lookup runs only after the node it searches under has
        /// been found and null-checked, so no search ever runs on a null scope. The first missing
        /// node throws ViewVerificationException naming the field. The Clicked subscriptions come
        /// last, so a failed lookup leaves no handler attached. Example: if the scene lacks
        /// "candy_2", the fields for candy_4 and candy_3 and everything before them are set,
        /// candy_2 and all fields after it stay null, and the constructor throws.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null)
                throw new ViewVerificationException("Can not find field _modes");
            _top = _modes.BfSearch<Node>("Top");
            if (_top == null)
                throw new ViewVerificationException("Can not find field _top");
            _piggyFeatureHolder = _top.BfSearch<Node>("piggyFeatureHolder");
            if (_piggyFeatureHolder == null)
                throw new ViewVerificationException("Can not find field _piggyFeatureHolder");
            _fakeBtn = _modes.BfSearch<ButtonNode>("fakeBtn");
            if (_fakeBtn == null)
                throw new ViewVerificationException("Can not find field _fakeBtn");
            _sound_progression = _modes.BfSearch<Node>("sound_progression");
            if (_sound_progression == null)
                throw new ViewVerificationException("Can not find field _sound_progression");
            _candyFlyHolder = _modes.BfSearch<Node>("candyFlyHolder");
            if (_candyFlyHolder == null)
                throw new ViewVerificationException("Can not find field _candyFlyHolder");
            _modesvalue = _modes.BfSearch<BitmapTextNode>("value");
            if (_modesvalue == null)
                throw new ViewVerificationException("Can not find field _modesvalue");
            _sceneHolder = _modes.BfSearch<Node>("sceneHolder");
            if (_sceneHolder == null)
                throw new ViewVerificationException("Can not find field _sceneHolder");
            _amount = _modes.BfSearch<BitmapTextNode>("amount");
            if (_amount == null)
                throw new ViewVerificationException("Can not find field _amount");
            _loyaltyTxt = _modes.BfSearch<BitmapTextNode>("loyaltyTxt");
            if (_loyaltyTxt == null)
                throw new ViewVerificationException("Can not find field _loyaltyTxt");
            _candyPO = _modes.BfSearch<Node>("candyPO");
            if (_candyPO == null)
                throw new ViewVerificationException("Can not find field _candyPO");
            _buyBtn = _modes.BfSearch<ButtonNode>("buyBtn");
            if (_buyBtn == null)
                throw new ViewVerificationException("Can not find field _buyBtn");
            _priceTxt = _buyBtn.BfSearch<BitmapTextNode>("priceTxt");
            if (_priceTxt == null)
                throw new ViewVerificationException("Can not find field _priceTxt");
            _nextBtn = _modes.BfSearch<ButtonNode>("nextBtn");
            if (_nextBtn == null)
                throw new ViewVerificationException("Can not find field _nextBtn");
            _backBtn = _modes.BfSearch<ButtonNode>("backBtn");
            if (_backBtn == null)
                throw new ViewVerificationException("Can not find field _backBtn");
            _candy_4 = _modes.BfSearch<ButtonNode>("candy_4");
            if (_candy_4 == null)
                throw new ViewVerificationException("Can not find field _candy_4");
            _candy_4candyHolder = _candy_4.BfSearch<Node>("candyHolder");
            if (_candy_4candyHolder == null)
                throw new ViewVerificationException("Can not find field _candy_4candyHolder");
            _candy_4indicator = _candy_4.BfSearch<Node>("indicator");
            if (_candy_4indicator == null)
                throw new ViewVerificationException("Can not find field _candy_4indicator");
            _candy_4indicatorvalue = _candy_4indicator.BfSearch<BitmapTextNode>("value");
            if (_candy_4indicatorvalue == null)
                throw new ViewVerificationException("Can not find field _candy_4indicatorvalue");
            _candy_3 = _modes.BfSearch<ButtonNode>("candy_3");
            if (_candy_3 == null)
                throw new ViewVerificationException("Can not find field _candy_3");
            _candy_3candyHolder = _candy_3.BfSearch<Node>("candyHolder");
            if (_candy_3candyHolder == null)
                throw new ViewVerificationException("Can not find field _candy_3candyHolder");
            _candy_3indicator = _candy_3.BfSearch<Node>("indicator");
            if (_candy_3indicator == null)
                throw new ViewVerificationException("Can not find field _candy_3indicator");
            _candy_3indicatorvalue = _candy_3indicator.BfSearch<BitmapTextNode>("value");
            if (_candy_3indicatorvalue == null)
                throw new ViewVerificationException("Can not find field _candy_3indicatorvalue");
            _candy_2 = _modes.BfSearch<ButtonNode>("candy_2");
            if (_candy_2 == null)
                throw new ViewVerificationException("Can not find field _candy_2");
            _candy_2candyHolder = _candy_2.BfSearch<Node>("candyHolder");
            if (_candy_2candyHolder == null)
                throw new ViewVerificationException("Can not find field _candy_2candyHolder");
            _candy_2indicator = _candy_2.BfSearch<Node>("indicator");
            if (_candy_2indicator == null)
                throw new ViewVerificationException("Can not find field _candy_2indicator");
            _candy_2indicatorvalue = _candy_2indicator.BfSearch<BitmapTextNode>("value");
            if (_candy_2indicatorvalue == null)
                throw new ViewVerificationException("Can not find field _candy_2indicatorvalue");
            _candy_1 = _modes.BfSearch<ButtonNode>("candy_1");
            if (_candy_1 == null)
                throw new ViewVerificationException("Can not find field _candy_1");
            _candy_1candyHolder = _candy_1.BfSearch<Node>("candyHolder");
            if (_candy_1candyHolder == null)
                throw new ViewVerificationException("Can not find field _candy_1candyHolder");
            _candy_1indicator = _candy_1.BfSearch<Node>("indicator");
            if (_candy_1indicator == null)
                throw new ViewVerificationException("Can not find field _candy_1indicator");
            _candy_1indicatorvalue = _candy_1indicator.BfSearch<BitmapTextNode>("value");
            if (_candy_1indicatorvalue == null)
                throw new ViewVerificationException("Can not find field _candy_1indicatorvalue");
            _candy_0 = _modes.BfSearch<ButtonNode>("candy_0");
            if (_candy_0 == null)
                throw new ViewVerificationException("Can not find field _candy_0");
            _candy_0candyHolder = _candy_0.BfSearch<Node>("candyHolder");
            if (_candy_0candyHolder == null)
                throw new ViewVerificationException("Can not find field _candy_0candyHolder");
            _candy_0indicator = _candy_0.BfSearch<Node>("indicator");
            if (_candy_0indicator == null)
                throw new ViewVerificationException("Can not find field _candy_0indicator");
            _candy_0indicatorvalue = _candy_0indicator.BfSearch<BitmapTextNode>("value");
            if (_candy_0indicatorvalue == null)
                throw new ViewVerificationException("Can not find field _candy_0indicatorvalue");
            _blackout = _modes.BfSearch<Node>("blackout");
            if (_blackout == null)
                throw new ViewVerificationException("Can not find field _blackout");
            _tooltip = _modes.BfSearch<Node>("tooltip");
            if (_tooltip == null)
                throw new ViewVerificationException("Can not find field _tooltip");
            _closeBtn = _modes.BfSearch<ButtonNode>("closeBtn");
            if (_closeBtn == null)
                throw new ViewVerificationException("Can not find field _closeBtn");
            _infoBtn = _modes.BfSearch<ButtonNode>("infoBtn");
            if (_infoBtn == null)
                throw new ViewVerificationException("Can not find field _infoBtn");
            _timerStates = _modes.BfSearch<Node>("timerStates");
            if (_timerStates == null)
                throw new ViewVerificationException("Can not find field _timerStates");
            _timer = _timerStates.BfSearch<BitmapTextNode>("timer");
            if (_timer == null)
                throw new ViewVerificationException("Can not find field _timer");
            _grandPrizeTxt = _modes.BfSearch<BitmapTextNode>("GrandPrizeTxt");
            if (_grandPrizeTxt == null)
                throw new ViewVerificationException("Can not find field _grandPrizeTxt");
            _soundsStates = _modes.BfSearch<Node>("soundsStates");
            if (_soundsStates == null)
                throw new ViewVerificationException("Can not find field _soundsStates");
            _tapsTooltip = _modes.BfSearch<Node>("TapsTooltip");
            if (_tapsTooltip == null)
                throw new ViewVerificationException("Can not find field _tapsTooltip");
            _mapBg = _modes.BfSearch<Node>("MapBg");
            if (_mapBg == null)
                throw new ViewVerificationException("Can not find field _mapBg");
            _map_0_holder = _mapBg.BfSearch<Node>("map_0_holder");
            if (_map_0_holder == null)
                throw new ViewVerificationException("Can not find field _map_0_holder");
            _map_1_holder = _mapBg.BfSearch<Node>("map_1_holder");
            if (_map_1_holder == null)
                throw new ViewVerificationException("Can not find field _map_1_holder");
            _map_2_holder = _mapBg.BfSearch<Node>("map_2_holder");
            if (_map_2_holder == null)
                throw new ViewVerificationException("Can not find field _map_2_holder");
            _map_3_holder = _mapBg.BfSearch<Node>("map_3_holder");
            if (_map_3_holder == null)
                throw new ViewVerificationException("Can not find field _map_3_holder");
            _progressBlackout = _mapBg.BfSearch<Node>("progressBlackout");
            if (_progressBlackout == null)
                throw new ViewVerificationException("Can not find field _progressBlackout");
            _map_bg_holder_3 = _mapBg.BfSearch<Node>("map_bg_holder_3");
            if (_map_bg_holder_3 == null)
                throw new ViewVerificationException("Can not find field _map_bg_holder_3");
            _map_bg_holder_2 = _mapBg.BfSearch<Node>("map_bg_holder_2");
            if (_map_bg_holder_2 == null)
                throw new ViewVerificationException("Can not find field _map_bg_holder_2");
            _map_bg_holder_1 = _mapBg.BfSearch<Node>("map_bg_holder_1");
            if (_map_bg_holder_1 == null)
                throw new ViewVerificationException("Can not find field _map_bg_holder_1");
            _map_bg_holder_0 = _mapBg.BfSearch<Node>("map_bg_holder_0");
            if (_map_bg_holder_0 == null)
                throw new ViewVerificationException("Can not find field _map_bg_holder_0");
            _fakeBtn.Clicked += OnfakeBtnClicked;
            _buyBtn.Clicked += OnbuyBtnClicked;
            _nextBtn.Clicked += OnnextBtnClicked;
            _backBtn.Clicked += OnbackBtnClicked;
            _candy_4.Clicked += Oncandy_4Clicked;
            _candy_3.Clicked += Oncandy_3Clicked;
            _candy_2.Clicked += Oncandy_2Clicked;
            _candy_1.Clicked += Oncandy_1Clicked;
            _candy_0.Clicked += Oncandy_0Clicked;
            _closeBtn.Clicked += OncloseBtnClicked;
            _infoBtn.Clicked += OninfoBtnClicked;
        }

        /// <summary>
        /// Logs, then passes ContextMarshaller.MarshalAsync a delegate that sends "tutorial_4" to
        /// the Modes state machine. The delegate reads _modes when it runs, not when it is handed
        /// over. The method returns nothing, so the caller learns neither when the event is sent
        /// nor whether the state machine accepted it.
        /// </summary>
        public void Modes_tutorial_4()
        {
            Log.Info("Sending event Modes tutorial_4");
            // A new ParamEvent is built inside the delegate, so every run of the delegate sends
            // its own event object.
            ContextMarshaller.MarshalAsync(
                Game, delegate() { _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_4")); });
        }

        /// <summary>
        /// The marshal flag picks the path. With true, the default, the method logs and routes the
        /// same delegate through ContextMarshaller.Marshal rather than MarshalAsync. With false it
        /// skips both the log and the marshaller and calls SendEvent straight on the caller's
        /// thread, so the caller takes on running wherever the state machine needs to be touched.
        /// </summary>
        public void Modes_tutorial_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes tutorial_4");
                ContextMarshaller.Marshal(
                    Game, delegate() { _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_4")); });
            }
            else
            {
                // This branch writes no log line, so sends made with marshal false are absent from
                // the Info log even though the marshalled branch logs the same event.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_4"));
            }
        }

        /// <summary>
        /// Same shape as Modes_tutorial_4 with the string "tutorial_1". The strings must match
        /// event names defined in the Modes state machine in the scene, because nothing here checks
        /// them.
        /// </summary>
        public void Modes_tutorial_1()
        {
            Log.Info("Sending event Modes tutorial_1");
            ContextMarshaller.MarshalAsync(
                Game, delegate() { _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_1")); });
        }

        /// <summary>
        /// Called as Modes_tutorial_1_Sync() it takes the marshalled, logged path;
        /// Modes_tutorial_1_Sync(false) sends "tutorial_1" immediately with no log.
        /// </summary>
        public void Modes_tutorial_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes tutorial_1");
                ContextMarshaller.Marshal(
                    Game, delegate() { _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_1")); });
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_1"));
            }
        }

        /// <summary>
        /// Sends "tutorial_3" to Modes. The numbered tutorial events are independent strings, and
        /// nothing here enforces an order between them.
        /// </summary>
        public void Modes_tutorial_3()
        {
            Log.Info("Sending event Modes tutorial_3");
            ContextMarshaller.MarshalAsync(
                Game, delegate() { _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_3")); });
        }

        /// <summary>
        /// Synchronous counterpart of Modes_tutorial_3, with the same marshal-or-direct choice as
        /// the other _Sync methods.
        /// </summary>
        public void Modes_tutorial_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes tutorial_3");
                ContextMarshaller.Marshal(
                    Game, delegate() { _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_3")); });
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_3"));
            }
        }

        /// <summary>
        /// Posts "tutorial_2" to Modes through MarshalAsync after one Info log line.
        /// </summary>
        public void Modes_tutorial_2()
        {
            Log.Info("Sending event Modes tutorial_2");
            ContextMarshaller.MarshalAsync(
                Game, delegate() { _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_2")); });
        }

        /// <summary>
        /// With marshal true the log text is identical to the one in Modes_tutorial_2, so the log
        /// alone does not tell which of the two made the send.
        /// </summary>
        public void Modes_tutorial_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes tutorial_2");
                ContextMarshaller.Marshal(
                    Game, delegate() { _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_2")); });
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial_2"));
            }
        }

        /// <summary>
        /// The bare "tutorial" string is its own event, distinct from the numbered tutorial_
        /// events; SendEvent receives exactly this text.
        /// </summary>
        public void Modes_tutorial()
        {
            Log.Info("Sending event Modes tutorial");
            ContextMarshaller.MarshalAsync(
                Game, delegate() { _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial")); });
        }

        /// <summary>
        /// Routes "tutorial" through Marshal, or sends it directly when marshal is false.
        /// </summary>
        public void Modes_tutorial_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes tutorial");
                ContextMarshaller.Marshal(
                    Game, delegate() { _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial")); });
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("tutorial"));
            }
        }

        /// <summary>
        /// Sends "start" to the same Modes state machine that takes the tutorial events, so which
        /// of them has effect depends on the state that machine is in.
        /// </summary>
        public void Modes_start()
        {
            Log.Info("Sending event Modes start");
            ContextMarshaller.MarshalAsync(
                Game, delegate() { _modes.StateMachine.SendEvent(new ParamEvent<string>("start")); });
        }

        /// <summary>
        /// Direct or marshalled "start"; the two branches send equal events and differ only in
        /// logging and in which thread calls SendEvent.
        /// </summary>
        public void Modes_start_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes start");
                ContextMarshaller.Marshal(
                    Game, delegate() { _modes.StateMachine.SendEvent(new ParamEvent<string>("start")); });
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("start"));
            }
        }

        /// <summary>
        /// Targets sound_progression, a plain Node found under Modes, with "play".
        /// </summary>
        public void sound_progression_play()
        {
            Log.Info("Sending event sound_progression play");
            ContextMarshaller.MarshalAsync(
                Game, delegate() { _sound_progression.StateMachine.SendEvent(new ParamEvent<string>("play")); });
        }

        /// <summary>
        /// Passing false runs SendEvent on the current thread and skips the Info log that the true
        /// branch writes.
        /// </summary>
        public void sound_progression_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sound_progression play");
                ContextMarshaller.Marshal(
                    Game, delegate() { _sound_progression.StateMachine.SendEvent(new ParamEvent<string>("play")); });
            }
            else
            {
                _sound_progression.StateMachine.SendEvent(new ParamEvent<string>("play"));
            }
        }

        /// <summary>
        /// Sends "stop" to sound_progression; it is a separate method, not a flag on the play
        /// method, and each goes through its own delegate.
        /// </summary>
        public void sound_progression_stop()
        {
            Log.Info("Sending event sound_progression stop");
            ContextMarshaller.MarshalAsync(
                Game, delegate() { _sound_progression.StateMachine.SendEvent(new ParamEvent<string>("stop")); });
        }

        /// <summary>
        /// Blocking-style counterpart of sound_progression_stop by name; the only differences in
        /// the code are Marshal in place of MarshalAsync and the direct branch.
        /// </summary>
        public void sound_progression_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event sound_progression stop");
                ContextMarshaller.Marshal(
                    Game, delegate() { _sound_progression.StateMachine.SendEvent(new ParamEvent<string>("stop")); });
            }
            else
            {
                _sound_progression.StateMachine.SendEvent(new ParamEvent<string>("stop"));
            }
        }

        /// <summary>
        /// Posts "CHIP_3" to the candyPO state machine. The five CHIP methods are declared in the
        /// order 3, 2, 5, 4, 1, which has no bearing on behaviour: each sends only its own string.
        /// </summary>
        public void candyPO_CHIP_3()
        {
            Log.Info("Sending event candyPO CHIP_3");
            ContextMarshaller.MarshalAsync(
                Game, delegate() { _candyPO.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3")); });
        }

        /// <summary>
        /// Synchronous variant for "CHIP_3" on candyPO.
        /// </summary>
        public void candyPO_CHIP_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event candyPO CHIP_3");
                ContextMarshaller.Marshal(
                    Game, delegate() { _candyPO.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3")); });
            }
            else
            {
                _candyPO.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3"));
            }
        }

        /// <summary>
        /// Same as candyPO_CHIP_3 with "CHIP_2"; the log text contains the event name, so each send
        /// can be traced by that string.
        /// </summary>
        public void candyPO_CHIP_2()
        {
            Log.Info("Sending event candyPO CHIP_2");
            ContextMarshaller.MarshalAsync(
                Game, delegate() { _candyPO.StateMachine.SendEvent(new ParamEvent<string>("CHIP_2")); });
        }

        /// <summary>
        /// marshal false: candyPO.StateMachine.SendEvent("CHIP_2") runs at once on the calling
        /// thread.
        /// </summary>
        public void candyPO_CHIP_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event candyPO CHIP_2");
                ContextMarshaller.Marshal(
                    Game, delegate() { _candyPO.StateMachine.SendEvent(new ParamEvent<string>("CHIP_2")); });
            }
            else
            {
                _candyPO.StateMachine.SendEvent(new ParamEvent<string>("CHIP_2"));
            }
        }

        /// <summary>
        /// Posts "CHIP_5" to candyPO through MarshalAsync.
        /// </summary>
        public void candyPO_CHIP_5()
        {
            Log.Info("Sending event candyPO CHIP_5");
            ContextMarshaller.MarshalAsync(
                Game, delegate() { _candyPO.StateMachine.SendEvent(new ParamEvent<string>("CHIP_5")); });
        }

        /// <summary>
        /// Marshalled or direct "CHIP_5" to candyPO.
        /// </summary>
        public void candyPO_CHIP_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event candyPO CHIP_5");
                ContextMarshaller.Marshal(
                    Game, delegate() { _candyPO.StateMachine.SendEvent(new ParamEvent<string>("CHIP_5")); });
            }
            else
            {
                _candyPO.StateMachine.SendEvent(new ParamEvent<string>("CHIP_5"));
            }
        }

        /// <summary>
        /// Posts "CHIP_4" to candyPO; like every async method here, it builds the delegate on each
        /// call.
        /// </summary>
        public void candyPO_CHIP_4()
        {
            Log.Info("Sending event candyPO CHIP_4");
            ContextMarshaller.MarshalAsync(
                Game, delegate() { _candyPO.StateMachine.SendEvent(new ParamEvent<string>("CHIP_4")); });
        }

        /// <summary>
        /// Marshalled or direct "CHIP_4" to candyPO.
        /// </summary>
        public void candyPO_CHIP_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event candyPO CHIP_4");
                ContextMarshaller.Marshal(
                    Game, delegate() { _candyPO.StateMachine.SendEvent(new ParamEvent<string>("CHIP_4")); });
            }
            else
            {
                _candyPO.StateMachine.SendEvent(new ParamEvent<string>("CHIP_4"));
            }
        }

        /// <summary>
        /// Posts "CHIP_1" to candyPO.
        /// </summary>
        public void candyPO_CHIP_1()
        {
            Log.Info("Sending event candyPO CHIP_1");
            ContextMarshaller.MarshalAsync(
                Game, delegate() { _candyPO.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1")); });
        }

        /// <summary>
        /// Marshalled or direct "CHIP_1" to candyPO; last of the five CHIP pairs.
        /// </summary>
        public void candyPO_CHIP_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event candyPO CHIP_1");
                ContextMarshaller.Marshal(
                    Game, delegate() { _candyPO.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1")); });
            }
            else
            {
                _candyPO.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1"));
            }
        }

        /// <summary>
        /// Sends "hide" to the next button's own state machine. This does not touch the Clicked
        /// subscription made in InitializeComponent, which stays in place until Dispose.
        /// </summary>
        public void nextBtn_hide()
        {
            Log.Info("Sending event nextBtn hide");
            ContextMarshaller.MarshalAsync(
                Game, delegate() { _nextBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")); });
        }

        /// <summary>
        /// Synchronous "hide" for nextBtn.
        /// </summary>
        public void nextBtn_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event nextBtn hide");
                ContextMarshaller.Marshal(
                    Game, delegate() { _nextBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")); });
            }
            else
            {
                _nextBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// Sends "up" to nextBtn. The back button and every candy button take an event with the
        /// same name, each on its own state machine.
        /// </summary>
        public void nextBtn_up()
        {
            Log.Info("Sending event nextBtn up");
            ContextMarshaller.MarshalAsync(
                Game, delegate() { _nextBtn.StateMachine.SendEvent(new ParamEvent<string>("up")); });
        }

        /// <summary>
        /// Synchronous "up" for nextBtn.
        /// </summary>
        public void nextBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event nextBtn up");
                ContextMarshaller.Marshal(
                    Game, delegate() { _nextBtn.StateMachine.SendEvent(new ParamEvent<string>("up")); });
            }
            else
            {
                _nextBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// Same as nextBtn_hide but on _backBtn; the two buttons' state machines are independent,
        /// so hiding one leaves the other as it was.
        /// </summary>
        public void backBtn_hide()
        {
            Log.Info("Sending event backBtn hide");
            ContextMarshaller.MarshalAsync(
                Game, delegate() { _backBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")); });
        }

        /// <summary>
        /// Synchronous "hide" for backBtn.
        /// </summary>
        public void backBtn_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event backBtn hide");
                ContextMarshaller.Marshal(
                    Game, delegate() { _backBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")); });
            }
            else
            {
                _backBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// Sends "up" to backBtn.
        /// </summary>
        public void backBtn_up()
        {
            Log.Info("Sending event backBtn up");
            ContextMarshaller.MarshalAsync(
                Game, delegate() { _backBtn.StateMachine.SendEvent(new ParamEvent<string>("up")); });
        }

        /// <summary>
        /// Synchronous "up" for backBtn.
        /// </summary>
        public void backBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event backBtn up");
                ContextMarshaller.Marshal(
                    Game, delegate() { _backBtn.StateMachine.SendEvent(new ParamEvent<string>("up")); });
            }
            else
            {
                _backBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// First of six button events for candy 4 (play, stop, pick, shake, add, up), all sent to
        /// _candy_4's own state machine. Example: candy_4_play() logs "Sending event candy_4 play"
        /// and hands MarshalAsync a delegate that later calls _candy_4.StateMachine.SendEvent with
        /// "play".
        /// </summary>
        public void candy_4_play()
        {
            Log.Info("Sending event candy_4 play");
            ContextMarshaller.MarshalAsync(
                Game, delegate() { _candy_4.StateMachine.SendEvent(new ParamEvent<string>("play")); });
        }

        /// <summary>
        /// Synchronous "play" for candy_4.
        /// </summary>
        public void candy_4_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event candy_4 play");
                ContextMarshaller.Marshal(
                    Game, delegate() { _candy_4.StateMachine.SendEvent(new ParamEvent<string>("play")); });
            }
            else
            {
                _candy_4.StateMachine.SendEvent(new ParamEvent<string>("play"));
            }
        }

        /// <summary>
        /// Sends "stop" to candy_4; the events reach the button's state machine, not the
        /// indicator's.
        /// </summary>
        public void candy_4_stop()
        {
            Log.Info("Sending event candy_4 stop");
            ContextMarshaller.MarshalAsync(
                Game, delegate() { _candy_4.StateMachine.SendEvent(new ParamEvent<string>("stop")); });
        }

        /// <summary>
        /// Synchronous "stop" for candy_4.
        /// </summary>
        public void candy_4_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event candy_4 stop");
                ContextMarshaller.Marshal(
                    Game, delegate() { _candy_4.StateMachine.SendEvent(new ParamEvent<string>("stop")); });
            }
            else
            {
                _candy_4.StateMachine.SendEvent(new ParamEvent<string>("stop"));
            }
        }

        /// <summary>
        /// Sends "pick" to candy_4. This method is separate from the candy_4Clicked event: clicking
        /// does not send "pick", and sending "pick" does not raise candy_4Clicked, as far as this
        /// class is concerned.
        /// </summary>
        public void candy_4_pick()
        {
            Log.Info("Sending event candy_4 pick");
            ContextMarshaller.MarshalAsync(
                Game, delegate() { _candy_4.StateMachine.SendEvent(new ParamEvent<string>("pick")); });
        }

        /// <summary>
        /// Synchronous "pick" for candy_4.
        /// </summary>
        public void candy_4_pick_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event candy_4 pick");
                ContextMarshaller.Marshal(
                    Game, delegate() { _candy_4.StateMachine.SendEvent(new ParamEvent<string>("pick")); });
            }
            else
            {
                _candy_4.StateMachine.SendEvent(new ParamEvent<string>("pick"));
            }
        }

        /// <summary>
        /// Sends "shake" to candy_4.
        /// </summary>
        public void candy_4_shake()
        {
            Log.Info("Sending event candy_4 shake");
            ContextMarshaller.MarshalAsync(
                Game, delegate() { _candy_4.StateMachine.SendEvent(new ParamEvent<string>("shake")); });
        }

        /// <summary>
        /// Synchronous "shake" for candy_4.
        /// </summary>
        public void candy_4_shake_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event candy_4 shake");
                ContextMarshaller.Marshal(
                    Game, delegate() { _candy_4.StateMachine.SendEvent(new ParamEvent<string>("shake")); });
            }
            else
            {
                _candy_4.StateMachine.SendEvent(new ParamEvent<string>("shake"));
            }
        }

        /// <summary>
        /// Sends "add" to the candy_4 button. The indicator has a separate "anim_add" event; the
        /// two go to different state machines, and this method does not send the other.
        /// </summary>
        public void candy_4_add()
        {
            Log.Info("Sending event candy_4 add");
            ContextMarshaller.MarshalAsync(
                Game, delegate() { _candy_4.StateMachine.SendEvent(new ParamEvent<string>("add")); });
        }

        /// <summary>
        /// Synchronous "add" for candy_4.
        /// </summary>
        public void candy_4_add_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event candy_4 add");
                ContextMarshaller.Marshal(
                    Game, delegate() { _candy_4.StateMachine.SendEvent(new ParamEvent<string>("add")); });
            }
            else
            {
                _candy_4.StateMachine.SendEvent(new ParamEvent<string>("add"));
            }
        }

        /// <summary>
        /// Sends "up" to candy_4.
        /// </summary>
        public void candy_4_up()
        {
            Log.Info("Sending event candy_4 up");
            ContextMarshaller.MarshalAsync(
                Game, delegate() { _candy_4.StateMachine.SendEvent(new ParamEvent<string>("up")); });
        }

        /// <summary>
        /// Synchronous "up" for candy_4.
        /// </summary>
        public void candy_4_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event candy_4 up");
                ContextMarshaller.Marshal(
                    Game, delegate() { _candy_4.StateMachine.SendEvent(new ParamEvent<string>("up")); });
            }
            else
            {
                _candy_4.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// Start of five indicator events for candy 4 (hide, anim_add, empty, show, static), all
        /// sent to _candy_4indicator, the node found under the candy_4 button.
        /// </summary>
        public void candy_4indicator_hide()
        {
            Log.Info("Sending event candy_4indicator hide");
            ContextMarshaller.MarshalAsync(
                Game, delegate() { _candy_4indicator.StateMachine.SendEvent(new ParamEvent<string>("hide")); });
        }

        /// <summary>
        /// Synchronous "hide" for indicator 4.
        /// </summary>
        public void candy_4indicator_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event candy_4indicator hide");
                ContextMarshaller.Marshal(
                    Game, delegate() { _candy_4indicator.StateMachine.SendEvent(new ParamEvent<string>("hide")); });
            }
            else
            {
                _candy_4indicator.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// Sends "anim_add" to indicator 4; this changes no text in _candy_4indicatorvalue, which
        /// callers set through the property.
        /// </summary>
        public void candy_4indicator_anim_add()
        {
            Log.Info("Sending event candy_4indicator anim_add");
            ContextMarshaller.MarshalAsync(
                Game, delegate() { _candy_4indicator.StateMachine.SendEvent(new ParamEvent<string>("anim_add")); });
        }

        /// <summary>
        /// Synchronous "anim_add" for indicator 4; the delegate body is the same as in the async
        /// method.
        /// </summary>
        public void candy_4indicator_anim_add_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event candy_4indicator anim_add");
                ContextMarshaller.Marshal(
                    Game,
                    delegate() { _candy_4indicator.StateMachine.SendEvent(new ParamEvent<string>("anim_add")); });
            }
            else
            {
                _candy_4indicator.StateMachine.SendEvent(new ParamEvent<string>("anim_add"));
            }
        }

        /// <summary>
        /// Sends "empty" to indicator 4.
        /// </summary>
        public void candy_4indicator_empty()
        {
            Log.Info("Sending event candy_4indicator empty");
            ContextMarshaller.MarshalAsync(
                Game, delegate() { _candy_4indicator.StateMachine.SendEvent(new ParamEvent<string>("empty")); });
        }

        /// <summary>
        /// Synchronous "empty" for indicator 4.
        /// </summary>
        public void candy_4indicator_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event candy_4indicator empty");
                ContextMarshaller.Marshal(
                    Game,
                    delegate() { _candy_4indicator.StateMachine.SendEvent(new ParamEvent<string>("empty")); });
            }
            else
            {
                _candy_4indicator.StateMachine.SendEvent(new ParamEvent<string>("empty"));
            }
        }

        /// <summary>
        /// Sends "show" to indicator 4.
        /// </summary>
        public void candy_4indicator_show()
        {
            Log.Info("Sending event candy_4indicator show");
            ContextMarshaller.MarshalAsync(
                Game, delegate() { _candy_4indicator.StateMachine.SendEvent(new ParamEvent<string>("show")); });
        }

        /// <summary>
        /// Synchronous "show" for indicator 4.
        /// </summary>
        public void candy_4indicator_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event candy_4indicator show");
                ContextMarshaller.Marshal(
                    Game, delegate() { _candy_4indicator.StateMachine.SendEvent(new ParamEvent<string>("show")); });
            }
            else
            {
                _candy_4indicator.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }

        /// <summary>
        /// Sends "static" to indicator 4; last of its five events.
        /// </summary>
        public void candy_4indicator_static()
        {
            Log.Info("Sending event candy_4indicator static");
            ContextMarshaller.MarshalAsync(
                Game, delegate() { _candy_4indicator.StateMachine.SendEvent(new ParamEvent<string>("static")); });
        }

        /// <summary>
        /// Synchronous "static" for indicator 4.
        /// </summary>
        public void candy_4indicator_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event candy_4indicator static");
                ContextMarshaller.Marshal(
                    Game,
                    delegate() { _candy_4indicator.StateMachine.SendEvent(new ParamEvent<string>("static")); });
            }
            else
            {
                _candy_4indicator.StateMachine.SendEvent(new ParamEvent<string>("static"));
            }
        }

        /// <summary>
        /// Candy 3 repeats the candy 4 set, with each delegate reading _candy_3 instead; a change
        /// to one candy's events has to be made in all five groups by hand.
        /// </summary>
        public void candy_3_play()
        {
            Log.Info("Sending event candy_3 play");
            ContextMarshaller.MarshalAsync(
                Game, delegate() { _candy_3.StateMachine.SendEvent(new ParamEvent<string>("play")); });
        }

        /// <summary>
        /// Synchronous "play" for candy_3.
        /// </summary>
        public void candy_3_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event candy_3 play");
                ContextMarshaller.Marshal(
                    Game, delegate() { _candy_3.StateMachine.SendEvent(new ParamEvent<string>("play")); });
            }
            else
            {
                _candy_3.StateMachine.SendEvent(new ParamEvent<string>("play"));
            }
        }

        /// <summary>
        /// Sends "stop" to candy_3.
        /// </summary>
        public void candy_3_stop()
        {
            Log.Info("Sending event candy_3 stop");
            ContextMarshaller.MarshalAsync(
                Game, delegate() { _candy_3.StateMachine.SendEvent(new ParamEvent<string>("stop")); });
        }

        /// <summary>
        /// Synchronous "stop" for candy_3.
        /// </summary>
        public void candy_3_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event candy_3 stop");
                ContextMarshaller.Marshal(
                    Game, delegate() { _candy_3.StateMachine.SendEvent(new ParamEvent<string>("stop")); });
            }
            else
            {
                _candy_3.StateMachine.SendEvent(new ParamEvent<string>("stop"));
            }
        }

        /// <summary>
        /// Sends "pick" to candy_3.
        /// </summary>
        public void candy_3_pick()
        {
            Log.Info("Sending event candy_3 pick");
            ContextMarshaller.MarshalAsync(
                Game, delegate() { _candy_3.StateMachine.SendEvent(new ParamEvent<string>("pick")); });
        }

        /// <summary>
        /// Synchronous "pick" for candy_3.
        /// </summary>
        public void candy_3_pick_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event candy_3 pick");
                ContextMarshaller.Marshal(
                    Game, delegate() { _candy_3.StateMachine.SendEvent(new ParamEvent<string>("pick")); });
            }
            else
            {
                _candy_3.StateMachine.SendEvent(new ParamEvent<string>("pick"));
            }
        }

        /// <summary>
        /// Sends "shake" to candy_3.
        /// </summary>
        public void candy_3_shake()
        {
            Log.Info("Sending event candy_3 shake");
            ContextMarshaller.MarshalAsync(
                Game, delegate() { _candy_3.StateMachine.SendEvent(new ParamEvent<string>("shake")); });
        }

        /// <summary>
        /// Synchronous "shake" for candy_3.
        /// </summary>
        public void candy_3_shake_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event candy_3 shake");
                ContextMarshaller.Marshal(
                    Game, delegate() { _candy_3.StateMachine.SendEvent(new ParamEvent<string>("shake")); });
            }
            else
            {
                _candy_3.StateMachine.SendEvent(new ParamEvent<string>("shake"));
            }
        }

        /// <summary>
        /// Sends "add" to candy_3.
        /// </summary>
        public void candy_3_add()
        {
            Log.Info("Sending event candy_3 add");
            ContextMarshaller.MarshalAsync(
                Game, delegate() { _candy_3.StateMachine.SendEvent(new ParamEvent<string>("add")); });
        }

        /// <summary>
        /// Synchronous "add" for candy_3.
        /// </summary>
        public void candy_3_add_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event candy_3 add");
                ContextMarshaller.Marshal(
                    Game, delegate() { _candy_3.StateMachine.SendEvent(new ParamEvent<string>("add")); });
            }
            else
            {
                _candy_3.StateMachine.SendEvent(new ParamEvent<string>("add"));
            }
        }

        /// <summary>
        /// Sends "up" to candy_3.
        /// </summary>
        public void candy_3_up()
        {
            Log.Info("Sending event candy_3 up");
            ContextMarshaller.MarshalAsync(
                Game, delegate() { _candy_3.StateMachine.SendEvent(new ParamEvent<string>("up")); });
        }

        /// <summary>
        /// Synchronous "up" for candy_3.
        /// </summary>
        public void candy_3_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event candy_3 up");
                ContextMarshaller.Marshal(
                    Game, delegate() { _candy_3.StateMachine.SendEvent(new ParamEvent<string>("up")); });
            }
            else
            {
                _candy_3.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// Indicator 3's events go to _candy_3indicator, found under the candy_3 button during
        /// construction.
        /// </summary>
        public void candy_3indicator_hide()
        {
            Log.Info("Sending event candy_3indicator hide");
            ContextMarshaller.MarshalAsync(
                Game, delegate() { _candy_3indicator.StateMachine.SendEvent(new ParamEvent<string>("hide")); });
        }

        /// <summary>
        /// Synchronous "hide" for indicator 3.
        /// </summary>
        public void candy_3indicator_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event candy_3indicator hide");
                ContextMarshaller.Marshal(
                    Game, delegate() { _candy_3indicator.StateMachine.SendEvent(new ParamEvent<string>("hide")); });
            }
            else
            {
                _candy_3indicator.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// Sends "anim_add" to indicator 3.
        /// </summary>
        public void candy_3indicator_anim_add()
        {
            Log.Info("Sending event candy_3indicator anim_add");
            ContextMarshaller.MarshalAsync(
                Game, delegate() { _candy_3indicator.StateMachine.SendEvent(new ParamEvent<string>("anim_add")); });
        }

        /// <summary>
        /// Synchronous "anim_add" for indicator 3.
        /// </summary>
        public void candy_3indicator_anim_add_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event candy_3indicator anim_add");
                ContextMarshaller.Marshal(
                    Game,
                    delegate() { _candy_3indicator.StateMachine.SendEvent(new ParamEvent<string>("anim_add")); });
            }
            else
            {
                _candy_3indicator.StateMachine.SendEvent(new ParamEvent<string>("anim_add"));
            }
        }

        /// <summary>
        /// Sends "empty" to indicator 3.
        /// </summary>
        public void candy_3indicator_empty()
        {
            Log.Info("Sending event candy_3indicator empty");
            ContextMarshaller.MarshalAsync(
                Game, delegate() { _candy_3indicator.StateMachine.SendEvent(new ParamEvent<string>("empty")); });
        }

        /// <summary>
        /// Synchronous "empty" for indicator 3.
        /// </summary>
        public void candy_3indicator_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event candy_3indicator empty");
                ContextMarshaller.Marshal(
                    Game,
                    delegate() { _candy_3indicator.StateMachine.SendEvent(new ParamEvent<string>("empty")); });
            }
            else
            {
                _candy_3indicator.StateMachine.SendEvent(new ParamEvent<string>("empty"));
            }
        }

        /// <summary>
        /// Sends "show" to indicator 3.
        /// </summary>
        public void candy_3indicator_show()
        {
            Log.Info("Sending event candy_3indicator show");
            ContextMarshaller.MarshalAsync(
                Game, delegate() { _candy_3indicator.StateMachine.SendEvent(new ParamEvent<string>("show")); });
        }

        /// <summary>
        /// Synchronous "show" for indicator 3.
        /// </summary>
        public void candy_3indicator_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event candy_3indicator show");
                ContextMarshaller.Marshal(
                    Game, delegate() { _candy_3indicator.StateMachine.SendEvent(new ParamEvent<string>("show")); });
            }
            else
            {
                _candy_3indicator.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }

        /// <summary>
        /// Sends "static" to indicator 3.
        /// </summary>
        public void candy_3indicator_static()
        {
            Log.Info("Sending event candy_3indicator static");
            ContextMarshaller.MarshalAsync(
                Game, delegate() { _candy_3indicator.StateMachine.SendEvent(new ParamEvent<string>("static")); });
        }

        /// <summary>
        /// Synchronous "static" for indicator 3.
        /// </summary>
        public void candy_3indicator_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event candy_3indicator static");
                ContextMarshaller.Marshal(
                    Game,
                    delegate() { _candy_3indicator.StateMachine.SendEvent(new ParamEvent<string>("static")); });
            }
            else
            {
                _candy_3indicator.StateMachine.SendEvent(new ParamEvent<string>("static"));
            }
        }

        /// <summary>
        /// Candy 2 group: the same six button events, with each delegate reading _candy_2.
        /// </summary>
        public void candy_2_play()
        {
            Log.Info("Sending event candy_2 play");
            ContextMarshaller.MarshalAsync(
                Game, delegate() { _candy_2.StateMachine.SendEvent(new ParamEvent<string>("play")); });
        }

        /// <summary>
        /// Synchronous "play" for candy_2.
        /// </summary>
        public void candy_2_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event candy_2 play");
                ContextMarshaller.Marshal(
                    Game, delegate() { _candy_2.StateMachine.SendEvent(new ParamEvent<string>("play")); });
            }
            else
            {
                _candy_2.StateMachine.SendEvent(new ParamEvent<string>("play"));
            }
        }

        /// <summary>
        /// Sends "stop" to candy_2.
        /// </summary>
        public void candy_2_stop()
        {
            Log.Info("Sending event candy_2 stop");
            ContextMarshaller.MarshalAsync(
                Game, delegate() { _candy_2.StateMachine.SendEvent(new ParamEvent<string>("stop")); });
        }

        /// <summary>
        /// Synchronous "stop" for candy_2.
        /// </summary>
        public void candy_2_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event candy_2 stop");
                ContextMarshaller.Marshal(
                    Game, delegate() { _candy_2.StateMachine.SendEvent(new ParamEvent<string>("stop")); });
            }
            else
            {
                _candy_2.StateMachine.SendEvent(new ParamEvent<string>("stop"));
            }
        }

        /// <summary>
        /// Sends "pick" to candy_2.
        /// </summary>
        public void candy_2_pick()
        {
            Log.Info("Sending event candy_2 pick");
            ContextMarshaller.MarshalAsync(
                Game, delegate() { _candy_2.StateMachine.SendEvent(new ParamEvent<string>("pick")); });
        }

        /// <summary>
        /// Synchronous "pick" for candy_2.
        /// </summary>
        public void candy_2_pick_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event candy_2 pick");
                ContextMarshaller.Marshal(
                    Game, delegate() { _candy_2.StateMachine.SendEvent(new ParamEvent<string>("pick")); });
            }
            else
            {
                _candy_2.StateMachine.SendEvent(new ParamEvent<string>("pick"));
            }
        }

        /// <summary>
        /// Sends "shake" to candy_2.
        /// </summary>
        public void candy_2_shake()
        {
            Log.Info("Sending event candy_2 shake");
            ContextMarshaller.MarshalAsync(
                Game, delegate() { _candy_2.StateMachine.SendEvent(new ParamEvent<string>("shake")); });
        }

        /// <summary>
        /// Synchronous "shake" for candy_2.
        /// </summary>
        public void candy_2_shake_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event candy_2 shake");
                ContextMarshaller.Marshal(
                    Game, delegate() { _candy_2.StateMachine.SendEvent(new ParamEvent<string>("shake")); });
            }
            else
            {
                _candy_2.StateMachine.SendEvent(new ParamEvent<string>("shake"));
            }
        }

        /// <summary>
        /// Sends "add" to candy_2.
        /// </summary>
        public void candy_2_add()
        {
            Log.Info("Sending event candy_2 add");
            ContextMarshaller.MarshalAsync(
                Game, delegate() { _candy_2.StateMachine.SendEvent(new ParamEvent<string>("add")); });
        }

        /// <summary>
        /// Synchronous "add" for candy_2.
        /// </summary>
        public void candy_2_add_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event candy_2 add");
                ContextMarshaller.Marshal(
                    Game, delegate() { _candy_2.StateMachine.SendEvent(new ParamEvent<string>("add")); });
            }
            else
            {
                _candy_2.StateMachine.SendEvent(new ParamEvent<string>("add"));
            }
        }

        /// <summary>
        /// Sends "up" to candy_2.
        /// </summary>
        public void candy_2_up()
        {
            Log.Info("Sending event candy_2 up");
            ContextMarshaller.MarshalAsync(
                Game, delegate() { _candy_2.StateMachine.SendEvent(new ParamEvent<string>("up")); });
        }

        /// <summary>
        /// Synchronous "up" for candy_2.
        /// </summary>
        public void candy_2_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event candy_2 up");
                ContextMarshaller.Marshal(
                    Game, delegate() { _candy_2.StateMachine.SendEvent(new ParamEvent<string>("up")); });
            }
            else
            {
                _candy_2.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// Indicator 2's five events go to _candy_2indicator.
        /// </summary>
        public void candy_2indicator_hide()
        {
            Log.Info("Sending event candy_2indicator hide");
            ContextMarshaller.MarshalAsync(
                Game, delegate() { _candy_2indicator.StateMachine.SendEvent(new ParamEvent<string>("hide")); });
        }

        /// <summary>
        /// Synchronous "hide" for indicator 2.
        /// </summary>
        public void candy_2indicator_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event candy_2indicator hide");
                ContextMarshaller.Marshal(
                    Game, delegate() { _candy_2indicator.StateMachine.SendEvent(new ParamEvent<string>("hide")); });
            }
            else
            {
                _candy_2indicator.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// Sends "anim_add" to indicator 2.
        /// </summary>
        public void candy_2indicator_anim_add()
        {
            Log.Info("Sending event candy_2indicator anim_add");
            ContextMarshaller.MarshalAsync(
                Game, delegate() { _candy_2indicator.StateMachine.SendEvent(new ParamEvent<string>("anim_add")); });
        }

        /// <summary>
        /// Synchronous "anim_add" for indicator 2.
        /// </summary>
        public void candy_2indicator_anim_add_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event candy_2indicator anim_add");
                ContextMarshaller.Marshal(
                    Game,
                    delegate() { _candy_2indicator.StateMachine.SendEvent(new ParamEvent<string>("anim_add")); });
            }
            else
            {
                _candy_2indicator.StateMachine.SendEvent(new ParamEvent<string>("anim_add"));
            }
        }

        /// <summary>
        /// Sends "empty" to indicator 2.
        /// </summary>
        public void candy_2indicator_empty()
        {
            Log.Info("Sending event candy_2indicator empty");
            ContextMarshaller.MarshalAsync(
                Game, delegate() { _candy_2indicator.StateMachine.SendEvent(new ParamEvent<string>("empty")); });
        }

        /// <summary>
        /// Synchronous "empty" for indicator 2.
        /// </summary>
        public void candy_2indicator_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event candy_2indicator empty");
                ContextMarshaller.Marshal(
                    Game,
                    delegate() { _candy_2indicator.StateMachine.SendEvent(new ParamEvent<string>("empty")); });
            }
            else
            {
                _candy_2indicator.StateMachine.SendEvent(new ParamEvent<string>("empty"));
            }
        }

        /// <summary>
        /// Sends "show" to indicator 2.
        /// </summary>
        public void candy_2indicator_show()
        {
            Log.Info("Sending event candy_2indicator show");
            ContextMarshaller.MarshalAsync(
                Game, delegate() { _candy_2indicator.StateMachine.SendEvent(new ParamEvent<string>("show")); });
        }

        /// <summary>
        /// Synchronous "show" for indicator 2.
        /// </summary>
        public void candy_2indicator_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event candy_2indicator show");
                ContextMarshaller.Marshal(
                    Game, delegate() { _candy_2indicator.StateMachine.SendEvent(new ParamEvent<string>("show")); });
            }
            else
            {
                _candy_2indicator.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }

        /// <summary>
        /// Sends "static" to indicator 2.
        /// </summary>
        public void candy_2indicator_static()
        {
            Log.Info("Sending event candy_2indicator static");
            ContextMarshaller.MarshalAsync(
                Game, delegate() { _candy_2indicator.StateMachine.SendEvent(new ParamEvent<string>("static")); });
        }

        /// <summary>
        /// Synchronous "static" for indicator 2.
        /// </summary>
        public void candy_2indicator_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event candy_2indicator static");
                ContextMarshaller.Marshal(
                    Game,
                    delegate() { _candy_2indicator.StateMachine.SendEvent(new ParamEvent<string>("static")); });
            }
            else
            {
                _candy_2indicator.StateMachine.SendEvent(new ParamEvent<string>("static"));
            }
        }

        /// <summary>
        /// Candy 1 group: the same six button events, on _candy_1.
        /// </summary>
        public void candy_1_play()
        {
            Log.Info("Sending event candy_1 play");
            ContextMarshaller.MarshalAsync(
                Game, delegate() { _candy_1.StateMachine.SendEvent(new ParamEvent<string>("play")); });
        }

        /// <summary>
        /// Synchronous "play" for candy_1.
        /// </summary>
        public void candy_1_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event candy_1 play");
                ContextMarshaller.Marshal(
                    Game, delegate() { _candy_1.StateMachine.SendEvent(new ParamEvent<string>("play")); });
            }
            else
            {
                _candy_1.StateMachine.SendEvent(new ParamEvent<string>("play"));
            }
        }

        /// <summary>
        /// Sends "stop" to candy_1.
        /// </summary>
        public void candy_1_stop()
        {
            Log.Info("Sending event candy_1 stop");
            ContextMarshaller.MarshalAsync(
                Game, delegate() { _candy_1.StateMachine.SendEvent(new ParamEvent<string>("stop")); });
        }

        /// <summary>
        /// Synchronous "stop" for candy_1.
        /// </summary>
        public void candy_1_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event candy_1 stop");
                ContextMarshaller.Marshal(
                    Game, delegate() { _candy_1.StateMachine.SendEvent(new ParamEvent<string>("stop")); });
            }
            else
            {
                _candy_1.StateMachine.SendEvent(new ParamEvent<string>("stop"));
            }
        }

        /// <summary>
        /// Sends "pick" to candy_1.
        /// </summary>
        public void candy_1_pick()
        {
            Log.Info("Sending event candy_1 pick");
            ContextMarshaller.MarshalAsync(
                Game, delegate() { _candy_1.StateMachine.SendEvent(new ParamEvent<string>("pick")); });
        }

        /// <summary>
        /// Synchronous "pick" for candy_1.
        /// </summary>
        public void candy_1_pick_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event candy_1 pick");
                ContextMarshaller.Marshal(
                    Game, delegate() { _candy_1.StateMachine.SendEvent(new ParamEvent<string>("pick")); });
            }
            else
            {
                _candy_1.StateMachine.SendEvent(new ParamEvent<string>("pick"));
            }
        }

        /// <summary>
        /// Sends "shake" to candy_1.
        /// </summary>
        public void candy_1_shake()
        {
            Log.Info("Sending event candy_1 shake");
            ContextMarshaller.MarshalAsync(
                Game, delegate() { _candy_1.StateMachine.SendEvent(new ParamEvent<string>("shake")); });
        }

        /// <summary>
        /// Synchronous "shake" for candy_1.
        /// </summary>
        public void candy_1_shake_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event candy_1 shake");
                ContextMarshaller.Marshal(
                    Game, delegate() { _candy_1.StateMachine.SendEvent(new ParamEvent<string>("shake")); });
            }
            else
            {
                _candy_1.StateMachine.SendEvent(new ParamEvent<string>("shake"));
            }
        }

        /// <summary>
        /// Sends "add" to candy_1.
        /// </summary>
        public void candy_1_add()
        {
            Log.Info("Sending event candy_1 add");
            ContextMarshaller.MarshalAsync(
                Game, delegate() { _candy_1.StateMachine.SendEvent(new ParamEvent<string>("add")); });
        }

        /// <summary>
        /// Synchronous "add" for candy_1.
        /// </summary>
        public void candy_1_add_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event candy_1 add");
                ContextMarshaller.Marshal(
                    Game, delegate() { _candy_1.StateMachine.SendEvent(new ParamEvent<string>("add")); });
            }
            else
            {
                _candy_1.StateMachine.SendEvent(new ParamEvent<string>("add"));
            }
        }

        /// <summary>
        /// Sends "up" to candy_1.
        /// </summary>
        public void candy_1_up()
        {
            Log.Info("Sending event candy_1 up");
            ContextMarshaller.MarshalAsync(
                Game, delegate() { _candy_1.StateMachine.SendEvent(new ParamEvent<string>("up")); });
        }

        /// <summary>
        /// Synchronous "up" for candy_1.
        /// </summary>
        public void candy_1_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event candy_1 up");
                ContextMarshaller.Marshal(
                    Game, delegate() { _candy_1.StateMachine.SendEvent(new ParamEvent<string>("up")); });
            }
            else
            {
                _candy_1.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// Indicator 1's five events go to _candy_1indicator.
        /// </summary>
        public void candy_1indicator_hide()
        {
            Log.Info("Sending event candy_1indicator hide");
            ContextMarshaller.MarshalAsync(
                Game, delegate() { _candy_1indicator.StateMachine.SendEvent(new ParamEvent<string>("hide")); });
        }

        /// <summary>
        /// Synchronous "hide" for indicator 1.
        /// </summary>
        public void candy_1indicator_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event candy_1indicator hide");
                ContextMarshaller.Marshal(
                    Game, delegate() { _candy_1indicator.StateMachine.SendEvent(new ParamEvent<string>("hide")); });
            }
            else
            {
                _candy_1indicator.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// Sends "anim_add" to indicator 1.
        /// </summary>
        public void candy_1indicator_anim_add()
        {
            Log.Info("Sending event candy_1indicator anim_add");
            ContextMarshaller.MarshalAsync(
                Game, delegate() { _candy_1indicator.StateMachine.SendEvent(new ParamEvent<string>("anim_add")); });
        }

        /// <summary>
        /// Synchronous "anim_add" for indicator 1.
        /// </summary>
        public void candy_1indicator_anim_add_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event candy_1indicator anim_add");
                ContextMarshaller.Marshal(
                    Game,
                    delegate() { _candy_1indicator.StateMachine.SendEvent(new ParamEvent<string>("anim_add")); });
            }
            else
            {
                _candy_1indicator.StateMachine.SendEvent(new ParamEvent<string>("anim_add"));
            }
        }

        /// <summary>
        /// Sends "empty" to indicator 1.
        /// </summary>
        public void candy_1indicator_empty()
        {
            Log.Info("Sending event candy_1indicator empty");
            ContextMarshaller.MarshalAsync(
                Game, delegate() { _candy_1indicator.StateMachine.SendEvent(new ParamEvent<string>("empty")); });
        }

        /// <summary>
        /// Synchronous "empty" for indicator 1.
        /// </summary>
        public void candy_1indicator_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event candy_1indicator empty");
                ContextMarshaller.Marshal(
                    Game,
                    delegate() { _candy_1indicator.StateMachine.SendEvent(new ParamEvent<string>("empty")); });
            }
            else
            {
                _candy_1indicator.StateMachine.SendEvent(new ParamEvent<string>("empty"));
            }
        }

        /// <summary>
        /// Sends "show" to indicator 1.
        /// </summary>
        public void candy_1indicator_show()
        {
            Log.Info("Sending event candy_1indicator show");
            ContextMarshaller.MarshalAsync(
                Game, delegate() { _candy_1indicator.StateMachine.SendEvent(new ParamEvent<string>("show")); });
        }

        /// <summary>
        /// Synchronous "show" for indicator 1.
        /// </summary>
        public void candy_1indicator_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event candy_1indicator show");
                ContextMarshaller.Marshal(
                    Game, delegate() { _candy_1indicator.StateMachine.SendEvent(new ParamEvent<string>("show")); });
            }
            else
            {
                _candy_1indicator.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }

        /// <summary>
        /// Sends "static" to indicator 1.
        /// </summary>
        public void candy_1indicator_static()
        {
            Log.Info("Sending event candy_1indicator static");
            ContextMarshaller.MarshalAsync(
                Game, delegate() { _candy_1indicator.StateMachine.SendEvent(new ParamEvent<string>("static")); });
        }

        /// <summary>
        /// Synchronous "static" for indicator 1.
        /// </summary>
        public void candy_1indicator_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event candy_1indicator static");
                ContextMarshaller.Marshal(
                    Game,
                    delegate() { _candy_1indicator.StateMachine.SendEvent(new ParamEvent<string>("static")); });
            }
            else
            {
                _candy_1indicator.StateMachine.SendEvent(new ParamEvent<string>("static"));
            }
        }

        /// <summary>
        /// Candy 0 group, the last of the five: the same six button events, on _candy_0.
        /// </summary>
        public void candy_0_play()
        {
            Log.Info("Sending event candy_0 play");
            ContextMarshaller.MarshalAsync(
                Game, delegate() { _candy_0.StateMachine.SendEvent(new ParamEvent<string>("play")); });
        }

        /// <summary>
        /// Synchronous "play" for candy_0.
        /// </summary>
        public void candy_0_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event candy_0 play");
                ContextMarshaller.Marshal(
                    Game, delegate() { _candy_0.StateMachine.SendEvent(new ParamEvent<string>("play")); });
            }
            else
            {
                _candy_0.StateMachine.SendEvent(new ParamEvent<string>("play"));
            }
        }

        /// <summary>
        /// Sends "stop" to candy_0.
        /// </summary>
        public void candy_0_stop()
        {
            Log.Info("Sending event candy_0 stop");
            ContextMarshaller.MarshalAsync(
                Game, delegate() { _candy_0.StateMachine.SendEvent(new ParamEvent<string>("stop")); });
        }

        /// <summary>
        /// Synchronous "stop" for candy_0.
        /// </summary>
        public void candy_0_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event candy_0 stop");
                ContextMarshaller.Marshal(
                    Game, delegate() { _candy_0.StateMachine.SendEvent(new ParamEvent<string>("stop")); });
            }
            else
            {
                _candy_0.StateMachine.SendEvent(new ParamEvent<string>("stop"));
            }
        }

        /// <summary>
        /// Sends "pick" to candy_0.
        /// </summary>
        public void candy_0_pick()
        {
            Log.Info("Sending event candy_0 pick");
            ContextMarshaller.MarshalAsync(
                Game, delegate() { _candy_0.StateMachine.SendEvent(new ParamEvent<string>("pick")); });
        }

        /// <summary>
        /// Synchronous "pick" for candy_0.
        /// </summary>
        public void candy_0_pick_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event candy_0 pick");
                ContextMarshaller.Marshal(
                    Game, delegate() { _candy_0.StateMachine.SendEvent(new ParamEvent<string>("pick")); });
            }
            else
            {
                _candy_0.StateMachine.SendEvent(new ParamEvent<string>("pick"));
            }
        }

        /// <summary>
        /// Sends "shake" to candy_0.
        /// </summary>
        public void candy_0_shake()
        {
            Log.Info("Sending event candy_0 shake");
            ContextMarshaller.MarshalAsync(
                Game, delegate() { _candy_0.StateMachine.SendEvent(new ParamEvent<string>("shake")); });
        }

        /// <summary>
        /// Synchronous "shake" for candy_0.
        /// </summary>
        public void candy_0_shake_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event candy_0 shake");
                ContextMarshaller.Marshal(
                    Game, delegate() { _candy_0.StateMachine.SendEvent(new ParamEvent<string>("shake")); });
            }
            else
            {
                _candy_0.StateMachine.SendEvent(new ParamEvent<string>("shake"));
            }
        }

        /// <summary>
        /// Sends "add" to candy_0.
        /// </summary>
        public void candy_0_add()
        {
            Log.Info("Sending event candy_0 add");
            ContextMarshaller.MarshalAsync(
                Game, delegate() { _candy_0.StateMachine.SendEvent(new ParamEvent<string>("add")); });
        }

        /// <summary>
        /// Synchronous "add" for candy_0.
        /// </summary>
        public void candy_0_add_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event candy_0 add");
                ContextMarshaller.Marshal(
                    Game, delegate() { _candy_0.StateMachine.SendEvent(new ParamEvent<string>("add")); });
            }
            else
            {
                _candy_0.StateMachine.SendEvent(new ParamEvent<string>("add"));
            }
        }

        /// <summary>
        /// Sends "up" to candy_0.
        /// </summary>
        public void candy_0_up()
        {
            Log.Info("Sending event candy_0 up");
            ContextMarshaller.MarshalAsync(
                Game, delegate() { _candy_0.StateMachine.SendEvent(new ParamEvent<string>("up")); });
        }

        /// <summary>
        /// Synchronous "up" for candy_0.
        /// </summary>
        public void candy_0_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event candy_0 up");
                ContextMarshaller.Marshal(
                    Game, delegate() { _candy_0.StateMachine.SendEvent(new ParamEvent<string>("up")); });
            }
            else
            {
                _candy_0.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// Indicator 0's five events go to _candy_0indicator.
        /// </summary>
        public void candy_0indicator_hide()
        {
            Log.Info("Sending event candy_0indicator hide");
            ContextMarshaller.MarshalAsync(
                Game, delegate() { _candy_0indicator.StateMachine.SendEvent(new ParamEvent<string>("hide")); });
        }

        /// <summary>
        /// Synchronous "hide" for indicator 0.
        /// </summary>
        public void candy_0indicator_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event candy_0indicator hide");
                ContextMarshaller.Marshal(
                    Game, delegate() { _candy_0indicator.StateMachine.SendEvent(new ParamEvent<string>("hide")); });
            }
            else
            {
                _candy_0indicator.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// Sends "anim_add" to indicator 0.
        /// </summary>
        public void candy_0indicator_anim_add()
        {
            Log.Info("Sending event candy_0indicator anim_add");
            ContextMarshaller.MarshalAsync(
                Game, delegate() { _candy_0indicator.StateMachine.SendEvent(new ParamEvent<string>("anim_add")); });
        }

        /// <summary>
        /// Synchronous "anim_add" for indicator 0.
        /// </summary>
        public void candy_0indicator_anim_add_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event candy_0indicator anim_add");
                ContextMarshaller.Marshal(
                    Game,
                    delegate() { _candy_0indicator.StateMachine.SendEvent(new ParamEvent<string>("anim_add")); });
            }
            else
            {
                _candy_0indicator.StateMachine.SendEvent(new ParamEvent<string>("anim_add"));
            }
        }

        /// <summary>
        /// Sends "empty" to indicator 0.
        /// </summary>
        public void candy_0indicator_empty()
        {
            Log.Info("Sending event candy_0indicator empty");
            ContextMarshaller.MarshalAsync(
                Game, delegate() { _candy_0indicator.StateMachine.SendEvent(new ParamEvent<string>("empty")); });
        }

        /// <summary>
        /// Synchronous "empty" for indicator 0.
        /// </summary>
        public void candy_0indicator_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event candy_0indicator empty");
                ContextMarshaller.Marshal(
                    Game,
                    delegate() { _candy_0indicator.StateMachine.SendEvent(new ParamEvent<string>("empty")); });
            }
            else
            {
                _candy_0indicator.StateMachine.SendEvent(new ParamEvent<string>("empty"));
            }
        }

        /// <summary>
        /// Sends "show" to indicator 0.
        /// </summary>
        public void candy_0indicator_show()
        {
            Log.Info("Sending event candy_0indicator show");
            ContextMarshaller.MarshalAsync(
                Game, delegate() { _candy_0indicator.StateMachine.SendEvent(new ParamEvent<string>("show")); });
        }

        /// <summary>
        /// Synchronous "show" for indicator 0.
        /// </summary>
        public void candy_0indicator_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event candy_0indicator show");
                ContextMarshaller.Marshal(
                    Game, delegate() { _candy_0indicator.StateMachine.SendEvent(new ParamEvent<string>("show")); });
            }
            else
            {
                _candy_0indicator.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }

        /// <summary>
        /// Sends "static" to indicator 0; last indicator event in the file.
        /// </summary>
        public void candy_0indicator_static()
        {
            Log.Info("Sending event candy_0indicator static");
            ContextMarshaller.MarshalAsync(
                Game, delegate() { _candy_0indicator.StateMachine.SendEvent(new ParamEvent<string>("static")); });
        }

        /// <summary>
        /// Synchronous "static" for indicator 0.
        /// </summary>
        public void candy_0indicator_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event candy_0indicator static");
                ContextMarshaller.Marshal(
                    Game,
                    delegate() { _candy_0indicator.StateMachine.SendEvent(new ParamEvent<string>("static")); });
            }
            else
            {
                _candy_0indicator.StateMachine.SendEvent(new ParamEvent<string>("static"));
            }
        }

        /// <summary>
        /// Sends "blackout_on" to the blackout node under Modes. The method name repeats "blackout"
        /// because it joins the node name and the event name, the pattern every sender here
        /// follows.
        /// </summary>
        public void blackout_blackout_on()
        {
            Log.Info("Sending event blackout blackout_on");
            ContextMarshaller.MarshalAsync(
                Game, delegate() { _blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_on")); });
        }

        /// <summary>
        /// Synchronous "blackout_on".
        /// </summary>
        public void blackout_blackout_on_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event blackout blackout_on");
                ContextMarshaller.Marshal(
                    Game, delegate() { _blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_on")); });
            }
            else
            {
                _blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_on"));
            }
        }

        /// <summary>
        /// Sends "blackout_off" to the blackout under Modes. progressBlackout also takes a
        /// "blackout_off" event, but on its own node through progressBlackout_blackout_off.
        /// </summary>
        public void blackout_blackout_off()
        {
            Log.Info("Sending event blackout blackout_off");
            ContextMarshaller.MarshalAsync(
                Game, delegate() { _blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_off")); });
        }

        /// <summary>
        /// Synchronous "blackout_off" for blackout.
        /// </summary>
        public void blackout_blackout_off_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event blackout blackout_off");
                ContextMarshaller.Marshal(
                    Game, delegate() { _blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_off")); });
            }
            else
            {
                _blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_off"));
            }
        }

        /// <summary>
        /// Sends "show_tooltip" to the tooltip node; the TapsTooltip node uses the reversed wording
        /// "tooltip_show", and the two strings are not interchangeable.
        /// </summary>
        public void tooltip_show_tooltip()
        {
            Log.Info("Sending event tooltip show_tooltip");
            ContextMarshaller.MarshalAsync(
                Game, delegate() { _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_tooltip")); });
        }

        /// <summary>
        /// Synchronous "show_tooltip".
        /// </summary>
        public void tooltip_show_tooltip_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltip show_tooltip");
                ContextMarshaller.Marshal(
                    Game, delegate() { _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_tooltip")); });
            }
            else
            {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_tooltip"));
            }
        }

        /// <summary>
        /// Sends "hide_tooltip" to tooltip.
        /// </summary>
        public void tooltip_hide_tooltip()
        {
            Log.Info("Sending event tooltip hide_tooltip");
            ContextMarshaller.MarshalAsync(
                Game, delegate() { _tooltip.StateMachine.SendEvent(new ParamEvent<string>("hide_tooltip")); });
        }

        /// <summary>
        /// Synchronous "hide_tooltip".
        /// </summary>
        public void tooltip_hide_tooltip_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltip hide_tooltip");
                ContextMarshaller.Marshal(
                    Game, delegate() { _tooltip.StateMachine.SendEvent(new ParamEvent<string>("hide_tooltip")); });
            }
            else
            {
                _tooltip.StateMachine.SendEvent(new ParamEvent<string>("hide_tooltip"));
            }
        }

        /// <summary>
        /// Sends "last_day_timer" to timerStates, the node that contains the timer text. The text
        /// value itself is not set here.
        /// </summary>
        public void timerStates_last_day_timer()
        {
            Log.Info("Sending event timerStates last_day_timer");
            ContextMarshaller.MarshalAsync(
                Game,
                delegate()
                {
                    _timerStates.StateMachine.SendEvent(
                        new ParamEvent<string>("last_day_timer"));
                });
        }

        /// <summary>
        /// Synchronous "last_day_timer".
        /// </summary>
        public void timerStates_last_day_timer_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event timerStates last_day_timer");
                ContextMarshaller.Marshal(
                    Game,
                    delegate()
                    {
                        _timerStates.StateMachine.SendEvent(
                            new ParamEvent<string>("last_day_timer"));
                    });
            }
            else
            {
                _timerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer"));
            }
        }

        /// <summary>
        /// Sends "default_timer" to timerStates.
        /// </summary>
        public void timerStates_default_timer()
        {
            Log.Info("Sending event timerStates default_timer");
            ContextMarshaller.MarshalAsync(
                Game,
                delegate()
                {
                    _timerStates.StateMachine.SendEvent(
                        new ParamEvent<string>("default_timer"));
                });
        }

        /// <summary>
        /// Synchronous "default_timer".
        /// </summary>
        public void timerStates_default_timer_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event timerStates default_timer");
                ContextMarshaller.Marshal(
                    Game,
                    delegate()
                    {
                        _timerStates.StateMachine.SendEvent(
                            new ParamEvent<string>("default_timer"));
                    });
            }
            else
            {
                _timerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer"));
            }
        }

        /// <summary>
        /// First of three play/stop pairs on soundsStates (candy, active, btn sounds); each name is
        /// a separate event on one shared state machine.
        /// </summary>
        public void soundsStates_play_candy_sound()
        {
            Log.Info("Sending event soundsStates play_candy_sound");
            ContextMarshaller.MarshalAsync(
                Game,
                delegate()
                {
                    _soundsStates.StateMachine.SendEvent(
                        new ParamEvent<string>("play_candy_sound"));
                });
        }

        /// <summary>
        /// Synchronous "play_candy_sound".
        /// </summary>
        public void soundsStates_play_candy_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event soundsStates play_candy_sound");
                ContextMarshaller.Marshal(
                    Game,
                    delegate()
                    {
                        _soundsStates.StateMachine.SendEvent(
                            new ParamEvent<string>("play_candy_sound"));
                    });
            }
            else
            {
                _soundsStates.StateMachine.SendEvent(new ParamEvent<string>("play_candy_sound"));
            }
        }

        /// <summary>
        /// Sends "stop_candy_sound" to soundsStates.
        /// </summary>
        public void soundsStates_stop_candy_sound()
        {
            Log.Info("Sending event soundsStates stop_candy_sound");
            ContextMarshaller.MarshalAsync(
                Game,
                delegate()
                {
                    _soundsStates.StateMachine.SendEvent(
                        new ParamEvent<string>("stop_candy_sound"));
                });
        }

        /// <summary>
        /// Synchronous "stop_candy_sound".
        /// </summary>
        public void soundsStates_stop_candy_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event soundsStates stop_candy_sound");
                ContextMarshaller.Marshal(
                    Game,
                    delegate()
                    {
                        _soundsStates.StateMachine.SendEvent(
                            new ParamEvent<string>("stop_candy_sound"));
                    });
            }
            else
            {
                _soundsStates.StateMachine.SendEvent(new ParamEvent<string>("stop_candy_sound"));
            }
        }

        /// <summary>
        /// Sends "play_active_sound" to soundsStates.
        /// </summary>
        public void soundsStates_play_active_sound()
        {
            Log.Info("Sending event soundsStates play_active_sound");
            ContextMarshaller.MarshalAsync(
                Game,
                delegate()
                {
                    _soundsStates.StateMachine.SendEvent(
                        new ParamEvent<string>("play_active_sound"));
                });
        }

        /// <summary>
        /// Synchronous "play_active_sound".
        /// </summary>
        public void soundsStates_play_active_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event soundsStates play_active_sound");
                ContextMarshaller.Marshal(
                    Game,
                    delegate()
                    {
                        _soundsStates.StateMachine.SendEvent(
                            new ParamEvent<string>("play_active_sound"));
                    });
            }
            else
            {
                _soundsStates.StateMachine.SendEvent(new ParamEvent<string>("play_active_sound"));
            }
        }

        /// <summary>
        /// Sends "stop_active_sound" to soundsStates.
        /// </summary>
        public void soundsStates_stop_active_sound()
        {
            Log.Info("Sending event soundsStates stop_active_sound");
            ContextMarshaller.MarshalAsync(
                Game,
                delegate()
                {
                    _soundsStates.StateMachine.SendEvent(
                        new ParamEvent<string>("stop_active_sound"));
                });
        }

        /// <summary>
        /// Synchronous "stop_active_sound".
        /// </summary>
        public void soundsStates_stop_active_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event soundsStates stop_active_sound");
                ContextMarshaller.Marshal(
                    Game,
                    delegate()
                    {
                        _soundsStates.StateMachine.SendEvent(
                            new ParamEvent<string>("stop_active_sound"));
                    });
            }
            else
            {
                _soundsStates.StateMachine.SendEvent(new ParamEvent<string>("stop_active_sound"));
            }
        }

        /// <summary>
        /// Sends "play_btn_sound" to soundsStates. Clicking a button does not send it, so callers
        /// that want it must pair it with the click events themselves.
        /// </summary>
        public void soundsStates_play_btn_sound()
        {
            Log.Info("Sending event soundsStates play_btn_sound");
            ContextMarshaller.MarshalAsync(
                Game,
                delegate() { _soundsStates.StateMachine.SendEvent(new ParamEvent<string>("play_btn_sound")); });
        }

        /// <summary>
        /// Synchronous "play_btn_sound".
        /// </summary>
        public void soundsStates_play_btn_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event soundsStates play_btn_sound");
                ContextMarshaller.Marshal(
                    Game,
                    delegate() { _soundsStates.StateMachine.SendEvent(new ParamEvent<string>("play_btn_sound")); });
            }
            else
            {
                _soundsStates.StateMachine.SendEvent(new ParamEvent<string>("play_btn_sound"));
            }
        }

        /// <summary>
        /// Sends "stop_btn_sound" to soundsStates.
        /// </summary>
        public void soundsStates_stop_btn_sound()
        {
            Log.Info("Sending event soundsStates stop_btn_sound");
            ContextMarshaller.MarshalAsync(
                Game,
                delegate() { _soundsStates.StateMachine.SendEvent(new ParamEvent<string>("stop_btn_sound")); });
        }

        /// <summary>
        /// Synchronous "stop_btn_sound".
        /// </summary>
        public void soundsStates_stop_btn_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event soundsStates stop_btn_sound");
                ContextMarshaller.Marshal(
                    Game,
                    delegate() { _soundsStates.StateMachine.SendEvent(new ParamEvent<string>("stop_btn_sound")); });
            }
            else
            {
                _soundsStates.StateMachine.SendEvent(new ParamEvent<string>("stop_btn_sound"));
            }
        }

        /// <summary>
        /// Sends "tooltip_hide" to TapsTooltip; it and "tooltip_off" below are separate event
        /// strings.
        /// </summary>
        public void TapsTooltip_tooltip_hide()
        {
            Log.Info("Sending event TapsTooltip tooltip_hide");
            ContextMarshaller.MarshalAsync(
                Game,
                delegate()
                {
                    _tapsTooltip.StateMachine.SendEvent(
                        new ParamEvent<string>("tooltip_hide"));
                });
        }

        /// <summary>
        /// Synchronous "tooltip_hide".
        /// </summary>
        public void TapsTooltip_tooltip_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event TapsTooltip tooltip_hide");
                ContextMarshaller.Marshal(
                    Game,
                    delegate()
                    {
                        _tapsTooltip.StateMachine.SendEvent(
                            new ParamEvent<string>("tooltip_hide"));
                    });
            }
            else
            {
                _tapsTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_hide"));
            }
        }

        /// <summary>
        /// Sends "tooltip_show" to TapsTooltip.
        /// </summary>
        public void TapsTooltip_tooltip_show()
        {
            Log.Info("Sending event TapsTooltip tooltip_show");
            ContextMarshaller.MarshalAsync(
                Game,
                delegate()
                {
                    _tapsTooltip.StateMachine.SendEvent(
                        new ParamEvent<string>("tooltip_show"));
                });
        }

        /// <summary>
        /// Synchronous "tooltip_show".
        /// </summary>
        public void TapsTooltip_tooltip_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event TapsTooltip tooltip_show");
                ContextMarshaller.Marshal(
                    Game,
                    delegate()
                    {
                        _tapsTooltip.StateMachine.SendEvent(
                            new ParamEvent<string>("tooltip_show"));
                    });
            }
            else
            {
                _tapsTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_show"));
            }
        }

        /// <summary>
        /// Sends "tooltip_off" to TapsTooltip.
        /// </summary>
        public void TapsTooltip_tooltip_off()
        {
            Log.Info("Sending event TapsTooltip tooltip_off");
            ContextMarshaller.MarshalAsync(
                Game,
                delegate()
                {
                    _tapsTooltip.StateMachine.SendEvent(
                        new ParamEvent<string>("tooltip_off"));
                });
        }

        /// <summary>
        /// Synchronous "tooltip_off".
        /// </summary>
        public void TapsTooltip_tooltip_off_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event TapsTooltip tooltip_off");
                ContextMarshaller.Marshal(
                    Game,
                    delegate()
                    {
                        _tapsTooltip.StateMachine.SendEvent(
                            new ParamEvent<string>("tooltip_off"));
                    });
            }
            else
            {
                _tapsTooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_off"));
            }
        }

        /// <summary>
        /// First of ten MapBg events. All of them go to the MapBg node's own state machine, not to
        /// the map holders beneath it, and the strings are passed through exactly as written.
        /// </summary>
        public void MapBg_map_1_0()
        {
            Log.Info("Sending event MapBg map_1_0");
            ContextMarshaller.MarshalAsync(
                Game,
                delegate() { _mapBg.StateMachine.SendEvent(new ParamEvent<string>("map_1_0")); });
        }

        /// <summary>
        /// Synchronous "map_1_0".
        /// </summary>
        public void MapBg_map_1_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event MapBg map_1_0");
                ContextMarshaller.Marshal(
                    Game,
                    delegate() { _mapBg.StateMachine.SendEvent(new ParamEvent<string>("map_1_0")); });
            }
            else
            {
                _mapBg.StateMachine.SendEvent(new ParamEvent<string>("map_1_0"));
            }
        }

        /// <summary>
        /// Sends "map_1_2" to MapBg.
        /// </summary>
        public void MapBg_map_1_2()
        {
            Log.Info("Sending event MapBg map_1_2");
            ContextMarshaller.MarshalAsync(
                Game,
                delegate() { _mapBg.StateMachine.SendEvent(new ParamEvent<string>("map_1_2")); });
        }

        /// <summary>
        /// Synchronous "map_1_2".
        /// </summary>
        public void MapBg_map_1_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event MapBg map_1_2");
                ContextMarshaller.Marshal(
                    Game,
                    delegate() { _mapBg.StateMachine.SendEvent(new ParamEvent<string>("map_1_2")); });
            }
            else
            {
                _mapBg.StateMachine.SendEvent(new ParamEvent<string>("map_1_2"));
            }
        }

        /// <summary>
        /// Sends "map_2_3" to MapBg.
        /// </summary>
        public void MapBg_map_2_3()
        {
            Log.Info("Sending event MapBg map_2_3");
            ContextMarshaller.MarshalAsync(
                Game,
                delegate() { _mapBg.StateMachine.SendEvent(new ParamEvent<string>("map_2_3")); });
        }

        /// <summary>
        /// Synchronous "map_2_3".
        /// </summary>
        public void MapBg_map_2_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event MapBg map_2_3");
                ContextMarshaller.Marshal(
                    Game,
                    delegate() { _mapBg.StateMachine.SendEvent(new ParamEvent<string>("map_2_3")); });
            }
            else
            {
                _mapBg.StateMachine.SendEvent(new ParamEvent<string>("map_2_3"));
            }
        }

        /// <summary>
        /// Sends "map_2" to MapBg; the single-number strings are separate events from the
        /// two-number ones.
        /// </summary>
        public void MapBg_map_2()
        {
            Log.Info("Sending event MapBg map_2");
            ContextMarshaller.MarshalAsync(
                Game,
                delegate() { _mapBg.StateMachine.SendEvent(new ParamEvent<string>("map_2")); });
        }

        /// <summary>
        /// Synchronous "map_2".
        /// </summary>
        public void MapBg_map_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event MapBg map_2");
                ContextMarshaller.Marshal(
                    Game,
                    delegate() { _mapBg.StateMachine.SendEvent(new ParamEvent<string>("map_2")); });
            }
            else
            {
                _mapBg.StateMachine.SendEvent(new ParamEvent<string>("map_2"));
            }
        }

        /// <summary>
        /// Sends "map_2_1" to MapBg.
        /// </summary>
        public void MapBg_map_2_1()
        {
            Log.Info("Sending event MapBg map_2_1");
            ContextMarshaller.MarshalAsync(
                Game,
                delegate() { _mapBg.StateMachine.SendEvent(new ParamEvent<string>("map_2_1")); });
        }

        /// <summary>
        /// Synchronous "map_2_1".
        /// </summary>
        public void MapBg_map_2_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event MapBg map_2_1");
                ContextMarshaller.Marshal(
                    Game,
                    delegate() { _mapBg.StateMachine.SendEvent(new ParamEvent<string>("map_2_1")); });
            }
            else
            {
                _mapBg.StateMachine.SendEvent(new ParamEvent<string>("map_2_1"));
            }
        }

        /// <summary>
        /// Sends "map_3_2" to MapBg.
        /// </summary>
        public void MapBg_map_3_2()
        {
            Log.Info("Sending event MapBg map_3_2");
            ContextMarshaller.MarshalAsync(
                Game,
                delegate() { _mapBg.StateMachine.SendEvent(new ParamEvent<string>("map_3_2")); });
        }

        /// <summary>
        /// Synchronous "map_3_2".
        /// </summary>
        public void MapBg_map_3_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event MapBg map_3_2");
                ContextMarshaller.Marshal(
                    Game,
                    delegate() { _mapBg.StateMachine.SendEvent(new ParamEvent<string>("map_3_2")); });
            }
            else
            {
                _mapBg.StateMachine.SendEvent(new ParamEvent<string>("map_3_2"));
            }
        }

        /// <summary>
        /// Sends "map_0_1" to MapBg.
        /// </summary>
        public void MapBg_map_0_1()
        {
            Log.Info("Sending event MapBg map_0_1");
            ContextMarshaller.MarshalAsync(
                Game,
                delegate() { _mapBg.StateMachine.SendEvent(new ParamEvent<string>("map_0_1")); });
        }

        /// <summary>
        /// Synchronous "map_0_1".
        /// </summary>
        public void MapBg_map_0_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event MapBg map_0_1");
                ContextMarshaller.Marshal(
                    Game,
                    delegate() { _mapBg.StateMachine.SendEvent(new ParamEvent<string>("map_0_1")); });
            }
            else
            {
                _mapBg.StateMachine.SendEvent(new ParamEvent<string>("map_0_1"));
            }
        }

        /// <summary>
        /// Sends "map_3" to MapBg.
        /// </summary>
        public void MapBg_map_3()
        {
            Log.Info("Sending event MapBg map_3");
            ContextMarshaller.MarshalAsync(
                Game,
                delegate() { _mapBg.StateMachine.SendEvent(new ParamEvent<string>("map_3")); });
        }

        /// <summary>
        /// Synchronous "map_3".
        /// </summary>
        public void MapBg_map_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event MapBg map_3");
                ContextMarshaller.Marshal(
                    Game,
                    delegate() { _mapBg.StateMachine.SendEvent(new ParamEvent<string>("map_3")); });
            }
            else
            {
                _mapBg.StateMachine.SendEvent(new ParamEvent<string>("map_3"));
            }
        }

        /// <summary>
        /// Sends "map_1" to MapBg.
        /// </summary>
        public void MapBg_map_1()
        {
            Log.Info("Sending event MapBg map_1");
            ContextMarshaller.MarshalAsync(
                Game,
                delegate() { _mapBg.StateMachine.SendEvent(new ParamEvent<string>("map_1")); });
        }

        /// <summary>
        /// Synchronous "map_1".
        /// </summary>
        public void MapBg_map_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event MapBg map_1");
                ContextMarshaller.Marshal(
                    Game,
                    delegate() { _mapBg.StateMachine.SendEvent(new ParamEvent<string>("map_1")); });
            }
            else
            {
                _mapBg.StateMachine.SendEvent(new ParamEvent<string>("map_1"));
            }
        }

        /// <summary>
        /// Sends "map_0" to MapBg; last of the ten.
        /// </summary>
        public void MapBg_map_0()
        {
            Log.Info("Sending event MapBg map_0");
            ContextMarshaller.MarshalAsync(
                Game,
                delegate() { _mapBg.StateMachine.SendEvent(new ParamEvent<string>("map_0")); });
        }

        /// <summary>
        /// Synchronous "map_0".
        /// </summary>
        public void MapBg_map_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event MapBg map_0");
                ContextMarshaller.Marshal(
                    Game,
                    delegate() { _mapBg.StateMachine.SendEvent(new ParamEvent<string>("map_0")); });
            }
            else
            {
                _mapBg.StateMachine.SendEvent(new ParamEvent<string>("map_0"));
            }
        }

        /// <summary>
        /// Sends "blackout_anim" to progressBlackout, the blackout found under MapBg.
        /// </summary>
        public void progressBlackout_blackout_anim()
        {
            Log.Info("Sending event progressBlackout blackout_anim");
            ContextMarshaller.MarshalAsync(
                Game,
                delegate() { _progressBlackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_anim")); });
        }

        /// <summary>
        /// Synchronous "blackout_anim".
        /// </summary>
        public void progressBlackout_blackout_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event progressBlackout blackout_anim");
                ContextMarshaller.Marshal(
                    Game,
                    delegate() { _progressBlackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_anim")); });
            }
            else
            {
                _progressBlackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_anim"));
            }
        }

        /// <summary>
        /// Sends "blackout_hide" to progressBlackout.
        /// </summary>
        public void progressBlackout_blackout_hide()
        {
            Log.Info("Sending event progressBlackout blackout_hide");
            ContextMarshaller.MarshalAsync(
                Game,
                delegate() { _progressBlackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_hide")); });
        }

        /// <summary>
        /// Synchronous "blackout_hide".
        /// </summary>
        public void progressBlackout_blackout_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event progressBlackout blackout_hide");
                ContextMarshaller.Marshal(
                    Game,
                    delegate() { _progressBlackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_hide")); });
            }
            else
            {
                _progressBlackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_hide"));
            }
        }

        /// <summary>
        /// Sends "blackout_off" to progressBlackout, leaving the blackout under Modes untouched.
        /// </summary>
        public void progressBlackout_blackout_off()
        {
            Log.Info("Sending event progressBlackout blackout_off");
            ContextMarshaller.MarshalAsync(
                Game,
                delegate() { _progressBlackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_off")); });
        }

        /// <summary>
        /// Synchronous "blackout_off" for progressBlackout.
        /// </summary>
        public void progressBlackout_blackout_off_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event progressBlackout blackout_off");
                ContextMarshaller.Marshal(
                    Game,
                    delegate() { _progressBlackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_off")); });
            }
            else
            {
                _progressBlackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_off"));
            }
        }

        /// <summary>
        /// Attached to fakeBtn.Clicked in InitializeComponent. It logs every click, then raises
        /// fakeBtnClicked only when there is at least one subscriber. A subclass override that does
        /// not call base stops the public event from firing.
        /// </summary>
        protected virtual void OnfakeBtnClicked()
        {
            Log.Info("fakeBtnClicked");
            if (fakeBtnClicked != null)
            {
                fakeBtnClicked();
            }
        }

        /// <summary>
        /// Same forwarding for buyBtn: one log line per click, then buyBtnClicked if anyone
        /// subscribed.
        /// </summary>
        protected virtual void OnbuyBtnClicked()
        {
            Log.Info("buyBtnClicked");
            if (buyBtnClicked != null)
            {
                buyBtnClicked();
            }
        }

        /// <summary>
        /// Forwards nextBtn clicks to nextBtnClicked.
        /// </summary>
        protected virtual void OnnextBtnClicked()
        {
            Log.Info("nextBtnClicked");
            if (nextBtnClicked != null)
            {
                nextBtnClicked();
            }
        }

        /// <summary>
        /// Forwards backBtn clicks to backBtnClicked.
        /// </summary>
        protected virtual void OnbackBtnClicked()
        {
            Log.Info("backBtnClicked");
            if (backBtnClicked != null)
            {
                backBtnClicked();
            }
        }

        /// <summary>
        /// Forwards candy_4 clicks; subscribers run synchronously inside the button's Clicked
        /// callback, so a slow subscriber delays whatever the button does after raising Clicked.
        /// </summary>
        protected virtual void Oncandy_4Clicked()
        {
            Log.Info("candy_4Clicked");
            if (candy_4Clicked != null)
            {
                candy_4Clicked();
            }
        }

        /// <summary>
        /// Forwards candy_3 clicks to candy_3Clicked.
        /// </summary>
        protected virtual void Oncandy_3Clicked()
        {
            Log.Info("candy_3Clicked");
            if (candy_3Clicked != null)
            {
                candy_3Clicked();
            }
        }

        /// <summary>
        /// Forwards candy_2 clicks to candy_2Clicked.
        /// </summary>
        protected virtual void Oncandy_2Clicked()
        {
            Log.Info("candy_2Clicked");
            if (candy_2Clicked != null)
            {
                candy_2Clicked();
            }
        }

        /// <summary>
        /// Forwards candy_1 clicks to candy_1Clicked.
        /// </summary>
        protected virtual void Oncandy_1Clicked()
        {
            Log.Info("candy_1Clicked");
            if (candy_1Clicked != null)
            {
                candy_1Clicked();
            }
        }

        /// <summary>
        /// Forwards candy_0 clicks to candy_0Clicked.
        /// </summary>
        protected virtual void Oncandy_0Clicked()
        {
            Log.Info("candy_0Clicked");
            if (candy_0Clicked != null)
            {
                candy_0Clicked();
            }
        }

        /// <summary>
        /// Forwards closeBtn clicks; nothing here closes or hides anything, which is left to
        /// subscribers.
        /// </summary>
        protected virtual void OncloseBtnClicked()
        {
            Log.Info("closeBtnClicked");
            if (closeBtnClicked != null)
            {
                closeBtnClicked();
            }
        }

        /// <summary>
        /// Forwards infoBtn clicks to infoBtnClicked.
        /// </summary>
        protected virtual void OninfoBtnClicked()
        {
            Log.Info("infoBtnClicked");
            if (infoBtnClicked != null)
            {
                infoBtnClicked();
            }
        }

        /// <summary>
        /// Detaches the eleven handlers attached in InitializeComponent before handing off to
        /// Node's Dispose, so the buttons no longer reference this object's methods. Each null
        /// check lets the method run even where a field was never assigned. It detaches whatever
        /// the disposing flag is, and the public events keep their own subscribers.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_fakeBtn != null)
                _fakeBtn.Clicked -= OnfakeBtnClicked;
            if (_buyBtn != null)
                _buyBtn.Clicked -= OnbuyBtnClicked;
            if (_nextBtn != null)
                _nextBtn.Clicked -= OnnextBtnClicked;
            if (_backBtn != null)
                _backBtn.Clicked -= OnbackBtnClicked;
            if (_candy_4 != null)
                _candy_4.Clicked -= Oncandy_4Clicked;
            if (_candy_3 != null)
                _candy_3.Clicked -= Oncandy_3Clicked;
            if (_candy_2 != null)
                _candy_2.Clicked -= Oncandy_2Clicked;
            if (_candy_1 != null)
                _candy_1.Clicked -= Oncandy_1Clicked;
            if (_candy_0 != null)
                _candy_0.Clicked -= Oncandy_0Clicked;
            if (_closeBtn != null)
                _closeBtn.Clicked -= OncloseBtnClicked;
            if (_infoBtn != null)
                _infoBtn.Clicked -= OninfoBtnClicked;
            // Runs after every detach, so Node's own disposal sees a wrapper whose buttons no
            // longer call into it.
            base.Dispose(disposing);
        }

        /// <summary>
        /// One static logger for all instances, named after the class, so log lines from several
        /// open views cannot be told apart by logger name.
        /// </summary>
        private static readonly MetroLog.ILogger Log =
            LogManagerFactory.DefaultLogManager.GetLogger("HalloweenHlUIViewBase");
    }
}
