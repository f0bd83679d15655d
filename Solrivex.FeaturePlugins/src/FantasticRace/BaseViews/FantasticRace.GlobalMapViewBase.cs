/*
 * Wraps a loaded scene tree for a world map screen with five regions. It finds the tree's named
 * nodes, stores them in typed fields, and turns their button clicks and state-machine events into
 * a C# API. The constructor adds the given root as a child and calls InitializeComponent. That
 * method finds every node by name, starting each search from a node found earlier, and throws
 * ViewVerificationException at the first node it cannot find; only after all nodes are found does
 * it subscribe to the 46 buttons. Each click passes through a protected virtual On...Clicked
 * method, which logs it and raises a matching parameterless event. The public methods send a fixed
 * string event to one node's state machine, either through the game's context marshaller or
 * directly, and Dispose removes the click handlers.
 */
using System;
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;


namespace Solrivex.FeaturePlugins.FantasticRace.BaseViews
{
    /// <summary>
    /// Base view for the map screen. It derives from Node, so the view is itself a scene node, and
    /// the constructor adds the loaded tree to it as a child. Subclasses reach the found nodes
    /// through the protected fields and can override any On...Clicked hook. Outside callers get
    /// read-only properties, one click event per button, and one pair of methods per state-machine
    /// event. The class keeps no state of its own beyond these node references and the event
    /// delegates.
    /// </summary>
    public class FantasticRaceGlobalMapViewBase : Node
    {
        /// <summary>
        /// Assigned from the constructor argument as the first step of InitializeComponent. It is
        /// the only field not found by a name search; _modes is searched from it, and every other
        /// lookup starts at _modes or at a node below it.
        /// </summary>
        protected Node _root;
        /// <summary>
        /// Found by the name modes from _root. Every later lookup starts at this node or at a node
        /// found under it, so a layout without it fails on the first check. Its own state machine
        /// receives only hide and show, through the modes_* methods.
        /// </summary>
        protected Node _modes;
        /// <summary>
        /// Found under _modes and checked like the others, but no method here sends it events or
        /// reads it again. Other code reaches it only through TutorialHolder or this protected
        /// field.
        /// </summary>
        protected Node _tutorialHolder;
        /// <summary>
        /// One of the two buttons that sit outside the five regions. Its clicks surface as
        /// closeBTNClicked, which, with infoBTNClicked, is one of the only two events whose names
        /// start in lower case.
        /// </summary>
        protected ButtonNode _closeBTN;
        /// <summary>
        /// The second button outside the regions; it raises infoBTNClicked through
        /// OninfoBTNClicked.
        /// </summary>
        protected ButtonNode _infoBTN;
        /// <summary>
        /// Found under _modes and is the parent that the two avatar lookups start from. Its state
        /// machine receives one event per region name, plus nowhere, from the YouAreHere_* methods.
        /// </summary>
        protected Node _youAreHere;
        /// <summary>
        /// Searched from _youAreHere, not from _modes, so its lookup has to follow the _youAreHere
        /// one. It receives only the stat and idle_anim events.
        /// </summary>
        protected Node _anim_avatar;
        /// <summary>
        /// Searched from _anim_avatar, two levels below _youAreHere. No method here sends it
        /// events; it is reachable only through AvatarHolder.
        /// </summary>
        protected Node _avatarHolder;
        /// <summary>
        /// Target of every flag_* method. It receives five events per region (showFlag, here,
        /// nohere, CompletedFlag and noFlag, each with the region name appended), collectFlag1 to
        /// collectFlag5, and the region-free flagTutorial, showflags and noflag.
        /// </summary>
        protected Node _flag;
        /// <summary>
        /// Parent node for two lookups: _flagCollected and _grandPrizePanelwinText are both
        /// searched from here. Its own state machine receives showPanel, hidePanel, staticPanel and
        /// emptyPanel.
        /// </summary>
        protected Node _grandPrizePanel;
        /// <summary>
        /// Found under _grandPrizePanel. It receives collected_0 to collected_5,
        /// recovery_collected_1 to recovery_collected_5, and next; there is no
        /// recovery_collected_0.
        /// </summary>
        protected Node _flagCollected;
        /// <summary>
        /// Found by the name winText under _grandPrizePanel. Five more fields are found by the same
        /// name winText, each under a different prize node, so only the field name, which carries
        /// the parent's name, tells them apart in code.
        /// </summary>
        protected BitmapTextNode _grandPrizePanelwinText;
        /// <summary>
        /// Each region follows one shape: a region node under _modes, numbered ButtonNodes searched
        /// from it, a node named prize searched from it, and a winText searched from that prize.
        /// Australia has six buttons, numbered 0 to 5.
        /// </summary>
        protected Node _australia;
        /// <summary>
        /// The buttons are declared out of numeric order (4, 3, 5, 0, 1, 2). That same order
        /// repeats in the lookups, the subscriptions, the events, the handlers and Dispose, so
        /// adding a button means touching each of those places.
        /// </summary>
        protected ButtonNode _australiaBtn_4;
        protected ButtonNode _australiaBtn_3;
        protected ButtonNode _australiaBtn_5;
        protected ButtonNode _australiaBtn_0;
        protected ButtonNode _australiaBtn_1;
        protected ButtonNode _australiaBtn_2;
        /// <summary>
        /// Found by the name prize, the same name used for the other four regions' prize nodes.
        /// Only the node the search starts from, _australia, separates this lookup from those.
        /// </summary>
        protected Node _australiaprize;
        /// <summary>
        /// Its search starts at _australiaprize rather than at _australia, so the prize lookup
        /// above has to succeed first.
        /// </summary>
        protected BitmapTextNode _australiaprizewinText;
        /// <summary>
        /// The smallest region: three buttons numbered 0 to 2, declared in descending order.
        /// </summary>
        protected Node _europe;
        protected ButtonNode _europeBtn_2;
        protected ButtonNode _europeBtn_1;
        protected ButtonNode _europeBtn_0;
        /// <summary>
        /// Same name, prize, as the other regions' prize nodes; the search starts at _europe.
        /// </summary>
        protected Node _europeprize;
        protected BitmapTextNode _europeprizewinText;
        /// <summary>
        /// The largest region: fourteen buttons numbered 0 to 13. They are declared 13 down to 10,
        /// then 5, 8, 9, 7, 6, 1, 4, 3, 2, 0, and every later list in the class keeps that order.
        /// </summary>
        protected Node _asia;
        protected ButtonNode _asiaBtn_13;
        protected ButtonNode _asiaBtn_12;
        protected ButtonNode _asiaBtn_11;
        protected ButtonNode _asiaBtn_10;
        protected ButtonNode _asiaBtn_5;
        protected ButtonNode _asiaBtn_8;
        protected ButtonNode _asiaBtn_9;
        protected ButtonNode _asiaBtn_7;
        protected ButtonNode _asiaBtn_6;
        protected ButtonNode _asiaBtn_1;
        protected ButtonNode _asiaBtn_4;
        protected ButtonNode _asiaBtn_3;
        protected ButtonNode _asiaBtn_2;
        protected ButtonNode _asiaBtn_0;
        /// <summary>
        /// Searched from _asia with the shared name prize, then used as the start for
        /// _asiaprizewinText.
        /// </summary>
        protected Node _asiaprize;
        protected BitmapTextNode _asiaprizewinText;
        /// <summary>
        /// Nine buttons numbered 0 to 8, declared as 8, 7, 4, 2, 0, 6, 5, 3, 1.
        /// </summary>
        protected Node _africa;
        protected ButtonNode _africaBtn_8;
        protected ButtonNode _africaBtn_7;
        protected ButtonNode _africaBtn_4;
        protected ButtonNode _africaBtn_2;
        protected ButtonNode _africaBtn_0;
        protected ButtonNode _africaBtn_6;
        protected ButtonNode _africaBtn_5;
        protected ButtonNode _africaBtn_3;
        protected ButtonNode _africaBtn_1;
        /// <summary>
        /// Searched from _africa by the shared name prize.
        /// </summary>
        protected Node _africaprize;
        protected BitmapTextNode _africaprizewinText;
        /// <summary>
        /// Twelve buttons numbered 0 to 11, declared from 11 down to 5, then 0, then 4 down to 1.
        /// </summary>
        protected Node _america;
        protected ButtonNode _americaBtn_11;
        protected ButtonNode _americaBtn_10;
        protected ButtonNode _americaBtn_9;
        protected ButtonNode _americaBtn_8;
        protected ButtonNode _americaBtn_7;
        protected ButtonNode _americaBtn_6;
        protected ButtonNode _americaBtn_5;
        protected ButtonNode _americaBtn_0;
        protected ButtonNode _americaBtn_4;
        protected ButtonNode _americaBtn_3;
        protected ButtonNode _americaBtn_2;
        protected ButtonNode _americaBtn_1;
        /// <summary>
        /// Last prize node found; its winText lookup is the last lookup before the click
        /// subscriptions begin.
        /// </summary>
        protected Node _americaprize;
        protected BitmapTextNode _americaprizewinText;

        /// <summary>
        /// The properties only return the protected fields. They have no setters, but a subclass
        /// can still reassign a field, and the property then returns the new value. When the
        /// constructor returns normally, none of them is null unless a subclass has reassigned the
        /// field.
        /// </summary>
        public Node SceneRoot
        {
            get { return _root; }
        }
        /// <summary>
        /// Returns the node that modes_hide and modes_show target. Sending events through
        /// Modes.StateMachine directly skips the Info log line those methods write.
        /// </summary>
        public Node Modes
        {
            get { return _modes; }
        }
        /// <summary>
        /// The only access to _tutorialHolder for code outside the class, since no method here uses
        /// that node.
        /// </summary>
        public Node TutorialHolder
        {
            get { return _tutorialHolder; }
        }
        /// <summary>
        /// Callers can read the button through this property, but clicks are reported through
        /// closeBTNClicked, which already has this class's handler in front of it.
        /// </summary>
        public ButtonNode CloseBTN
        {
            get { return _closeBTN; }
        }
        public ButtonNode InfoBTN
        {
            get { return _infoBTN; }
        }
        /// <summary>
        /// The name stem YouAreHere is shared three ways: this property returns the node,
        /// YouAreHere_&lt;Region&gt; send events to it, and &lt;Region&gt;_YouAreHere send an event
        /// to a region node instead.
        /// </summary>
        public Node YouAreHere
        {
            get { return _youAreHere; }
        }
        /// <summary>
        /// Returns the node between _youAreHere and _avatarHolder, the target of the anim_avatar_*
        /// methods.
        /// </summary>
        public Node Anim_avatar
        {
            get { return _anim_avatar; }
        }
        /// <summary>
        /// Returns the innermost avatar node; this class only finds it and does nothing else with
        /// it.
        /// </summary>
        public Node AvatarHolder
        {
            get { return _avatarHolder; }
        }
        /// <summary>
        /// Returns the single node that all flag_* methods target.
        /// </summary>
        public Node Flag
        {
            get { return _flag; }
        }
        /// <summary>
        /// Returns the panel node; its child nodes have their own properties, FlagCollected and
        /// GrandPrizePanelwinText.
        /// </summary>
        public Node GrandPrizePanel
        {
            get { return _grandPrizePanel; }
        }
        /// <summary>
        /// Returns the node the flagCollected_* methods target.
        /// </summary>
        public Node FlagCollected
        {
            get { return _flagCollected; }
        }
        /// <summary>
        /// The winText under the grand prize panel, not any of the five region winText nodes. No
        /// method here sets its text.
        /// </summary>
        public BitmapTextNode GrandPrizePanelwinText
        {
            get { return _grandPrizePanelwinText; }
        }
        /// <summary>
        /// Returns the Australia region node that the Australia_* methods target. Its buttons and
        /// prize node are separate properties below.
        /// </summary>
        public Node Australia
        {
            get { return _australia; }
        }
        /// <summary>
        /// The button properties follow the field order, including the out-of-order numbering.
        /// </summary>
        public ButtonNode AustraliaBtn_4
        {
            get { return _australiaBtn_4; }
        }
        public ButtonNode AustraliaBtn_3
        {
            get { return _australiaBtn_3; }
        }
        public ButtonNode AustraliaBtn_5
        {
            get { return _australiaBtn_5; }
        }
        public ButtonNode AustraliaBtn_0
        {
            get { return _australiaBtn_0; }
        }
        public ButtonNode AustraliaBtn_1
        {
            get { return _australiaBtn_1; }
        }
        public ButtonNode AustraliaBtn_2
        {
            get { return _australiaBtn_2; }
        }
        /// <summary>
        /// The prize node itself receives no events from this class; Australia_prizeOn and
        /// Australia_prizeOff send to the region node instead.
        /// </summary>
        public Node Australiaprize
        {
            get { return _australiaprize; }
        }
        /// <summary>
        /// Text under Australia's prize. Nothing in this class writes to it, so any text it shows
        /// comes from outside this class.
        /// </summary>
        public BitmapTextNode AustraliaprizewinText
        {
            get { return _australiaprizewinText; }
        }
        /// <summary>
        /// Region node for Europe's three buttons and its prize.
        /// </summary>
        public Node Europe
        {
            get { return _europe; }
        }
        public ButtonNode EuropeBtn_2
        {
            get { return _europeBtn_2; }
        }
        public ButtonNode EuropeBtn_1
        {
            get { return _europeBtn_1; }
        }
        public ButtonNode EuropeBtn_0
        {
            get { return _europeBtn_0; }
        }
        public Node Europeprize
        {
            get { return _europeprize; }
        }
        public BitmapTextNode EuropeprizewinText
        {
            get { return _europeprizewinText; }
        }
        /// <summary>
        /// Region node for Asia's fourteen buttons and its prize.
        /// </summary>
        public Node Asia
        {
            get { return _asia; }
        }
        public ButtonNode AsiaBtn_13
        {
            get { return _asiaBtn_13; }
        }
        public ButtonNode AsiaBtn_12
        {
            get { return _asiaBtn_12; }
        }
        public ButtonNode AsiaBtn_11
        {
            get { return _asiaBtn_11; }
        }
        public ButtonNode AsiaBtn_10
        {
            get { return _asiaBtn_10; }
        }
        public ButtonNode AsiaBtn_5
        {
            get { return _asiaBtn_5; }
        }
        public ButtonNode AsiaBtn_8
        {
            get { return _asiaBtn_8; }
        }
        public ButtonNode AsiaBtn_9
        {
            get { return _asiaBtn_9; }
        }
        public ButtonNode AsiaBtn_7
        {
            get { return _asiaBtn_7; }
        }
        public ButtonNode AsiaBtn_6
        {
            get { return _asiaBtn_6; }
        }
        public ButtonNode AsiaBtn_1
        {
            get { return _asiaBtn_1; }
        }
        public ButtonNode AsiaBtn_4
        {
            get { return _asiaBtn_4; }
        }
        public ButtonNode AsiaBtn_3
        {
            get { return _asiaBtn_3; }
        }
        public ButtonNode AsiaBtn_2
        {
            get { return _asiaBtn_2; }
        }
        public ButtonNode AsiaBtn_0
        {
            get { return _asiaBtn_0; }
        }
        public Node Asiaprize
        {
            get { return _asiaprize; }
        }
        public BitmapTextNode AsiaprizewinText
        {
            get { return _asiaprizewinText; }
        }
        /// <summary>
        /// Region node for Africa's nine buttons and its prize.
        /// </summary>
        public Node Africa
        {
            get { return _africa; }
        }
        public ButtonNode AfricaBtn_8
        {
            get { return _africaBtn_8; }
        }
        public ButtonNode AfricaBtn_7
        {
            get { return _africaBtn_7; }
        }
        public ButtonNode AfricaBtn_4
        {
            get { return _africaBtn_4; }
        }
        public ButtonNode AfricaBtn_2
        {
            get { return _africaBtn_2; }
        }
        public ButtonNode AfricaBtn_0
        {
            get { return _africaBtn_0; }
        }
        public ButtonNode AfricaBtn_6
        {
            get { return _africaBtn_6; }
        }
        public ButtonNode AfricaBtn_5
        {
            get { return _africaBtn_5; }
        }
        public ButtonNode AfricaBtn_3
        {
            get { return _africaBtn_3; }
        }
        public ButtonNode AfricaBtn_1
        {
            get { return _africaBtn_1; }
        }
        public Node Africaprize
        {
            get { return _africaprize; }
        }
        public BitmapTextNode AfricaprizewinText
        {
            get { return _africaprizewinText; }
        }
        /// <summary>
        /// Region node for America's twelve buttons and its prize.
        /// </summary>
        public Node America
        {
            get { return _america; }
        }
        public ButtonNode AmericaBtn_11
        {
            get { return _americaBtn_11; }
        }
        public ButtonNode AmericaBtn_10
        {
            get { return _americaBtn_10; }
        }
        public ButtonNode AmericaBtn_9
        {
            get { return _americaBtn_9; }
        }
        public ButtonNode AmericaBtn_8
        {
            get { return _americaBtn_8; }
        }
        public ButtonNode AmericaBtn_7
        {
            get { return _americaBtn_7; }
        }
        public ButtonNode AmericaBtn_6
        {
            get { return _americaBtn_6; }
        }
        public ButtonNode AmericaBtn_5
        {
            get { return _americaBtn_5; }
        }
        public ButtonNode AmericaBtn_0
        {
            get { return _americaBtn_0; }
        }
        public ButtonNode AmericaBtn_4
        {
            get { return _americaBtn_4; }
        }
        public ButtonNode AmericaBtn_3
        {
            get { return _americaBtn_3; }
        }
        public ButtonNode AmericaBtn_2
        {
            get { return _americaBtn_2; }
        }
        public ButtonNode AmericaBtn_1
        {
            get { return _americaBtn_1; }
        }
        public Node Americaprize
        {
            get { return _americaprize; }
        }
        public BitmapTextNode AmericaprizewinText
        {
            get { return _americaprizewinText; }
        }
        /// <summary>
        /// Each event is an Action with no arguments, so a subscriber can tell which button was
        /// pressed only by which event it subscribed to. None is raised directly by a button; each
        /// goes through the matching protected On...Clicked method, which a subclass can override.
        /// </summary>
        public event Action closeBTNClicked;
        /// <summary>
        /// Raised from OninfoBTNClicked after the click is logged.
        /// </summary>
        public event Action infoBTNClicked;
        /// <summary>
        /// The 44 region events follow the field order region by region, starting with Australia's
        /// six in the order 4, 3, 5, 0, 1, 2.
        /// </summary>
        public event Action AustraliaBtn_4Clicked;
        public event Action AustraliaBtn_3Clicked;
        public event Action AustraliaBtn_5Clicked;
        public event Action AustraliaBtn_0Clicked;
        public event Action AustraliaBtn_1Clicked;
        public event Action AustraliaBtn_2Clicked;
        /// <summary>
        /// Europe's three events, 2 down to 0.
        /// </summary>
        public event Action EuropeBtn_2Clicked;
        public event Action EuropeBtn_1Clicked;
        public event Action EuropeBtn_0Clicked;
        /// <summary>
        /// Asia's fourteen events, in the same mixed order as the Asia fields.
        /// </summary>
        public event Action AsiaBtn_13Clicked;
        public event Action AsiaBtn_12Clicked;
        public event Action AsiaBtn_11Clicked;
        public event Action AsiaBtn_10Clicked;
        public event Action AsiaBtn_5Clicked;
        public event Action AsiaBtn_8Clicked;
        public event Action AsiaBtn_9Clicked;
        public event Action AsiaBtn_7Clicked;
        public event Action AsiaBtn_6Clicked;
        public event Action AsiaBtn_1Clicked;
        public event Action AsiaBtn_4Clicked;
        public event Action AsiaBtn_3Clicked;
        public event Action AsiaBtn_2Clicked;
        public event Action AsiaBtn_0Clicked;
        /// <summary>
        /// Africa's nine events.
        /// </summary>
        public event Action AfricaBtn_8Clicked;
        public event Action AfricaBtn_7Clicked;
        public event Action AfricaBtn_4Clicked;
        public event Action AfricaBtn_2Clicked;
        public event Action AfricaBtn_0Clicked;
        public event Action AfricaBtn_6Clicked;
        public event Action AfricaBtn_5Clicked;
        public event Action AfricaBtn_3Clicked;
        public event Action AfricaBtn_1Clicked;
        /// <summary>
        /// America's twelve events, the last group; the event list ends here with 46 entries.
        /// </summary>
        public event Action AmericaBtn_11Clicked;
        public event Action AmericaBtn_10Clicked;
        public event Action AmericaBtn_9Clicked;
        public event Action AmericaBtn_8Clicked;
        public event Action AmericaBtn_7Clicked;
        public event Action AmericaBtn_6Clicked;
        public event Action AmericaBtn_5Clicked;
        public event Action AmericaBtn_0Clicked;
        public event Action AmericaBtn_4Clicked;
        public event Action AmericaBtn_3Clicked;
        public event Action AmericaBtn_2Clicked;
        public event Action AmericaBtn_1Clicked;
        /// <summary>
        /// Static, so one logger with this class's name serves every instance and subclass.
        /// Lifecycle calls log at Trace; state-machine sends and clicks log at Info.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("FantasticRaceGlobalMapViewBase");

        /// <summary>
        /// Passes root.Game and root.ContentManager to Node, takes root's BoundingRect, adds root
        /// as a child, then finds the named nodes. A null root throws a NullReferenceException from
        /// the base-constructor arguments, before any body statement runs.
        /// </summary>
        public FantasticRaceGlobalMapViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            // Runs last, so a missing node throws ViewVerificationException out of the constructor
            // after root has already been added as a child of the half-built view.
            InitializeComponent(root);
        }

        /// <summary>
        /// Only logs and calls Node's version. No lookup or subscription happens here, because
        /// InitializeComponent already ran in the constructor.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        /// <summary>
        /// Logs and calls Node's version. The click handlers stay attached through
        /// deinitialization; only Dispose removes them.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// Finds 70 nodes, each search starting at a node found before it, so the order matters:
        /// _modes first, _anim_avatar after _youAreHere, _avatarHolder after _anim_avatar, each
        /// prize after its region, each winText after its prize. A null result counts as missing
        /// and throws ViewVerificationException naming the field, which leaves the later fields
        /// null. The 46 Clicked subscriptions run only after every lookup succeeds, so a failed
        /// lookup leaves no handler attached. Each button gets one handler, its own On...Clicked,
        /// and this list must match Dispose's.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;

            _modes = _root.BfSearch<Node>("modes");
            if (_modes == null)
                throw new ViewVerificationException("Can not find field _modes");

            _tutorialHolder = _modes.BfSearch<Node>("tutorialHolder");
            if (_tutorialHolder == null)
                throw new ViewVerificationException("Can not find field _tutorialHolder");

            _closeBTN = _modes.BfSearch<ButtonNode>("closeBTN");
            if (_closeBTN == null)
                throw new ViewVerificationException("Can not find field _closeBTN");

            _infoBTN = _modes.BfSearch<ButtonNode>("infoBTN");
            if (_infoBTN == null)
                throw new ViewVerificationException("Can not find field _infoBTN");

            _youAreHere = _modes.BfSearch<Node>("YouAreHere");
            if (_youAreHere == null)
                throw new ViewVerificationException("Can not find field _youAreHere");

            _anim_avatar = _youAreHere.BfSearch<Node>("anim_avatar");
            if (_anim_avatar == null)
                throw new ViewVerificationException("Can not find field _anim_avatar");

            _avatarHolder = _anim_avatar.BfSearch<Node>("AvatarHolder");
            if (_avatarHolder == null)
                throw new ViewVerificationException("Can not find field _avatarHolder");

            _flag = _modes.BfSearch<Node>("flag");
            if (_flag == null)
                throw new ViewVerificationException("Can not find field _flag");

            _grandPrizePanel = _modes.BfSearch<Node>("grandPrizePanel");
            if (_grandPrizePanel == null)
                throw new ViewVerificationException("Can not find field _grandPrizePanel");

            _flagCollected = _grandPrizePanel.BfSearch<Node>("flagCollected");
            if (_flagCollected == null)
                throw new ViewVerificationException("Can not find field _flagCollected");

            _grandPrizePanelwinText = _grandPrizePanel.BfSearch<BitmapTextNode>("winText");
            if (_grandPrizePanelwinText == null)
                throw new ViewVerificationException("Can not find field _grandPrizePanelwinText");

            _australia = _modes.BfSearch<Node>("Australia");
            if (_australia == null)
                throw new ViewVerificationException("Can not find field _australia");

            _australiaBtn_4 = _australia.BfSearch<ButtonNode>("AustraliaBtn_4");
            if (_australiaBtn_4 == null)
                throw new ViewVerificationException("Can not find field _australiaBtn_4");

            _australiaBtn_3 = _australia.BfSearch<ButtonNode>("AustraliaBtn_3");
            if (_australiaBtn_3 == null)
                throw new ViewVerificationException("Can not find field _australiaBtn_3");

            _australiaBtn_5 = _australia.BfSearch<ButtonNode>("AustraliaBtn_5");
            if (_australiaBtn_5 == null)
                throw new ViewVerificationException("Can not find field _australiaBtn_5");

            _australiaBtn_0 = _australia.BfSearch<ButtonNode>("AustraliaBtn_0");
            if (_australiaBtn_0 == null)
                throw new ViewVerificationException("Can not find field _australiaBtn_0");

            _australiaBtn_1 = _australia.BfSearch<ButtonNode>("AustraliaBtn_1");
            if (_australiaBtn_1 == null)
                throw new ViewVerificationException("Can not find field _australiaBtn_1");

            _australiaBtn_2 = _australia.BfSearch<ButtonNode>("AustraliaBtn_2");
            if (_australiaBtn_2 == null)
                throw new ViewVerificationException("Can not find field _australiaBtn_2");

            _australiaprize = _australia.BfSearch<Node>("prize");
            if (_australiaprize == null)
                throw new ViewVerificationException("Can not find field _australiaprize");

            _australiaprizewinText = _australiaprize.BfSearch<BitmapTextNode>("winText");
            if (_australiaprizewinText == null)
                throw new ViewVerificationException("Can not find field _australiaprizewinText");

            _europe = _modes.BfSearch<Node>("Europe");
            if (_europe == null)
                throw new ViewVerificationException("Can not find field _europe");

            _europeBtn_2 = _europe.BfSearch<ButtonNode>("EuropeBtn_2");
            if (_europeBtn_2 == null)
                throw new ViewVerificationException("Can not find field _europeBtn_2");

            _europeBtn_1 = _europe.BfSearch<ButtonNode>("EuropeBtn_1");
            if (_europeBtn_1 == null)
                throw new ViewVerificationException("Can not find field _europeBtn_1");

            _europeBtn_0 = _europe.BfSearch<ButtonNode>("EuropeBtn_0");
            if (_europeBtn_0 == null)
                throw new ViewVerificationException("Can not find field _europeBtn_0");

            _europeprize = _europe.BfSearch<Node>("prize");
            if (_europeprize == null)
                throw new ViewVerificationException("Can not find field _europeprize");

            _europeprizewinText = _europeprize.BfSearch<BitmapTextNode>("winText");
            if (_europeprizewinText == null)
                throw new ViewVerificationException("Can not find field _europeprizewinText");

            _asia = _modes.BfSearch<Node>("Asia");
            if (_asia == null)
                throw new ViewVerificationException("Can not find field _asia");

            _asiaBtn_13 = _asia.BfSearch<ButtonNode>("AsiaBtn_13");
            if (_asiaBtn_13 == null)
                throw new ViewVerificationException("Can not find field _asiaBtn_13");

            _asiaBtn_12 = _asia.BfSearch<ButtonNode>("AsiaBtn_12");
            if (_asiaBtn_12 == null)
                throw new ViewVerificationException("Can not find field _asiaBtn_12");

            _asiaBtn_11 = _asia.BfSearch<ButtonNode>("AsiaBtn_11");
            if (_asiaBtn_11 == null)
                throw new ViewVerificationException("Can not find field _asiaBtn_11");

            _asiaBtn_10 = _asia.BfSearch<ButtonNode>("AsiaBtn_10");
            if (_asiaBtn_10 == null)
                throw new ViewVerificationException("Can not find field _asiaBtn_10");

            _asiaBtn_5 = _asia.BfSearch<ButtonNode>("AsiaBtn_5");
            if (_asiaBtn_5 == null)
                throw new ViewVerificationException("Can not find field _asiaBtn_5");

            _asiaBtn_8 = _asia.BfSearch<ButtonNode>("AsiaBtn_8");
            if (_asiaBtn_8 == null)
                throw new ViewVerificationException("Can not find field _asiaBtn_8");

            _asiaBtn_9 = _asia.BfSearch<ButtonNode>("AsiaBtn_9");
            if (_asiaBtn_9 == null)
                throw new ViewVerificationException("Can not find field _asiaBtn_9");

            _asiaBtn_7 = _asia.BfSearch<ButtonNode>("AsiaBtn_7");
            if (_asiaBtn_7 == null)
                throw new ViewVerificationException("Can not find field _asiaBtn_7");

            _asiaBtn_6 = _asia.BfSearch<ButtonNode>("AsiaBtn_6");
            if (_asiaBtn_6 == null)
                throw new ViewVerificationException("Can not find field _asiaBtn_6");

            _asiaBtn_1 = _asia.BfSearch<ButtonNode>("AsiaBtn_1");
            if (_asiaBtn_1 == null)
                throw new ViewVerificationException("Can not find field _asiaBtn_1");

            _asiaBtn_4 = _asia.BfSearch<ButtonNode>("AsiaBtn_4");
            if (_asiaBtn_4 == null)
                throw new ViewVerificationException("Can not find field _asiaBtn_4");

            _asiaBtn_3 = _asia.BfSearch<ButtonNode>("AsiaBtn_3");
            if (_asiaBtn_3 == null)
                throw new ViewVerificationException("Can not find field _asiaBtn_3");

            _asiaBtn_2 = _asia.BfSearch<ButtonNode>("AsiaBtn_2");
            if (_asiaBtn_2 == null)
                throw new ViewVerificationException("Can not find field _asiaBtn_2");

            _asiaBtn_0 = _asia.BfSearch<ButtonNode>("AsiaBtn_0");
            if (_asiaBtn_0 == null)
                throw new ViewVerificationException("Can not find field _asiaBtn_0");

            _asiaprize = _asia.BfSearch<Node>("prize");
            if (_asiaprize == null)
                throw new ViewVerificationException("Can not find field _asiaprize");

            _asiaprizewinText = _asiaprize.BfSearch<BitmapTextNode>("winText");
            if (_asiaprizewinText == null)
                throw new ViewVerificationException("Can not find field _asiaprizewinText");

            _africa = _modes.BfSearch<Node>("Africa");
            if (_africa == null)
                throw new ViewVerificationException("Can not find field _africa");

            _africaBtn_8 = _africa.BfSearch<ButtonNode>("AfricaBtn_8");
            if (_africaBtn_8 == null)
                throw new ViewVerificationException("Can not find field _africaBtn_8");

            _africaBtn_7 = _africa.BfSearch<ButtonNode>("AfricaBtn_7");
            if (_africaBtn_7 == null)
                throw new ViewVerificationException("Can not find field _africaBtn_7");

            _africaBtn_4 = _africa.BfSearch<ButtonNode>("AfricaBtn_4");
            if (_africaBtn_4 == null)
                throw new ViewVerificationException("Can not find field _africaBtn_4");

            _africaBtn_2 = _africa.BfSearch<ButtonNode>("AfricaBtn_2");
            if (_africaBtn_2 == null)
                throw new ViewVerificationException("Can not find field _africaBtn_2");

            _africaBtn_0 = _africa.BfSearch<ButtonNode>("AfricaBtn_0");
            if (_africaBtn_0 == null)
                throw new ViewVerificationException("Can not find field _africaBtn_0");

            _africaBtn_6 = _africa.BfSearch<ButtonNode>("AfricaBtn_6");
            if (_africaBtn_6 == null)
                throw new ViewVerificationException("Can not find field _africaBtn_6");

            _africaBtn_5 = _africa.BfSearch<ButtonNode>("AfricaBtn_5");
            if (_africaBtn_5 == null)
                throw new ViewVerificationException("Can not find field _africaBtn_5");

            _africaBtn_3 = _africa.BfSearch<ButtonNode>("AfricaBtn_3");
            if (_africaBtn_3 == null)
                throw new ViewVerificationException("Can not find field _africaBtn_3");

            _africaBtn_1 = _africa.BfSearch<ButtonNode>("AfricaBtn_1");
            if (_africaBtn_1 == null)
                throw new ViewVerificationException("Can not find field _africaBtn_1");

            _africaprize = _africa.BfSearch<Node>("prize");
            if (_africaprize == null)
                throw new ViewVerificationException("Can not find field _africaprize");

            _africaprizewinText = _africaprize.BfSearch<BitmapTextNode>("winText");
            if (_africaprizewinText == null)
                throw new ViewVerificationException("Can not find field _africaprizewinText");

            _america = _modes.BfSearch<Node>("America");
            if (_america == null)
                throw new ViewVerificationException("Can not find field _america");

            _americaBtn_11 = _america.BfSearch<ButtonNode>("AmericaBtn_11");
            if (_americaBtn_11 == null)
                throw new ViewVerificationException("Can not find field _americaBtn_11");

            _americaBtn_10 = _america.BfSearch<ButtonNode>("AmericaBtn_10");
            if (_americaBtn_10 == null)
                throw new ViewVerificationException("Can not find field _americaBtn_10");

            _americaBtn_9 = _america.BfSearch<ButtonNode>("AmericaBtn_9");
            if (_americaBtn_9 == null)
                throw new ViewVerificationException("Can not find field _americaBtn_9");

            _americaBtn_8 = _america.BfSearch<ButtonNode>("AmericaBtn_8");
            if (_americaBtn_8 == null)
                throw new ViewVerificationException("Can not find field _americaBtn_8");

            _americaBtn_7 = _america.BfSearch<ButtonNode>("AmericaBtn_7");
            if (_americaBtn_7 == null)
                throw new ViewVerificationException("Can not find field _americaBtn_7");

            _americaBtn_6 = _america.BfSearch<ButtonNode>("AmericaBtn_6");
            if (_americaBtn_6 == null)
                throw new ViewVerificationException("Can not find field _americaBtn_6");

            _americaBtn_5 = _america.BfSearch<ButtonNode>("AmericaBtn_5");
            if (_americaBtn_5 == null)
                throw new ViewVerificationException("Can not find field _americaBtn_5");

            _americaBtn_0 = _america.BfSearch<ButtonNode>("AmericaBtn_0");
            if (_americaBtn_0 == null)
                throw new ViewVerificationException("Can not find field _americaBtn_0");

            _americaBtn_4 = _america.BfSearch<ButtonNode>("AmericaBtn_4");
            if (_americaBtn_4 == null)
                throw new ViewVerificationException("Can not find field _americaBtn_4");

            _americaBtn_3 = _america.BfSearch<ButtonNode>("AmericaBtn_3");
            if (_americaBtn_3 == null)
                throw new ViewVerificationException("Can not find field _americaBtn_3");

            _americaBtn_2 = _america.BfSearch<ButtonNode>("AmericaBtn_2");
            if (_americaBtn_2 == null)
                throw new ViewVerificationException("Can not find field _americaBtn_2");

            _americaBtn_1 = _america.BfSearch<ButtonNode>("AmericaBtn_1");
            if (_americaBtn_1 == null)
                throw new ViewVerificationException("Can not find field _americaBtn_1");

            _americaprize = _america.BfSearch<Node>("prize");
            if (_americaprize == null)
                throw new ViewVerificationException("Can not find field _americaprize");

            _americaprizewinText = _americaprize.BfSearch<BitmapTextNode>("winText");
            if (_americaprizewinText == null)
                throw new ViewVerificationException("Can not find field _americaprizewinText");

            _closeBTN.Clicked += OncloseBTNClicked;
            _infoBTN.Clicked += OninfoBTNClicked;
            _australiaBtn_4.Clicked += OnAustraliaBtn_4Clicked;
            _australiaBtn_3.Clicked += OnAustraliaBtn_3Clicked;
            _australiaBtn_5.Clicked += OnAustraliaBtn_5Clicked;
            _australiaBtn_0.Clicked += OnAustraliaBtn_0Clicked;
            _australiaBtn_1.Clicked += OnAustraliaBtn_1Clicked;
            _australiaBtn_2.Clicked += OnAustraliaBtn_2Clicked;
            _europeBtn_2.Clicked += OnEuropeBtn_2Clicked;
            _europeBtn_1.Clicked += OnEuropeBtn_1Clicked;
            _europeBtn_0.Clicked += OnEuropeBtn_0Clicked;
            _asiaBtn_13.Clicked += OnAsiaBtn_13Clicked;
            _asiaBtn_12.Clicked += OnAsiaBtn_12Clicked;
            _asiaBtn_11.Clicked += OnAsiaBtn_11Clicked;
            _asiaBtn_10.Clicked += OnAsiaBtn_10Clicked;
            _asiaBtn_5.Clicked += OnAsiaBtn_5Clicked;
            _asiaBtn_8.Clicked += OnAsiaBtn_8Clicked;
            _asiaBtn_9.Clicked += OnAsiaBtn_9Clicked;
            _asiaBtn_7.Clicked += OnAsiaBtn_7Clicked;
            _asiaBtn_6.Clicked += OnAsiaBtn_6Clicked;
            _asiaBtn_1.Clicked += OnAsiaBtn_1Clicked;
            _asiaBtn_4.Clicked += OnAsiaBtn_4Clicked;
            _asiaBtn_3.Clicked += OnAsiaBtn_3Clicked;
            _asiaBtn_2.Clicked += OnAsiaBtn_2Clicked;
            _asiaBtn_0.Clicked += OnAsiaBtn_0Clicked;
            _africaBtn_8.Clicked += OnAfricaBtn_8Clicked;
            _africaBtn_7.Clicked += OnAfricaBtn_7Clicked;
            _africaBtn_4.Clicked += OnAfricaBtn_4Clicked;
            _africaBtn_2.Clicked += OnAfricaBtn_2Clicked;
            _africaBtn_0.Clicked += OnAfricaBtn_0Clicked;
            _africaBtn_6.Clicked += OnAfricaBtn_6Clicked;
            _africaBtn_5.Clicked += OnAfricaBtn_5Clicked;
            _africaBtn_3.Clicked += OnAfricaBtn_3Clicked;
            _africaBtn_1.Clicked += OnAfricaBtn_1Clicked;
            _americaBtn_11.Clicked += OnAmericaBtn_11Clicked;
            _americaBtn_10.Clicked += OnAmericaBtn_10Clicked;
            _americaBtn_9.Clicked += OnAmericaBtn_9Clicked;
            _americaBtn_8.Clicked += OnAmericaBtn_8Clicked;
            _americaBtn_7.Clicked += OnAmericaBtn_7Clicked;
            _americaBtn_6.Clicked += OnAmericaBtn_6Clicked;
            _americaBtn_5.Clicked += OnAmericaBtn_5Clicked;
            _americaBtn_0.Clicked += OnAmericaBtn_0Clicked;
            _americaBtn_4.Clicked += OnAmericaBtn_4Clicked;
            _americaBtn_3.Clicked += OnAmericaBtn_3Clicked;
            _americaBtn_2.Clicked += OnAmericaBtn_2Clicked;
            _americaBtn_1.Clicked += OnAmericaBtn_1Clicked;
        }

        /// <summary>
        /// Pattern shared by every state-machine method below. The plain version logs at Info and
        /// passes a lambda to ContextMarshaller.MarshalAsync with this view's Game. The lambda
        /// captures this and reads _modes when it runs, not when it is created, and it builds a new
        /// ParamEvent&lt;string&gt; each time. The method returns void and ignores any result of
        /// MarshalAsync, so the caller gets no signal of when the event was handled.
        /// </summary>
        public void modes_hide()
        {
            Log.Info("Sending event modes hide");
            // The literal is the only link to the node's state machine. Renaming the method
            // changes nothing there, while changing the string changes which event is sent.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        /// <summary>
        /// The _Sync variant. When marshal is true (the default), it logs and uses
        /// ContextMarshaller.Marshal instead of MarshalAsync. When marshal is false, it calls
        /// SendEvent directly on the calling thread and the marshaller is not involved at all.
        /// </summary>
        public void modes_hide_Sync(bool marshal = true)
        {
            // Because marshal defaults to true, calling modes_hide_Sync() with no argument differs
            // from modes_hide() only in calling Marshal instead of MarshalAsync.
            if (marshal)
            {
                Log.Info("Sending event modes hide");
                Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                // This branch has no Log.Info call, so a direct send leaves no line in the log.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// Counterpart of modes_hide, with the same node and dispatch and the literal show. Nothing
        /// here tracks whether the node is currently shown, so repeated calls send repeated events.
        /// </summary>
        public void modes_show()
        {
            Log.Info("Sending event modes show");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }

        /// <summary>
        /// Follows the same marshal switch as modes_hide_Sync.
        /// </summary>
        public void modes_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event modes show");
                Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }

        /// <summary>
        /// The six YouAreHere_* methods target _youAreHere, with one event per region name plus
        /// nowhere. They do not send the region nodes' own YouAreHere event; the
        /// &lt;Region&gt;_YouAreHere methods do that separately.
        /// </summary>
        public void YouAreHere_America()
        {
            Log.Info("Sending event YouAreHere America");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _youAreHere.StateMachine.SendEvent(new ParamEvent<string>("America")));
        }

        /// <summary>
        /// Only the target node and the America literal differ from the other _Sync methods. With
        /// marshal false, _youAreHere must already be assigned, or the direct call throws at once
        /// instead of inside the lambda.
        /// </summary>
        public void YouAreHere_America_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event YouAreHere America");
                Pulse.ContextMarshaller.Marshal(Game, () => _youAreHere.StateMachine.SendEvent(new ParamEvent<string>("America")));
            }
            else
            {
                _youAreHere.StateMachine.SendEvent(new ParamEvent<string>("America"));
            }
        }

        /// <summary>
        /// Sends Europe to _youAreHere; the literal is the region name exactly as used in the node
        /// and field names.
        /// </summary>
        public void YouAreHere_Europe()
        {
            Log.Info("Sending event YouAreHere Europe");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _youAreHere.StateMachine.SendEvent(new ParamEvent<string>("Europe")));
        }

        /// <summary>
        /// Direct or marshalled send of Europe, chosen by marshal.
        /// </summary>
        public void YouAreHere_Europe_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event YouAreHere Europe");
                Pulse.ContextMarshaller.Marshal(Game, () => _youAreHere.StateMachine.SendEvent(new ParamEvent<string>("Europe")));
            }
            else
            {
                _youAreHere.StateMachine.SendEvent(new ParamEvent<string>("Europe"));
            }
        }

        /// <summary>
        /// Sends Asia to _youAreHere.
        /// </summary>
        public void YouAreHere_Asia()
        {
            Log.Info("Sending event YouAreHere Asia");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _youAreHere.StateMachine.SendEvent(new ParamEvent<string>("Asia")));
        }

        /// <summary>
        /// Synchronous form of YouAreHere_Asia.
        /// </summary>
        public void YouAreHere_Asia_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event YouAreHere Asia");
                Pulse.ContextMarshaller.Marshal(Game, () => _youAreHere.StateMachine.SendEvent(new ParamEvent<string>("Asia")));
            }
            else
            {
                _youAreHere.StateMachine.SendEvent(new ParamEvent<string>("Asia"));
            }
        }

        /// <summary>
        /// Sends Africa to _youAreHere.
        /// </summary>
        public void YouAreHere_Africa()
        {
            Log.Info("Sending event YouAreHere Africa");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _youAreHere.StateMachine.SendEvent(new ParamEvent<string>("Africa")));
        }

        /// <summary>
        /// Synchronous form of YouAreHere_Africa.
        /// </summary>
        public void YouAreHere_Africa_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event YouAreHere Africa");
                Pulse.ContextMarshaller.Marshal(Game, () => _youAreHere.StateMachine.SendEvent(new ParamEvent<string>("Africa")));
            }
            else
            {
                _youAreHere.StateMachine.SendEvent(new ParamEvent<string>("Africa"));
            }
        }

        /// <summary>
        /// Sends Australia to _youAreHere. It is declared after Africa, although Australia comes
        /// first among the region fields.
        /// </summary>
        public void YouAreHere_Australia()
        {
            Log.Info("Sending event YouAreHere Australia");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _youAreHere.StateMachine.SendEvent(new ParamEvent<string>("Australia")));
        }

        /// <summary>
        /// Synchronous form of YouAreHere_Australia.
        /// </summary>
        public void YouAreHere_Australia_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event YouAreHere Australia");
                Pulse.ContextMarshaller.Marshal(Game, () => _youAreHere.StateMachine.SendEvent(new ParamEvent<string>("Australia")));
            }
            else
            {
                _youAreHere.StateMachine.SendEvent(new ParamEvent<string>("Australia"));
            }
        }

        /// <summary>
        /// nowhere is the only YouAreHere event that names no region.
        /// </summary>
        public void YouAreHere_nowhere()
        {
            Log.Info("Sending event YouAreHere nowhere");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _youAreHere.StateMachine.SendEvent(new ParamEvent<string>("nowhere")));
        }

        /// <summary>
        /// Synchronous form of YouAreHere_nowhere; with marshal false, no log line is written.
        /// </summary>
        public void YouAreHere_nowhere_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event YouAreHere nowhere");
                Pulse.ContextMarshaller.Marshal(Game, () => _youAreHere.StateMachine.SendEvent(new ParamEvent<string>("nowhere")));
            }
            else
            {
                _youAreHere.StateMachine.SendEvent(new ParamEvent<string>("nowhere"));
            }
        }

        /// <summary>
        /// Targets _anim_avatar, the middle node of the avatar chain. stat and idle_anim are the
        /// only two events any method here sends to it.
        /// </summary>
        public void anim_avatar_stat()
        {
            Log.Info("Sending event anim_avatar stat");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _anim_avatar.StateMachine.SendEvent(new ParamEvent<string>("stat")));
        }

        /// <summary>
        /// Synchronous form of anim_avatar_stat.
        /// </summary>
        public void anim_avatar_stat_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event anim_avatar stat");
                Pulse.ContextMarshaller.Marshal(Game, () => _anim_avatar.StateMachine.SendEvent(new ParamEvent<string>("stat")));
            }
            else
            {
                _anim_avatar.StateMachine.SendEvent(new ParamEvent<string>("stat"));
            }
        }

        /// <summary>
        /// Literal idle_anim, with an underscore, unlike most event names in this class, which use
        /// camel case.
        /// </summary>
        public void anim_avatar_idle_anim()
        {
            Log.Info("Sending event anim_avatar idle_anim");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _anim_avatar.StateMachine.SendEvent(new ParamEvent<string>("idle_anim")));
        }

        /// <summary>
        /// Synchronous form of anim_avatar_idle_anim.
        /// </summary>
        public void anim_avatar_idle_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event anim_avatar idle_anim");
                Pulse.ContextMarshaller.Marshal(Game, () => _anim_avatar.StateMachine.SendEvent(new ParamEvent<string>("idle_anim")));
            }
            else
            {
                _anim_avatar.StateMachine.SendEvent(new ParamEvent<string>("idle_anim"));
            }
        }

        /// <summary>
        /// Every flag_* method targets the one _flag node. The per-region events carry the region
        /// name as a suffix, so all five regions share a single state machine and are told apart
        /// only by the literal. Australia's five come first: showFlag, here, nohere, CompletedFlag,
        /// noFlag.
        /// </summary>
        public void flag_showFlagAustralia()
        {
            Log.Info("Sending event flag showFlagAustralia");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _flag.StateMachine.SendEvent(new ParamEvent<string>("showFlagAustralia")));
        }

        /// <summary>
        /// Synchronous form of flag_showFlagAustralia.
        /// </summary>
        public void flag_showFlagAustralia_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event flag showFlagAustralia");
                Pulse.ContextMarshaller.Marshal(Game, () => _flag.StateMachine.SendEvent(new ParamEvent<string>("showFlagAustralia")));
            }
            else
            {
                _flag.StateMachine.SendEvent(new ParamEvent<string>("showFlagAustralia"));
            }
        }

        /// <summary>
        /// Paired by name with nohereAustralia; nothing in this class requires one to be sent
        /// before the other.
        /// </summary>
        public void flag_hereAustralia()
        {
            Log.Info("Sending event flag hereAustralia");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _flag.StateMachine.SendEvent(new ParamEvent<string>("hereAustralia")));
        }

        /// <summary>
        /// Synchronous form of flag_hereAustralia.
        /// </summary>
        public void flag_hereAustralia_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event flag hereAustralia");
                Pulse.ContextMarshaller.Marshal(Game, () => _flag.StateMachine.SendEvent(new ParamEvent<string>("hereAustralia")));
            }
            else
            {
                _flag.StateMachine.SendEvent(new ParamEvent<string>("hereAustralia"));
            }
        }

        /// <summary>
        /// The literal starts nohere, lower case and one word, the opposite of hereAustralia.
        /// </summary>
        public void flag_nohereAustralia()
        {
            Log.Info("Sending event flag nohereAustralia");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _flag.StateMachine.SendEvent(new ParamEvent<string>("nohereAustralia")));
        }

        /// <summary>
        /// Synchronous form of flag_nohereAustralia.
        /// </summary>
        public void flag_nohereAustralia_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event flag nohereAustralia");
                Pulse.ContextMarshaller.Marshal(Game, () => _flag.StateMachine.SendEvent(new ParamEvent<string>("nohereAustralia")));
            }
            else
            {
                _flag.StateMachine.SendEvent(new ParamEvent<string>("nohereAustralia"));
            }
        }

        /// <summary>
        /// Goes to _flag and is separate from Australia_Completed, which sends Completed to the
        /// _australia node; a caller wanting both has to call both.
        /// </summary>
        public void flag_CompletedFlagAustralia()
        {
            Log.Info("Sending event flag CompletedFlagAustralia");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _flag.StateMachine.SendEvent(new ParamEvent<string>("CompletedFlagAustralia")));
        }

        /// <summary>
        /// Synchronous form of flag_CompletedFlagAustralia.
        /// </summary>
        public void flag_CompletedFlagAustralia_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event flag CompletedFlagAustralia");
                Pulse.ContextMarshaller.Marshal(Game, () => _flag.StateMachine.SendEvent(new ParamEvent<string>("CompletedFlagAustralia")));
            }
            else
            {
                _flag.StateMachine.SendEvent(new ParamEvent<string>("CompletedFlagAustralia"));
            }
        }

        /// <summary>
        /// Differs from flag_noflag: this literal is noFlagAustralia, with a capital F and a region
        /// suffix, while noflag is all lower case with no region.
        /// </summary>
        public void flag_noFlagAustralia()
        {
            Log.Info("Sending event flag noFlagAustralia");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _flag.StateMachine.SendEvent(new ParamEvent<string>("noFlagAustralia")));
        }

        /// <summary>
        /// Synchronous form of flag_noFlagAustralia.
        /// </summary>
        public void flag_noFlagAustralia_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event flag noFlagAustralia");
                Pulse.ContextMarshaller.Marshal(Game, () => _flag.StateMachine.SendEvent(new ParamEvent<string>("noFlagAustralia")));
            }
            else
            {
                _flag.StateMachine.SendEvent(new ParamEvent<string>("noFlagAustralia"));
            }
        }

        /// <summary>
        /// collectFlag1 to collectFlag5 carry a number instead of a region name. They go to _flag,
        /// not to _flagCollected, whose own numbered events are spelled collected_1 to collected_5.
        /// </summary>
        public void flag_collectFlag1()
        {
            Log.Info("Sending event flag collectFlag1");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _flag.StateMachine.SendEvent(new ParamEvent<string>("collectFlag1")));
        }

        /// <summary>
        /// Synchronous form of flag_collectFlag1.
        /// </summary>
        public void flag_collectFlag1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event flag collectFlag1");
                Pulse.ContextMarshaller.Marshal(Game, () => _flag.StateMachine.SendEvent(new ParamEvent<string>("collectFlag1")));
            }
            else
            {
                _flag.StateMachine.SendEvent(new ParamEvent<string>("collectFlag1"));
            }
        }

        /// <summary>
        /// Second of the numbered flag events; no method takes the number as a parameter, so
        /// callers pick the method by count.
        /// </summary>
        public void flag_collectFlag2()
        {
            Log.Info("Sending event flag collectFlag2");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _flag.StateMachine.SendEvent(new ParamEvent<string>("collectFlag2")));
        }

        /// <summary>
        /// Synchronous form of flag_collectFlag2.
        /// </summary>
        public void flag_collectFlag2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event flag collectFlag2");
                Pulse.ContextMarshaller.Marshal(Game, () => _flag.StateMachine.SendEvent(new ParamEvent<string>("collectFlag2")));
            }
            else
            {
                _flag.StateMachine.SendEvent(new ParamEvent<string>("collectFlag2"));
            }
        }

        /// <summary>
        /// Third numbered flag event, sent to _flag.
        /// </summary>
        public void flag_collectFlag3()
        {
            Log.Info("Sending event flag collectFlag3");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _flag.StateMachine.SendEvent(new ParamEvent<string>("collectFlag3")));
        }

        /// <summary>
        /// Synchronous form of flag_collectFlag3.
        /// </summary>
        public void flag_collectFlag3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event flag collectFlag3");
                Pulse.ContextMarshaller.Marshal(Game, () => _flag.StateMachine.SendEvent(new ParamEvent<string>("collectFlag3")));
            }
            else
            {
                _flag.StateMachine.SendEvent(new ParamEvent<string>("collectFlag3"));
            }
        }

        /// <summary>
        /// Fourth numbered flag event.
        /// </summary>
        public void flag_collectFlag4()
        {
            Log.Info("Sending event flag collectFlag4");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _flag.StateMachine.SendEvent(new ParamEvent<string>("collectFlag4")));
        }

        /// <summary>
        /// Synchronous form of flag_collectFlag4.
        /// </summary>
        public void flag_collectFlag4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event flag collectFlag4");
                Pulse.ContextMarshaller.Marshal(Game, () => _flag.StateMachine.SendEvent(new ParamEvent<string>("collectFlag4")));
            }
            else
            {
                _flag.StateMachine.SendEvent(new ParamEvent<string>("collectFlag4"));
            }
        }

        /// <summary>
        /// collectFlag5 is the highest; there is no collectFlag0, whereas _flagCollected does have
        /// collected_0.
        /// </summary>
        public void flag_collectFlag5()
        {
            Log.Info("Sending event flag collectFlag5");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _flag.StateMachine.SendEvent(new ParamEvent<string>("collectFlag5")));
        }

        /// <summary>
        /// Synchronous form of flag_collectFlag5.
        /// </summary>
        public void flag_collectFlag5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event flag collectFlag5");
                Pulse.ContextMarshaller.Marshal(Game, () => _flag.StateMachine.SendEvent(new ParamEvent<string>("collectFlag5")));
            }
            else
            {
                _flag.StateMachine.SendEvent(new ParamEvent<string>("collectFlag5"));
            }
        }

        /// <summary>
        /// Asia's group of five flag events, the same shape as Australia's with the suffix Asia.
        /// </summary>
        public void flag_showFlagAsia()
        {
            Log.Info("Sending event flag showFlagAsia");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _flag.StateMachine.SendEvent(new ParamEvent<string>("showFlagAsia")));
        }

        /// <summary>
        /// Synchronous form of flag_showFlagAsia.
        /// </summary>
        public void flag_showFlagAsia_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event flag showFlagAsia");
                Pulse.ContextMarshaller.Marshal(Game, () => _flag.StateMachine.SendEvent(new ParamEvent<string>("showFlagAsia")));
            }
            else
            {
                _flag.StateMachine.SendEvent(new ParamEvent<string>("showFlagAsia"));
            }
        }

        /// <summary>
        /// Paired with nohereAsia.
        /// </summary>
        public void flag_hereAsia()
        {
            Log.Info("Sending event flag hereAsia");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _flag.StateMachine.SendEvent(new ParamEvent<string>("hereAsia")));
        }

        /// <summary>
        /// Synchronous form of flag_hereAsia.
        /// </summary>
        public void flag_hereAsia_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event flag hereAsia");
                Pulse.ContextMarshaller.Marshal(Game, () => _flag.StateMachine.SendEvent(new ParamEvent<string>("hereAsia")));
            }
            else
            {
                _flag.StateMachine.SendEvent(new ParamEvent<string>("hereAsia"));
            }
        }

        /// <summary>
        /// Sends nohereAsia to _flag.
        /// </summary>
        public void flag_nohereAsia()
        {
            Log.Info("Sending event flag nohereAsia");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _flag.StateMachine.SendEvent(new ParamEvent<string>("nohereAsia")));
        }

        /// <summary>
        /// Synchronous form of flag_nohereAsia.
        /// </summary>
        public void flag_nohereAsia_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event flag nohereAsia");
                Pulse.ContextMarshaller.Marshal(Game, () => _flag.StateMachine.SendEvent(new ParamEvent<string>("nohereAsia")));
            }
            else
            {
                _flag.StateMachine.SendEvent(new ParamEvent<string>("nohereAsia"));
            }
        }

        /// <summary>
        /// Separate from Asia_Completed, which targets _asia.
        /// </summary>
        public void flag_CompletedFlagAsia()
        {
            Log.Info("Sending event flag CompletedFlagAsia");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _flag.StateMachine.SendEvent(new ParamEvent<string>("CompletedFlagAsia")));
        }

        /// <summary>
        /// Synchronous form of flag_CompletedFlagAsia.
        /// </summary>
        public void flag_CompletedFlagAsia_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event flag CompletedFlagAsia");
                Pulse.ContextMarshaller.Marshal(Game, () => _flag.StateMachine.SendEvent(new ParamEvent<string>("CompletedFlagAsia")));
            }
            else
            {
                _flag.StateMachine.SendEvent(new ParamEvent<string>("CompletedFlagAsia"));
            }
        }

        /// <summary>
        /// Sends noFlagAsia, with a capital F, to _flag.
        /// </summary>
        public void flag_noFlagAsia()
        {
            Log.Info("Sending event flag noFlagAsia");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _flag.StateMachine.SendEvent(new ParamEvent<string>("noFlagAsia")));
        }

        /// <summary>
        /// Synchronous form of flag_noFlagAsia.
        /// </summary>
        public void flag_noFlagAsia_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event flag noFlagAsia");
                Pulse.ContextMarshaller.Marshal(Game, () => _flag.StateMachine.SendEvent(new ParamEvent<string>("noFlagAsia")));
            }
            else
            {
                _flag.StateMachine.SendEvent(new ParamEvent<string>("noFlagAsia"));
            }
        }

        /// <summary>
        /// Africa's five flag events, in the same order as the other regions.
        /// </summary>
        public void flag_showFlagAfrica()
        {
            Log.Info("Sending event flag showFlagAfrica");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _flag.StateMachine.SendEvent(new ParamEvent<string>("showFlagAfrica")));
        }

        /// <summary>
        /// Synchronous form of flag_showFlagAfrica.
        /// </summary>
        public void flag_showFlagAfrica_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event flag showFlagAfrica");
                Pulse.ContextMarshaller.Marshal(Game, () => _flag.StateMachine.SendEvent(new ParamEvent<string>("showFlagAfrica")));
            }
            else
            {
                _flag.StateMachine.SendEvent(new ParamEvent<string>("showFlagAfrica"));
            }
        }

        /// <summary>
        /// Sends hereAfrica to _flag.
        /// </summary>
        public void flag_hereAfrica()
        {
            Log.Info("Sending event flag hereAfrica");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _flag.StateMachine.SendEvent(new ParamEvent<string>("hereAfrica")));
        }

        /// <summary>
        /// Synchronous form of flag_hereAfrica.
        /// </summary>
        public void flag_hereAfrica_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event flag hereAfrica");
                Pulse.ContextMarshaller.Marshal(Game, () => _flag.StateMachine.SendEvent(new ParamEvent<string>("hereAfrica")));
            }
            else
            {
                _flag.StateMachine.SendEvent(new ParamEvent<string>("hereAfrica"));
            }
        }

        /// <summary>
        /// Sends nohereAfrica to _flag.
        /// </summary>
        public void flag_nohereAfrica()
        {
            Log.Info("Sending event flag nohereAfrica");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _flag.StateMachine.SendEvent(new ParamEvent<string>("nohereAfrica")));
        }

        /// <summary>
        /// Synchronous form of flag_nohereAfrica.
        /// </summary>
        public void flag_nohereAfrica_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event flag nohereAfrica");
                Pulse.ContextMarshaller.Marshal(Game, () => _flag.StateMachine.SendEvent(new ParamEvent<string>("nohereAfrica")));
            }
            else
            {
                _flag.StateMachine.SendEvent(new ParamEvent<string>("nohereAfrica"));
            }
        }

        /// <summary>
        /// Separate from Africa_Completed, which targets _africa.
        /// </summary>
        public void flag_CompletedFlagAfrica()
        {
            Log.Info("Sending event flag CompletedFlagAfrica");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _flag.StateMachine.SendEvent(new ParamEvent<string>("CompletedFlagAfrica")));
        }

        /// <summary>
        /// Synchronous form of flag_CompletedFlagAfrica.
        /// </summary>
        public void flag_CompletedFlagAfrica_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event flag CompletedFlagAfrica");
                Pulse.ContextMarshaller.Marshal(Game, () => _flag.StateMachine.SendEvent(new ParamEvent<string>("CompletedFlagAfrica")));
            }
            else
            {
                _flag.StateMachine.SendEvent(new ParamEvent<string>("CompletedFlagAfrica"));
            }
        }

        /// <summary>
        /// Sends noFlagAfrica to _flag.
        /// </summary>
        public void flag_noFlagAfrica()
        {
            Log.Info("Sending event flag noFlagAfrica");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _flag.StateMachine.SendEvent(new ParamEvent<string>("noFlagAfrica")));
        }

        /// <summary>
        /// Synchronous form of flag_noFlagAfrica.
        /// </summary>
        public void flag_noFlagAfrica_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event flag noFlagAfrica");
                Pulse.ContextMarshaller.Marshal(Game, () => _flag.StateMachine.SendEvent(new ParamEvent<string>("noFlagAfrica")));
            }
            else
            {
                _flag.StateMachine.SendEvent(new ParamEvent<string>("noFlagAfrica"));
            }
        }

        /// <summary>
        /// Europe's five flag events. Europe is the fourth region group here, though it is the
        /// second among the region fields.
        /// </summary>
        public void flag_showFlagEurope()
        {
            Log.Info("Sending event flag showFlagEurope");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _flag.StateMachine.SendEvent(new ParamEvent<string>("showFlagEurope")));
        }

        /// <summary>
        /// Synchronous form of flag_showFlagEurope.
        /// </summary>
        public void flag_showFlagEurope_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event flag showFlagEurope");
                Pulse.ContextMarshaller.Marshal(Game, () => _flag.StateMachine.SendEvent(new ParamEvent<string>("showFlagEurope")));
            }
            else
            {
                _flag.StateMachine.SendEvent(new ParamEvent<string>("showFlagEurope"));
            }
        }

        /// <summary>
        /// Sends hereEurope to _flag.
        /// </summary>
        public void flag_hereEurope()
        {
            Log.Info("Sending event flag hereEurope");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _flag.StateMachine.SendEvent(new ParamEvent<string>("hereEurope")));
        }

        /// <summary>
        /// Synchronous form of flag_hereEurope.
        /// </summary>
        public void flag_hereEurope_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event flag hereEurope");
                Pulse.ContextMarshaller.Marshal(Game, () => _flag.StateMachine.SendEvent(new ParamEvent<string>("hereEurope")));
            }
            else
            {
                _flag.StateMachine.SendEvent(new ParamEvent<string>("hereEurope"));
            }
        }

        /// <summary>
        /// Sends nohereEurope to _flag.
        /// </summary>
        public void flag_nohereEurope()
        {
            Log.Info("Sending event flag nohereEurope");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _flag.StateMachine.SendEvent(new ParamEvent<string>("nohereEurope")));
        }

        /// <summary>
        /// Synchronous form of flag_nohereEurope.
        /// </summary>
        public void flag_nohereEurope_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event flag nohereEurope");
                Pulse.ContextMarshaller.Marshal(Game, () => _flag.StateMachine.SendEvent(new ParamEvent<string>("nohereEurope")));
            }
            else
            {
                _flag.StateMachine.SendEvent(new ParamEvent<string>("nohereEurope"));
            }
        }

        /// <summary>
        /// Separate from Europe_Completed, which targets _europe.
        /// </summary>
        public void flag_CompletedFlagEurope()
        {
            Log.Info("Sending event flag CompletedFlagEurope");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _flag.StateMachine.SendEvent(new ParamEvent<string>("CompletedFlagEurope")));
        }

        /// <summary>
        /// Synchronous form of flag_CompletedFlagEurope.
        /// </summary>
        public void flag_CompletedFlagEurope_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event flag CompletedFlagEurope");
                Pulse.ContextMarshaller.Marshal(Game, () => _flag.StateMachine.SendEvent(new ParamEvent<string>("CompletedFlagEurope")));
            }
            else
            {
                _flag.StateMachine.SendEvent(new ParamEvent<string>("CompletedFlagEurope"));
            }
        }

        /// <summary>
        /// Sends noFlagEurope to _flag.
        /// </summary>
        public void flag_noFlagEurope()
        {
            Log.Info("Sending event flag noFlagEurope");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _flag.StateMachine.SendEvent(new ParamEvent<string>("noFlagEurope")));
        }

        /// <summary>
        /// Synchronous form of flag_noFlagEurope.
        /// </summary>
        public void flag_noFlagEurope_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event flag noFlagEurope");
                Pulse.ContextMarshaller.Marshal(Game, () => _flag.StateMachine.SendEvent(new ParamEvent<string>("noFlagEurope")));
            }
            else
            {
                _flag.StateMachine.SendEvent(new ParamEvent<string>("noFlagEurope"));
            }
        }

        /// <summary>
        /// Names no region. It goes to _flag, while _tutorialHolder receives no events from this
        /// class.
        /// </summary>
        public void flag_flagTutorial()
        {
            Log.Info("Sending event flag flagTutorial");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _flag.StateMachine.SendEvent(new ParamEvent<string>("flagTutorial")));
        }

        /// <summary>
        /// Synchronous form of flag_flagTutorial.
        /// </summary>
        public void flag_flagTutorial_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event flag flagTutorial");
                Pulse.ContextMarshaller.Marshal(Game, () => _flag.StateMachine.SendEvent(new ParamEvent<string>("flagTutorial")));
            }
            else
            {
                _flag.StateMachine.SendEvent(new ParamEvent<string>("flagTutorial"));
            }
        }

        /// <summary>
        /// The literal is showflags, with a lower-case f; it differs from the per-region showFlag
        /// events in that letter and in having no suffix.
        /// </summary>
        public void flag_showflags()
        {
            Log.Info("Sending event flag showflags");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _flag.StateMachine.SendEvent(new ParamEvent<string>("showflags")));
        }

        /// <summary>
        /// Synchronous form of flag_showflags.
        /// </summary>
        public void flag_showflags_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event flag showflags");
                Pulse.ContextMarshaller.Marshal(Game, () => _flag.StateMachine.SendEvent(new ParamEvent<string>("showflags")));
            }
            else
            {
                _flag.StateMachine.SendEvent(new ParamEvent<string>("showflags"));
            }
        }

        /// <summary>
        /// Region-free and all lower case, unlike the five noFlag&lt;Region&gt; events.
        /// </summary>
        public void flag_noflag()
        {
            Log.Info("Sending event flag noflag");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _flag.StateMachine.SendEvent(new ParamEvent<string>("noflag")));
        }

        /// <summary>
        /// Synchronous form of flag_noflag.
        /// </summary>
        public void flag_noflag_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event flag noflag");
                Pulse.ContextMarshaller.Marshal(Game, () => _flag.StateMachine.SendEvent(new ParamEvent<string>("noflag")));
            }
            else
            {
                _flag.StateMachine.SendEvent(new ParamEvent<string>("noflag"));
            }
        }

        /// <summary>
        /// America's five flag events, the last region group, placed after the region-free events.
        /// </summary>
        public void flag_showFlagAmerica()
        {
            Log.Info("Sending event flag showFlagAmerica");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _flag.StateMachine.SendEvent(new ParamEvent<string>("showFlagAmerica")));
        }

        /// <summary>
        /// Synchronous form of flag_showFlagAmerica.
        /// </summary>
        public void flag_showFlagAmerica_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event flag showFlagAmerica");
                Pulse.ContextMarshaller.Marshal(Game, () => _flag.StateMachine.SendEvent(new ParamEvent<string>("showFlagAmerica")));
            }
            else
            {
                _flag.StateMachine.SendEvent(new ParamEvent<string>("showFlagAmerica"));
            }
        }

        /// <summary>
        /// Sends hereAmerica to _flag.
        /// </summary>
        public void flag_hereAmerica()
        {
            Log.Info("Sending event flag hereAmerica");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _flag.StateMachine.SendEvent(new ParamEvent<string>("hereAmerica")));
        }

        /// <summary>
        /// Synchronous form of flag_hereAmerica.
        /// </summary>
        public void flag_hereAmerica_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event flag hereAmerica");
                Pulse.ContextMarshaller.Marshal(Game, () => _flag.StateMachine.SendEvent(new ParamEvent<string>("hereAmerica")));
            }
            else
            {
                _flag.StateMachine.SendEvent(new ParamEvent<string>("hereAmerica"));
            }
        }

        /// <summary>
        /// Sends nohereAmerica to _flag.
        /// </summary>
        public void flag_nohereAmerica()
        {
            Log.Info("Sending event flag nohereAmerica");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _flag.StateMachine.SendEvent(new ParamEvent<string>("nohereAmerica")));
        }

        /// <summary>
        /// Synchronous form of flag_nohereAmerica.
        /// </summary>
        public void flag_nohereAmerica_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event flag nohereAmerica");
                Pulse.ContextMarshaller.Marshal(Game, () => _flag.StateMachine.SendEvent(new ParamEvent<string>("nohereAmerica")));
            }
            else
            {
                _flag.StateMachine.SendEvent(new ParamEvent<string>("nohereAmerica"));
            }
        }

        /// <summary>
        /// Separate from America_Completed, which targets _america.
        /// </summary>
        public void flag_CompletedFlagAmerica()
        {
            Log.Info("Sending event flag CompletedFlagAmerica");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _flag.StateMachine.SendEvent(new ParamEvent<string>("CompletedFlagAmerica")));
        }

        /// <summary>
        /// Synchronous form of flag_CompletedFlagAmerica.
        /// </summary>
        public void flag_CompletedFlagAmerica_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event flag CompletedFlagAmerica");
                Pulse.ContextMarshaller.Marshal(Game, () => _flag.StateMachine.SendEvent(new ParamEvent<string>("CompletedFlagAmerica")));
            }
            else
            {
                _flag.StateMachine.SendEvent(new ParamEvent<string>("CompletedFlagAmerica"));
            }
        }

        /// <summary>
        /// Last flag method, sending noFlagAmerica.
        /// </summary>
        public void flag_noFlagAmerica()
        {
            Log.Info("Sending event flag noFlagAmerica");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _flag.StateMachine.SendEvent(new ParamEvent<string>("noFlagAmerica")));
        }

        /// <summary>
        /// Synchronous form of flag_noFlagAmerica.
        /// </summary>
        public void flag_noFlagAmerica_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event flag noFlagAmerica");
                Pulse.ContextMarshaller.Marshal(Game, () => _flag.StateMachine.SendEvent(new ParamEvent<string>("noFlagAmerica")));
            }
            else
            {
                _flag.StateMachine.SendEvent(new ParamEvent<string>("noFlagAmerica"));
            }
        }

        /// <summary>
        /// The four grandPrizePanel_* methods target _grandPrizePanel, the parent of _flagCollected
        /// and _grandPrizePanelwinText. Events for the panel and for _flagCollected are sent
        /// separately, so showing the panel sends nothing to _flagCollected by itself.
        /// </summary>
        public void grandPrizePanel_showPanel()
        {
            Log.Info("Sending event grandPrizePanel showPanel");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _grandPrizePanel.StateMachine.SendEvent(new ParamEvent<string>("showPanel")));
        }

        /// <summary>
        /// Synchronous form of grandPrizePanel_showPanel.
        /// </summary>
        public void grandPrizePanel_showPanel_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event grandPrizePanel showPanel");
                Pulse.ContextMarshaller.Marshal(Game, () => _grandPrizePanel.StateMachine.SendEvent(new ParamEvent<string>("showPanel")));
            }
            else
            {
                _grandPrizePanel.StateMachine.SendEvent(new ParamEvent<string>("showPanel"));
            }
        }

        /// <summary>
        /// Counterpart of showPanel. Nothing here tracks the panel's visibility, so sending
        /// hidePanel twice sends two events.
        /// </summary>
        public void grandPrizePanel_hidePanel()
        {
            Log.Info("Sending event grandPrizePanel hidePanel");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _grandPrizePanel.StateMachine.SendEvent(new ParamEvent<string>("hidePanel")));
        }

        /// <summary>
        /// Synchronous form of grandPrizePanel_hidePanel.
        /// </summary>
        public void grandPrizePanel_hidePanel_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event grandPrizePanel hidePanel");
                Pulse.ContextMarshaller.Marshal(Game, () => _grandPrizePanel.StateMachine.SendEvent(new ParamEvent<string>("hidePanel")));
            }
            else
            {
                _grandPrizePanel.StateMachine.SendEvent(new ParamEvent<string>("hidePanel"));
            }
        }

        /// <summary>
        /// Sends staticPanel, a third panel event beside show and hide.
        /// </summary>
        public void grandPrizePanel_staticPanel()
        {
            Log.Info("Sending event grandPrizePanel staticPanel");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _grandPrizePanel.StateMachine.SendEvent(new ParamEvent<string>("staticPanel")));
        }

        /// <summary>
        /// Synchronous form of grandPrizePanel_staticPanel.
        /// </summary>
        public void grandPrizePanel_staticPanel_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event grandPrizePanel staticPanel");
                Pulse.ContextMarshaller.Marshal(Game, () => _grandPrizePanel.StateMachine.SendEvent(new ParamEvent<string>("staticPanel")));
            }
            else
            {
                _grandPrizePanel.StateMachine.SendEvent(new ParamEvent<string>("staticPanel"));
            }
        }

        /// <summary>
        /// Sends emptyPanel, the last of the four panel events.
        /// </summary>
        public void grandPrizePanel_emptyPanel()
        {
            Log.Info("Sending event grandPrizePanel emptyPanel");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _grandPrizePanel.StateMachine.SendEvent(new ParamEvent<string>("emptyPanel")));
        }

        /// <summary>
        /// Synchronous form of grandPrizePanel_emptyPanel.
        /// </summary>
        public void grandPrizePanel_emptyPanel_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event grandPrizePanel emptyPanel");
                Pulse.ContextMarshaller.Marshal(Game, () => _grandPrizePanel.StateMachine.SendEvent(new ParamEvent<string>("emptyPanel")));
            }
            else
            {
                _grandPrizePanel.StateMachine.SendEvent(new ParamEvent<string>("emptyPanel"));
            }
        }

        /// <summary>
        /// There is one method per number, and none takes the number as a parameter. A caller
        /// holding a count, say 3, has to pick flagCollected_collected_3 itself.
        /// </summary>
        public void flagCollected_collected_1()
        {
            Log.Info("Sending event flagCollected collected_1");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _flagCollected.StateMachine.SendEvent(new ParamEvent<string>("collected_1")));
        }

        /// <summary>
        /// Synchronous form of flagCollected_collected_1.
        /// </summary>
        public void flagCollected_collected_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event flagCollected collected_1");
                Pulse.ContextMarshaller.Marshal(Game, () => _flagCollected.StateMachine.SendEvent(new ParamEvent<string>("collected_1")));
            }
            else
            {
                _flagCollected.StateMachine.SendEvent(new ParamEvent<string>("collected_1"));
            }
        }

        /// <summary>
        /// Sends collected_2 to _flagCollected.
        /// </summary>
        public void flagCollected_collected_2()
        {
            Log.Info("Sending event flagCollected collected_2");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _flagCollected.StateMachine.SendEvent(new ParamEvent<string>("collected_2")));
        }

        /// <summary>
        /// Synchronous form of flagCollected_collected_2.
        /// </summary>
        public void flagCollected_collected_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event flagCollected collected_2");
                Pulse.ContextMarshaller.Marshal(Game, () => _flagCollected.StateMachine.SendEvent(new ParamEvent<string>("collected_2")));
            }
            else
            {
                _flagCollected.StateMachine.SendEvent(new ParamEvent<string>("collected_2"));
            }
        }

        /// <summary>
        /// Sends collected_3 to _flagCollected.
        /// </summary>
        public void flagCollected_collected_3()
        {
            Log.Info("Sending event flagCollected collected_3");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _flagCollected.StateMachine.SendEvent(new ParamEvent<string>("collected_3")));
        }

        /// <summary>
        /// Synchronous form of flagCollected_collected_3.
        /// </summary>
        public void flagCollected_collected_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event flagCollected collected_3");
                Pulse.ContextMarshaller.Marshal(Game, () => _flagCollected.StateMachine.SendEvent(new ParamEvent<string>("collected_3")));
            }
            else
            {
                _flagCollected.StateMachine.SendEvent(new ParamEvent<string>("collected_3"));
            }
        }

        /// <summary>
        /// Sends collected_4 to _flagCollected.
        /// </summary>
        public void flagCollected_collected_4()
        {
            Log.Info("Sending event flagCollected collected_4");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _flagCollected.StateMachine.SendEvent(new ParamEvent<string>("collected_4")));
        }

        /// <summary>
        /// Synchronous form of flagCollected_collected_4.
        /// </summary>
        public void flagCollected_collected_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event flagCollected collected_4");
                Pulse.ContextMarshaller.Marshal(Game, () => _flagCollected.StateMachine.SendEvent(new ParamEvent<string>("collected_4")));
            }
            else
            {
                _flagCollected.StateMachine.SendEvent(new ParamEvent<string>("collected_4"));
            }
        }

        /// <summary>
        /// collected_5 is the highest numbered event sent to this node.
        /// </summary>
        public void flagCollected_collected_5()
        {
            Log.Info("Sending event flagCollected collected_5");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _flagCollected.StateMachine.SendEvent(new ParamEvent<string>("collected_5")));
        }

        /// <summary>
        /// Synchronous form of flagCollected_collected_5.
        /// </summary>
        public void flagCollected_collected_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event flagCollected collected_5");
                Pulse.ContextMarshaller.Marshal(Game, () => _flagCollected.StateMachine.SendEvent(new ParamEvent<string>("collected_5")));
            }
            else
            {
                _flagCollected.StateMachine.SendEvent(new ParamEvent<string>("collected_5"));
            }
        }

        /// <summary>
        /// next is the only _flagCollected event without a number.
        /// </summary>
        public void flagCollected_next()
        {
            Log.Info("Sending event flagCollected next");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _flagCollected.StateMachine.SendEvent(new ParamEvent<string>("next")));
        }

        /// <summary>
        /// Synchronous form of flagCollected_next.
        /// </summary>
        public void flagCollected_next_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event flagCollected next");
                Pulse.ContextMarshaller.Marshal(Game, () => _flagCollected.StateMachine.SendEvent(new ParamEvent<string>("next")));
            }
            else
            {
                _flagCollected.StateMachine.SendEvent(new ParamEvent<string>("next"));
            }
        }

        /// <summary>
        /// The recovery_collected_ series covers 1 to 5 only; collected_0 has no recovery
        /// counterpart.
        /// </summary>
        public void flagCollected_recovery_collected_1()
        {
            Log.Info("Sending event flagCollected recovery_collected_1");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _flagCollected.StateMachine.SendEvent(new ParamEvent<string>("recovery_collected_1")));
        }

        /// <summary>
        /// Synchronous form of flagCollected_recovery_collected_1.
        /// </summary>
        public void flagCollected_recovery_collected_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event flagCollected recovery_collected_1");
                Pulse.ContextMarshaller.Marshal(Game, () => _flagCollected.StateMachine.SendEvent(new ParamEvent<string>("recovery_collected_1")));
            }
            else
            {
                _flagCollected.StateMachine.SendEvent(new ParamEvent<string>("recovery_collected_1"));
            }
        }

        /// <summary>
        /// Sends recovery_collected_2 to _flagCollected.
        /// </summary>
        public void flagCollected_recovery_collected_2()
        {
            Log.Info("Sending event flagCollected recovery_collected_2");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _flagCollected.StateMachine.SendEvent(new ParamEvent<string>("recovery_collected_2")));
        }

        /// <summary>
        /// Synchronous form of flagCollected_recovery_collected_2.
        /// </summary>
        public void flagCollected_recovery_collected_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event flagCollected recovery_collected_2");
                Pulse.ContextMarshaller.Marshal(Game, () => _flagCollected.StateMachine.SendEvent(new ParamEvent<string>("recovery_collected_2")));
            }
            else
            {
                _flagCollected.StateMachine.SendEvent(new ParamEvent<string>("recovery_collected_2"));
            }
        }

        /// <summary>
        /// Sends recovery_collected_3 to _flagCollected.
        /// </summary>
        public void flagCollected_recovery_collected_3()
        {
            Log.Info("Sending event flagCollected recovery_collected_3");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _flagCollected.StateMachine.SendEvent(new ParamEvent<string>("recovery_collected_3")));
        }

        /// <summary>
        /// Synchronous form of flagCollected_recovery_collected_3.
        /// </summary>
        public void flagCollected_recovery_collected_3_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event flagCollected recovery_collected_3");
                Pulse.ContextMarshaller.Marshal(Game, () => _flagCollected.StateMachine.SendEvent(new ParamEvent<string>("recovery_collected_3")));
            }
            else
            {
                _flagCollected.StateMachine.SendEvent(new ParamEvent<string>("recovery_collected_3"));
            }
        }

        /// <summary>
        /// Sends recovery_collected_4 to _flagCollected.
        /// </summary>
        public void flagCollected_recovery_collected_4()
        {
            Log.Info("Sending event flagCollected recovery_collected_4");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _flagCollected.StateMachine.SendEvent(new ParamEvent<string>("recovery_collected_4")));
        }

        /// <summary>
        /// Synchronous form of flagCollected_recovery_collected_4.
        /// </summary>
        public void flagCollected_recovery_collected_4_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event flagCollected recovery_collected_4");
                Pulse.ContextMarshaller.Marshal(Game, () => _flagCollected.StateMachine.SendEvent(new ParamEvent<string>("recovery_collected_4")));
            }
            else
            {
                _flagCollected.StateMachine.SendEvent(new ParamEvent<string>("recovery_collected_4"));
            }
        }

        /// <summary>
        /// Last of the recovery series.
        /// </summary>
        public void flagCollected_recovery_collected_5()
        {
            Log.Info("Sending event flagCollected recovery_collected_5");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _flagCollected.StateMachine.SendEvent(new ParamEvent<string>("recovery_collected_5")));
        }

        /// <summary>
        /// Synchronous form of flagCollected_recovery_collected_5.
        /// </summary>
        public void flagCollected_recovery_collected_5_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event flagCollected recovery_collected_5");
                Pulse.ContextMarshaller.Marshal(Game, () => _flagCollected.StateMachine.SendEvent(new ParamEvent<string>("recovery_collected_5")));
            }
            else
            {
                _flagCollected.StateMachine.SendEvent(new ParamEvent<string>("recovery_collected_5"));
            }
        }

        /// <summary>
        /// Declared after the recovery group but part of the collected_ series, which gives that
        /// series six values, 0 to 5.
        /// </summary>
        public void flagCollected_collected_0()
        {
            Log.Info("Sending event flagCollected collected_0");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _flagCollected.StateMachine.SendEvent(new ParamEvent<string>("collected_0")));
        }

        /// <summary>
        /// Synchronous form of flagCollected_collected_0.
        /// </summary>
        public void flagCollected_collected_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event flagCollected collected_0");
                Pulse.ContextMarshaller.Marshal(Game, () => _flagCollected.StateMachine.SendEvent(new ParamEvent<string>("collected_0")));
            }
            else
            {
                _flagCollected.StateMachine.SendEvent(new ParamEvent<string>("collected_0"));
            }
        }

        /// <summary>
        /// Each region has the same eight methods, sending btnOff, btnOn, prizeOn, prizeOff,
        /// Completed, Uncompleted, YouAreHere and YouNoAreHere to its region node. The literals are
        /// identical across regions and only the target field differs, so copying a method to
        /// another region means changing the field, not the string.
        /// </summary>
        public void Australia_btnOff()
        {
            Log.Info("Sending event Australia btnOff");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _australia.StateMachine.SendEvent(new ParamEvent<string>("btnOff")));
        }

        /// <summary>
        /// Synchronous form of Australia_btnOff.
        /// </summary>
        public void Australia_btnOff_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Australia btnOff");
                Pulse.ContextMarshaller.Marshal(Game, () => _australia.StateMachine.SendEvent(new ParamEvent<string>("btnOff")));
            }
            else
            {
                _australia.StateMachine.SendEvent(new ParamEvent<string>("btnOff"));
            }
        }

        /// <summary>
        /// These events go to the region node, not to its ButtonNodes. As far as this class goes,
        /// the buttons stay subscribed to their Clicked handlers whether btnOn or btnOff was sent
        /// last.
        /// </summary>
        public void Australia_btnOn()
        {
            Log.Info("Sending event Australia btnOn");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _australia.StateMachine.SendEvent(new ParamEvent<string>("btnOn")));
        }

        /// <summary>
        /// Synchronous form of Australia_btnOn.
        /// </summary>
        public void Australia_btnOn_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Australia btnOn");
                Pulse.ContextMarshaller.Marshal(Game, () => _australia.StateMachine.SendEvent(new ParamEvent<string>("btnOn")));
            }
            else
            {
                _australia.StateMachine.SendEvent(new ParamEvent<string>("btnOn"));
            }
        }

        /// <summary>
        /// Sent to _australia rather than _australiaprize; the prize node receives no events from
        /// this class.
        /// </summary>
        public void Australia_prizeOn()
        {
            Log.Info("Sending event Australia prizeOn");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _australia.StateMachine.SendEvent(new ParamEvent<string>("prizeOn")));
        }

        /// <summary>
        /// Synchronous form of Australia_prizeOn.
        /// </summary>
        public void Australia_prizeOn_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Australia prizeOn");
                Pulse.ContextMarshaller.Marshal(Game, () => _australia.StateMachine.SendEvent(new ParamEvent<string>("prizeOn")));
            }
            else
            {
                _australia.StateMachine.SendEvent(new ParamEvent<string>("prizeOn"));
            }
        }

        /// <summary>
        /// Counterpart of prizeOn on the same region node.
        /// </summary>
        public void Australia_prizeOff()
        {
            Log.Info("Sending event Australia prizeOff");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _australia.StateMachine.SendEvent(new ParamEvent<string>("prizeOff")));
        }

        /// <summary>
        /// Synchronous form of Australia_prizeOff.
        /// </summary>
        public void Australia_prizeOff_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Australia prizeOff");
                Pulse.ContextMarshaller.Marshal(Game, () => _australia.StateMachine.SendEvent(new ParamEvent<string>("prizeOff")));
            }
            else
            {
                _australia.StateMachine.SendEvent(new ParamEvent<string>("prizeOff"));
            }
        }

        /// <summary>
        /// Separate from flag_CompletedFlagAustralia, which goes to _flag. The two calls are
        /// independent.
        /// </summary>
        public void Australia_Completed()
        {
            Log.Info("Sending event Australia Completed");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _australia.StateMachine.SendEvent(new ParamEvent<string>("Completed")));
        }

        /// <summary>
        /// Synchronous form of Australia_Completed.
        /// </summary>
        public void Australia_Completed_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Australia Completed");
                Pulse.ContextMarshaller.Marshal(Game, () => _australia.StateMachine.SendEvent(new ParamEvent<string>("Completed")));
            }
            else
            {
                _australia.StateMachine.SendEvent(new ParamEvent<string>("Completed"));
            }
        }

        /// <summary>
        /// Counterpart of Completed on the region node.
        /// </summary>
        public void Australia_Uncompleted()
        {
            Log.Info("Sending event Australia Uncompleted");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _australia.StateMachine.SendEvent(new ParamEvent<string>("Uncompleted")));
        }

        /// <summary>
        /// Synchronous form of Australia_Uncompleted.
        /// </summary>
        public void Australia_Uncompleted_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Australia Uncompleted");
                Pulse.ContextMarshaller.Marshal(Game, () => _australia.StateMachine.SendEvent(new ParamEvent<string>("Uncompleted")));
            }
            else
            {
                _australia.StateMachine.SendEvent(new ParamEvent<string>("Uncompleted"));
            }
        }

        /// <summary>
        /// Sends YouAreHere to the region node, while YouAreHere_Australia sends Australia to
        /// _youAreHere. Neither method calls the other.
        /// </summary>
        public void Australia_YouAreHere()
        {
            Log.Info("Sending event Australia YouAreHere");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _australia.StateMachine.SendEvent(new ParamEvent<string>("YouAreHere")));
        }

        /// <summary>
        /// Synchronous form of Australia_YouAreHere.
        /// </summary>
        public void Australia_YouAreHere_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Australia YouAreHere");
                Pulse.ContextMarshaller.Marshal(Game, () => _australia.StateMachine.SendEvent(new ParamEvent<string>("YouAreHere")));
            }
            else
            {
                _australia.StateMachine.SendEvent(new ParamEvent<string>("YouAreHere"));
            }
        }

        /// <summary>
        /// The literal is YouNoAreHere, spelled as written, and is the counterpart of YouAreHere on
        /// the region node.
        /// </summary>
        public void Australia_YouNoAreHere()
        {
            Log.Info("Sending event Australia YouNoAreHere");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _australia.StateMachine.SendEvent(new ParamEvent<string>("YouNoAreHere")));
        }

        /// <summary>
        /// Synchronous form of Australia_YouNoAreHere.
        /// </summary>
        public void Australia_YouNoAreHere_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Australia YouNoAreHere");
                Pulse.ContextMarshaller.Marshal(Game, () => _australia.StateMachine.SendEvent(new ParamEvent<string>("YouNoAreHere")));
            }
            else
            {
                _australia.StateMachine.SendEvent(new ParamEvent<string>("YouNoAreHere"));
            }
        }

        /// <summary>
        /// Europe's eight region methods, the same literals as Australia's, targeting _europe.
        /// </summary>
        public void Europe_btnOff()
        {
            Log.Info("Sending event Europe btnOff");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _europe.StateMachine.SendEvent(new ParamEvent<string>("btnOff")));
        }

        /// <summary>
        /// Synchronous form of Europe_btnOff.
        /// </summary>
        public void Europe_btnOff_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Europe btnOff");
                Pulse.ContextMarshaller.Marshal(Game, () => _europe.StateMachine.SendEvent(new ParamEvent<string>("btnOff")));
            }
            else
            {
                _europe.StateMachine.SendEvent(new ParamEvent<string>("btnOff"));
            }
        }

        /// <summary>
        /// Sends btnOn to _europe.
        /// </summary>
        public void Europe_btnOn()
        {
            Log.Info("Sending event Europe btnOn");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _europe.StateMachine.SendEvent(new ParamEvent<string>("btnOn")));
        }

        /// <summary>
        /// Synchronous form of Europe_btnOn.
        /// </summary>
        public void Europe_btnOn_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Europe btnOn");
                Pulse.ContextMarshaller.Marshal(Game, () => _europe.StateMachine.SendEvent(new ParamEvent<string>("btnOn")));
            }
            else
            {
                _europe.StateMachine.SendEvent(new ParamEvent<string>("btnOn"));
            }
        }

        /// <summary>
        /// Sends prizeOn to _europe, not to _europeprize.
        /// </summary>
        public void Europe_prizeOn()
        {
            Log.Info("Sending event Europe prizeOn");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _europe.StateMachine.SendEvent(new ParamEvent<string>("prizeOn")));
        }

        /// <summary>
        /// Synchronous form of Europe_prizeOn.
        /// </summary>
        public void Europe_prizeOn_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Europe prizeOn");
                Pulse.ContextMarshaller.Marshal(Game, () => _europe.StateMachine.SendEvent(new ParamEvent<string>("prizeOn")));
            }
            else
            {
                _europe.StateMachine.SendEvent(new ParamEvent<string>("prizeOn"));
            }
        }

        /// <summary>
        /// Sends prizeOff to _europe.
        /// </summary>
        public void Europe_prizeOff()
        {
            Log.Info("Sending event Europe prizeOff");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _europe.StateMachine.SendEvent(new ParamEvent<string>("prizeOff")));
        }

        /// <summary>
        /// Synchronous form of Europe_prizeOff.
        /// </summary>
        public void Europe_prizeOff_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Europe prizeOff");
                Pulse.ContextMarshaller.Marshal(Game, () => _europe.StateMachine.SendEvent(new ParamEvent<string>("prizeOff")));
            }
            else
            {
                _europe.StateMachine.SendEvent(new ParamEvent<string>("prizeOff"));
            }
        }

        /// <summary>
        /// Sends Completed to _europe.
        /// </summary>
        public void Europe_Completed()
        {
            Log.Info("Sending event Europe Completed");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _europe.StateMachine.SendEvent(new ParamEvent<string>("Completed")));
        }

        /// <summary>
        /// Synchronous form of Europe_Completed.
        /// </summary>
        public void Europe_Completed_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Europe Completed");
                Pulse.ContextMarshaller.Marshal(Game, () => _europe.StateMachine.SendEvent(new ParamEvent<string>("Completed")));
            }
            else
            {
                _europe.StateMachine.SendEvent(new ParamEvent<string>("Completed"));
            }
        }

        /// <summary>
        /// Sends Uncompleted to _europe.
        /// </summary>
        public void Europe_Uncompleted()
        {
            Log.Info("Sending event Europe Uncompleted");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _europe.StateMachine.SendEvent(new ParamEvent<string>("Uncompleted")));
        }

        /// <summary>
        /// Synchronous form of Europe_Uncompleted.
        /// </summary>
        public void Europe_Uncompleted_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Europe Uncompleted");
                Pulse.ContextMarshaller.Marshal(Game, () => _europe.StateMachine.SendEvent(new ParamEvent<string>("Uncompleted")));
            }
            else
            {
                _europe.StateMachine.SendEvent(new ParamEvent<string>("Uncompleted"));
            }
        }

        /// <summary>
        /// Sends YouAreHere to _europe.
        /// </summary>
        public void Europe_YouAreHere()
        {
            Log.Info("Sending event Europe YouAreHere");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _europe.StateMachine.SendEvent(new ParamEvent<string>("YouAreHere")));
        }

        /// <summary>
        /// Synchronous form of Europe_YouAreHere.
        /// </summary>
        public void Europe_YouAreHere_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Europe YouAreHere");
                Pulse.ContextMarshaller.Marshal(Game, () => _europe.StateMachine.SendEvent(new ParamEvent<string>("YouAreHere")));
            }
            else
            {
                _europe.StateMachine.SendEvent(new ParamEvent<string>("YouAreHere"));
            }
        }

        /// <summary>
        /// Sends YouNoAreHere to _europe.
        /// </summary>
        public void Europe_YouNoAreHere()
        {
            Log.Info("Sending event Europe YouNoAreHere");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _europe.StateMachine.SendEvent(new ParamEvent<string>("YouNoAreHere")));
        }

        /// <summary>
        /// Synchronous form of Europe_YouNoAreHere.
        /// </summary>
        public void Europe_YouNoAreHere_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Europe YouNoAreHere");
                Pulse.ContextMarshaller.Marshal(Game, () => _europe.StateMachine.SendEvent(new ParamEvent<string>("YouNoAreHere")));
            }
            else
            {
                _europe.StateMachine.SendEvent(new ParamEvent<string>("YouNoAreHere"));
            }
        }

        /// <summary>
        /// Asia's eight region methods, targeting _asia.
        /// </summary>
        public void Asia_btnOff()
        {
            Log.Info("Sending event Asia btnOff");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _asia.StateMachine.SendEvent(new ParamEvent<string>("btnOff")));
        }

        /// <summary>
        /// Synchronous form of Asia_btnOff.
        /// </summary>
        public void Asia_btnOff_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Asia btnOff");
                Pulse.ContextMarshaller.Marshal(Game, () => _asia.StateMachine.SendEvent(new ParamEvent<string>("btnOff")));
            }
            else
            {
                _asia.StateMachine.SendEvent(new ParamEvent<string>("btnOff"));
            }
        }

        /// <summary>
        /// Sends btnOn to _asia.
        /// </summary>
        public void Asia_btnOn()
        {
            Log.Info("Sending event Asia btnOn");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _asia.StateMachine.SendEvent(new ParamEvent<string>("btnOn")));
        }

        /// <summary>
        /// Synchronous form of Asia_btnOn.
        /// </summary>
        public void Asia_btnOn_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Asia btnOn");
                Pulse.ContextMarshaller.Marshal(Game, () => _asia.StateMachine.SendEvent(new ParamEvent<string>("btnOn")));
            }
            else
            {
                _asia.StateMachine.SendEvent(new ParamEvent<string>("btnOn"));
            }
        }

        /// <summary>
        /// Sends prizeOn to _asia.
        /// </summary>
        public void Asia_prizeOn()
        {
            Log.Info("Sending event Asia prizeOn");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _asia.StateMachine.SendEvent(new ParamEvent<string>("prizeOn")));
        }

        /// <summary>
        /// Synchronous form of Asia_prizeOn.
        /// </summary>
        public void Asia_prizeOn_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Asia prizeOn");
                Pulse.ContextMarshaller.Marshal(Game, () => _asia.StateMachine.SendEvent(new ParamEvent<string>("prizeOn")));
            }
            else
            {
                _asia.StateMachine.SendEvent(new ParamEvent<string>("prizeOn"));
            }
        }

        /// <summary>
        /// Sends prizeOff to _asia.
        /// </summary>
        public void Asia_prizeOff()
        {
            Log.Info("Sending event Asia prizeOff");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _asia.StateMachine.SendEvent(new ParamEvent<string>("prizeOff")));
        }

        /// <summary>
        /// Synchronous form of Asia_prizeOff.
        /// </summary>
        public void Asia_prizeOff_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Asia prizeOff");
                Pulse.ContextMarshaller.Marshal(Game, () => _asia.StateMachine.SendEvent(new ParamEvent<string>("prizeOff")));
            }
            else
            {
                _asia.StateMachine.SendEvent(new ParamEvent<string>("prizeOff"));
            }
        }

        /// <summary>
        /// Sends Completed to _asia.
        /// </summary>
        public void Asia_Completed()
        {
            Log.Info("Sending event Asia Completed");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _asia.StateMachine.SendEvent(new ParamEvent<string>("Completed")));
        }

        /// <summary>
        /// Synchronous form of Asia_Completed.
        /// </summary>
        public void Asia_Completed_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Asia Completed");
                Pulse.ContextMarshaller.Marshal(Game, () => _asia.StateMachine.SendEvent(new ParamEvent<string>("Completed")));
            }
            else
            {
                _asia.StateMachine.SendEvent(new ParamEvent<string>("Completed"));
            }
        }

        /// <summary>
        /// Sends Uncompleted to _asia.
        /// </summary>
        public void Asia_Uncompleted()
        {
            Log.Info("Sending event Asia Uncompleted");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _asia.StateMachine.SendEvent(new ParamEvent<string>("Uncompleted")));
        }

        /// <summary>
        /// Synchronous form of Asia_Uncompleted.
        /// </summary>
        public void Asia_Uncompleted_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Asia Uncompleted");
                Pulse.ContextMarshaller.Marshal(Game, () => _asia.StateMachine.SendEvent(new ParamEvent<string>("Uncompleted")));
            }
            else
            {
                _asia.StateMachine.SendEvent(new ParamEvent<string>("Uncompleted"));
            }
        }

        /// <summary>
        /// Sends YouAreHere to _asia.
        /// </summary>
        public void Asia_YouAreHere()
        {
            Log.Info("Sending event Asia YouAreHere");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _asia.StateMachine.SendEvent(new ParamEvent<string>("YouAreHere")));
        }

        /// <summary>
        /// Synchronous form of Asia_YouAreHere.
        /// </summary>
        public void Asia_YouAreHere_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Asia YouAreHere");
                Pulse.ContextMarshaller.Marshal(Game, () => _asia.StateMachine.SendEvent(new ParamEvent<string>("YouAreHere")));
            }
            else
            {
                _asia.StateMachine.SendEvent(new ParamEvent<string>("YouAreHere"));
            }
        }

        /// <summary>
        /// Sends YouNoAreHere to _asia.
        /// </summary>
        public void Asia_YouNoAreHere()
        {
            Log.Info("Sending event Asia YouNoAreHere");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _asia.StateMachine.SendEvent(new ParamEvent<string>("YouNoAreHere")));
        }

        /// <summary>
        /// Synchronous form of Asia_YouNoAreHere.
        /// </summary>
        public void Asia_YouNoAreHere_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Asia YouNoAreHere");
                Pulse.ContextMarshaller.Marshal(Game, () => _asia.StateMachine.SendEvent(new ParamEvent<string>("YouNoAreHere")));
            }
            else
            {
                _asia.StateMachine.SendEvent(new ParamEvent<string>("YouNoAreHere"));
            }
        }

        /// <summary>
        /// Africa's eight region methods, targeting _africa.
        /// </summary>
        public void Africa_btnOff()
        {
            Log.Info("Sending event Africa btnOff");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _africa.StateMachine.SendEvent(new ParamEvent<string>("btnOff")));
        }

        /// <summary>
        /// Synchronous form of Africa_btnOff.
        /// </summary>
        public void Africa_btnOff_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Africa btnOff");
                Pulse.ContextMarshaller.Marshal(Game, () => _africa.StateMachine.SendEvent(new ParamEvent<string>("btnOff")));
            }
            else
            {
                _africa.StateMachine.SendEvent(new ParamEvent<string>("btnOff"));
            }
        }

        /// <summary>
        /// Sends btnOn to _africa.
        /// </summary>
        public void Africa_btnOn()
        {
            Log.Info("Sending event Africa btnOn");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _africa.StateMachine.SendEvent(new ParamEvent<string>("btnOn")));
        }

        /// <summary>
        /// Synchronous form of Africa_btnOn.
        /// </summary>
        public void Africa_btnOn_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Africa btnOn");
                Pulse.ContextMarshaller.Marshal(Game, () => _africa.StateMachine.SendEvent(new ParamEvent<string>("btnOn")));
            }
            else
            {
                _africa.StateMachine.SendEvent(new ParamEvent<string>("btnOn"));
            }
        }

        /// <summary>
        /// Sends prizeOn to _africa.
        /// </summary>
        public void Africa_prizeOn()
        {
            Log.Info("Sending event Africa prizeOn");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _africa.StateMachine.SendEvent(new ParamEvent<string>("prizeOn")));
        }

        /// <summary>
        /// Synchronous form of Africa_prizeOn.
        /// </summary>
        public void Africa_prizeOn_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Africa prizeOn");
                Pulse.ContextMarshaller.Marshal(Game, () => _africa.StateMachine.SendEvent(new ParamEvent<string>("prizeOn")));
            }
            else
            {
                _africa.StateMachine.SendEvent(new ParamEvent<string>("prizeOn"));
            }
        }

        /// <summary>
        /// Sends prizeOff to _africa.
        /// </summary>
        public void Africa_prizeOff()
        {
            Log.Info("Sending event Africa prizeOff");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _africa.StateMachine.SendEvent(new ParamEvent<string>("prizeOff")));
        }

        /// <summary>
        /// Synchronous form of Africa_prizeOff.
        /// </summary>
        public void Africa_prizeOff_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Africa prizeOff");
                Pulse.ContextMarshaller.Marshal(Game, () => _africa.StateMachine.SendEvent(new ParamEvent<string>("prizeOff")));
            }
            else
            {
                _africa.StateMachine.SendEvent(new ParamEvent<string>("prizeOff"));
            }
        }

        /// <summary>
        /// Sends Completed to _africa.
        /// </summary>
        public void Africa_Completed()
        {
            Log.Info("Sending event Africa Completed");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _africa.StateMachine.SendEvent(new ParamEvent<string>("Completed")));
        }

        /// <summary>
        /// Synchronous form of Africa_Completed.
        /// </summary>
        public void Africa_Completed_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Africa Completed");
                Pulse.ContextMarshaller.Marshal(Game, () => _africa.StateMachine.SendEvent(new ParamEvent<string>("Completed")));
            }
            else
            {
                _africa.StateMachine.SendEvent(new ParamEvent<string>("Completed"));
            }
        }

        /// <summary>
        /// Sends Uncompleted to _africa.
        /// </summary>
        public void Africa_Uncompleted()
        {
            Log.Info("Sending event Africa Uncompleted");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _africa.StateMachine.SendEvent(new ParamEvent<string>("Uncompleted")));
        }

        /// <summary>
        /// Synchronous form of Africa_Uncompleted.
        /// </summary>
        public void Africa_Uncompleted_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Africa Uncompleted");
                Pulse.ContextMarshaller.Marshal(Game, () => _africa.StateMachine.SendEvent(new ParamEvent<string>("Uncompleted")));
            }
            else
            {
                _africa.StateMachine.SendEvent(new ParamEvent<string>("Uncompleted"));
            }
        }

        /// <summary>
        /// Sends YouAreHere to _africa.
        /// </summary>
        public void Africa_YouAreHere()
        {
            Log.Info("Sending event Africa YouAreHere");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _africa.StateMachine.SendEvent(new ParamEvent<string>("YouAreHere")));
        }

        /// <summary>
        /// Synchronous form of Africa_YouAreHere.
        /// </summary>
        public void Africa_YouAreHere_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Africa YouAreHere");
                Pulse.ContextMarshaller.Marshal(Game, () => _africa.StateMachine.SendEvent(new ParamEvent<string>("YouAreHere")));
            }
            else
            {
                _africa.StateMachine.SendEvent(new ParamEvent<string>("YouAreHere"));
            }
        }

        /// <summary>
        /// Sends YouNoAreHere to _africa.
        /// </summary>
        public void Africa_YouNoAreHere()
        {
            Log.Info("Sending event Africa YouNoAreHere");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _africa.StateMachine.SendEvent(new ParamEvent<string>("YouNoAreHere")));
        }

        /// <summary>
        /// Synchronous form of Africa_YouNoAreHere.
        /// </summary>
        public void Africa_YouNoAreHere_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Africa YouNoAreHere");
                Pulse.ContextMarshaller.Marshal(Game, () => _africa.StateMachine.SendEvent(new ParamEvent<string>("YouNoAreHere")));
            }
            else
            {
                _africa.StateMachine.SendEvent(new ParamEvent<string>("YouNoAreHere"));
            }
        }

        /// <summary>
        /// America's eight region methods, the last state-machine group, targeting _america.
        /// </summary>
        public void America_btnOff()
        {
            Log.Info("Sending event America btnOff");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _america.StateMachine.SendEvent(new ParamEvent<string>("btnOff")));
        }

        /// <summary>
        /// Synchronous form of America_btnOff.
        /// </summary>
        public void America_btnOff_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event America btnOff");
                Pulse.ContextMarshaller.Marshal(Game, () => _america.StateMachine.SendEvent(new ParamEvent<string>("btnOff")));
            }
            else
            {
                _america.StateMachine.SendEvent(new ParamEvent<string>("btnOff"));
            }
        }

        /// <summary>
        /// Sends btnOn to _america.
        /// </summary>
        public void America_btnOn()
        {
            Log.Info("Sending event America btnOn");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _america.StateMachine.SendEvent(new ParamEvent<string>("btnOn")));
        }

        /// <summary>
        /// Synchronous form of America_btnOn.
        /// </summary>
        public void America_btnOn_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event America btnOn");
                Pulse.ContextMarshaller.Marshal(Game, () => _america.StateMachine.SendEvent(new ParamEvent<string>("btnOn")));
            }
            else
            {
                _america.StateMachine.SendEvent(new ParamEvent<string>("btnOn"));
            }
        }

        /// <summary>
        /// Sends prizeOn to _america.
        /// </summary>
        public void America_prizeOn()
        {
            Log.Info("Sending event America prizeOn");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _america.StateMachine.SendEvent(new ParamEvent<string>("prizeOn")));
        }

        /// <summary>
        /// Synchronous form of America_prizeOn.
        /// </summary>
        public void America_prizeOn_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event America prizeOn");
                Pulse.ContextMarshaller.Marshal(Game, () => _america.StateMachine.SendEvent(new ParamEvent<string>("prizeOn")));
            }
            else
            {
                _america.StateMachine.SendEvent(new ParamEvent<string>("prizeOn"));
            }
        }

        /// <summary>
        /// Sends prizeOff to _america.
        /// </summary>
        public void America_prizeOff()
        {
            Log.Info("Sending event America prizeOff");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _america.StateMachine.SendEvent(new ParamEvent<string>("prizeOff")));
        }

        /// <summary>
        /// Synchronous form of America_prizeOff.
        /// </summary>
        public void America_prizeOff_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event America prizeOff");
                Pulse.ContextMarshaller.Marshal(Game, () => _america.StateMachine.SendEvent(new ParamEvent<string>("prizeOff")));
            }
            else
            {
                _america.StateMachine.SendEvent(new ParamEvent<string>("prizeOff"));
            }
        }

        /// <summary>
        /// Sends Completed to _america.
        /// </summary>
        public void America_Completed()
        {
            Log.Info("Sending event America Completed");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _america.StateMachine.SendEvent(new ParamEvent<string>("Completed")));
        }

        /// <summary>
        /// Synchronous form of America_Completed.
        /// </summary>
        public void America_Completed_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event America Completed");
                Pulse.ContextMarshaller.Marshal(Game, () => _america.StateMachine.SendEvent(new ParamEvent<string>("Completed")));
            }
            else
            {
                _america.StateMachine.SendEvent(new ParamEvent<string>("Completed"));
            }
        }

        /// <summary>
        /// Sends Uncompleted to _america.
        /// </summary>
        public void America_Uncompleted()
        {
            Log.Info("Sending event America Uncompleted");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _america.StateMachine.SendEvent(new ParamEvent<string>("Uncompleted")));
        }

        /// <summary>
        /// Synchronous form of America_Uncompleted.
        /// </summary>
        public void America_Uncompleted_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event America Uncompleted");
                Pulse.ContextMarshaller.Marshal(Game, () => _america.StateMachine.SendEvent(new ParamEvent<string>("Uncompleted")));
            }
            else
            {
                _america.StateMachine.SendEvent(new ParamEvent<string>("Uncompleted"));
            }
        }

        /// <summary>
        /// Sends YouAreHere to _america.
        /// </summary>
        public void America_YouAreHere()
        {
            Log.Info("Sending event America YouAreHere");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _america.StateMachine.SendEvent(new ParamEvent<string>("YouAreHere")));
        }

        /// <summary>
        /// Synchronous form of America_YouAreHere.
        /// </summary>
        public void America_YouAreHere_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event America YouAreHere");
                Pulse.ContextMarshaller.Marshal(Game, () => _america.StateMachine.SendEvent(new ParamEvent<string>("YouAreHere")));
            }
            else
            {
                _america.StateMachine.SendEvent(new ParamEvent<string>("YouAreHere"));
            }
        }

        /// <summary>
        /// Sends YouNoAreHere to _america.
        /// </summary>
        public void America_YouNoAreHere()
        {
            Log.Info("Sending event America YouNoAreHere");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _america.StateMachine.SendEvent(new ParamEvent<string>("YouNoAreHere")));
        }

        /// <summary>
        /// Last state-machine method; synchronous form of America_YouNoAreHere.
        /// </summary>
        public void America_YouNoAreHere_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event America YouNoAreHere");
                Pulse.ContextMarshaller.Marshal(Game, () => _america.StateMachine.SendEvent(new ParamEvent<string>("YouNoAreHere")));
            }
            else
            {
                _america.StateMachine.SendEvent(new ParamEvent<string>("YouNoAreHere"));
            }
        }

        /// <summary>
        /// Attached to _closeBTN.Clicked in InitializeComponent. It logs, then invokes
        /// closeBTNClicked if anything subscribed; with no subscribers the event field is null and
        /// the click is only logged. Because it is protected virtual, an override that does not
        /// call base stops the public event from being raised. Subscribers run on whatever thread
        /// raised Clicked, since no marshalling happens here.
        /// </summary>
        protected virtual void OncloseBTNClicked()
        {
            Log.Info("closeBTNClicked");
            if (closeBTNClicked != null)
            {
                closeBTNClicked();
            }
        }

        /// <summary>
        /// Same log-then-raise steps for the info button.
        /// </summary>
        protected virtual void OninfoBTNClicked()
        {
            Log.Info("infoBTNClicked");
            if (infoBTNClicked != null)
            {
                infoBTNClicked();
            }
        }

        /// <summary>
        /// Each region button has its own handler and event, so code that wants all six Australia
        /// buttons subscribes six times. Overriding one handler affects only that button.
        /// </summary>
        protected virtual void OnAustraliaBtn_4Clicked()
        {
            Log.Info("AustraliaBtn_4Clicked");
            if (AustraliaBtn_4Clicked != null)
            {
                AustraliaBtn_4Clicked();
            }
        }

        /// <summary>
        /// Handler for Australia button 3.
        /// </summary>
        protected virtual void OnAustraliaBtn_3Clicked()
        {
            Log.Info("AustraliaBtn_3Clicked");
            if (AustraliaBtn_3Clicked != null)
            {
                AustraliaBtn_3Clicked();
            }
        }

        /// <summary>
        /// Handler for Australia button 5.
        /// </summary>
        protected virtual void OnAustraliaBtn_5Clicked()
        {
            Log.Info("AustraliaBtn_5Clicked");
            if (AustraliaBtn_5Clicked != null)
            {
                AustraliaBtn_5Clicked();
            }
        }

        /// <summary>
        /// Handler for Australia button 0.
        /// </summary>
        protected virtual void OnAustraliaBtn_0Clicked()
        {
            Log.Info("AustraliaBtn_0Clicked");
            if (AustraliaBtn_0Clicked != null)
            {
                AustraliaBtn_0Clicked();
            }
        }

        /// <summary>
        /// Handler for Australia button 1.
        /// </summary>
        protected virtual void OnAustraliaBtn_1Clicked()
        {
            Log.Info("AustraliaBtn_1Clicked");
            if (AustraliaBtn_1Clicked != null)
            {
                AustraliaBtn_1Clicked();
            }
        }

        /// <summary>
        /// Handler for Australia button 2, the last of that region.
        /// </summary>
        protected virtual void OnAustraliaBtn_2Clicked()
        {
            Log.Info("AustraliaBtn_2Clicked");
            if (AustraliaBtn_2Clicked != null)
            {
                AustraliaBtn_2Clicked();
            }
        }

        /// <summary>
        /// Europe's three handlers, 2 down to 0.
        /// </summary>
        protected virtual void OnEuropeBtn_2Clicked()
        {
            Log.Info("EuropeBtn_2Clicked");
            if (EuropeBtn_2Clicked != null)
            {
                EuropeBtn_2Clicked();
            }
        }

        /// <summary>
        /// Handler for Europe button 1.
        /// </summary>
        protected virtual void OnEuropeBtn_1Clicked()
        {
            Log.Info("EuropeBtn_1Clicked");
            if (EuropeBtn_1Clicked != null)
            {
                EuropeBtn_1Clicked();
            }
        }

        /// <summary>
        /// Handler for Europe button 0.
        /// </summary>
        protected virtual void OnEuropeBtn_0Clicked()
        {
            Log.Info("EuropeBtn_0Clicked");
            if (EuropeBtn_0Clicked != null)
            {
                EuropeBtn_0Clicked();
            }
        }

        /// <summary>
        /// Asia's fourteen handlers, in the Asia field order.
        /// </summary>
        protected virtual void OnAsiaBtn_13Clicked()
        {
            Log.Info("AsiaBtn_13Clicked");
            if (AsiaBtn_13Clicked != null)
            {
                AsiaBtn_13Clicked();
            }
        }

        /// <summary>
        /// Handler for Asia button 12.
        /// </summary>
        protected virtual void OnAsiaBtn_12Clicked()
        {
            Log.Info("AsiaBtn_12Clicked");
            if (AsiaBtn_12Clicked != null)
            {
                AsiaBtn_12Clicked();
            }
        }

        /// <summary>
        /// Handler for Asia button 11.
        /// </summary>
        protected virtual void OnAsiaBtn_11Clicked()
        {
            Log.Info("AsiaBtn_11Clicked");
            if (AsiaBtn_11Clicked != null)
            {
                AsiaBtn_11Clicked();
            }
        }

        /// <summary>
        /// Handler for Asia button 10.
        /// </summary>
        protected virtual void OnAsiaBtn_10Clicked()
        {
            Log.Info("AsiaBtn_10Clicked");
            if (AsiaBtn_10Clicked != null)
            {
                AsiaBtn_10Clicked();
            }
        }

        /// <summary>
        /// Handler for Asia button 5, which follows 10 in the declared order.
        /// </summary>
        protected virtual void OnAsiaBtn_5Clicked()
        {
            Log.Info("AsiaBtn_5Clicked");
            if (AsiaBtn_5Clicked != null)
            {
                AsiaBtn_5Clicked();
            }
        }

        /// <summary>
        /// Handler for Asia button 8.
        /// </summary>
        protected virtual void OnAsiaBtn_8Clicked()
        {
            Log.Info("AsiaBtn_8Clicked");
            if (AsiaBtn_8Clicked != null)
            {
                AsiaBtn_8Clicked();
            }
        }

        /// <summary>
        /// Handler for Asia button 9.
        /// </summary>
        protected virtual void OnAsiaBtn_9Clicked()
        {
            Log.Info("AsiaBtn_9Clicked");
            if (AsiaBtn_9Clicked != null)
            {
                AsiaBtn_9Clicked();
            }
        }

        /// <summary>
        /// Handler for Asia button 7.
        /// </summary>
        protected virtual void OnAsiaBtn_7Clicked()
        {
            Log.Info("AsiaBtn_7Clicked");
            if (AsiaBtn_7Clicked != null)
            {
                AsiaBtn_7Clicked();
            }
        }

        /// <summary>
        /// Handler for Asia button 6.
        /// </summary>
        protected virtual void OnAsiaBtn_6Clicked()
        {
            Log.Info("AsiaBtn_6Clicked");
            if (AsiaBtn_6Clicked != null)
            {
                AsiaBtn_6Clicked();
            }
        }

        /// <summary>
        /// Handler for Asia button 1.
        /// </summary>
        protected virtual void OnAsiaBtn_1Clicked()
        {
            Log.Info("AsiaBtn_1Clicked");
            if (AsiaBtn_1Clicked != null)
            {
                AsiaBtn_1Clicked();
            }
        }

        /// <summary>
        /// Handler for Asia button 4.
        /// </summary>
        protected virtual void OnAsiaBtn_4Clicked()
        {
            Log.Info("AsiaBtn_4Clicked");
            if (AsiaBtn_4Clicked != null)
            {
                AsiaBtn_4Clicked();
            }
        }

        /// <summary>
        /// Handler for Asia button 3.
        /// </summary>
        protected virtual void OnAsiaBtn_3Clicked()
        {
            Log.Info("AsiaBtn_3Clicked");
            if (AsiaBtn_3Clicked != null)
            {
                AsiaBtn_3Clicked();
            }
        }

        /// <summary>
        /// Handler for Asia button 2.
        /// </summary>
        protected virtual void OnAsiaBtn_2Clicked()
        {
            Log.Info("AsiaBtn_2Clicked");
            if (AsiaBtn_2Clicked != null)
            {
                AsiaBtn_2Clicked();
            }
        }

        /// <summary>
        /// Handler for Asia button 0, the last of that region.
        /// </summary>
        protected virtual void OnAsiaBtn_0Clicked()
        {
            Log.Info("AsiaBtn_0Clicked");
            if (AsiaBtn_0Clicked != null)
            {
                AsiaBtn_0Clicked();
            }
        }

        /// <summary>
        /// Africa's nine handlers, in the Africa field order.
        /// </summary>
        protected virtual void OnAfricaBtn_8Clicked()
        {
            Log.Info("AfricaBtn_8Clicked");
            if (AfricaBtn_8Clicked != null)
            {
                AfricaBtn_8Clicked();
            }
        }

        /// <summary>
        /// Handler for Africa button 7.
        /// </summary>
        protected virtual void OnAfricaBtn_7Clicked()
        {
            Log.Info("AfricaBtn_7Clicked");
            if (AfricaBtn_7Clicked != null)
            {
                AfricaBtn_7Clicked();
            }
        }

        /// <summary>
        /// Handler for Africa button 4.
        /// </summary>
        protected virtual void OnAfricaBtn_4Clicked()
        {
            Log.Info("AfricaBtn_4Clicked");
            if (AfricaBtn_4Clicked != null)
            {
                AfricaBtn_4Clicked();
            }
        }

        /// <summary>
        /// Handler for Africa button 2.
        /// </summary>
        protected virtual void OnAfricaBtn_2Clicked()
        {
            Log.Info("AfricaBtn_2Clicked");
            if (AfricaBtn_2Clicked != null)
            {
                AfricaBtn_2Clicked();
            }
        }

        /// <summary>
        /// Handler for Africa button 0.
        /// </summary>
        protected virtual void OnAfricaBtn_0Clicked()
        {
            Log.Info("AfricaBtn_0Clicked");
            if (AfricaBtn_0Clicked != null)
            {
                AfricaBtn_0Clicked();
            }
        }

        /// <summary>
        /// Handler for Africa button 6.
        /// </summary>
        protected virtual void OnAfricaBtn_6Clicked()
        {
            Log.Info("AfricaBtn_6Clicked");
            if (AfricaBtn_6Clicked != null)
            {
                AfricaBtn_6Clicked();
            }
        }

        /// <summary>
        /// Handler for Africa button 5.
        /// </summary>
        protected virtual void OnAfricaBtn_5Clicked()
        {
            Log.Info("AfricaBtn_5Clicked");
            if (AfricaBtn_5Clicked != null)
            {
                AfricaBtn_5Clicked();
            }
        }

        /// <summary>
        /// Handler for Africa button 3.
        /// </summary>
        protected virtual void OnAfricaBtn_3Clicked()
        {
            Log.Info("AfricaBtn_3Clicked");
            if (AfricaBtn_3Clicked != null)
            {
                AfricaBtn_3Clicked();
            }
        }

        /// <summary>
        /// Handler for Africa button 1.
        /// </summary>
        protected virtual void OnAfricaBtn_1Clicked()
        {
            Log.Info("AfricaBtn_1Clicked");
            if (AfricaBtn_1Clicked != null)
            {
                AfricaBtn_1Clicked();
            }
        }

        /// <summary>
        /// America's twelve handlers, from 11 down to 5, then 0, then 4 down to 1.
        /// </summary>
        protected virtual void OnAmericaBtn_11Clicked()
        {
            Log.Info("AmericaBtn_11Clicked");
            if (AmericaBtn_11Clicked != null)
            {
                AmericaBtn_11Clicked();
            }
        }

        /// <summary>
        /// Handler for America button 10.
        /// </summary>
        protected virtual void OnAmericaBtn_10Clicked()
        {
            Log.Info("AmericaBtn_10Clicked");
            if (AmericaBtn_10Clicked != null)
            {
                AmericaBtn_10Clicked();
            }
        }

        /// <summary>
        /// Handler for America button 9.
        /// </summary>
        protected virtual void OnAmericaBtn_9Clicked()
        {
            Log.Info("AmericaBtn_9Clicked");
            if (AmericaBtn_9Clicked != null)
            {
                AmericaBtn_9Clicked();
            }
        }

        /// <summary>
        /// Handler for America button 8.
        /// </summary>
        protected virtual void OnAmericaBtn_8Clicked()
        {
            Log.Info("AmericaBtn_8Clicked");
            if (AmericaBtn_8Clicked != null)
            {
                AmericaBtn_8Clicked();
            }
        }

        /// <summary>
        /// Handler for America button 7.
        /// </summary>
        protected virtual void OnAmericaBtn_7Clicked()
        {
            Log.Info("AmericaBtn_7Clicked");
            if (AmericaBtn_7Clicked != null)
            {
                AmericaBtn_7Clicked();
            }
        }

        /// <summary>
        /// Handler for America button 6.
        /// </summary>
        protected virtual void OnAmericaBtn_6Clicked()
        {
            Log.Info("AmericaBtn_6Clicked");
            if (AmericaBtn_6Clicked != null)
            {
                AmericaBtn_6Clicked();
            }
        }

        /// <summary>
        /// Handler for America button 5.
        /// </summary>
        protected virtual void OnAmericaBtn_5Clicked()
        {
            Log.Info("AmericaBtn_5Clicked");
            if (AmericaBtn_5Clicked != null)
            {
                AmericaBtn_5Clicked();
            }
        }

        /// <summary>
        /// Handler for America button 0, which sits between 5 and 4 in the declared order.
        /// </summary>
        protected virtual void OnAmericaBtn_0Clicked()
        {
            Log.Info("AmericaBtn_0Clicked");
            if (AmericaBtn_0Clicked != null)
            {
                AmericaBtn_0Clicked();
            }
        }

        /// <summary>
        /// Handler for America button 4.
        /// </summary>
        protected virtual void OnAmericaBtn_4Clicked()
        {
            Log.Info("AmericaBtn_4Clicked");
            if (AmericaBtn_4Clicked != null)
            {
                AmericaBtn_4Clicked();
            }
        }

        /// <summary>
        /// Handler for America button 3.
        /// </summary>
        protected virtual void OnAmericaBtn_3Clicked()
        {
            Log.Info("AmericaBtn_3Clicked");
            if (AmericaBtn_3Clicked != null)
            {
                AmericaBtn_3Clicked();
            }
        }

        /// <summary>
        /// Handler for America button 2.
        /// </summary>
        protected virtual void OnAmericaBtn_2Clicked()
        {
            Log.Info("AmericaBtn_2Clicked");
            if (AmericaBtn_2Clicked != null)
            {
                AmericaBtn_2Clicked();
            }
        }

        /// <summary>
        /// Handler for America button 1, the last handler in the class.
        /// </summary>
        protected virtual void OnAmericaBtn_1Clicked()
        {
            Log.Info("AmericaBtn_1Clicked");
            if (AmericaBtn_1Clicked != null)
            {
                AmericaBtn_1Clicked();
            }
        }

        /// <summary>
        /// Removes the 46 handlers added in InitializeComponent, then calls Node's Dispose. The
        /// null checks let it run even when some fields were never assigned. Calling it again only
        /// repeats the -= operations, which do nothing for a handler already removed. It does not
        /// clear the public events, so subscribers of closeBTNClicked and the others stay
        /// referenced by this object.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            // Uses the same method group that subscribed; C# removes a delegate by matching its
            // target and method, so this removes the one handler added for this instance.
            if (_closeBTN != null) _closeBTN.Clicked -= OncloseBTNClicked;
            if (_infoBTN != null) _infoBTN.Clicked -= OninfoBTNClicked;
            if (_australiaBtn_4 != null) _australiaBtn_4.Clicked -= OnAustraliaBtn_4Clicked;
            if (_australiaBtn_3 != null) _australiaBtn_3.Clicked -= OnAustraliaBtn_3Clicked;
            if (_australiaBtn_5 != null) _australiaBtn_5.Clicked -= OnAustraliaBtn_5Clicked;
            if (_australiaBtn_0 != null) _australiaBtn_0.Clicked -= OnAustraliaBtn_0Clicked;
            if (_australiaBtn_1 != null) _australiaBtn_1.Clicked -= OnAustraliaBtn_1Clicked;
            if (_australiaBtn_2 != null) _australiaBtn_2.Clicked -= OnAustraliaBtn_2Clicked;
            if (_europeBtn_2 != null) _europeBtn_2.Clicked -= OnEuropeBtn_2Clicked;
            if (_europeBtn_1 != null) _europeBtn_1.Clicked -= OnEuropeBtn_1Clicked;
            if (_europeBtn_0 != null) _europeBtn_0.Clicked -= OnEuropeBtn_0Clicked;
            // Asia's fourteen removals, in the same order used when subscribing.
            if (_asiaBtn_13 != null) _asiaBtn_13.Clicked -= OnAsiaBtn_13Clicked;
            if (_asiaBtn_12 != null) _asiaBtn_12.Clicked -= OnAsiaBtn_12Clicked;
            if (_asiaBtn_11 != null) _asiaBtn_11.Clicked -= OnAsiaBtn_11Clicked;
            if (_asiaBtn_10 != null) _asiaBtn_10.Clicked -= OnAsiaBtn_10Clicked;
            if (_asiaBtn_5 != null) _asiaBtn_5.Clicked -= OnAsiaBtn_5Clicked;
            if (_asiaBtn_8 != null) _asiaBtn_8.Clicked -= OnAsiaBtn_8Clicked;
            if (_asiaBtn_9 != null) _asiaBtn_9.Clicked -= OnAsiaBtn_9Clicked;
            if (_asiaBtn_7 != null) _asiaBtn_7.Clicked -= OnAsiaBtn_7Clicked;
            if (_asiaBtn_6 != null) _asiaBtn_6.Clicked -= OnAsiaBtn_6Clicked;
            if (_asiaBtn_1 != null) _asiaBtn_1.Clicked -= OnAsiaBtn_1Clicked;
            if (_asiaBtn_4 != null) _asiaBtn_4.Clicked -= OnAsiaBtn_4Clicked;
            if (_asiaBtn_3 != null) _asiaBtn_3.Clicked -= OnAsiaBtn_3Clicked;
            if (_asiaBtn_2 != null) _asiaBtn_2.Clicked -= OnAsiaBtn_2Clicked;
            if (_asiaBtn_0 != null) _asiaBtn_0.Clicked -= OnAsiaBtn_0Clicked;
            if (_africaBtn_8 != null) _africaBtn_8.Clicked -= OnAfricaBtn_8Clicked;
            if (_africaBtn_7 != null) _africaBtn_7.Clicked -= OnAfricaBtn_7Clicked;
            if (_africaBtn_4 != null) _africaBtn_4.Clicked -= OnAfricaBtn_4Clicked;
            if (_africaBtn_2 != null) _africaBtn_2.Clicked -= OnAfricaBtn_2Clicked;
            if (_africaBtn_0 != null) _africaBtn_0.Clicked -= OnAfricaBtn_0Clicked;
            if (_africaBtn_6 != null) _africaBtn_6.Clicked -= OnAfricaBtn_6Clicked;
            if (_africaBtn_5 != null) _africaBtn_5.Clicked -= OnAfricaBtn_5Clicked;
            if (_africaBtn_3 != null) _africaBtn_3.Clicked -= OnAfricaBtn_3Clicked;
            if (_africaBtn_1 != null) _africaBtn_1.Clicked -= OnAfricaBtn_1Clicked;
            // America's twelve removals close the list; the count has to stay equal to the
            // subscription list in InitializeComponent.
            if (_americaBtn_11 != null) _americaBtn_11.Clicked -= OnAmericaBtn_11Clicked;
            if (_americaBtn_10 != null) _americaBtn_10.Clicked -= OnAmericaBtn_10Clicked;
            if (_americaBtn_9 != null) _americaBtn_9.Clicked -= OnAmericaBtn_9Clicked;
            if (_americaBtn_8 != null) _americaBtn_8.Clicked -= OnAmericaBtn_8Clicked;
            if (_americaBtn_7 != null) _americaBtn_7.Clicked -= OnAmericaBtn_7Clicked;
            if (_americaBtn_6 != null) _americaBtn_6.Clicked -= OnAmericaBtn_6Clicked;
            if (_americaBtn_5 != null) _americaBtn_5.Clicked -= OnAmericaBtn_5Clicked;
            if (_americaBtn_0 != null) _americaBtn_0.Clicked -= OnAmericaBtn_0Clicked;
            if (_americaBtn_4 != null) _americaBtn_4.Clicked -= OnAmericaBtn_4Clicked;
            if (_americaBtn_3 != null) _americaBtn_3.Clicked -= OnAmericaBtn_3Clicked;
            if (_americaBtn_2 != null) _americaBtn_2.Clicked -= OnAmericaBtn_2Clicked;
            if (_americaBtn_1 != null) _americaBtn_1.Clicked -= OnAmericaBtn_1Clicked;
            // Runs after every removal, so the buttons no longer call into this view by the time
            // Node's own disposal runs.
            base.Dispose(disposing);
        }

    }
}
