/*
 * Wraps a scene subtree, passed in as root, in a Node subclass. The constructor adds root as a
 * child, then finds 45 named descendants with BfSearch and throws ViewVerificationException at the
 * first lookup that comes back null. The found nodes are exposed as get-only properties. The
 * twelve buttons among them have their Clicked events relayed to twelve public Action events
 * through protected virtual On...Clicked methods. The remaining public methods send fixed string
 * events into the StateMachine of one found node, each in an async form and a _Sync form that can
 * marshal through ContextMarshaller.Marshal or call SendEvent directly. Dispose detaches the
 * button relays before calling Node's Dispose.
 */
using System;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using MetroLog;
using Solrivex.Common.View;
namespace Solrivex.FeaturePlugins.Galactic.BaseViews
{
    /// <summary>
    /// Is itself a Node, built on root's Game and ContentManager, and holds root as a child added
    /// in the constructor. The found nodes live in protected fields, so a subclass can use them
    /// directly. The click relays are protected virtual, so a subclass can act on a click before
    /// raising the public event, or in place of raising it.
    /// </summary>
    public class GalacticAdventureViewBase : Node
    {
        /// <summary>
        /// One logger for the class, shared by all instances because it is static. Trace marks
        /// construction, the lifecycle overrides and Dispose. Info marks each state event sent and
        /// each click relayed, except _Sync calls made with marshal false, which write no log line.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("GalacticAdventureViewBase", null);
        
        /// <summary>
        /// The node passed to the constructor, stored first in InitializeComponent. Every lookup
        /// chain starts here, through _modes.
        /// </summary>
        protected Node _root;
        /// <summary>
        /// Found by BfSearch from _root under the name Modes. All later searches start at _modes or
        /// at a node found from it, so a tree without Modes fails at the first check. Its own
        /// StateMachine receives show and hide.
        /// </summary>
        protected Node _modes;
        /// <summary>
        /// Searched from _modes as tutorialHolder. This class only finds and exposes it; no method
        /// here sends it an event.
        /// </summary>
        protected Node _tutorialHolder;
        /// <summary>
        /// Searched from _modes. It is the target of fourteen sound event names, and each name is
        /// sent by one async method and one _Sync method.
        /// </summary>
        protected Node _soundStates;
        /// <summary>
        /// Searched from _modes. It receives sixteen tooltip event names: twelve per map and
        /// station, plus grandPrize, noItems, PO and empty.
        /// </summary>
        protected Node _tooltipStates;
        /// <summary>
        /// Searched from _modes. It is the starting point for the POTooltipBtn, saleText,
        /// loyaltyTxt, amount, boosterHolder and buyBtn searches, so those six must be reachable
        /// from the panel. Its StateMachine takes the three hotDealController_ events.
        /// </summary>
        protected Node _salePanel;
        /// <summary>
        /// ButtonNode found from _salePanel. Its Clicked is wired to OnPOTooltipBtnClicked, and it
        /// takes the dis and up events.
        /// </summary>
        protected ButtonNode _pOTooltipBtn;
        /// <summary>
        /// Text node found from _salePanel. This class never writes it; callers set it through
        /// SaleText.
        /// </summary>
        protected BitmapTextNode _saleText;
        /// <summary>
        /// Text node found from _salePanel as loyaltyTxt. Like the other text fields, it is exposed
        /// for callers to fill.
        /// </summary>
        protected BitmapTextNode _loyaltyTxt;
        /// <summary>
        /// Text node found from _salePanel under the plain name amount.
        /// </summary>
        protected BitmapTextNode _amount;
        /// <summary>
        /// Plain Node found from _salePanel. This class does not add to it or change it.
        /// </summary>
        protected Node _boosterHolder;
        /// <summary>
        /// ButtonNode found from _salePanel. It is also the starting point of the priceTxt search,
        /// so priceTxt has to be reachable from the button, not just from the panel.
        /// </summary>
        protected ButtonNode _buyBtn;
        /// <summary>
        /// Found by a BfSearch that starts at _buyBtn, so its lookup runs only after _buyBtn has
        /// been found and checked.
        /// </summary>
        protected BitmapTextNode _priceTxt;
        /// <summary>
        /// Searched from _modes. It takes the three timer events and is the starting point of the
        /// timerText search.
        /// </summary>
        protected Node _timerStates;
        /// <summary>
        /// Text node found from _timerStates. The timer events change timerStates but never write
        /// this text; callers set it through TimerText.
        /// </summary>
        protected BitmapTextNode _timerText;
        /// <summary>
        /// ButtonNode searched from _modes directly, not from the sale panel. It has dis and up
        /// senders, and its Clicked is wired to OngrandPrizeTooltipBtnClicked.
        /// </summary>
        protected ButtonNode _grandPrizeTooltipBtn;
        /// <summary>
        /// Searched from _modes under the scene name GrandPrizeTxt, which starts with a capital
        /// like Modes and Map, while most other scene names start in lower case.
        /// </summary>
        protected BitmapTextNode _grandPrizeTxt;
        /// <summary>
        /// ButtonNode searched from _modes. Its only link in this class is the Clicked relay; no
        /// state-event method targets it.
        /// </summary>
        protected ButtonNode _infoBtn;
        /// <summary>
        /// ButtonNode searched from _modes. As with _infoBtn, this class only relays its clicks to
        /// closeBtnClicked.
        /// </summary>
        protected ButtonNode _closeBtn;
        /// <summary>
        /// Plain Node searched from _modes and exposed as PiggyFeatureHolder. This class sends it
        /// nothing.
        /// </summary>
        protected Node _piggyFeatureHolder;
        /// <summary>
        /// ButtonNode searched from _modes. It has dis and up senders and relays clicks to
        /// backBtnClicked.
        /// </summary>
        protected ButtonNode _backBtn;
        /// <summary>
        /// ButtonNode searched from _modes. It mirrors _backBtn with its own state machine and its
        /// own nextBtnClicked event.
        /// </summary>
        protected ButtonNode _nextBtn;
        /// <summary>
        /// ButtonNode searched from _modes as gem_4. It is the starting point of its own indicator
        /// and gemStates searches, takes dis and up, and relays clicks to gem_4Clicked.
        /// </summary>
        protected ButtonNode _gem_4;
        /// <summary>
        /// Found by searching the name indicator from _gem_4. Every gem uses the same name, so only
        /// the starting node decides which indicator lands in which field.
        /// </summary>
        protected Node _gem_4indicator;
        /// <summary>
        /// Searched as value from _gem_4indicator, so it depends on the indicator lookup succeeding
        /// first.
        /// </summary>
        protected BitmapTextNode _gem_4indicatorvalue;
        /// <summary>
        /// Searched from _gem_4 itself, not from the indicator. It takes gem_idle, gem_pick,
        /// gem_shake and gem_default.
        /// </summary>
        protected Node _gem_4gemStates;
        /// <summary>
        /// Same pattern as _gem_4 with the scene name gem_3. Its indicator, value and gemStates
        /// fields below are searched from this button.
        /// </summary>
        protected ButtonNode _gem_3;
        /// <summary>
        /// The indicator found from _gem_3. It has the same three indicator events as the other
        /// gems, sent to this node only.
        /// </summary>
        protected Node _gem_3indicator;
        /// <summary>
        /// The value text under _gem_3indicator. No method here writes it.
        /// </summary>
        protected BitmapTextNode _gem_3indicatorvalue;
        protected Node _gem_3gemStates;
        /// <summary>
        /// ButtonNode gem_2 from _modes, the starting point for the three fields that follow.
        /// </summary>
        protected ButtonNode _gem_2;
        protected Node _gem_2indicator;
        protected BitmapTextNode _gem_2indicatorvalue;
        protected Node _gem_2gemStates;
        /// <summary>
        /// ButtonNode gem_1 from _modes, the starting point for the three fields that follow.
        /// </summary>
        protected ButtonNode _gem_1;
        protected Node _gem_1indicator;
        protected BitmapTextNode _gem_1indicatorvalue;
        protected Node _gem_1gemStates;
        /// <summary>
        /// ButtonNode gem_0 from _modes. Its three dependent lookups are the last gem lookups
        /// before Map.
        /// </summary>
        protected ButtonNode _gem_0;
        protected Node _gem_0indicator;
        protected BitmapTextNode _gem_0indicatorvalue;
        /// <summary>
        /// The gemStates node found from _gem_0. Like the other four gemStates fields, it takes
        /// only the four gem_ events.
        /// </summary>
        protected Node _gem_0gemStates;
        /// <summary>
        /// Searched from _modes under the name Map. Its StateMachine takes the eight map_ events,
        /// and it is the starting point of the three holder searches.
        /// </summary>
        protected Node _map;
        /// <summary>
        /// Plain Node found from _map. The map_ events go to _map, not to this holder.
        /// </summary>
        protected Node _map_0_holder;
        /// <summary>
        /// Second holder found from _map. This class sends it nothing.
        /// </summary>
        protected Node _map_1_holder;
        /// <summary>
        /// Third holder found from _map. It is the last lookup before the click handlers are
        /// attached.
        /// </summary>
        protected Node _map_2_holder;
        
        /// <summary>
        /// Returns the constructor's root argument, which AddChild had already attached under this
        /// view before InitializeComponent stored it.
        /// </summary>
        public Node SceneRoot
        {
            get { return _root; }
        }
        
        /// <summary>
        /// Like every property here, this is get-only over a protected field: outside code reads
        /// the found node but can't replace it, while a subclass can still assign the field.
        /// </summary>
        public Node Modes
        {
            get { return _modes; }
        }
        
        public Node TutorialHolder
        {
            get { return _tutorialHolder; }
        }
        
        public Node SoundStates
        {
            get { return _soundStates; }
        }
        
        public Node TooltipStates
        {
            get { return _tooltipStates; }
        }
        
        public Node SalePanel
        {
            get { return _salePanel; }
        }
        
        /// <summary>
        /// Exposes the button itself, so outside code can reach its StateMachine or Clicked. A
        /// handler added straight to its Clicked runs alongside OnPOTooltipBtnClicked, not through
        /// POTooltipBtnClicked.
        /// </summary>
        public ButtonNode POTooltipBtn
        {
            get { return _pOTooltipBtn; }
        }
        
        public BitmapTextNode SaleText
        {
            get { return _saleText; }
        }
        
        public BitmapTextNode LoyaltyTxt
        {
            get { return _loyaltyTxt; }
        }
        
        /// <summary>
        /// Exposes the amount text node from the sale panel so callers can set its text.
        /// </summary>
        public BitmapTextNode Amount
        {
            get { return _amount; }
        }
        
        public Node BoosterHolder
        {
            get { return _boosterHolder; }
        }
        
        public ButtonNode BuyBtn
        {
            get { return _buyBtn; }
        }
        
        public BitmapTextNode PriceTxt
        {
            get { return _priceTxt; }
        }
        
        /// <summary>
        /// Exposes the node that the three timerStates_ methods target, for callers that need more
        /// than those fixed event names.
        /// </summary>
        public Node TimerStates
        {
            get { return _timerStates; }
        }
        
        public BitmapTextNode TimerText
        {
            get { return _timerText; }
        }
        
        public ButtonNode GrandPrizeTooltipBtn
        {
            get { return _grandPrizeTooltipBtn; }
        }
        
        public BitmapTextNode GrandPrizeTxt
        {
            get { return _grandPrizeTxt; }
        }
        
        public ButtonNode InfoBtn
        {
            get { return _infoBtn; }
        }
        
        public ButtonNode CloseBtn
        {
            get { return _closeBtn; }
        }
        
        public Node PiggyFeatureHolder
        {
            get { return _piggyFeatureHolder; }
        }
        
        public ButtonNode BackBtn
        {
            get { return _backBtn; }
        }
        
        public ButtonNode NextBtn
        {
            get { return _nextBtn; }
        }
        
        /// <summary>
        /// Gem_4 and the three properties after it expose one gem's four nodes: the button, the
        /// indicator found from it, the value text under the indicator, and the gemStates node
        /// found from the button.
        /// </summary>
        public ButtonNode Gem_4
        {
            get { return _gem_4; }
        }
        
        public Node Gem_4indicator
        {
            get { return _gem_4indicator; }
        }
        
        public BitmapTextNode Gem_4indicatorvalue
        {
            get { return _gem_4indicatorvalue; }
        }
        
        public Node Gem_4gemStates
        {
            get { return _gem_4gemStates; }
        }
        
        public ButtonNode Gem_3
        {
            get { return _gem_3; }
        }
        
        public Node Gem_3indicator
        {
            get { return _gem_3indicator; }
        }
        
        public BitmapTextNode Gem_3indicatorvalue
        {
            get { return _gem_3indicatorvalue; }
        }
        
        public Node Gem_3gemStates
        {
            get { return _gem_3gemStates; }
        }
        
        public ButtonNode Gem_2
        {
            get { return _gem_2; }
        }
        
        public Node Gem_2indicator
        {
            get { return _gem_2indicator; }
        }
        
        public BitmapTextNode Gem_2indicatorvalue
        {
            get { return _gem_2indicatorvalue; }
        }
        
        public Node Gem_2gemStates
        {
            get { return _gem_2gemStates; }
        }
        
        public ButtonNode Gem_1
        {
            get { return _gem_1; }
        }
        
        public Node Gem_1indicator
        {
            get { return _gem_1indicator; }
        }
        
        public BitmapTextNode Gem_1indicatorvalue
        {
            get { return _gem_1indicatorvalue; }
        }
        
        public Node Gem_1gemStates
        {
            get { return _gem_1gemStates; }
        }
        
        public ButtonNode Gem_0
        {
            get { return _gem_0; }
        }
        
        public Node Gem_0indicator
        {
            get { return _gem_0indicator; }
        }
        
        public BitmapTextNode Gem_0indicatorvalue
        {
            get { return _gem_0indicatorvalue; }
        }
        
        public Node Gem_0gemStates
        {
            get { return _gem_0gemStates; }
        }
        
        /// <summary>
        /// Returns the node that takes the map_ events. The three holder properties below expose
        /// nodes searched from it, numbered 0 to 2.
        /// </summary>
        public Node Map
        {
            get { return _map; }
        }
        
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
        
        /// <summary>
        /// Raised by OnPOTooltipBtnClicked, which InitializeComponent wires to
        /// _pOTooltipBtn.Clicked. Handlers take no arguments, and Dispose leaves them subscribed,
        /// because it detaches only the button relays.
        /// </summary>
        public event Action POTooltipBtnClicked;
        
        /// <summary>
        /// Each event name is the button's scene name plus Clicked, which is why this one and the
        /// rest start in lower case. It is raised from OnbuyBtnClicked.
        /// </summary>
        public event Action buyBtnClicked;
        
        /// <summary>
        /// Raised from OngrandPrizeTooltipBtnClicked. That relay sends no tooltip event, so a
        /// subscriber must call tooltipStates_tooltip_grandPrize itself if it wants the tooltip
        /// state to change.
        /// </summary>
        public event Action grandPrizeTooltipBtnClicked;
        
        /// <summary>
        /// Raised from OninfoBtnClicked when _infoBtn reports a click.
        /// </summary>
        public event Action infoBtnClicked;
        
        /// <summary>
        /// Raised from OncloseBtnClicked. Nothing in this class hides Modes or disposes on close,
        /// so a subscriber does that work.
        /// </summary>
        public event Action closeBtnClicked;
        
        /// <summary>
        /// Raised from OnbackBtnClicked. The view keeps no page or map index, so the subscriber
        /// decides what going back means.
        /// </summary>
        public event Action backBtnClicked;
        
        /// <summary>
        /// Raised from OnnextBtnClicked and paired with backBtnClicked. Neither relay checks
        /// whether its button was sent dis.
        /// </summary>
        public event Action nextBtnClicked;
        
        /// <summary>
        /// Each gem has its own event, so a subscriber learns which gem was clicked from the event
        /// that fired rather than from an argument.
        /// </summary>
        public event Action gem_4Clicked;
        
        public event Action gem_3Clicked;
        
        public event Action gem_2Clicked;
        
        /// <summary>
        /// Raised from Ongem_1Clicked for clicks on _gem_1 only.
        /// </summary>
        public event Action gem_1Clicked;
        
        public event Action gem_0Clicked;
        
        /// <summary>
        /// root must be non-null: root.Game is read for the base constructor before any line of the
        /// body runs, so a null root fails there with NullReferenceException. When the constructor
        /// returns, every field holds a found node and all twelve relays are attached. If a lookup
        /// fails, ViewVerificationException leaves the constructor and no relay is attached.
        /// </summary>
        public GalacticAdventureViewBase(Node root) : 
                base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            // Copies root's BoundingRect onto the view before root is added as a child.
            BoundingRect = root.BoundingRect;
            // root is attached before the lookups run, so if InitializeComponent throws, root has
            // already been added under this partly built view.
            AddChild(root);
            // Private and called only here, so the lookups and the handler wiring happen once per
            // instance.
            InitializeComponent(root);
        }
        
        /// <summary>
        /// Adds only a trace line and then passes straight to Node. An override in a subclass keeps
        /// Node's initialization running only if it calls base.OnInitialize, as this one does.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }
        
        /// <summary>
        /// Traces and calls Node's OnDeinitialize. The click relays stay attached across
        /// deinitialization; only Dispose removes them.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }
        
        /// <summary>
        /// Looks nodes up in a fixed order where each search starts from a node found earlier
        /// (_modes from root, the panel's children from _salePanel, priceTxt from _buyBtn, and so
        /// on), so reordering the lookups can make a search start from a null field. Each result is
        /// null-checked at once, and the first miss throws ViewVerificationException naming the
        /// field, leaving later fields null. The twelve Clicked subscriptions come last, after all
        /// 45 lookups pass.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            this._root = root;
            this._modes = _root.BfSearch<Node>("Modes");
            if ((this._modes == null))
            {
                throw new ViewVerificationException("Can not find field _modes");
            }
            this._tutorialHolder = _modes.BfSearch<Node>("tutorialHolder");
            if ((this._tutorialHolder == null))
            {
                throw new ViewVerificationException("Can not find field _tutorialHolder");
            }
            this._soundStates = _modes.BfSearch<Node>("soundStates");
            if ((this._soundStates == null))
            {
                throw new ViewVerificationException("Can not find field _soundStates");
            }
            this._tooltipStates = _modes.BfSearch<Node>("tooltipStates");
            if ((this._tooltipStates == null))
            {
                throw new ViewVerificationException("Can not find field _tooltipStates");
            }
            this._salePanel = _modes.BfSearch<Node>("salePanel");
            if ((this._salePanel == null))
            {
                throw new ViewVerificationException("Can not find field _salePanel");
            }
            this._pOTooltipBtn = _salePanel.BfSearch<ButtonNode>("POTooltipBtn");
            if ((this._pOTooltipBtn == null))
            {
                throw new ViewVerificationException("Can not find field _pOTooltipBtn");
            }
            this._saleText = _salePanel.BfSearch<BitmapTextNode>("saleText");
            if ((this._saleText == null))
            {
                throw new ViewVerificationException("Can not find field _saleText");
            }
            this._loyaltyTxt = _salePanel.BfSearch<BitmapTextNode>("loyaltyTxt");
            if ((this._loyaltyTxt == null))
            {
                throw new ViewVerificationException("Can not find field _loyaltyTxt");
            }
            this._amount = _salePanel.BfSearch<BitmapTextNode>("amount");
            if ((this._amount == null))
            {
                throw new ViewVerificationException("Can not find field _amount");
            }
            this._boosterHolder = _salePanel.BfSearch<Node>("boosterHolder");
            if ((this._boosterHolder == null))
            {
                throw new ViewVerificationException("Can not find field _boosterHolder");
            }
            this._buyBtn = _salePanel.BfSearch<ButtonNode>("buyBtn");
            if ((this._buyBtn == null))
            {
                throw new ViewVerificationException("Can not find field _buyBtn");
            }
            this._priceTxt = _buyBtn.BfSearch<BitmapTextNode>("priceTxt");
            if ((this._priceTxt == null))
            {
                throw new ViewVerificationException("Can not find field _priceTxt");
            }
            this._timerStates = _modes.BfSearch<Node>("timerStates");
            if ((this._timerStates == null))
            {
                throw new ViewVerificationException("Can not find field _timerStates");
            }
            this._timerText = _timerStates.BfSearch<BitmapTextNode>("timerText");
            if ((this._timerText == null))
            {
                throw new ViewVerificationException("Can not find field _timerText");
            }
            this._grandPrizeTooltipBtn = _modes.BfSearch<ButtonNode>("grandPrizeTooltipBtn");
            if ((this._grandPrizeTooltipBtn == null))
            {
                throw new ViewVerificationException("Can not find field _grandPrizeTooltipBtn");
            }
            this._grandPrizeTxt = _modes.BfSearch<BitmapTextNode>("GrandPrizeTxt");
            if ((this._grandPrizeTxt == null))
            {
                throw new ViewVerificationException("Can not find field _grandPrizeTxt");
            }
            this._infoBtn = _modes.BfSearch<ButtonNode>("infoBtn");
            if ((this._infoBtn == null))
            {
                throw new ViewVerificationException("Can not find field _infoBtn");
            }
            this._closeBtn = _modes.BfSearch<ButtonNode>("closeBtn");
            if ((this._closeBtn == null))
            {
                throw new ViewVerificationException("Can not find field _closeBtn");
            }
            this._piggyFeatureHolder = _modes.BfSearch<Node>("piggyFeatureHolder");
            if ((this._piggyFeatureHolder == null))
            {
                throw new ViewVerificationException("Can not find field _piggyFeatureHolder");
            }
            this._backBtn = _modes.BfSearch<ButtonNode>("backBtn");
            if ((this._backBtn == null))
            {
                throw new ViewVerificationException("Can not find field _backBtn");
            }
            this._nextBtn = _modes.BfSearch<ButtonNode>("nextBtn");
            if ((this._nextBtn == null))
            {
                throw new ViewVerificationException("Can not find field _nextBtn");
            }
            this._gem_4 = _modes.BfSearch<ButtonNode>("gem_4");
            if ((this._gem_4 == null))
            {
                throw new ViewVerificationException("Can not find field _gem_4");
            }
            this._gem_4indicator = _gem_4.BfSearch<Node>("indicator");
            if ((this._gem_4indicator == null))
            {
                throw new ViewVerificationException("Can not find field _gem_4indicator");
            }
            this._gem_4indicatorvalue = _gem_4indicator.BfSearch<BitmapTextNode>("value");
            if ((this._gem_4indicatorvalue == null))
            {
                throw new ViewVerificationException("Can not find field _gem_4indicatorvalue");
            }
            this._gem_4gemStates = _gem_4.BfSearch<Node>("gemStates");
            if ((this._gem_4gemStates == null))
            {
                throw new ViewVerificationException("Can not find field _gem_4gemStates");
            }
            this._gem_3 = _modes.BfSearch<ButtonNode>("gem_3");
            if ((this._gem_3 == null))
            {
                throw new ViewVerificationException("Can not find field _gem_3");
            }
            this._gem_3indicator = _gem_3.BfSearch<Node>("indicator");
            if ((this._gem_3indicator == null))
            {
                throw new ViewVerificationException("Can not find field _gem_3indicator");
            }
            this._gem_3indicatorvalue = _gem_3indicator.BfSearch<BitmapTextNode>("value");
            if ((this._gem_3indicatorvalue == null))
            {
                throw new ViewVerificationException("Can not find field _gem_3indicatorvalue");
            }
            this._gem_3gemStates = _gem_3.BfSearch<Node>("gemStates");
            if ((this._gem_3gemStates == null))
            {
                throw new ViewVerificationException("Can not find field _gem_3gemStates");
            }
            this._gem_2 = _modes.BfSearch<ButtonNode>("gem_2");
            if ((this._gem_2 == null))
            {
                throw new ViewVerificationException("Can not find field _gem_2");
            }
            this._gem_2indicator = _gem_2.BfSearch<Node>("indicator");
            if ((this._gem_2indicator == null))
            {
                throw new ViewVerificationException("Can not find field _gem_2indicator");
            }
            this._gem_2indicatorvalue = _gem_2indicator.BfSearch<BitmapTextNode>("value");
            if ((this._gem_2indicatorvalue == null))
            {
                throw new ViewVerificationException("Can not find field _gem_2indicatorvalue");
            }
            this._gem_2gemStates = _gem_2.BfSearch<Node>("gemStates");
            if ((this._gem_2gemStates == null))
            {
                throw new ViewVerificationException("Can not find field _gem_2gemStates");
            }
            this._gem_1 = _modes.BfSearch<ButtonNode>("gem_1");
            if ((this._gem_1 == null))
            {
                throw new ViewVerificationException("Can not find field _gem_1");
            }
            this._gem_1indicator = _gem_1.BfSearch<Node>("indicator");
            if ((this._gem_1indicator == null))
            {
                throw new ViewVerificationException("Can not find field _gem_1indicator");
            }
            this._gem_1indicatorvalue = _gem_1indicator.BfSearch<BitmapTextNode>("value");
            if ((this._gem_1indicatorvalue == null))
            {
                throw new ViewVerificationException("Can not find field _gem_1indicatorvalue");
            }
            this._gem_1gemStates = _gem_1.BfSearch<Node>("gemStates");
            if ((this._gem_1gemStates == null))
            {
                throw new ViewVerificationException("Can not find field _gem_1gemStates");
            }
            this._gem_0 = _modes.BfSearch<ButtonNode>("gem_0");
            if ((this._gem_0 == null))
            {
                throw new ViewVerificationException("Can not find field _gem_0");
            }
            this._gem_0indicator = _gem_0.BfSearch<Node>("indicator");
            if ((this._gem_0indicator == null))
            {
                throw new ViewVerificationException("Can not find field _gem_0indicator");
            }
            this._gem_0indicatorvalue = _gem_0indicator.BfSearch<BitmapTextNode>("value");
            if ((this._gem_0indicatorvalue == null))
            {
                throw new ViewVerificationException("Can not find field _gem_0indicatorvalue");
            }
            this._gem_0gemStates = _gem_0.BfSearch<Node>("gemStates");
            if ((this._gem_0gemStates == null))
            {
                throw new ViewVerificationException("Can not find field _gem_0gemStates");
            }
            this._map = _modes.BfSearch<Node>("Map");
            if ((this._map == null))
            {
                throw new ViewVerificationException("Can not find field _map");
            }
            this._map_0_holder = _map.BfSearch<Node>("map_0_holder");
            if ((this._map_0_holder == null))
            {
                throw new ViewVerificationException("Can not find field _map_0_holder");
            }
            this._map_1_holder = _map.BfSearch<Node>("map_1_holder");
            if ((this._map_1_holder == null))
            {
                throw new ViewVerificationException("Can not find field _map_1_holder");
            }
            this._map_2_holder = _map.BfSearch<Node>("map_2_holder");
            if ((this._map_2_holder == null))
            {
                throw new ViewVerificationException("Can not find field _map_2_holder");
            }
            this._pOTooltipBtn.Clicked += OnPOTooltipBtnClicked;
            this._buyBtn.Clicked += OnbuyBtnClicked;
            this._grandPrizeTooltipBtn.Clicked += OngrandPrizeTooltipBtnClicked;
            this._infoBtn.Clicked += OninfoBtnClicked;
            this._closeBtn.Clicked += OncloseBtnClicked;
            this._backBtn.Clicked += OnbackBtnClicked;
            this._nextBtn.Clicked += OnnextBtnClicked;
            this._gem_4.Clicked += Ongem_4Clicked;
            this._gem_3.Clicked += Ongem_3Clicked;
            this._gem_2.Clicked += Ongem_2Clicked;
            this._gem_1.Clicked += Ongem_1Clicked;
            this._gem_0.Clicked += Ongem_0Clicked;
        }
        
        /// <summary>
        /// Logs on the calling thread, then hands a lambda to ContextMarshaller.MarshalAsync with
        /// Game. The ParamEvent is created inside the lambda, so it is built only when that lambda
        /// runs.
        /// </summary>
        public void Modes_show()
        {
            Log.Info("Sending event Modes show");
            ContextMarshaller.MarshalAsync(Game, () => this._modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }
        
        /// <summary>
        /// The marshal flag picks the path. Modes_show_Sync() takes the default true, logs, and
        /// runs the same lambda through ContextMarshaller.Marshal. Modes_show_Sync(false) skips
        /// both the log and ContextMarshaller and calls SendEvent in this call on the current
        /// thread.
        /// </summary>
        public void Modes_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                // Only the marshalled branch logs. It uses ContextMarshaller.Marshal here, not
                // MarshalAsync.
                Log.Info("Sending event Modes show");
                ContextMarshaller.Marshal(Game, () => this._modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
            }
            else
            {
                // Direct path: it sends the same show event as the branch above, but with no Info
                // line, so these calls leave no trace in the log.
                this._modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }
        
        /// <summary>
        /// Sends hide to the same _modes StateMachine that Modes_show targets. This class keeps no
        /// visibility flag of its own, so only that state machine knows whether Modes is shown.
        /// </summary>
        public void Modes_hide()
        {
            Log.Info("Sending event Modes hide");
            ContextMarshaller.MarshalAsync(Game, () => this._modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }
        
        /// <summary>
        /// Same two-way branch as Modes_show_Sync, with hide as the event name.
        /// </summary>
        public void Modes_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes hide");
                ContextMarshaller.Marshal(Game, () => this._modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                this._modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }
        
        /// <summary>
        /// First of the sound senders. All of them target the single _soundStates node, so sound is
        /// requested by event name through its StateMachine; no audio call is made here.
        /// </summary>
        public void soundStates_btnGem_sound_play()
        {
            Log.Info("Sending event soundStates btnGem_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => this._soundStates.StateMachine.SendEvent(new ParamEvent<string>("btnGem_sound_play")));
        }
        
        /// <summary>
        /// With marshal false, btnGem_sound_play reaches _soundStates inside this call. With true,
        /// it goes through ContextMarshaller.Marshal and is logged first.
        /// </summary>
        public void soundStates_btnGem_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event soundStates btnGem_sound_play");
                ContextMarshaller.Marshal(Game, () => this._soundStates.StateMachine.SendEvent(new ParamEvent<string>("btnGem_sound_play")));
            }
            else
            {
                this._soundStates.StateMachine.SendEvent(new ParamEvent<string>("btnGem_sound_play"));
            }
        }
        
        /// <summary>
        /// Stop partner of btnGem_sound_play. Nothing here tracks whether a play was sent, so a
        /// stop with no earlier play goes to the state machine like any other event.
        /// </summary>
        public void soundStates_btnGem_sound_stop()
        {
            Log.Info("Sending event soundStates btnGem_sound_stop");
            ContextMarshaller.MarshalAsync(Game, () => this._soundStates.StateMachine.SendEvent(new ParamEvent<string>("btnGem_sound_stop")));
        }
        
        public void soundStates_btnGem_sound_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event soundStates btnGem_sound_stop");
                ContextMarshaller.Marshal(Game, () => this._soundStates.StateMachine.SendEvent(new ParamEvent<string>("btnGem_sound_stop")));
            }
            else
            {
                this._soundStates.StateMachine.SendEvent(new ParamEvent<string>("btnGem_sound_stop"));
            }
        }
        
        /// <summary>
        /// The event strings are literals repeated in both methods of a pair, so renaming the event
        /// in the scene means editing the string in both.
        /// </summary>
        public void soundStates_pickGem_sound_play()
        {
            Log.Info("Sending event soundStates pickGem_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => this._soundStates.StateMachine.SendEvent(new ParamEvent<string>("pickGem_sound_play")));
        }
        
        public void soundStates_pickGem_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event soundStates pickGem_sound_play");
                ContextMarshaller.Marshal(Game, () => this._soundStates.StateMachine.SendEvent(new ParamEvent<string>("pickGem_sound_play")));
            }
            else
            {
                this._soundStates.StateMachine.SendEvent(new ParamEvent<string>("pickGem_sound_play"));
            }
        }
        
        /// <summary>
        /// Sends pickGem_sound_stop to _soundStates. It is independent of btnGem_sound_stop even
        /// though both concern gems by name.
        /// </summary>
        public void soundStates_pickGem_sound_stop()
        {
            Log.Info("Sending event soundStates pickGem_sound_stop");
            ContextMarshaller.MarshalAsync(Game, () => this._soundStates.StateMachine.SendEvent(new ParamEvent<string>("pickGem_sound_stop")));
        }
        
        public void soundStates_pickGem_sound_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event soundStates pickGem_sound_stop");
                ContextMarshaller.Marshal(Game, () => this._soundStates.StateMachine.SendEvent(new ParamEvent<string>("pickGem_sound_stop")));
            }
            else
            {
                this._soundStates.StateMachine.SendEvent(new ParamEvent<string>("pickGem_sound_stop"));
            }
        }
        
        /// <summary>
        /// Sends bigStation_sound_play. The method picks only the event name; what the state does
        /// on entry is set by the scene's state machine.
        /// </summary>
        public void soundStates_bigStation_sound_play()
        {
            Log.Info("Sending event soundStates bigStation_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => this._soundStates.StateMachine.SendEvent(new ParamEvent<string>("bigStation_sound_play")));
        }
        
        public void soundStates_bigStation_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event soundStates bigStation_sound_play");
                ContextMarshaller.Marshal(Game, () => this._soundStates.StateMachine.SendEvent(new ParamEvent<string>("bigStation_sound_play")));
            }
            else
            {
                this._soundStates.StateMachine.SendEvent(new ParamEvent<string>("bigStation_sound_play"));
            }
        }
        
        /// <summary>
        /// Stop partner of bigStation_sound_play, sent to the same node.
        /// </summary>
        public void soundStates_bigStation_sound_stop()
        {
            Log.Info("Sending event soundStates bigStation_sound_stop");
            ContextMarshaller.MarshalAsync(Game, () => this._soundStates.StateMachine.SendEvent(new ParamEvent<string>("bigStation_sound_stop")));
        }
        
        public void soundStates_bigStation_sound_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event soundStates bigStation_sound_stop");
                ContextMarshaller.Marshal(Game, () => this._soundStates.StateMachine.SendEvent(new ParamEvent<string>("bigStation_sound_stop")));
            }
            else
            {
                this._soundStates.StateMachine.SendEvent(new ParamEvent<string>("bigStation_sound_stop"));
            }
        }
        
        /// <summary>
        /// Sends pbar_sound_play. Callers wanting it to end send pbar_sound_stop; this class does
        /// not stop it for them.
        /// </summary>
        public void soundStates_pbar_sound_play()
        {
            Log.Info("Sending event soundStates pbar_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => this._soundStates.StateMachine.SendEvent(new ParamEvent<string>("pbar_sound_play")));
        }
        
        public void soundStates_pbar_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event soundStates pbar_sound_play");
                ContextMarshaller.Marshal(Game, () => this._soundStates.StateMachine.SendEvent(new ParamEvent<string>("pbar_sound_play")));
            }
            else
            {
                this._soundStates.StateMachine.SendEvent(new ParamEvent<string>("pbar_sound_play"));
            }
        }
        
        /// <summary>
        /// Sends pbar_sound_stop to _soundStates through MarshalAsync.
        /// </summary>
        public void soundStates_pbar_sound_stop()
        {
            Log.Info("Sending event soundStates pbar_sound_stop");
            ContextMarshaller.MarshalAsync(Game, () => this._soundStates.StateMachine.SendEvent(new ParamEvent<string>("pbar_sound_stop")));
        }
        
        public void soundStates_pbar_sound_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event soundStates pbar_sound_stop");
                ContextMarshaller.Marshal(Game, () => this._soundStates.StateMachine.SendEvent(new ParamEvent<string>("pbar_sound_stop")));
            }
            else
            {
                this._soundStates.StateMachine.SendEvent(new ParamEvent<string>("pbar_sound_stop"));
            }
        }
        
        /// <summary>
        /// For bg, the stop method is declared before play, unlike the other pairs. Declaration
        /// order has no effect; only the event name selects the transition.
        /// </summary>
        public void soundStates_bg_sound_stop()
        {
            Log.Info("Sending event soundStates bg_sound_stop");
            ContextMarshaller.MarshalAsync(Game, () => this._soundStates.StateMachine.SendEvent(new ParamEvent<string>("bg_sound_stop")));
        }
        
        public void soundStates_bg_sound_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event soundStates bg_sound_stop");
                ContextMarshaller.Marshal(Game, () => this._soundStates.StateMachine.SendEvent(new ParamEvent<string>("bg_sound_stop")));
            }
            else
            {
                this._soundStates.StateMachine.SendEvent(new ParamEvent<string>("bg_sound_stop"));
            }
        }
        
        /// <summary>
        /// Sends bg_sound_play. No code in this class sends it on initialization, so background
        /// sound starts only when a caller asks.
        /// </summary>
        public void soundStates_bg_sound_play()
        {
            Log.Info("Sending event soundStates bg_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => this._soundStates.StateMachine.SendEvent(new ParamEvent<string>("bg_sound_play")));
        }
        
        public void soundStates_bg_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event soundStates bg_sound_play");
                ContextMarshaller.Marshal(Game, () => this._soundStates.StateMachine.SendEvent(new ParamEvent<string>("bg_sound_play")));
            }
            else
            {
                this._soundStates.StateMachine.SendEvent(new ParamEvent<string>("bg_sound_play"));
            }
        }
        
        /// <summary>
        /// Sends smallStation_sound_play, a separate name from bigStation_sound_play on the same
        /// node.
        /// </summary>
        public void soundStates_smallStation_sound_play()
        {
            Log.Info("Sending event soundStates smallStation_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => this._soundStates.StateMachine.SendEvent(new ParamEvent<string>("smallStation_sound_play")));
        }
        
        public void soundStates_smallStation_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event soundStates smallStation_sound_play");
                ContextMarshaller.Marshal(Game, () => this._soundStates.StateMachine.SendEvent(new ParamEvent<string>("smallStation_sound_play")));
            }
            else
            {
                this._soundStates.StateMachine.SendEvent(new ParamEvent<string>("smallStation_sound_play"));
            }
        }
        
        /// <summary>
        /// Stop partner of smallStation_sound_play.
        /// </summary>
        public void soundStates_smallStation_sound_stop()
        {
            Log.Info("Sending event soundStates smallStation_sound_stop");
            ContextMarshaller.MarshalAsync(Game, () => this._soundStates.StateMachine.SendEvent(new ParamEvent<string>("smallStation_sound_stop")));
        }
        
        public void soundStates_smallStation_sound_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event soundStates smallStation_sound_stop");
                ContextMarshaller.Marshal(Game, () => this._soundStates.StateMachine.SendEvent(new ParamEvent<string>("smallStation_sound_stop")));
            }
            else
            {
                this._soundStates.StateMachine.SendEvent(new ParamEvent<string>("smallStation_sound_stop"));
            }
        }
        
        /// <summary>
        /// btn_sound_play and btnGem_sound_play are different names on the same node, and the state
        /// machine tells them apart by the full string.
        /// </summary>
        public void soundStates_btn_sound_play()
        {
            Log.Info("Sending event soundStates btn_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => this._soundStates.StateMachine.SendEvent(new ParamEvent<string>("btn_sound_play")));
        }
        
        public void soundStates_btn_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event soundStates btn_sound_play");
                ContextMarshaller.Marshal(Game, () => this._soundStates.StateMachine.SendEvent(new ParamEvent<string>("btn_sound_play")));
            }
            else
            {
                this._soundStates.StateMachine.SendEvent(new ParamEvent<string>("btn_sound_play"));
            }
        }
        
        /// <summary>
        /// Last sound sender. Like the rest, it creates the ParamEvent inside the marshalled
        /// lambda.
        /// </summary>
        public void soundStates_btn_sound_stop()
        {
            Log.Info("Sending event soundStates btn_sound_stop");
            ContextMarshaller.MarshalAsync(Game, () => this._soundStates.StateMachine.SendEvent(new ParamEvent<string>("btn_sound_stop")));
        }
        
        public void soundStates_btn_sound_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event soundStates btn_sound_stop");
                ContextMarshaller.Marshal(Game, () => this._soundStates.StateMachine.SendEvent(new ParamEvent<string>("btn_sound_stop")));
            }
            else
            {
                this._soundStates.StateMachine.SendEvent(new ParamEvent<string>("btn_sound_stop"));
            }
        }
        
        /// <summary>
        /// First of the tooltip senders. Twelve of the names contain a map index and a station
        /// index, and this class sends whichever one the caller names without checking which map is
        /// current.
        /// </summary>
        public void tooltipStates_tooltip_map_0_station_0()
        {
            Log.Info("Sending event tooltipStates tooltip_map_0_station_0");
            ContextMarshaller.MarshalAsync(Game, () => this._tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_map_0_station_0")));
        }
        
        /// <summary>
        /// Same branch as the other _Sync methods: true marshals and logs, false calls SendEvent at
        /// once with no log.
        /// </summary>
        public void tooltipStates_tooltip_map_0_station_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltipStates tooltip_map_0_station_0");
                ContextMarshaller.Marshal(Game, () => this._tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_map_0_station_0")));
            }
            else
            {
                this._tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_map_0_station_0"));
            }
        }
        
        /// <summary>
        /// Station 1 of map_0. It changes only _tooltipStates; _map is not told.
        /// </summary>
        public void tooltipStates_tooltip_map_0_station_1()
        {
            Log.Info("Sending event tooltipStates tooltip_map_0_station_1");
            ContextMarshaller.MarshalAsync(Game, () => this._tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_map_0_station_1")));
        }
        
        public void tooltipStates_tooltip_map_0_station_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltipStates tooltip_map_0_station_1");
                ContextMarshaller.Marshal(Game, () => this._tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_map_0_station_1")));
            }
            else
            {
                this._tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_map_0_station_1"));
            }
        }
        
        /// <summary>
        /// Station 2 of map_0, again sent to _tooltipStates alone.
        /// </summary>
        public void tooltipStates_tooltip_map_0_station_2()
        {
            Log.Info("Sending event tooltipStates tooltip_map_0_station_2");
            ContextMarshaller.MarshalAsync(Game, () => this._tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_map_0_station_2")));
        }
        
        public void tooltipStates_tooltip_map_0_station_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltipStates tooltip_map_0_station_2");
                ContextMarshaller.Marshal(Game, () => this._tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_map_0_station_2")));
            }
            else
            {
                this._tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_map_0_station_2"));
            }
        }
        
        /// <summary>
        /// Station 3 of map_0. The station indices here run from 0 to 3 for each map.
        /// </summary>
        public void tooltipStates_tooltip_map_0_station_3()
        {
            Log.Info("Sending event tooltipStates tooltip_map_0_station_3");
            ContextMarshaller.MarshalAsync(Game, () => this._tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_map_0_station_3")));
        }
        
        public void tooltipStates_tooltip_map_0_station_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltipStates tooltip_map_0_station_3");
                ContextMarshaller.Marshal(Game, () => this._tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_map_0_station_3")));
            }
            else
            {
                this._tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_map_0_station_3"));
            }
        }
        
        /// <summary>
        /// Sent to _tooltipStates, not to _grandPrizeTooltipBtn. Clicking that button only raises
        /// grandPrizeTooltipBtnClicked, so a caller must call this method to show this tooltip
        /// state.
        /// </summary>
        public void tooltipStates_tooltip_grandPrize()
        {
            Log.Info("Sending event tooltipStates tooltip_grandPrize");
            ContextMarshaller.MarshalAsync(Game, () => this._tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_grandPrize")));
        }
        
        public void tooltipStates_tooltip_grandPrize_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltipStates tooltip_grandPrize");
                ContextMarshaller.Marshal(Game, () => this._tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_grandPrize")));
            }
            else
            {
                this._tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_grandPrize"));
            }
        }
        
        /// <summary>
        /// map_1 has senders for stations 0 to 3, as map_0 and map_2 do, giving twelve station
        /// tooltip names in total.
        /// </summary>
        public void tooltipStates_tooltip_map_1_station_0()
        {
            Log.Info("Sending event tooltipStates tooltip_map_1_station_0");
            ContextMarshaller.MarshalAsync(Game, () => this._tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_map_1_station_0")));
        }
        
        public void tooltipStates_tooltip_map_1_station_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltipStates tooltip_map_1_station_0");
                ContextMarshaller.Marshal(Game, () => this._tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_map_1_station_0")));
            }
            else
            {
                this._tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_map_1_station_0"));
            }
        }
        
        /// <summary>
        /// Declared between stations 0 and 2 of map_1. Its position in the file has no bearing on
        /// the state it requests.
        /// </summary>
        public void tooltipStates_tooltip_map_1_station_3()
        {
            Log.Info("Sending event tooltipStates tooltip_map_1_station_3");
            ContextMarshaller.MarshalAsync(Game, () => this._tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_map_1_station_3")));
        }
        
        public void tooltipStates_tooltip_map_1_station_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltipStates tooltip_map_1_station_3");
                ContextMarshaller.Marshal(Game, () => this._tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_map_1_station_3")));
            }
            else
            {
                this._tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_map_1_station_3"));
            }
        }
        
        public void tooltipStates_tooltip_map_1_station_2()
        {
            Log.Info("Sending event tooltipStates tooltip_map_1_station_2");
            ContextMarshaller.MarshalAsync(Game, () => this._tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_map_1_station_2")));
        }
        
        public void tooltipStates_tooltip_map_1_station_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltipStates tooltip_map_1_station_2");
                ContextMarshaller.Marshal(Game, () => this._tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_map_1_station_2")));
            }
            else
            {
                this._tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_map_1_station_2"));
            }
        }
        
        public void tooltipStates_tooltip_map_1_station_1()
        {
            Log.Info("Sending event tooltipStates tooltip_map_1_station_1");
            ContextMarshaller.MarshalAsync(Game, () => this._tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_map_1_station_1")));
        }
        
        public void tooltipStates_tooltip_map_1_station_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltipStates tooltip_map_1_station_1");
                ContextMarshaller.Marshal(Game, () => this._tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_map_1_station_1")));
            }
            else
            {
                this._tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_map_1_station_1"));
            }
        }
        
        /// <summary>
        /// tooltip_noItems is one more fixed name on the tooltip node. This class does not decide
        /// when it applies.
        /// </summary>
        public void tooltipStates_tooltip_noItems()
        {
            Log.Info("Sending event tooltipStates tooltip_noItems");
            ContextMarshaller.MarshalAsync(Game, () => this._tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_noItems")));
        }
        
        public void tooltipStates_tooltip_noItems_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltipStates tooltip_noItems");
                ContextMarshaller.Marshal(Game, () => this._tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_noItems")));
            }
            else
            {
                this._tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_noItems"));
            }
        }
        
        /// <summary>
        /// Shares the PO part of its name with POTooltipBtn, yet OnPOTooltipBtnClicked does not
        /// send it, so a subscriber to POTooltipBtnClicked has to call this method.
        /// </summary>
        public void tooltipStates_tooltip_PO()
        {
            Log.Info("Sending event tooltipStates tooltip_PO");
            ContextMarshaller.MarshalAsync(Game, () => this._tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_PO")));
        }
        
        public void tooltipStates_tooltip_PO_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltipStates tooltip_PO");
                ContextMarshaller.Marshal(Game, () => this._tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_PO")));
            }
            else
            {
                this._tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_PO"));
            }
        }
        
        /// <summary>
        /// map_2's senders are declared in the order 2, 3, 0, 1. The order carries no meaning.
        /// </summary>
        public void tooltipStates_tooltip_map_2_station_2()
        {
            Log.Info("Sending event tooltipStates tooltip_map_2_station_2");
            ContextMarshaller.MarshalAsync(Game, () => this._tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_map_2_station_2")));
        }
        
        public void tooltipStates_tooltip_map_2_station_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltipStates tooltip_map_2_station_2");
                ContextMarshaller.Marshal(Game, () => this._tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_map_2_station_2")));
            }
            else
            {
                this._tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_map_2_station_2"));
            }
        }
        
        public void tooltipStates_tooltip_map_2_station_3()
        {
            Log.Info("Sending event tooltipStates tooltip_map_2_station_3");
            ContextMarshaller.MarshalAsync(Game, () => this._tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_map_2_station_3")));
        }
        
        public void tooltipStates_tooltip_map_2_station_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltipStates tooltip_map_2_station_3");
                ContextMarshaller.Marshal(Game, () => this._tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_map_2_station_3")));
            }
            else
            {
                this._tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_map_2_station_3"));
            }
        }
        
        public void tooltipStates_tooltip_map_2_station_0()
        {
            Log.Info("Sending event tooltipStates tooltip_map_2_station_0");
            ContextMarshaller.MarshalAsync(Game, () => this._tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_map_2_station_0")));
        }
        
        public void tooltipStates_tooltip_map_2_station_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltipStates tooltip_map_2_station_0");
                ContextMarshaller.Marshal(Game, () => this._tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_map_2_station_0")));
            }
            else
            {
                this._tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_map_2_station_0"));
            }
        }
        
        public void tooltipStates_tooltip_map_2_station_1()
        {
            Log.Info("Sending event tooltipStates tooltip_map_2_station_1");
            ContextMarshaller.MarshalAsync(Game, () => this._tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_map_2_station_1")));
        }
        
        public void tooltipStates_tooltip_map_2_station_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltipStates tooltip_map_2_station_1");
                ContextMarshaller.Marshal(Game, () => this._tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_map_2_station_1")));
            }
            else
            {
                this._tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_map_2_station_1"));
            }
        }
        
        /// <summary>
        /// This class has no separate reset for tooltipStates, so moving it to the state this name
        /// selects is done, like every other change, by sending the matching name.
        /// </summary>
        public void tooltipStates_tooltip_empty()
        {
            Log.Info("Sending event tooltipStates tooltip_empty");
            ContextMarshaller.MarshalAsync(Game, () => this._tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty")));
        }
        
        public void tooltipStates_tooltip_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tooltipStates tooltip_empty");
                ContextMarshaller.Marshal(Game, () => this._tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty")));
            }
            else
            {
                this._tooltipStates.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty"));
            }
        }
        
        /// <summary>
        /// Goes to _salePanel's own StateMachine. The buttons and texts found under the panel have
        /// their own state machines and are not affected by these calls.
        /// </summary>
        public void salePanel_hotDealController_hide()
        {
            Log.Info("Sending event salePanel hotDealController_hide");
            ContextMarshaller.MarshalAsync(Game, () => this._salePanel.StateMachine.SendEvent(new ParamEvent<string>("hotDealController_hide")));
        }
        
        public void salePanel_hotDealController_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event salePanel hotDealController_hide");
                ContextMarshaller.Marshal(Game, () => this._salePanel.StateMachine.SendEvent(new ParamEvent<string>("hotDealController_hide")));
            }
            else
            {
                this._salePanel.StateMachine.SendEvent(new ParamEvent<string>("hotDealController_hide"));
            }
        }
        
        /// <summary>
        /// Sends hotDealController_booster_0_sale, a separate name from
        /// hotDealController_booster_0. Both carry only a name and no price or amount; callers set
        /// those texts directly.
        /// </summary>
        public void salePanel_hotDealController_booster_0_sale()
        {
            Log.Info("Sending event salePanel hotDealController_booster_0_sale");
            ContextMarshaller.MarshalAsync(Game, () => this._salePanel.StateMachine.SendEvent(new ParamEvent<string>("hotDealController_booster_0_sale")));
        }
        
        public void salePanel_hotDealController_booster_0_sale_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event salePanel hotDealController_booster_0_sale");
                ContextMarshaller.Marshal(Game, () => this._salePanel.StateMachine.SendEvent(new ParamEvent<string>("hotDealController_booster_0_sale")));
            }
            else
            {
                this._salePanel.StateMachine.SendEvent(new ParamEvent<string>("hotDealController_booster_0_sale"));
            }
        }
        
        /// <summary>
        /// Sends hotDealController_booster_0 to the sale panel.
        /// </summary>
        public void salePanel_hotDealController_booster_0()
        {
            Log.Info("Sending event salePanel hotDealController_booster_0");
            ContextMarshaller.MarshalAsync(Game, () => this._salePanel.StateMachine.SendEvent(new ParamEvent<string>("hotDealController_booster_0")));
        }
        
        public void salePanel_hotDealController_booster_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event salePanel hotDealController_booster_0");
                ContextMarshaller.Marshal(Game, () => this._salePanel.StateMachine.SendEvent(new ParamEvent<string>("hotDealController_booster_0")));
            }
            else
            {
                this._salePanel.StateMachine.SendEvent(new ParamEvent<string>("hotDealController_booster_0"));
            }
        }
        
        /// <summary>
        /// dis and up are the two state names this class can send to POTooltipBtn. The Clicked
        /// relay stays subscribed in either state, so whether clicks still arrive after dis depends
        /// on what that state does to the button.
        /// </summary>
        public void POTooltipBtn_dis()
        {
            Log.Info("Sending event POTooltipBtn dis");
            ContextMarshaller.MarshalAsync(Game, () => this._pOTooltipBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }
        
        public void POTooltipBtn_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event POTooltipBtn dis");
                ContextMarshaller.Marshal(Game, () => this._pOTooltipBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                this._pOTooltipBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }
        
        /// <summary>
        /// Sends up to _pOTooltipBtn, the state name opposite dis among these senders.
        /// </summary>
        public void POTooltipBtn_up()
        {
            Log.Info("Sending event POTooltipBtn up");
            ContextMarshaller.MarshalAsync(Game, () => this._pOTooltipBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }
        
        public void POTooltipBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event POTooltipBtn up");
                ContextMarshaller.Marshal(Game, () => this._pOTooltipBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                this._pOTooltipBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
        
        /// <summary>
        /// Sends last_day_timer to _timerStates. The remaining time is not passed; TimerText has to
        /// be written separately.
        /// </summary>
        public void timerStates_last_day_timer()
        {
            Log.Info("Sending event timerStates last_day_timer");
            ContextMarshaller.MarshalAsync(Game, () => this._timerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer")));
        }
        
        public void timerStates_last_day_timer_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event timerStates last_day_timer");
                ContextMarshaller.Marshal(Game, () => this._timerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer")));
            }
            else
            {
                this._timerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer"));
            }
        }
        
        /// <summary>
        /// Sends hide_timer. _timerText is left with whatever text it last had.
        /// </summary>
        public void timerStates_hide_timer()
        {
            Log.Info("Sending event timerStates hide_timer");
            ContextMarshaller.MarshalAsync(Game, () => this._timerStates.StateMachine.SendEvent(new ParamEvent<string>("hide_timer")));
        }
        
        public void timerStates_hide_timer_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event timerStates hide_timer");
                ContextMarshaller.Marshal(Game, () => this._timerStates.StateMachine.SendEvent(new ParamEvent<string>("hide_timer")));
            }
            else
            {
                this._timerStates.StateMachine.SendEvent(new ParamEvent<string>("hide_timer"));
            }
        }
        
        /// <summary>
        /// Sends default_timer, the third timer state name.
        /// </summary>
        public void timerStates_default_timer()
        {
            Log.Info("Sending event timerStates default_timer");
            ContextMarshaller.MarshalAsync(Game, () => this._timerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer")));
        }
        
        public void timerStates_default_timer_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event timerStates default_timer");
                ContextMarshaller.Marshal(Game, () => this._timerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer")));
            }
            else
            {
                this._timerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer"));
            }
        }
        
        /// <summary>
        /// Same dis and up pair as the other buttons, aimed at _grandPrizeTooltipBtn's own state
        /// machine.
        /// </summary>
        public void grandPrizeTooltipBtn_dis()
        {
            Log.Info("Sending event grandPrizeTooltipBtn dis");
            ContextMarshaller.MarshalAsync(Game, () => this._grandPrizeTooltipBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }
        
        public void grandPrizeTooltipBtn_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event grandPrizeTooltipBtn dis");
                ContextMarshaller.Marshal(Game, () => this._grandPrizeTooltipBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                this._grandPrizeTooltipBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }
        
        public void grandPrizeTooltipBtn_up()
        {
            Log.Info("Sending event grandPrizeTooltipBtn up");
            ContextMarshaller.MarshalAsync(Game, () => this._grandPrizeTooltipBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }
        
        public void grandPrizeTooltipBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event grandPrizeTooltipBtn up");
                ContextMarshaller.Marshal(Game, () => this._grandPrizeTooltipBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                this._grandPrizeTooltipBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
        
        /// <summary>
        /// backBtn and nextBtn each have their own dis and up, so disabling one leaves the other as
        /// it was.
        /// </summary>
        public void backBtn_dis()
        {
            Log.Info("Sending event backBtn dis");
            ContextMarshaller.MarshalAsync(Game, () => this._backBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }
        
        public void backBtn_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event backBtn dis");
                ContextMarshaller.Marshal(Game, () => this._backBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                this._backBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }
        
        public void backBtn_up()
        {
            Log.Info("Sending event backBtn up");
            ContextMarshaller.MarshalAsync(Game, () => this._backBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }
        
        public void backBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event backBtn up");
                ContextMarshaller.Marshal(Game, () => this._backBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                this._backBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
        
        /// <summary>
        /// Sends dis to _nextBtn only.
        /// </summary>
        public void nextBtn_dis()
        {
            Log.Info("Sending event nextBtn dis");
            ContextMarshaller.MarshalAsync(Game, () => this._nextBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }
        
        public void nextBtn_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event nextBtn dis");
                ContextMarshaller.Marshal(Game, () => this._nextBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                this._nextBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }
        
        public void nextBtn_up()
        {
            Log.Info("Sending event nextBtn up");
            ContextMarshaller.MarshalAsync(Game, () => this._nextBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }
        
        public void nextBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event nextBtn up");
                ContextMarshaller.Marshal(Game, () => this._nextBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                this._nextBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
        
        /// <summary>
        /// gem_4_dis and gem_4_up go to the gem_4 button's state machine. The indicator and
        /// gemStates nodes of the same gem have their own state machines and methods, so one call
        /// changes only one of the three.
        /// </summary>
        public void gem_4_dis()
        {
            Log.Info("Sending event gem_4 dis");
            ContextMarshaller.MarshalAsync(Game, () => this._gem_4.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }
        
        public void gem_4_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event gem_4 dis");
                ContextMarshaller.Marshal(Game, () => this._gem_4.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                this._gem_4.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }
        
        public void gem_4_up()
        {
            Log.Info("Sending event gem_4 up");
            ContextMarshaller.MarshalAsync(Game, () => this._gem_4.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }
        
        public void gem_4_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event gem_4 up");
                ContextMarshaller.Marshal(Game, () => this._gem_4.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                this._gem_4.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
        
        /// <summary>
        /// Targets the indicator found from _gem_4. The value text below it is a separate node that
        /// these events do not write.
        /// </summary>
        public void gem_4indicator_indicator_hide()
        {
            Log.Info("Sending event gem_4indicator indicator_hide");
            ContextMarshaller.MarshalAsync(Game, () => this._gem_4indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_hide")));
        }
        
        public void gem_4indicator_indicator_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event gem_4indicator indicator_hide");
                ContextMarshaller.Marshal(Game, () => this._gem_4indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_hide")));
            }
            else
            {
                this._gem_4indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_hide"));
            }
        }
        
        /// <summary>
        /// Sends indicator_show to _gem_4indicator. The number shown comes from
        /// Gem_4indicatorvalue, which callers set.
        /// </summary>
        public void gem_4indicator_indicator_show()
        {
            Log.Info("Sending event gem_4indicator indicator_show");
            ContextMarshaller.MarshalAsync(Game, () => this._gem_4indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_show")));
        }
        
        public void gem_4indicator_indicator_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event gem_4indicator indicator_show");
                ContextMarshaller.Marshal(Game, () => this._gem_4indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_show")));
            }
            else
            {
                this._gem_4indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_show"));
            }
        }
        
        /// <summary>
        /// indicator_empty is the third indicator name, besides hide and show.
        /// </summary>
        public void gem_4indicator_indicator_empty()
        {
            Log.Info("Sending event gem_4indicator indicator_empty");
            ContextMarshaller.MarshalAsync(Game, () => this._gem_4indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_empty")));
        }
        
        public void gem_4indicator_indicator_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event gem_4indicator indicator_empty");
                ContextMarshaller.Marshal(Game, () => this._gem_4indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_empty")));
            }
            else
            {
                this._gem_4indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_empty"));
            }
        }
        
        /// <summary>
        /// Each gem has four gemStates names: gem_idle, gem_pick, gem_shake and gem_default. Each
        /// gem's set goes only to that gem's gemStates node.
        /// </summary>
        public void gem_4gemStates_gem_idle()
        {
            Log.Info("Sending event gem_4gemStates gem_idle");
            ContextMarshaller.MarshalAsync(Game, () => this._gem_4gemStates.StateMachine.SendEvent(new ParamEvent<string>("gem_idle")));
        }
        
        public void gem_4gemStates_gem_idle_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event gem_4gemStates gem_idle");
                ContextMarshaller.Marshal(Game, () => this._gem_4gemStates.StateMachine.SendEvent(new ParamEvent<string>("gem_idle")));
            }
            else
            {
                this._gem_4gemStates.StateMachine.SendEvent(new ParamEvent<string>("gem_idle"));
            }
        }
        
        /// <summary>
        /// Sends gem_pick to _gem_4gemStates. It does not call the sound methods;
        /// pickGem_sound_play is a separate call.
        /// </summary>
        public void gem_4gemStates_gem_pick()
        {
            Log.Info("Sending event gem_4gemStates gem_pick");
            ContextMarshaller.MarshalAsync(Game, () => this._gem_4gemStates.StateMachine.SendEvent(new ParamEvent<string>("gem_pick")));
        }
        
        public void gem_4gemStates_gem_pick_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event gem_4gemStates gem_pick");
                ContextMarshaller.Marshal(Game, () => this._gem_4gemStates.StateMachine.SendEvent(new ParamEvent<string>("gem_pick")));
            }
            else
            {
                this._gem_4gemStates.StateMachine.SendEvent(new ParamEvent<string>("gem_pick"));
            }
        }
        
        /// <summary>
        /// Sends gem_shake to _gem_4gemStates through MarshalAsync.
        /// </summary>
        public void gem_4gemStates_gem_shake()
        {
            Log.Info("Sending event gem_4gemStates gem_shake");
            ContextMarshaller.MarshalAsync(Game, () => this._gem_4gemStates.StateMachine.SendEvent(new ParamEvent<string>("gem_shake")));
        }
        
        public void gem_4gemStates_gem_shake_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event gem_4gemStates gem_shake");
                ContextMarshaller.Marshal(Game, () => this._gem_4gemStates.StateMachine.SendEvent(new ParamEvent<string>("gem_shake")));
            }
            else
            {
                this._gem_4gemStates.StateMachine.SendEvent(new ParamEvent<string>("gem_shake"));
            }
        }
        
        /// <summary>
        /// Sends gem_default to _gem_4gemStates, a separate name from gem_idle.
        /// </summary>
        public void gem_4gemStates_gem_default()
        {
            Log.Info("Sending event gem_4gemStates gem_default");
            ContextMarshaller.MarshalAsync(Game, () => this._gem_4gemStates.StateMachine.SendEvent(new ParamEvent<string>("gem_default")));
        }
        
        public void gem_4gemStates_gem_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event gem_4gemStates gem_default");
                ContextMarshaller.Marshal(Game, () => this._gem_4gemStates.StateMachine.SendEvent(new ParamEvent<string>("gem_default")));
            }
            else
            {
                this._gem_4gemStates.StateMachine.SendEvent(new ParamEvent<string>("gem_default"));
            }
        }
        
        /// <summary>
        /// Same set as gem_4, aimed at _gem_3. No method takes a gem index, so code that picks a
        /// gem by number must map the number to one of these named methods.
        /// </summary>
        public void gem_3_dis()
        {
            Log.Info("Sending event gem_3 dis");
            ContextMarshaller.MarshalAsync(Game, () => this._gem_3.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }
        
        public void gem_3_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event gem_3 dis");
                ContextMarshaller.Marshal(Game, () => this._gem_3.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                this._gem_3.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }
        
        public void gem_3_up()
        {
            Log.Info("Sending event gem_3 up");
            ContextMarshaller.MarshalAsync(Game, () => this._gem_3.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }
        
        public void gem_3_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event gem_3 up");
                ContextMarshaller.Marshal(Game, () => this._gem_3.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                this._gem_3.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
        
        /// <summary>
        /// Hides _gem_3indicator only. The other gems' indicators keep their states.
        /// </summary>
        public void gem_3indicator_indicator_hide()
        {
            Log.Info("Sending event gem_3indicator indicator_hide");
            ContextMarshaller.MarshalAsync(Game, () => this._gem_3indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_hide")));
        }
        
        public void gem_3indicator_indicator_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event gem_3indicator indicator_hide");
                ContextMarshaller.Marshal(Game, () => this._gem_3indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_hide")));
            }
            else
            {
                this._gem_3indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_hide"));
            }
        }
        
        public void gem_3indicator_indicator_show()
        {
            Log.Info("Sending event gem_3indicator indicator_show");
            ContextMarshaller.MarshalAsync(Game, () => this._gem_3indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_show")));
        }
        
        public void gem_3indicator_indicator_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event gem_3indicator indicator_show");
                ContextMarshaller.Marshal(Game, () => this._gem_3indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_show")));
            }
            else
            {
                this._gem_3indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_show"));
            }
        }
        
        public void gem_3indicator_indicator_empty()
        {
            Log.Info("Sending event gem_3indicator indicator_empty");
            ContextMarshaller.MarshalAsync(Game, () => this._gem_3indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_empty")));
        }
        
        public void gem_3indicator_indicator_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event gem_3indicator indicator_empty");
                ContextMarshaller.Marshal(Game, () => this._gem_3indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_empty")));
            }
            else
            {
                this._gem_3indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_empty"));
            }
        }
        
        /// <summary>
        /// gem_idle for the third gem from the top of the file, sent to _gem_3gemStates.
        /// </summary>
        public void gem_3gemStates_gem_idle()
        {
            Log.Info("Sending event gem_3gemStates gem_idle");
            ContextMarshaller.MarshalAsync(Game, () => this._gem_3gemStates.StateMachine.SendEvent(new ParamEvent<string>("gem_idle")));
        }
        
        public void gem_3gemStates_gem_idle_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event gem_3gemStates gem_idle");
                ContextMarshaller.Marshal(Game, () => this._gem_3gemStates.StateMachine.SendEvent(new ParamEvent<string>("gem_idle")));
            }
            else
            {
                this._gem_3gemStates.StateMachine.SendEvent(new ParamEvent<string>("gem_idle"));
            }
        }
        
        public void gem_3gemStates_gem_pick()
        {
            Log.Info("Sending event gem_3gemStates gem_pick");
            ContextMarshaller.MarshalAsync(Game, () => this._gem_3gemStates.StateMachine.SendEvent(new ParamEvent<string>("gem_pick")));
        }
        
        public void gem_3gemStates_gem_pick_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event gem_3gemStates gem_pick");
                ContextMarshaller.Marshal(Game, () => this._gem_3gemStates.StateMachine.SendEvent(new ParamEvent<string>("gem_pick")));
            }
            else
            {
                this._gem_3gemStates.StateMachine.SendEvent(new ParamEvent<string>("gem_pick"));
            }
        }
        
        public void gem_3gemStates_gem_shake()
        {
            Log.Info("Sending event gem_3gemStates gem_shake");
            ContextMarshaller.MarshalAsync(Game, () => this._gem_3gemStates.StateMachine.SendEvent(new ParamEvent<string>("gem_shake")));
        }
        
        public void gem_3gemStates_gem_shake_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event gem_3gemStates gem_shake");
                ContextMarshaller.Marshal(Game, () => this._gem_3gemStates.StateMachine.SendEvent(new ParamEvent<string>("gem_shake")));
            }
            else
            {
                this._gem_3gemStates.StateMachine.SendEvent(new ParamEvent<string>("gem_shake"));
            }
        }
        
        public void gem_3gemStates_gem_default()
        {
            Log.Info("Sending event gem_3gemStates gem_default");
            ContextMarshaller.MarshalAsync(Game, () => this._gem_3gemStates.StateMachine.SendEvent(new ParamEvent<string>("gem_default")));
        }
        
        public void gem_3gemStates_gem_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event gem_3gemStates gem_default");
                ContextMarshaller.Marshal(Game, () => this._gem_3gemStates.StateMachine.SendEvent(new ParamEvent<string>("gem_default")));
            }
            else
            {
                this._gem_3gemStates.StateMachine.SendEvent(new ParamEvent<string>("gem_default"));
            }
        }
        
        /// <summary>
        /// Start of the gem_2 set: dis and up for the button, then its indicator and gemStates
        /// events.
        /// </summary>
        public void gem_2_dis()
        {
            Log.Info("Sending event gem_2 dis");
            ContextMarshaller.MarshalAsync(Game, () => this._gem_2.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }
        
        public void gem_2_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event gem_2 dis");
                ContextMarshaller.Marshal(Game, () => this._gem_2.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                this._gem_2.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }
        
        public void gem_2_up()
        {
            Log.Info("Sending event gem_2 up");
            ContextMarshaller.MarshalAsync(Game, () => this._gem_2.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }
        
        public void gem_2_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event gem_2 up");
                ContextMarshaller.Marshal(Game, () => this._gem_2.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                this._gem_2.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
        
        /// <summary>
        /// Targets _gem_2indicator, the node the indicator search returned when started from
        /// _gem_2.
        /// </summary>
        public void gem_2indicator_indicator_hide()
        {
            Log.Info("Sending event gem_2indicator indicator_hide");
            ContextMarshaller.MarshalAsync(Game, () => this._gem_2indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_hide")));
        }
        
        public void gem_2indicator_indicator_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event gem_2indicator indicator_hide");
                ContextMarshaller.Marshal(Game, () => this._gem_2indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_hide")));
            }
            else
            {
                this._gem_2indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_hide"));
            }
        }
        
        public void gem_2indicator_indicator_show()
        {
            Log.Info("Sending event gem_2indicator indicator_show");
            ContextMarshaller.MarshalAsync(Game, () => this._gem_2indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_show")));
        }
        
        public void gem_2indicator_indicator_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event gem_2indicator indicator_show");
                ContextMarshaller.Marshal(Game, () => this._gem_2indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_show")));
            }
            else
            {
                this._gem_2indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_show"));
            }
        }
        
        public void gem_2indicator_indicator_empty()
        {
            Log.Info("Sending event gem_2indicator indicator_empty");
            ContextMarshaller.MarshalAsync(Game, () => this._gem_2indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_empty")));
        }
        
        public void gem_2indicator_indicator_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event gem_2indicator indicator_empty");
                ContextMarshaller.Marshal(Game, () => this._gem_2indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_empty")));
            }
            else
            {
                this._gem_2indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_empty"));
            }
        }
        
        public void gem_2gemStates_gem_idle()
        {
            Log.Info("Sending event gem_2gemStates gem_idle");
            ContextMarshaller.MarshalAsync(Game, () => this._gem_2gemStates.StateMachine.SendEvent(new ParamEvent<string>("gem_idle")));
        }
        
        public void gem_2gemStates_gem_idle_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event gem_2gemStates gem_idle");
                ContextMarshaller.Marshal(Game, () => this._gem_2gemStates.StateMachine.SendEvent(new ParamEvent<string>("gem_idle")));
            }
            else
            {
                this._gem_2gemStates.StateMachine.SendEvent(new ParamEvent<string>("gem_idle"));
            }
        }
        
        /// <summary>
        /// Sends gem_pick to _gem_2gemStates. It does not disable _gem_2; that takes gem_2_dis.
        /// </summary>
        public void gem_2gemStates_gem_pick()
        {
            Log.Info("Sending event gem_2gemStates gem_pick");
            ContextMarshaller.MarshalAsync(Game, () => this._gem_2gemStates.StateMachine.SendEvent(new ParamEvent<string>("gem_pick")));
        }
        
        public void gem_2gemStates_gem_pick_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event gem_2gemStates gem_pick");
                ContextMarshaller.Marshal(Game, () => this._gem_2gemStates.StateMachine.SendEvent(new ParamEvent<string>("gem_pick")));
            }
            else
            {
                this._gem_2gemStates.StateMachine.SendEvent(new ParamEvent<string>("gem_pick"));
            }
        }
        
        public void gem_2gemStates_gem_shake()
        {
            Log.Info("Sending event gem_2gemStates gem_shake");
            ContextMarshaller.MarshalAsync(Game, () => this._gem_2gemStates.StateMachine.SendEvent(new ParamEvent<string>("gem_shake")));
        }
        
        public void gem_2gemStates_gem_shake_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event gem_2gemStates gem_shake");
                ContextMarshaller.Marshal(Game, () => this._gem_2gemStates.StateMachine.SendEvent(new ParamEvent<string>("gem_shake")));
            }
            else
            {
                this._gem_2gemStates.StateMachine.SendEvent(new ParamEvent<string>("gem_shake"));
            }
        }
        
        public void gem_2gemStates_gem_default()
        {
            Log.Info("Sending event gem_2gemStates gem_default");
            ContextMarshaller.MarshalAsync(Game, () => this._gem_2gemStates.StateMachine.SendEvent(new ParamEvent<string>("gem_default")));
        }
        
        public void gem_2gemStates_gem_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event gem_2gemStates gem_default");
                ContextMarshaller.Marshal(Game, () => this._gem_2gemStates.StateMachine.SendEvent(new ParamEvent<string>("gem_default")));
            }
            else
            {
                this._gem_2gemStates.StateMachine.SendEvent(new ParamEvent<string>("gem_default"));
            }
        }
        
        /// <summary>
        /// Start of the gem_1 set, built the same way as the sets for the other gems.
        /// </summary>
        public void gem_1_dis()
        {
            Log.Info("Sending event gem_1 dis");
            ContextMarshaller.MarshalAsync(Game, () => this._gem_1.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }
        
        public void gem_1_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event gem_1 dis");
                ContextMarshaller.Marshal(Game, () => this._gem_1.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                this._gem_1.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }
        
        public void gem_1_up()
        {
            Log.Info("Sending event gem_1 up");
            ContextMarshaller.MarshalAsync(Game, () => this._gem_1.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }
        
        public void gem_1_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event gem_1 up");
                ContextMarshaller.Marshal(Game, () => this._gem_1.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                this._gem_1.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
        
        public void gem_1indicator_indicator_hide()
        {
            Log.Info("Sending event gem_1indicator indicator_hide");
            ContextMarshaller.MarshalAsync(Game, () => this._gem_1indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_hide")));
        }
        
        public void gem_1indicator_indicator_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event gem_1indicator indicator_hide");
                ContextMarshaller.Marshal(Game, () => this._gem_1indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_hide")));
            }
            else
            {
                this._gem_1indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_hide"));
            }
        }
        
        public void gem_1indicator_indicator_show()
        {
            Log.Info("Sending event gem_1indicator indicator_show");
            ContextMarshaller.MarshalAsync(Game, () => this._gem_1indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_show")));
        }
        
        public void gem_1indicator_indicator_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event gem_1indicator indicator_show");
                ContextMarshaller.Marshal(Game, () => this._gem_1indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_show")));
            }
            else
            {
                this._gem_1indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_show"));
            }
        }
        
        /// <summary>
        /// Sends indicator_empty to _gem_1indicator.
        /// </summary>
        public void gem_1indicator_indicator_empty()
        {
            Log.Info("Sending event gem_1indicator indicator_empty");
            ContextMarshaller.MarshalAsync(Game, () => this._gem_1indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_empty")));
        }
        
        public void gem_1indicator_indicator_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event gem_1indicator indicator_empty");
                ContextMarshaller.Marshal(Game, () => this._gem_1indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_empty")));
            }
            else
            {
                this._gem_1indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_empty"));
            }
        }
        
        public void gem_1gemStates_gem_idle()
        {
            Log.Info("Sending event gem_1gemStates gem_idle");
            ContextMarshaller.MarshalAsync(Game, () => this._gem_1gemStates.StateMachine.SendEvent(new ParamEvent<string>("gem_idle")));
        }
        
        public void gem_1gemStates_gem_idle_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event gem_1gemStates gem_idle");
                ContextMarshaller.Marshal(Game, () => this._gem_1gemStates.StateMachine.SendEvent(new ParamEvent<string>("gem_idle")));
            }
            else
            {
                this._gem_1gemStates.StateMachine.SendEvent(new ParamEvent<string>("gem_idle"));
            }
        }
        
        public void gem_1gemStates_gem_pick()
        {
            Log.Info("Sending event gem_1gemStates gem_pick");
            ContextMarshaller.MarshalAsync(Game, () => this._gem_1gemStates.StateMachine.SendEvent(new ParamEvent<string>("gem_pick")));
        }
        
        public void gem_1gemStates_gem_pick_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event gem_1gemStates gem_pick");
                ContextMarshaller.Marshal(Game, () => this._gem_1gemStates.StateMachine.SendEvent(new ParamEvent<string>("gem_pick")));
            }
            else
            {
                this._gem_1gemStates.StateMachine.SendEvent(new ParamEvent<string>("gem_pick"));
            }
        }
        
        public void gem_1gemStates_gem_shake()
        {
            Log.Info("Sending event gem_1gemStates gem_shake");
            ContextMarshaller.MarshalAsync(Game, () => this._gem_1gemStates.StateMachine.SendEvent(new ParamEvent<string>("gem_shake")));
        }
        
        public void gem_1gemStates_gem_shake_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event gem_1gemStates gem_shake");
                ContextMarshaller.Marshal(Game, () => this._gem_1gemStates.StateMachine.SendEvent(new ParamEvent<string>("gem_shake")));
            }
            else
            {
                this._gem_1gemStates.StateMachine.SendEvent(new ParamEvent<string>("gem_shake"));
            }
        }
        
        public void gem_1gemStates_gem_default()
        {
            Log.Info("Sending event gem_1gemStates gem_default");
            ContextMarshaller.MarshalAsync(Game, () => this._gem_1gemStates.StateMachine.SendEvent(new ParamEvent<string>("gem_default")));
        }
        
        public void gem_1gemStates_gem_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event gem_1gemStates gem_default");
                ContextMarshaller.Marshal(Game, () => this._gem_1gemStates.StateMachine.SendEvent(new ParamEvent<string>("gem_default")));
            }
            else
            {
                this._gem_1gemStates.StateMachine.SendEvent(new ParamEvent<string>("gem_default"));
            }
        }
        
        /// <summary>
        /// Start of the gem_0 set, the last gem group in the file.
        /// </summary>
        public void gem_0_dis()
        {
            Log.Info("Sending event gem_0 dis");
            ContextMarshaller.MarshalAsync(Game, () => this._gem_0.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }
        
        public void gem_0_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event gem_0 dis");
                ContextMarshaller.Marshal(Game, () => this._gem_0.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                this._gem_0.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }
        
        public void gem_0_up()
        {
            Log.Info("Sending event gem_0 up");
            ContextMarshaller.MarshalAsync(Game, () => this._gem_0.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }
        
        public void gem_0_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event gem_0 up");
                ContextMarshaller.Marshal(Game, () => this._gem_0.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                this._gem_0.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
        
        public void gem_0indicator_indicator_hide()
        {
            Log.Info("Sending event gem_0indicator indicator_hide");
            ContextMarshaller.MarshalAsync(Game, () => this._gem_0indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_hide")));
        }
        
        public void gem_0indicator_indicator_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event gem_0indicator indicator_hide");
                ContextMarshaller.Marshal(Game, () => this._gem_0indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_hide")));
            }
            else
            {
                this._gem_0indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_hide"));
            }
        }
        
        public void gem_0indicator_indicator_show()
        {
            Log.Info("Sending event gem_0indicator indicator_show");
            ContextMarshaller.MarshalAsync(Game, () => this._gem_0indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_show")));
        }
        
        public void gem_0indicator_indicator_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event gem_0indicator indicator_show");
                ContextMarshaller.Marshal(Game, () => this._gem_0indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_show")));
            }
            else
            {
                this._gem_0indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_show"));
            }
        }
        
        /// <summary>
        /// Sends indicator_empty to _gem_0indicator only.
        /// </summary>
        public void gem_0indicator_indicator_empty()
        {
            Log.Info("Sending event gem_0indicator indicator_empty");
            ContextMarshaller.MarshalAsync(Game, () => this._gem_0indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_empty")));
        }
        
        public void gem_0indicator_indicator_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event gem_0indicator indicator_empty");
                ContextMarshaller.Marshal(Game, () => this._gem_0indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_empty")));
            }
            else
            {
                this._gem_0indicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_empty"));
            }
        }
        
        public void gem_0gemStates_gem_idle()
        {
            Log.Info("Sending event gem_0gemStates gem_idle");
            ContextMarshaller.MarshalAsync(Game, () => this._gem_0gemStates.StateMachine.SendEvent(new ParamEvent<string>("gem_idle")));
        }
        
        public void gem_0gemStates_gem_idle_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event gem_0gemStates gem_idle");
                ContextMarshaller.Marshal(Game, () => this._gem_0gemStates.StateMachine.SendEvent(new ParamEvent<string>("gem_idle")));
            }
            else
            {
                this._gem_0gemStates.StateMachine.SendEvent(new ParamEvent<string>("gem_idle"));
            }
        }
        
        public void gem_0gemStates_gem_pick()
        {
            Log.Info("Sending event gem_0gemStates gem_pick");
            ContextMarshaller.MarshalAsync(Game, () => this._gem_0gemStates.StateMachine.SendEvent(new ParamEvent<string>("gem_pick")));
        }
        
        public void gem_0gemStates_gem_pick_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event gem_0gemStates gem_pick");
                ContextMarshaller.Marshal(Game, () => this._gem_0gemStates.StateMachine.SendEvent(new ParamEvent<string>("gem_pick")));
            }
            else
            {
                this._gem_0gemStates.StateMachine.SendEvent(new ParamEvent<string>("gem_pick"));
            }
        }
        
        public void gem_0gemStates_gem_shake()
        {
            Log.Info("Sending event gem_0gemStates gem_shake");
            ContextMarshaller.MarshalAsync(Game, () => this._gem_0gemStates.StateMachine.SendEvent(new ParamEvent<string>("gem_shake")));
        }
        
        public void gem_0gemStates_gem_shake_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event gem_0gemStates gem_shake");
                ContextMarshaller.Marshal(Game, () => this._gem_0gemStates.StateMachine.SendEvent(new ParamEvent<string>("gem_shake")));
            }
            else
            {
                this._gem_0gemStates.StateMachine.SendEvent(new ParamEvent<string>("gem_shake"));
            }
        }
        
        /// <summary>
        /// Last gemStates sender. It restores nothing by itself beyond sending gem_default to
        /// _gem_0gemStates.
        /// </summary>
        public void gem_0gemStates_gem_default()
        {
            Log.Info("Sending event gem_0gemStates gem_default");
            ContextMarshaller.MarshalAsync(Game, () => this._gem_0gemStates.StateMachine.SendEvent(new ParamEvent<string>("gem_default")));
        }
        
        public void gem_0gemStates_gem_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event gem_0gemStates gem_default");
                ContextMarshaller.Marshal(Game, () => this._gem_0gemStates.StateMachine.SendEvent(new ParamEvent<string>("gem_default")));
            }
            else
            {
                this._gem_0gemStates.StateMachine.SendEvent(new ParamEvent<string>("gem_default"));
            }
        }
        
        /// <summary>
        /// Map events go to _map. The names carry one or two numbers, and none of these methods
        /// touches the holder nodes directly.
        /// </summary>
        public void Map_map_1_0()
        {
            Log.Info("Sending event Map map_1_0");
            ContextMarshaller.MarshalAsync(Game, () => this._map.StateMachine.SendEvent(new ParamEvent<string>("map_1_0")));
        }
        
        /// <summary>
        /// The marshal flag works as in the other _Sync methods. Passing false from code not on
        /// Game's context calls SendEvent there anyway.
        /// </summary>
        public void Map_map_1_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Map map_1_0");
                ContextMarshaller.Marshal(Game, () => this._map.StateMachine.SendEvent(new ParamEvent<string>("map_1_0")));
            }
            else
            {
                this._map.StateMachine.SendEvent(new ParamEvent<string>("map_1_0"));
            }
        }
        
        public void Map_map_1_2()
        {
            Log.Info("Sending event Map map_1_2");
            ContextMarshaller.MarshalAsync(Game, () => this._map.StateMachine.SendEvent(new ParamEvent<string>("map_1_2")));
        }
        
        public void Map_map_1_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Map map_1_2");
                ContextMarshaller.Marshal(Game, () => this._map.StateMachine.SendEvent(new ParamEvent<string>("map_1_2")));
            }
            else
            {
                this._map.StateMachine.SendEvent(new ParamEvent<string>("map_1_2"));
            }
        }
        
        /// <summary>
        /// map_2 has a one-number name, next to two-number names such as map_2_1 and map_2_0. All
        /// of them are sent as plain strings.
        /// </summary>
        public void Map_map_2()
        {
            Log.Info("Sending event Map map_2");
            ContextMarshaller.MarshalAsync(Game, () => this._map.StateMachine.SendEvent(new ParamEvent<string>("map_2")));
        }
        
        public void Map_map_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Map map_2");
                ContextMarshaller.Marshal(Game, () => this._map.StateMachine.SendEvent(new ParamEvent<string>("map_2")));
            }
            else
            {
                this._map.StateMachine.SendEvent(new ParamEvent<string>("map_2"));
            }
        }
        
        public void Map_map_2_1()
        {
            Log.Info("Sending event Map map_2_1");
            ContextMarshaller.MarshalAsync(Game, () => this._map.StateMachine.SendEvent(new ParamEvent<string>("map_2_1")));
        }
        
        public void Map_map_2_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Map map_2_1");
                ContextMarshaller.Marshal(Game, () => this._map.StateMachine.SendEvent(new ParamEvent<string>("map_2_1")));
            }
            else
            {
                this._map.StateMachine.SendEvent(new ParamEvent<string>("map_2_1"));
            }
        }
        
        public void Map_map_2_0()
        {
            Log.Info("Sending event Map map_2_0");
            ContextMarshaller.MarshalAsync(Game, () => this._map.StateMachine.SendEvent(new ParamEvent<string>("map_2_0")));
        }
        
        public void Map_map_2_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Map map_2_0");
                ContextMarshaller.Marshal(Game, () => this._map.StateMachine.SendEvent(new ParamEvent<string>("map_2_0")));
            }
            else
            {
                this._map.StateMachine.SendEvent(new ParamEvent<string>("map_2_0"));
            }
        }
        
        /// <summary>
        /// Sends map_0_1 to _map.
        /// </summary>
        public void Map_map_0_1()
        {
            Log.Info("Sending event Map map_0_1");
            ContextMarshaller.MarshalAsync(Game, () => this._map.StateMachine.SendEvent(new ParamEvent<string>("map_0_1")));
        }
        
        public void Map_map_0_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Map map_0_1");
                ContextMarshaller.Marshal(Game, () => this._map.StateMachine.SendEvent(new ParamEvent<string>("map_0_1")));
            }
            else
            {
                this._map.StateMachine.SendEvent(new ParamEvent<string>("map_0_1"));
            }
        }
        
        public void Map_map_1()
        {
            Log.Info("Sending event Map map_1");
            ContextMarshaller.MarshalAsync(Game, () => this._map.StateMachine.SendEvent(new ParamEvent<string>("map_1")));
        }
        
        public void Map_map_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Map map_1");
                ContextMarshaller.Marshal(Game, () => this._map.StateMachine.SendEvent(new ParamEvent<string>("map_1")));
            }
            else
            {
                this._map.StateMachine.SendEvent(new ParamEvent<string>("map_1"));
            }
        }
        
        /// <summary>
        /// Last map sender. It sends map_0 with the same marshalled lambda as the others.
        /// </summary>
        public void Map_map_0()
        {
            Log.Info("Sending event Map map_0");
            ContextMarshaller.MarshalAsync(Game, () => this._map.StateMachine.SendEvent(new ParamEvent<string>("map_0")));
        }
        
        public void Map_map_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Map map_0");
                ContextMarshaller.Marshal(Game, () => this._map.StateMachine.SendEvent(new ParamEvent<string>("map_0")));
            }
            else
            {
                this._map.StateMachine.SendEvent(new ParamEvent<string>("map_0"));
            }
        }
        
        /// <summary>
        /// Runs when _pOTooltipBtn.Clicked fires. It logs even when nobody has subscribed, then
        /// raises POTooltipBtnClicked if that event has handlers. An override that skips base stops
        /// the public event.
        /// </summary>
        protected virtual void OnPOTooltipBtnClicked()
        {
            Log.Info("POTooltipBtnClicked");
            if ((this.POTooltipBtnClicked != null))
            {
                this.POTooltipBtnClicked();
            }
        }
        
        /// <summary>
        /// Relays a buyBtn click. No purchase logic lives here; the subscriber to buyBtnClicked
        /// does that work.
        /// </summary>
        protected virtual void OnbuyBtnClicked()
        {
            Log.Info("buyBtnClicked");
            if ((this.buyBtnClicked != null))
            {
                this.buyBtnClicked();
            }
        }
        
        /// <summary>
        /// Relays the grand prize tooltip button's click without sending any tooltip event.
        /// </summary>
        protected virtual void OngrandPrizeTooltipBtnClicked()
        {
            Log.Info("grandPrizeTooltipBtnClicked");
            if ((this.grandPrizeTooltipBtnClicked != null))
            {
                this.grandPrizeTooltipBtnClicked();
            }
        }
        
        /// <summary>
        /// Relays an infoBtn click to infoBtnClicked, after the Info line.
        /// </summary>
        protected virtual void OninfoBtnClicked()
        {
            Log.Info("infoBtnClicked");
            if ((this.infoBtnClicked != null))
            {
                this.infoBtnClicked();
            }
        }
        
        /// <summary>
        /// Relays a closeBtn click. The view stays shown and undisposed unless a subscriber acts.
        /// </summary>
        protected virtual void OncloseBtnClicked()
        {
            Log.Info("closeBtnClicked");
            if ((this.closeBtnClicked != null))
            {
                this.closeBtnClicked();
            }
        }
        
        /// <summary>
        /// Relays a backBtn click, and does so whatever state backBtn was last sent.
        /// </summary>
        protected virtual void OnbackBtnClicked()
        {
            Log.Info("backBtnClicked");
            if ((this.backBtnClicked != null))
            {
                this.backBtnClicked();
            }
        }
        
        /// <summary>
        /// Relays a nextBtn click to nextBtnClicked.
        /// </summary>
        protected virtual void OnnextBtnClicked()
        {
            Log.Info("nextBtnClicked");
            if ((this.nextBtnClicked != null))
            {
                this.nextBtnClicked();
            }
        }
        
        /// <summary>
        /// Relays a gem_4 click. It sends no gem state, sound or indicator event; those come from
        /// the subscriber.
        /// </summary>
        protected virtual void Ongem_4Clicked()
        {
            Log.Info("gem_4Clicked");
            if ((this.gem_4Clicked != null))
            {
                this.gem_4Clicked();
            }
        }
        
        /// <summary>
        /// Relays a gem_3 click to gem_3Clicked.
        /// </summary>
        protected virtual void Ongem_3Clicked()
        {
            Log.Info("gem_3Clicked");
            if ((this.gem_3Clicked != null))
            {
                this.gem_3Clicked();
            }
        }
        
        /// <summary>
        /// Relays a gem_2 click to gem_2Clicked.
        /// </summary>
        protected virtual void Ongem_2Clicked()
        {
            Log.Info("gem_2Clicked");
            if ((this.gem_2Clicked != null))
            {
                this.gem_2Clicked();
            }
        }
        
        /// <summary>
        /// Relays a gem_1 click to gem_1Clicked.
        /// </summary>
        protected virtual void Ongem_1Clicked()
        {
            Log.Info("gem_1Clicked");
            if ((this.gem_1Clicked != null))
            {
                this.gem_1Clicked();
            }
        }
        
        /// <summary>
        /// Relays a gem_0 click, the last of the twelve relays that InitializeComponent attached.
        /// </summary>
        protected virtual void Ongem_0Clicked()
        {
            Log.Info("gem_0Clicked");
            if ((this.gem_0Clicked != null))
            {
                this.gem_0Clicked();
            }
        }
        
        /// <summary>
        /// Detaches the twelve click relays whatever the disposing flag says, then hands over to
        /// Node's Dispose. Handlers subscribed to this class's own events are left in place.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            // Each removal checks for null first, so a null field is skipped instead of throwing.
            // The -= with the same method group removes the delegate that InitializeComponent
            // added.
            if ((this._pOTooltipBtn != null))
                this._pOTooltipBtn.Clicked -= OnPOTooltipBtnClicked;
            if ((this._buyBtn != null))
                this._buyBtn.Clicked -= OnbuyBtnClicked;
            if ((this._grandPrizeTooltipBtn != null))
                this._grandPrizeTooltipBtn.Clicked -= OngrandPrizeTooltipBtnClicked;
            if ((this._infoBtn != null))
                this._infoBtn.Clicked -= OninfoBtnClicked;
            if ((this._closeBtn != null))
                this._closeBtn.Clicked -= OncloseBtnClicked;
            if ((this._backBtn != null))
                this._backBtn.Clicked -= OnbackBtnClicked;
            if ((this._nextBtn != null))
                this._nextBtn.Clicked -= OnnextBtnClicked;
            if ((this._gem_4 != null))
                this._gem_4.Clicked -= Ongem_4Clicked;
            if ((this._gem_3 != null))
                this._gem_3.Clicked -= Ongem_3Clicked;
            if ((this._gem_2 != null))
                this._gem_2.Clicked -= Ongem_2Clicked;
            if ((this._gem_1 != null))
                this._gem_1.Clicked -= Ongem_1Clicked;
            if ((this._gem_0 != null))
                this._gem_0.Clicked -= Ongem_0Clicked;
            // Runs after the removals, so Node's disposal happens once the buttons no longer hold
            // delegates into this view.
            base.Dispose(disposing);
        }
    }
}
