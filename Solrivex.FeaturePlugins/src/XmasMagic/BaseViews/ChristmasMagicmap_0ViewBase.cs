/*
 * Wraps a loaded scene subtree as one view node and gives code typed handles to its named parts.
 * The constructor attaches the given root as a child, copies its bounds, then resolves named
 * descendants into typed fields. It throws ViewVerificationException at the first name it cannot
 * find. Read-only properties expose the resolved nodes. Each state-machine event has two methods
 * that send a string ParamEvent to one node's StateMachine: the plain one queues the send through
 * Pulse.ContextMarshaller.MarshalAsync on Game, and the _Sync one uses Marshal or sends in place.
 * All lookups run inside the constructor, so every event method relies on its field being filled
 * before the first call.
 */
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using MetroLog;

using Solrivex.Common;
using Solrivex.Common.View;


namespace Solrivex.FeaturePlugins.XmasMagic.BaseViews {
  /// <summary>
  /// Extends Node, so the view is itself a scene node with the loaded root beneath it. The fields
  /// are protected, so a derived view can read the resolved nodes directly and can also reassign
  /// them. Reassigning a field changes the target of the matching event methods, because their
  /// lambdas capture this and read the field only when they run, not when they are queued.
  /// </summary>
  public class ChristmasMagicmap_0ViewBase: Node {
    /// <summary>
    /// Each getter returns its backing field as-is, with no lookup or check of its own. Once the
    /// constructor returns without throwing, each of these is non-null, because InitializeComponent
    /// assigns and null-checks every field in turn. The exception is _root, which has no null check
    /// of its own, but root has already been dereferenced for root.Game by then.
    /// </summary>
    public Node SceneRoot { get { return _root; } }
    /// <summary>
    /// Modes is the only node searched directly from SceneRoot. Every other property comes from a
    /// search that starts at Modes or at a node found beneath it.
    /// </summary>
    public Node Modes { get { return _modes; } }
    public Node GreenGnomeStates { get { return _greenGnomeStates; } }
    /// <summary>
    /// GreenGnomeHolder is searched from GreenGnomeStates, not from Modes. Renaming either node in
    /// the scene makes the constructor throw.
    /// </summary>
    public Node GreenGnomeHolder { get { return _greenGnomeHolder; } }
    public Node SledStates { get { return _sledStates; } }
    /// <summary>
    /// Machine_3 is the starting node for six lookups: machineChallengeHolder, textStates,
    /// giftBoxHolder_8, bagsStates and giftBoxHolder_fake directly, plus machineWinText via
    /// textStates.
    /// </summary>
    public Node Machine_3 { get { return _machine_3; } }
    public Node MachineChallengeHolder { get { return _machineChallengeHolder; } }
    public Node TextStates { get { return _textStates; } }
    /// <summary>
    /// MachineWinText sits two levels below Machine_3 in the search chain, reached through
    /// TextStates. Both parents must resolve before this one can.
    /// </summary>
    public BitmapTextNode MachineWinText { get { return _machineWinText; } }
    public Node GiftBoxHolder_8 { get { return _giftBoxHolder_8; } }
    /// <summary>
    /// BagsStates is the parent for the four BigBag lookups. Each BigBag is in turn the parent for
    /// its own giftsWin and giftsCount text.
    /// </summary>
    public Node BagsStates { get { return _bagsStates; } }
    public Node BigBag_0 { get { return _bigBag_0; } }
    /// <summary>
    /// All four BigBag_NgiftsWin properties resolve a node named giftsWin, and all four
    /// BigBag_NgiftsCount properties resolve one named giftsCount. Only the starting node of each
    /// search, bigBag_0 to bigBag_3, tells the four apart. Searching any of them from a shared
    /// parent would lose that distinction.
    /// </summary>
    public BitmapTextNode BigBag_0giftsWin { get { return _bigBag_0giftsWin; } }
    public BitmapTextNode BigBag_0giftsCount { get { return _bigBag_0giftsCount; } }
    public Node BigBag_1 { get { return _bigBag_1; } }
    public BitmapTextNode BigBag_1giftsWin { get { return _bigBag_1giftsWin; } }
    public BitmapTextNode BigBag_1giftsCount { get { return _bigBag_1giftsCount; } }
    public Node BigBag_2 { get { return _bigBag_2; } }
    public BitmapTextNode BigBag_2giftsWin { get { return _bigBag_2giftsWin; } }
    public BitmapTextNode BigBag_2giftsCount { get { return _bigBag_2giftsCount; } }
    public Node BigBag_3 { get { return _bigBag_3; } }
    public BitmapTextNode BigBag_3giftsWin { get { return _bigBag_3giftsWin; } }
    public BitmapTextNode BigBag_3giftsCount { get { return _bigBag_3giftsCount; } }
    /// <summary>
    /// Machine_3giftBoxHolder_fake and Machine_2giftBoxHolder_fake both come from a node named
    /// giftBoxHolder_fake, one searched from machine_3 and one from machine_2. The machine prefix
    /// exists only in the C# name.
    /// </summary>
    public ColorCorrectionNode Machine_3giftBoxHolder_fake { get { return _machine_3giftBoxHolder_fake; } }
    /// <summary>
    /// TileGift_top and TileGift_bot, like TileItem_top and TileItem_bot further down, are typed
    /// TileNode and searched from Modes rather than from any machine node.
    /// </summary>
    public TileNode TileGift_top { get { return _tileGift_top; } }
    public TileNode TileGift_bot { get { return _tileGift_bot; } }
    /// <summary>
    /// GiftBoxHolder_1 to GiftBoxHolder_6 are searched from Modes. GiftBoxHolder_0 comes from
    /// machine_2 and GiftBoxHolder_8 from machine_3, so the numbering does not follow one parent.
    /// </summary>
    public Node GiftBoxHolder_6 { get { return _giftBoxHolder_6; } }
    public Node GiftBoxHolder_5 { get { return _giftBoxHolder_5; } }
    public Node GiftBoxHolder_4 { get { return _giftBoxHolder_4; } }
    public Node GiftBoxHolder_3 { get { return _giftBoxHolder_3; } }
    public Node GiftBoxHolder_2 { get { return _giftBoxHolder_2; } }
    public Node GiftBoxHolder_1 { get { return _giftBoxHolder_1; } }
    public Node Machine_2 { get { return _machine_2; } }
    /// <summary>
    /// PurpureGnomeHolderTop and PurpureGnomeHolder are separate lookups under machine_2, each with
    /// its own null check.
    /// </summary>
    public Node PurpureGnomeHolderTop { get { return _purpureGnomeHolderTop; } }
    public Node GiftBoxHolder_0 { get { return _giftBoxHolder_0; } }
    public ColorCorrectionNode Machine_2giftBoxHolder_fake { get { return _machine_2giftBoxHolder_fake; } }
    /// <summary>
    /// ItemHolder_fake is searched from machine_2, while ItemHolder_0 to ItemHolder_6 below are
    /// searched from Modes.
    /// </summary>
    public ColorCorrectionNode ItemHolder_fake { get { return _itemHolder_fake; } }
    public Node PurpureGnomeHolder { get { return _purpureGnomeHolder; } }
    /// <summary>
    /// Machine_1 is the starting node only for RedGmoneHolder. The other items and tiles listed
    /// after it are searched from Modes.
    /// </summary>
    public Node Machine_1 { get { return _machine_1; } }
    public Node RedGmoneHolder { get { return _redGmoneHolder; } }
    public TileNode TileItem_top { get { return _tileItem_top; } }
    public TileNode TileItem_bot { get { return _tileItem_bot; } }
    /// <summary>
    /// The seven ItemHolder properties are declared from 6 down to 0. Their order here has no
    /// effect on lookup order, which is set only by InitializeComponent.
    /// </summary>
    public Node ItemHolder_6 { get { return _itemHolder_6; } }
    public Node ItemHolder_5 { get { return _itemHolder_5; } }
    public Node ItemHolder_4 { get { return _itemHolder_4; } }
    public Node ItemHolder_3 { get { return _itemHolder_3; } }
    public Node ItemHolder_2 { get { return _itemHolder_2; } }
    public Node ItemHolder_1 { get { return _itemHolder_1; } }
    public Node ItemHolder_0 { get { return _itemHolder_0; } }
    /// <summary>
    /// Static, so one logger named "ChristmasMagicmap_0ViewBase" serves every instance of this
    /// class and of any subclass. Trace records lifecycle steps, and Info records each event send
    /// that goes through ContextMarshaller.
    /// </summary>
    private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ChristmasMagicmap_0ViewBase");

    /// <summary>
    /// The base constructor reads Game and ContentManager from root, so a null root fails before
    /// any line of this body runs.
    /// </summary>
    public ChristmasMagicmap_0ViewBase(Node root) : base(root.Game, root.ContentManager) {
    Log.Trace("Constructor");
    // Copies BoundingRect from root before root is attached, so this node takes on the same bounds
    // as the loaded scene.
    BoundingRect = root.BoundingRect;
      // AddChild runs before the lookups. If InitializeComponent throws, root has already been
      // attached to this partly built node when the exception leaves the constructor.
      AddChild(root);
      // Runs last in the constructor, so every field is resolved before any caller can reach the
      // event methods. Those methods dereference their fields with no null check of their own.
      InitializeComponent(root);
    }

    /// <summary>
    /// Adds only a trace line. Calling base.OnInitialize keeps the base Node's initialization, so a
    /// subclass override should chain to this one in the same way.
    /// </summary>
    protected override void OnInitialize() {
    Log.Trace("OnInitialize");
    base.OnInitialize();
    }

    /// <summary>
    /// Mirrors OnInitialize: a trace line, then base.OnDeinitialize, so the base Node's teardown
    /// still runs.
    /// </summary>
    protected override void OnDeinitialize() {
    Log.Trace("OnDeinitialize");
    base.OnDeinitialize();
    }

    /// <summary>
    /// _root holds the node passed to the constructor. It is the only field not found by search,
    /// and _modes is the only field searched from it directly.
    /// </summary>
    protected Node _root;
    /// <summary>
    /// _modes is the starting node for most lookups, including sledStates, the three machine nodes,
    /// both tile pairs, giftBoxHolder_1 to 6 and itemHolder_0 to 6.
    /// </summary>
    protected Node _modes;
    protected Node _greenGnomeStates;
    protected Node _greenGnomeHolder;
    protected Node _sledStates;
    /// <summary>
    /// _machine_3 must be resolved before textStates, machineChallengeHolder, giftBoxHolder_8,
    /// bagsStates and its giftBoxHolder_fake, because each of those searches starts here.
    /// </summary>
    protected Node _machine_3;
    protected Node _machineChallengeHolder;
    protected Node _textStates;
    protected BitmapTextNode _machineWinText;
    protected Node _giftBoxHolder_8;
    /// <summary>
    /// _bagsStates must be resolved before the four bigBag fields, and each bigBag before its two
    /// BitmapTextNode fields. That makes _bigBag_0giftsWin four searches deep: modes, machine_3,
    /// bagsStates, bigBag_0.
    /// </summary>
    protected Node _bagsStates;
    protected Node _bigBag_0;
    protected BitmapTextNode _bigBag_0giftsWin;
    protected BitmapTextNode _bigBag_0giftsCount;
    protected Node _bigBag_1;
    protected BitmapTextNode _bigBag_1giftsWin;
    protected BitmapTextNode _bigBag_1giftsCount;
    protected Node _bigBag_2;
    protected BitmapTextNode _bigBag_2giftsWin;
    protected BitmapTextNode _bigBag_2giftsCount;
    protected Node _bigBag_3;
    protected BitmapTextNode _bigBag_3giftsWin;
    protected BitmapTextNode _bigBag_3giftsCount;
    /// <summary>
    /// Typed ColorCorrectionNode, so the search asks BfSearch for that node type rather than plain
    /// Node.
    /// </summary>
    protected ColorCorrectionNode _machine_3giftBoxHolder_fake;
    protected TileNode _tileGift_top;
    protected TileNode _tileGift_bot;
    protected Node _giftBoxHolder_6;
    protected Node _giftBoxHolder_5;
    protected Node _giftBoxHolder_4;
    protected Node _giftBoxHolder_3;
    protected Node _giftBoxHolder_2;
    protected Node _giftBoxHolder_1;
    /// <summary>
    /// _machine_2 is the parent for five lookups, including a second node named giftBoxHolder_fake
    /// distinct from the one under _machine_3.
    /// </summary>
    protected Node _machine_2;
    protected Node _purpureGnomeHolderTop;
    protected Node _giftBoxHolder_0;
    protected ColorCorrectionNode _machine_2giftBoxHolder_fake;
    protected ColorCorrectionNode _itemHolder_fake;
    protected Node _purpureGnomeHolder;
    /// <summary>
    /// _machine_1 is the parent only for _redGmoneHolder.
    /// </summary>
    protected Node _machine_1;
    protected Node _redGmoneHolder;
    protected TileNode _tileItem_top;
    protected TileNode _tileItem_bot;
    protected Node _itemHolder_6;
    protected Node _itemHolder_5;
    protected Node _itemHolder_4;
    protected Node _itemHolder_3;
    protected Node _itemHolder_2;
    protected Node _itemHolder_1;
    protected Node _itemHolder_0;
    /// <summary>
    /// Fills fields in a fixed order in which each search starts at a node resolved on an earlier
    /// line. For example, _bigBag_0giftsWin needs _bigBag_0, which needs _bagsStates, which needs
    /// _machine_3, which needs _modes. A null result throws ViewVerificationException naming the
    /// field, and every field after it stays null. Lines can be reordered only if each parent stays
    /// above the lookups that start from it.
    /// </summary>
    private void InitializeComponent(Node root) {
      _root = root;
      _modes = _root.BfSearch<Node>("Modes");
      if(_modes == null) throw new ViewVerificationException("Can not find field _modes");
      _greenGnomeStates = _modes.BfSearch<Node>("greenGnomeStates");
      if(_greenGnomeStates == null) throw new ViewVerificationException("Can not find field _greenGnomeStates");
      _greenGnomeHolder = _greenGnomeStates.BfSearch<Node>("greenGnomeHolder");
      if(_greenGnomeHolder == null) throw new ViewVerificationException("Can not find field _greenGnomeHolder");
      _sledStates = _modes.BfSearch<Node>("sledStates");
      if(_sledStates == null) throw new ViewVerificationException("Can not find field _sledStates");
      _machine_3 = _modes.BfSearch<Node>("machine_3");
      if(_machine_3 == null) throw new ViewVerificationException("Can not find field _machine_3");
      _machineChallengeHolder = _machine_3.BfSearch<Node>("machineChallengeHolder");
      if(_machineChallengeHolder == null) throw new ViewVerificationException("Can not find field _machineChallengeHolder");
      _textStates = _machine_3.BfSearch<Node>("textStates");
      if(_textStates == null) throw new ViewVerificationException("Can not find field _textStates");
      _machineWinText = _textStates.BfSearch<BitmapTextNode>("machineWinText");
      if(_machineWinText == null) throw new ViewVerificationException("Can not find field _machineWinText");
      _giftBoxHolder_8 = _machine_3.BfSearch<Node>("giftBoxHolder_8");
      if(_giftBoxHolder_8 == null) throw new ViewVerificationException("Can not find field _giftBoxHolder_8");
      _bagsStates = _machine_3.BfSearch<Node>("bagsStates");
      if(_bagsStates == null) throw new ViewVerificationException("Can not find field _bagsStates");
      _bigBag_0 = _bagsStates.BfSearch<Node>("bigBag_0");
      if(_bigBag_0 == null) throw new ViewVerificationException("Can not find field _bigBag_0");
      _bigBag_0giftsWin = _bigBag_0.BfSearch<BitmapTextNode>("giftsWin");
      if(_bigBag_0giftsWin == null) throw new ViewVerificationException("Can not find field _bigBag_0giftsWin");
      _bigBag_0giftsCount = _bigBag_0.BfSearch<BitmapTextNode>("giftsCount");
      if(_bigBag_0giftsCount == null) throw new ViewVerificationException("Can not find field _bigBag_0giftsCount");
      _bigBag_1 = _bagsStates.BfSearch<Node>("bigBag_1");
      if(_bigBag_1 == null) throw new ViewVerificationException("Can not find field _bigBag_1");
      _bigBag_1giftsWin = _bigBag_1.BfSearch<BitmapTextNode>("giftsWin");
      if(_bigBag_1giftsWin == null) throw new ViewVerificationException("Can not find field _bigBag_1giftsWin");
      _bigBag_1giftsCount = _bigBag_1.BfSearch<BitmapTextNode>("giftsCount");
      if(_bigBag_1giftsCount == null) throw new ViewVerificationException("Can not find field _bigBag_1giftsCount");
      _bigBag_2 = _bagsStates.BfSearch<Node>("bigBag_2");
      if(_bigBag_2 == null) throw new ViewVerificationException("Can not find field _bigBag_2");
      _bigBag_2giftsWin = _bigBag_2.BfSearch<BitmapTextNode>("giftsWin");
      if(_bigBag_2giftsWin == null) throw new ViewVerificationException("Can not find field _bigBag_2giftsWin");
      _bigBag_2giftsCount = _bigBag_2.BfSearch<BitmapTextNode>("giftsCount");
      if(_bigBag_2giftsCount == null) throw new ViewVerificationException("Can not find field _bigBag_2giftsCount");
      _bigBag_3 = _bagsStates.BfSearch<Node>("bigBag_3");
      if(_bigBag_3 == null) throw new ViewVerificationException("Can not find field _bigBag_3");
      _bigBag_3giftsWin = _bigBag_3.BfSearch<BitmapTextNode>("giftsWin");
      if(_bigBag_3giftsWin == null) throw new ViewVerificationException("Can not find field _bigBag_3giftsWin");
      _bigBag_3giftsCount = _bigBag_3.BfSearch<BitmapTextNode>("giftsCount");
      if(_bigBag_3giftsCount == null) throw new ViewVerificationException("Can not find field _bigBag_3giftsCount");
      _machine_3giftBoxHolder_fake = _machine_3.BfSearch<ColorCorrectionNode>("giftBoxHolder_fake");
      if(_machine_3giftBoxHolder_fake == null) throw new ViewVerificationException("Can not find field _machine_3giftBoxHolder_fake");
      _tileGift_top = _modes.BfSearch<TileNode>("tileGift_top");
      if(_tileGift_top == null) throw new ViewVerificationException("Can not find field _tileGift_top");
      _tileGift_bot = _modes.BfSearch<TileNode>("tileGift_bot");
      if(_tileGift_bot == null) throw new ViewVerificationException("Can not find field _tileGift_bot");
      _giftBoxHolder_6 = _modes.BfSearch<Node>("giftBoxHolder_6");
      if(_giftBoxHolder_6 == null) throw new ViewVerificationException("Can not find field _giftBoxHolder_6");
      _giftBoxHolder_5 = _modes.BfSearch<Node>("giftBoxHolder_5");
      if(_giftBoxHolder_5 == null) throw new ViewVerificationException("Can not find field _giftBoxHolder_5");
      _giftBoxHolder_4 = _modes.BfSearch<Node>("giftBoxHolder_4");
      if(_giftBoxHolder_4 == null) throw new ViewVerificationException("Can not find field _giftBoxHolder_4");
      _giftBoxHolder_3 = _modes.BfSearch<Node>("giftBoxHolder_3");
      if(_giftBoxHolder_3 == null) throw new ViewVerificationException("Can not find field _giftBoxHolder_3");
      _giftBoxHolder_2 = _modes.BfSearch<Node>("giftBoxHolder_2");
      if(_giftBoxHolder_2 == null) throw new ViewVerificationException("Can not find field _giftBoxHolder_2");
      _giftBoxHolder_1 = _modes.BfSearch<Node>("giftBoxHolder_1");
      if(_giftBoxHolder_1 == null) throw new ViewVerificationException("Can not find field _giftBoxHolder_1");
      _machine_2 = _modes.BfSearch<Node>("machine_2");
      if(_machine_2 == null) throw new ViewVerificationException("Can not find field _machine_2");
      _purpureGnomeHolderTop = _machine_2.BfSearch<Node>("purpureGnomeHolderTop");
      if(_purpureGnomeHolderTop == null) throw new ViewVerificationException("Can not find field _purpureGnomeHolderTop");
      _giftBoxHolder_0 = _machine_2.BfSearch<Node>("giftBoxHolder_0");
      if(_giftBoxHolder_0 == null) throw new ViewVerificationException("Can not find field _giftBoxHolder_0");
      _machine_2giftBoxHolder_fake = _machine_2.BfSearch<ColorCorrectionNode>("giftBoxHolder_fake");
      if(_machine_2giftBoxHolder_fake == null) throw new ViewVerificationException("Can not find field _machine_2giftBoxHolder_fake");
      _itemHolder_fake = _machine_2.BfSearch<ColorCorrectionNode>("itemHolder_fake");
      if(_itemHolder_fake == null) throw new ViewVerificationException("Can not find field _itemHolder_fake");
      _purpureGnomeHolder = _machine_2.BfSearch<Node>("purpureGnomeHolder");
      if(_purpureGnomeHolder == null) throw new ViewVerificationException("Can not find field _purpureGnomeHolder");
      _machine_1 = _modes.BfSearch<Node>("machine_1");
      if(_machine_1 == null) throw new ViewVerificationException("Can not find field _machine_1");
      _redGmoneHolder = _machine_1.BfSearch<Node>("redGmoneHolder");
      if(_redGmoneHolder == null) throw new ViewVerificationException("Can not find field _redGmoneHolder");
      _tileItem_top = _modes.BfSearch<TileNode>("tileItem_top");
      if(_tileItem_top == null) throw new ViewVerificationException("Can not find field _tileItem_top");
      _tileItem_bot = _modes.BfSearch<TileNode>("tileItem_bot");
      if(_tileItem_bot == null) throw new ViewVerificationException("Can not find field _tileItem_bot");
      _itemHolder_6 = _modes.BfSearch<Node>("itemHolder_6");
      if(_itemHolder_6 == null) throw new ViewVerificationException("Can not find field _itemHolder_6");
      _itemHolder_5 = _modes.BfSearch<Node>("itemHolder_5");
      if(_itemHolder_5 == null) throw new ViewVerificationException("Can not find field _itemHolder_5");
      _itemHolder_4 = _modes.BfSearch<Node>("itemHolder_4");
      if(_itemHolder_4 == null) throw new ViewVerificationException("Can not find field _itemHolder_4");
      _itemHolder_3 = _modes.BfSearch<Node>("itemHolder_3");
      if(_itemHolder_3 == null) throw new ViewVerificationException("Can not find field _itemHolder_3");
      _itemHolder_2 = _modes.BfSearch<Node>("itemHolder_2");
      if(_itemHolder_2 == null) throw new ViewVerificationException("Can not find field _itemHolder_2");
      _itemHolder_1 = _modes.BfSearch<Node>("itemHolder_1");
      if(_itemHolder_1 == null) throw new ViewVerificationException("Can not find field _itemHolder_1");
      _itemHolder_0 = _modes.BfSearch<Node>("itemHolder_0");
      if(_itemHolder_0 == null) throw new ViewVerificationException("Can not find field _itemHolder_0");
    }
    /// <summary>
    /// Logs on the calling thread at once, then hands a lambda to MarshalAsync with Game and
    /// returns without waiting for it. The log line is therefore written even before the event
    /// reaches _modes. The lambda builds a new ParamEvent&lt;string&gt; each time it runs.
    /// </summary>
    public void Modes_inactive() { Log.Info($@"Sending event Modes inactive"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("inactive"))); }
    /// <summary>
    /// With marshal true, the default, this logs and goes through ContextMarshaller.Marshal rather
    /// than MarshalAsync. With false it skips both the marshaller and the log line and calls
    /// SendEvent directly, so the state machine runs on whatever thread called this method.
    /// </summary>
    public void Modes_inactive_Sync(bool marshal = true) { if(marshal) { Log.Info($@"Sending event Modes inactive"); Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("inactive"))); } else { _modes.StateMachine.SendEvent(new ParamEvent<string>("inactive")); } }
    /// <summary>
    /// Differs from Modes_inactive only in the event string. The log text and the ParamEvent
    /// literal are separate copies, so renaming an event in the scene means editing both in each of
    /// the two methods.
    /// </summary>
    public void Modes_hide() { Log.Info($@"Sending event Modes hide"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"))); }
    public void Modes_hide_Sync(bool marshal = true) { if(marshal) { Log.Info($@"Sending event Modes hide"); Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"))); } else { _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")); } }
    /// <summary>
    /// The third of three _modes events: inactive, hide and show. Nothing here checks which state
    /// _modes is in before sending.
    /// </summary>
    public void Modes_show() { Log.Info($@"Sending event Modes show"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show"))); }
    public void Modes_show_Sync(bool marshal = true) { if(marshal) { Log.Info($@"Sending event Modes show"); Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show"))); } else { _modes.StateMachine.SendEvent(new ParamEvent<string>("show")); } }
    /// <summary>
    /// These five events go to the state machine of _greenGnomeStates, not to _greenGnomeHolder,
    /// which has no event methods of its own. The event strings carry a greenGnome_ prefix, unlike
    /// the bare inactive/hide/show sent to _modes.
    /// </summary>
    public void greenGnomeStates_greenGnome_hideStatic() { Log.Info($@"Sending event greenGnomeStates greenGnome_hideStatic"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _greenGnomeStates.StateMachine.SendEvent(new ParamEvent<string>("greenGnome_hideStatic"))); }
    public void greenGnomeStates_greenGnome_hideStatic_Sync(bool marshal = true) { if(marshal) { Log.Info($@"Sending event greenGnomeStates greenGnome_hideStatic"); Pulse.ContextMarshaller.Marshal(Game, () => _greenGnomeStates.StateMachine.SendEvent(new ParamEvent<string>("greenGnome_hideStatic"))); } else { _greenGnomeStates.StateMachine.SendEvent(new ParamEvent<string>("greenGnome_hideStatic")); } }
    /// <summary>
    /// greenGnome_anim is sent like any other event. This method returns as soon as the send is
    /// queued and does not wait for any animation.
    /// </summary>
    public void greenGnomeStates_greenGnome_anim() { Log.Info($@"Sending event greenGnomeStates greenGnome_anim"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _greenGnomeStates.StateMachine.SendEvent(new ParamEvent<string>("greenGnome_anim"))); }
    public void greenGnomeStates_greenGnome_anim_Sync(bool marshal = true) { if(marshal) { Log.Info($@"Sending event greenGnomeStates greenGnome_anim"); Pulse.ContextMarshaller.Marshal(Game, () => _greenGnomeStates.StateMachine.SendEvent(new ParamEvent<string>("greenGnome_anim"))); } else { _greenGnomeStates.StateMachine.SendEvent(new ParamEvent<string>("greenGnome_anim")); } }
    public void greenGnomeStates_greenGnome_hide() { Log.Info($@"Sending event greenGnomeStates greenGnome_hide"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _greenGnomeStates.StateMachine.SendEvent(new ParamEvent<string>("greenGnome_hide"))); }
    /// <summary>
    /// Passing marshal=false here sends greenGnome_hide with no Info log, so such sends do not
    /// appear in the log.
    /// </summary>
    public void greenGnomeStates_greenGnome_hide_Sync(bool marshal = true) { if(marshal) { Log.Info($@"Sending event greenGnomeStates greenGnome_hide"); Pulse.ContextMarshaller.Marshal(Game, () => _greenGnomeStates.StateMachine.SendEvent(new ParamEvent<string>("greenGnome_hide"))); } else { _greenGnomeStates.StateMachine.SendEvent(new ParamEvent<string>("greenGnome_hide")); } }
    public void greenGnomeStates_greenGnome_show() { Log.Info($@"Sending event greenGnomeStates greenGnome_show"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _greenGnomeStates.StateMachine.SendEvent(new ParamEvent<string>("greenGnome_show"))); }
    public void greenGnomeStates_greenGnome_show_Sync(bool marshal = true) { if(marshal) { Log.Info($@"Sending event greenGnomeStates greenGnome_show"); Pulse.ContextMarshaller.Marshal(Game, () => _greenGnomeStates.StateMachine.SendEvent(new ParamEvent<string>("greenGnome_show"))); } else { _greenGnomeStates.StateMachine.SendEvent(new ParamEvent<string>("greenGnome_show")); } }
    /// <summary>
    /// greenGnome_default is the last of the five greenGnomeStates events. Its _Sync twin follows
    /// the same marshal-or-direct rule as every other _Sync method.
    /// </summary>
    public void greenGnomeStates_greenGnome_default() { Log.Info($@"Sending event greenGnomeStates greenGnome_default"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _greenGnomeStates.StateMachine.SendEvent(new ParamEvent<string>("greenGnome_default"))); }
    public void greenGnomeStates_greenGnome_default_Sync(bool marshal = true) { if(marshal) { Log.Info($@"Sending event greenGnomeStates greenGnome_default"); Pulse.ContextMarshaller.Marshal(Game, () => _greenGnomeStates.StateMachine.SendEvent(new ParamEvent<string>("greenGnome_default"))); } else { _greenGnomeStates.StateMachine.SendEvent(new ParamEvent<string>("greenGnome_default")); } }
    /// <summary>
    /// sledStates has nine events. The strings are fixed literals and nothing here builds them from
    /// numbers, so a caller moving to a given step must pick the matching method, for example
    /// sledStates_sled_2_3 for the literal "sled_2_3".
    /// </summary>
    public void sledStates_sled_1_2() { Log.Info($@"Sending event sledStates sled_1_2"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _sledStates.StateMachine.SendEvent(new ParamEvent<string>("sled_1_2"))); }
    public void sledStates_sled_1_2_Sync(bool marshal = true) { if(marshal) { Log.Info($@"Sending event sledStates sled_1_2"); Pulse.ContextMarshaller.Marshal(Game, () => _sledStates.StateMachine.SendEvent(new ParamEvent<string>("sled_1_2"))); } else { _sledStates.StateMachine.SendEvent(new ParamEvent<string>("sled_1_2")); } }
    /// <summary>
    /// The declaration order of the sled methods (1_2, 4, 0_1, 3_4, 1, 3, 2, 2_3, 0) has no effect.
    /// Any ordering between sends comes only from the order callers invoke them.
    /// </summary>
    public void sledStates_sled_4() { Log.Info($@"Sending event sledStates sled_4"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _sledStates.StateMachine.SendEvent(new ParamEvent<string>("sled_4"))); }
    public void sledStates_sled_4_Sync(bool marshal = true) { if(marshal) { Log.Info($@"Sending event sledStates sled_4"); Pulse.ContextMarshaller.Marshal(Game, () => _sledStates.StateMachine.SendEvent(new ParamEvent<string>("sled_4"))); } else { _sledStates.StateMachine.SendEvent(new ParamEvent<string>("sled_4")); } }
    public void sledStates_sled_0_1() { Log.Info($@"Sending event sledStates sled_0_1"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _sledStates.StateMachine.SendEvent(new ParamEvent<string>("sled_0_1"))); }
    public void sledStates_sled_0_1_Sync(bool marshal = true) { if(marshal) { Log.Info($@"Sending event sledStates sled_0_1"); Pulse.ContextMarshaller.Marshal(Game, () => _sledStates.StateMachine.SendEvent(new ParamEvent<string>("sled_0_1"))); } else { _sledStates.StateMachine.SendEvent(new ParamEvent<string>("sled_0_1")); } }
    public void sledStates_sled_3_4() { Log.Info($@"Sending event sledStates sled_3_4"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _sledStates.StateMachine.SendEvent(new ParamEvent<string>("sled_3_4"))); }
    public void sledStates_sled_3_4_Sync(bool marshal = true) { if(marshal) { Log.Info($@"Sending event sledStates sled_3_4"); Pulse.ContextMarshaller.Marshal(Game, () => _sledStates.StateMachine.SendEvent(new ParamEvent<string>("sled_3_4"))); } else { _sledStates.StateMachine.SendEvent(new ParamEvent<string>("sled_3_4")); } }
    /// <summary>
    /// sled_1 and sled_1_2 are distinct strings. Each method sends exactly one whole literal, never
    /// a prefix or a combination.
    /// </summary>
    public void sledStates_sled_1() { Log.Info($@"Sending event sledStates sled_1"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _sledStates.StateMachine.SendEvent(new ParamEvent<string>("sled_1"))); }
    public void sledStates_sled_1_Sync(bool marshal = true) { if(marshal) { Log.Info($@"Sending event sledStates sled_1"); Pulse.ContextMarshaller.Marshal(Game, () => _sledStates.StateMachine.SendEvent(new ParamEvent<string>("sled_1"))); } else { _sledStates.StateMachine.SendEvent(new ParamEvent<string>("sled_1")); } }
    public void sledStates_sled_3() { Log.Info($@"Sending event sledStates sled_3"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _sledStates.StateMachine.SendEvent(new ParamEvent<string>("sled_3"))); }
    public void sledStates_sled_3_Sync(bool marshal = true) { if(marshal) { Log.Info($@"Sending event sledStates sled_3"); Pulse.ContextMarshaller.Marshal(Game, () => _sledStates.StateMachine.SendEvent(new ParamEvent<string>("sled_3"))); } else { _sledStates.StateMachine.SendEvent(new ParamEvent<string>("sled_3")); } }
    public void sledStates_sled_2() { Log.Info($@"Sending event sledStates sled_2"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _sledStates.StateMachine.SendEvent(new ParamEvent<string>("sled_2"))); }
    public void sledStates_sled_2_Sync(bool marshal = true) { if(marshal) { Log.Info($@"Sending event sledStates sled_2"); Pulse.ContextMarshaller.Marshal(Game, () => _sledStates.StateMachine.SendEvent(new ParamEvent<string>("sled_2"))); } else { _sledStates.StateMachine.SendEvent(new ParamEvent<string>("sled_2")); } }
    public void sledStates_sled_2_3() { Log.Info($@"Sending event sledStates sled_2_3"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _sledStates.StateMachine.SendEvent(new ParamEvent<string>("sled_2_3"))); }
    public void sledStates_sled_2_3_Sync(bool marshal = true) { if(marshal) { Log.Info($@"Sending event sledStates sled_2_3"); Pulse.ContextMarshaller.Marshal(Game, () => _sledStates.StateMachine.SendEvent(new ParamEvent<string>("sled_2_3"))); } else { _sledStates.StateMachine.SendEvent(new ParamEvent<string>("sled_2_3")); } }
    /// <summary>
    /// sled_0 is the last sled event. Like the others, it creates a new ParamEvent on each call, so
    /// repeated calls send repeated events.
    /// </summary>
    public void sledStates_sled_0() { Log.Info($@"Sending event sledStates sled_0"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _sledStates.StateMachine.SendEvent(new ParamEvent<string>("sled_0"))); }
    public void sledStates_sled_0_Sync(bool marshal = true) { if(marshal) { Log.Info($@"Sending event sledStates sled_0"); Pulse.ContextMarshaller.Marshal(Game, () => _sledStates.StateMachine.SendEvent(new ParamEvent<string>("sled_0"))); } else { _sledStates.StateMachine.SendEvent(new ParamEvent<string>("sled_0")); } }
    /// <summary>
    /// The same four strings, machine_inactive, machine_anim_start, machine_anim_end and
    /// machine_default, are also sent to _machine_2 and _machine_1. Only the captured field decides
    /// which state machine receives them.
    /// </summary>
    public void machine_3_machine_inactive() { Log.Info($@"Sending event machine_3 machine_inactive"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _machine_3.StateMachine.SendEvent(new ParamEvent<string>("machine_inactive"))); }
    public void machine_3_machine_inactive_Sync(bool marshal = true) { if(marshal) { Log.Info($@"Sending event machine_3 machine_inactive"); Pulse.ContextMarshaller.Marshal(Game, () => _machine_3.StateMachine.SendEvent(new ParamEvent<string>("machine_inactive"))); } else { _machine_3.StateMachine.SendEvent(new ParamEvent<string>("machine_inactive")); } }
    /// <summary>
    /// machine_anim_start and machine_anim_end are separate sends. Nothing here pairs them or waits
    /// between them, so a caller wanting start before end must call them in that order.
    /// </summary>
    public void machine_3_machine_anim_start() { Log.Info($@"Sending event machine_3 machine_anim_start"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _machine_3.StateMachine.SendEvent(new ParamEvent<string>("machine_anim_start"))); }
    public void machine_3_machine_anim_start_Sync(bool marshal = true) { if(marshal) { Log.Info($@"Sending event machine_3 machine_anim_start"); Pulse.ContextMarshaller.Marshal(Game, () => _machine_3.StateMachine.SendEvent(new ParamEvent<string>("machine_anim_start"))); } else { _machine_3.StateMachine.SendEvent(new ParamEvent<string>("machine_anim_start")); } }
    public void machine_3_machine_anim_end() { Log.Info($@"Sending event machine_3 machine_anim_end"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _machine_3.StateMachine.SendEvent(new ParamEvent<string>("machine_anim_end"))); }
    public void machine_3_machine_anim_end_Sync(bool marshal = true) { if(marshal) { Log.Info($@"Sending event machine_3 machine_anim_end"); Pulse.ContextMarshaller.Marshal(Game, () => _machine_3.StateMachine.SendEvent(new ParamEvent<string>("machine_anim_end"))); } else { _machine_3.StateMachine.SendEvent(new ParamEvent<string>("machine_anim_end")); } }
    /// <summary>
    /// Sends machine_default to _machine_3 only. Resetting all three machines takes three separate
    /// calls, one per machine field.
    /// </summary>
    public void machine_3_machine_default() { Log.Info($@"Sending event machine_3 machine_default"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _machine_3.StateMachine.SendEvent(new ParamEvent<string>("machine_default"))); }
    public void machine_3_machine_default_Sync(bool marshal = true) { if(marshal) { Log.Info($@"Sending event machine_3 machine_default"); Pulse.ContextMarshaller.Marshal(Game, () => _machine_3.StateMachine.SendEvent(new ParamEvent<string>("machine_default"))); } else { _machine_3.StateMachine.SendEvent(new ParamEvent<string>("machine_default")); } }
    /// <summary>
    /// The four text events go to _textStates, the parent of _machineWinText. This code changes no
    /// text itself, so the BitmapTextNode content is set elsewhere through the MachineWinText
    /// property.
    /// </summary>
    public void textStates_text_show() { Log.Info($@"Sending event textStates text_show"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _textStates.StateMachine.SendEvent(new ParamEvent<string>("text_show"))); }
    public void textStates_text_show_Sync(bool marshal = true) { if(marshal) { Log.Info($@"Sending event textStates text_show"); Pulse.ContextMarshaller.Marshal(Game, () => _textStates.StateMachine.SendEvent(new ParamEvent<string>("text_show"))); } else { _textStates.StateMachine.SendEvent(new ParamEvent<string>("text_show")); } }
    public void textStates_text_hide() { Log.Info($@"Sending event textStates text_hide"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _textStates.StateMachine.SendEvent(new ParamEvent<string>("text_hide"))); }
    public void textStates_text_hide_Sync(bool marshal = true) { if(marshal) { Log.Info($@"Sending event textStates text_hide"); Pulse.ContextMarshaller.Marshal(Game, () => _textStates.StateMachine.SendEvent(new ParamEvent<string>("text_hide"))); } else { _textStates.StateMachine.SendEvent(new ParamEvent<string>("text_hide")); } }
    /// <summary>
    /// text_static, like text_show and text_hide, is one fixed literal. The _Sync variant with
    /// marshal true blocks on Marshal, which the plain variant avoids by using MarshalAsync.
    /// </summary>
    public void textStates_text_static() { Log.Info($@"Sending event textStates text_static"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _textStates.StateMachine.SendEvent(new ParamEvent<string>("text_static"))); }
    public void textStates_text_static_Sync(bool marshal = true) { if(marshal) { Log.Info($@"Sending event textStates text_static"); Pulse.ContextMarshaller.Marshal(Game, () => _textStates.StateMachine.SendEvent(new ParamEvent<string>("text_static"))); } else { _textStates.StateMachine.SendEvent(new ParamEvent<string>("text_static")); } }
    /// <summary>
    /// text_empty is the last of the four textStates events.
    /// </summary>
    public void textStates_text_empty() { Log.Info($@"Sending event textStates text_empty"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _textStates.StateMachine.SendEvent(new ParamEvent<string>("text_empty"))); }
    public void textStates_text_empty_Sync(bool marshal = true) { if(marshal) { Log.Info($@"Sending event textStates text_empty"); Pulse.ContextMarshaller.Marshal(Game, () => _textStates.StateMachine.SendEvent(new ParamEvent<string>("text_empty"))); } else { _textStates.StateMachine.SendEvent(new ParamEvent<string>("text_empty")); } }
    /// <summary>
    /// bagsStates has twelve events: five plain steps, step_0 to step_4, three transitions,
    /// step_0_1, step_1_2 and step_2_3, and four _anim steps, step_0_anim to step_3_anim. All go to
    /// the same state machine on _bagsStates.
    /// </summary>
    public void bagsStates_step_1() { Log.Info($@"Sending event bagsStates step_1"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_1"))); }
    public void bagsStates_step_1_Sync(bool marshal = true) { if(marshal) { Log.Info($@"Sending event bagsStates step_1"); Pulse.ContextMarshaller.Marshal(Game, () => _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_1"))); } else { _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_1")); } }
    public void bagsStates_step_3() { Log.Info($@"Sending event bagsStates step_3"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_3"))); }
    public void bagsStates_step_3_Sync(bool marshal = true) { if(marshal) { Log.Info($@"Sending event bagsStates step_3"); Pulse.ContextMarshaller.Marshal(Game, () => _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_3"))); } else { _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_3")); } }
    /// <summary>
    /// Declaration order among the step methods is arbitrary. step_2 is sent only when a caller
    /// invokes this method, never as part of another step.
    /// </summary>
    public void bagsStates_step_2() { Log.Info($@"Sending event bagsStates step_2"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_2"))); }
    public void bagsStates_step_2_Sync(bool marshal = true) { if(marshal) { Log.Info($@"Sending event bagsStates step_2"); Pulse.ContextMarshaller.Marshal(Game, () => _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_2"))); } else { _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_2")); } }
    public void bagsStates_step_4() { Log.Info($@"Sending event bagsStates step_4"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_4"))); }
    public void bagsStates_step_4_Sync(bool marshal = true) { if(marshal) { Log.Info($@"Sending event bagsStates step_4"); Pulse.ContextMarshaller.Marshal(Game, () => _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_4"))); } else { _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_4")); } }
    /// <summary>
    /// step_0_1 is its own literal, not step_0 followed by step_1. One call sends one event.
    /// </summary>
    public void bagsStates_step_0_1() { Log.Info($@"Sending event bagsStates step_0_1"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_0_1"))); }
    public void bagsStates_step_0_1_Sync(bool marshal = true) { if(marshal) { Log.Info($@"Sending event bagsStates step_0_1"); Pulse.ContextMarshaller.Marshal(Game, () => _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_0_1"))); } else { _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_0_1")); } }
    public void bagsStates_step_2_3() { Log.Info($@"Sending event bagsStates step_2_3"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_2_3"))); }
    public void bagsStates_step_2_3_Sync(bool marshal = true) { if(marshal) { Log.Info($@"Sending event bagsStates step_2_3"); Pulse.ContextMarshaller.Marshal(Game, () => _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_2_3"))); } else { _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_2_3")); } }
    /// <summary>
    /// The _anim events are plain strings as far as this code is concerned. Any animation they
    /// start belongs to the scene's state machine, and this method returns without waiting.
    /// </summary>
    public void bagsStates_step_1_anim() { Log.Info($@"Sending event bagsStates step_1_anim"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_1_anim"))); }
    public void bagsStates_step_1_anim_Sync(bool marshal = true) { if(marshal) { Log.Info($@"Sending event bagsStates step_1_anim"); Pulse.ContextMarshaller.Marshal(Game, () => _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_1_anim"))); } else { _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_1_anim")); } }
    public void bagsStates_step_0_anim() { Log.Info($@"Sending event bagsStates step_0_anim"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_0_anim"))); }
    public void bagsStates_step_0_anim_Sync(bool marshal = true) { if(marshal) { Log.Info($@"Sending event bagsStates step_0_anim"); Pulse.ContextMarshaller.Marshal(Game, () => _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_0_anim"))); } else { _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_0_anim")); } }
    public void bagsStates_step_3_anim() { Log.Info($@"Sending event bagsStates step_3_anim"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_3_anim"))); }
    public void bagsStates_step_3_anim_Sync(bool marshal = true) { if(marshal) { Log.Info($@"Sending event bagsStates step_3_anim"); Pulse.ContextMarshaller.Marshal(Game, () => _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_3_anim"))); } else { _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_3_anim")); } }
    public void bagsStates_step_2_anim() { Log.Info($@"Sending event bagsStates step_2_anim"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_2_anim"))); }
    public void bagsStates_step_2_anim_Sync(bool marshal = true) { if(marshal) { Log.Info($@"Sending event bagsStates step_2_anim"); Pulse.ContextMarshaller.Marshal(Game, () => _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_2_anim"))); } else { _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_2_anim")); } }
    /// <summary>
    /// step_1_2 goes through the same MarshalAsync path as the other bagsStates sends.
    /// </summary>
    public void bagsStates_step_1_2() { Log.Info($@"Sending event bagsStates step_1_2"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_1_2"))); }
    public void bagsStates_step_1_2_Sync(bool marshal = true) { if(marshal) { Log.Info($@"Sending event bagsStates step_1_2"); Pulse.ContextMarshaller.Marshal(Game, () => _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_1_2"))); } else { _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_1_2")); } }
    /// <summary>
    /// step_0 is the last bagsStates event. Its _Sync twin with marshal false writes no log line.
    /// </summary>
    public void bagsStates_step_0() { Log.Info($@"Sending event bagsStates step_0"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_0"))); }
    public void bagsStates_step_0_Sync(bool marshal = true) { if(marshal) { Log.Info($@"Sending event bagsStates step_0"); Pulse.ContextMarshaller.Marshal(Game, () => _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_0"))); } else { _bagsStates.StateMachine.SendEvent(new ParamEvent<string>("step_0")); } }
    /// <summary>
    /// Each of the four bags has the same four events: bag_inactive, bag_text_hide, bag_anim and
    /// bag_default. This set goes to _bigBag_0's own state machine, separate from the one on
    /// _bagsStates above it.
    /// </summary>
    public void bigBag_0_bag_inactive() { Log.Info($@"Sending event bigBag_0 bag_inactive"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _bigBag_0.StateMachine.SendEvent(new ParamEvent<string>("bag_inactive"))); }
    public void bigBag_0_bag_inactive_Sync(bool marshal = true) { if(marshal) { Log.Info($@"Sending event bigBag_0 bag_inactive"); Pulse.ContextMarshaller.Marshal(Game, () => _bigBag_0.StateMachine.SendEvent(new ParamEvent<string>("bag_inactive"))); } else { _bigBag_0.StateMachine.SendEvent(new ParamEvent<string>("bag_inactive")); } }
    /// <summary>
    /// bag_text_hide is sent to the bag node, not to _bigBag_0giftsWin or _bigBag_0giftsCount,
    /// which have no event methods here.
    /// </summary>
    public void bigBag_0_bag_text_hide() { Log.Info($@"Sending event bigBag_0 bag_text_hide"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _bigBag_0.StateMachine.SendEvent(new ParamEvent<string>("bag_text_hide"))); }
    public void bigBag_0_bag_text_hide_Sync(bool marshal = true) { if(marshal) { Log.Info($@"Sending event bigBag_0 bag_text_hide"); Pulse.ContextMarshaller.Marshal(Game, () => _bigBag_0.StateMachine.SendEvent(new ParamEvent<string>("bag_text_hide"))); } else { _bigBag_0.StateMachine.SendEvent(new ParamEvent<string>("bag_text_hide")); } }
    public void bigBag_0_bag_anim() { Log.Info($@"Sending event bigBag_0 bag_anim"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _bigBag_0.StateMachine.SendEvent(new ParamEvent<string>("bag_anim"))); }
    public void bigBag_0_bag_anim_Sync(bool marshal = true) { if(marshal) { Log.Info($@"Sending event bigBag_0 bag_anim"); Pulse.ContextMarshaller.Marshal(Game, () => _bigBag_0.StateMachine.SendEvent(new ParamEvent<string>("bag_anim"))); } else { _bigBag_0.StateMachine.SendEvent(new ParamEvent<string>("bag_anim")); } }
    /// <summary>
    /// bag_default resets only bigBag_0. Each bag needs its own call.
    /// </summary>
    public void bigBag_0_bag_default() { Log.Info($@"Sending event bigBag_0 bag_default"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _bigBag_0.StateMachine.SendEvent(new ParamEvent<string>("bag_default"))); }
    public void bigBag_0_bag_default_Sync(bool marshal = true) { if(marshal) { Log.Info($@"Sending event bigBag_0 bag_default"); Pulse.ContextMarshaller.Marshal(Game, () => _bigBag_0.StateMachine.SendEvent(new ParamEvent<string>("bag_default"))); } else { _bigBag_0.StateMachine.SendEvent(new ParamEvent<string>("bag_default")); } }
    /// <summary>
    /// Same four literals as bigBag_0, sent to _bigBag_1. Copying a bag block for another bag means
    /// changing both the field and the log text in every line.
    /// </summary>
    public void bigBag_1_bag_inactive() { Log.Info($@"Sending event bigBag_1 bag_inactive"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _bigBag_1.StateMachine.SendEvent(new ParamEvent<string>("bag_inactive"))); }
    public void bigBag_1_bag_inactive_Sync(bool marshal = true) { if(marshal) { Log.Info($@"Sending event bigBag_1 bag_inactive"); Pulse.ContextMarshaller.Marshal(Game, () => _bigBag_1.StateMachine.SendEvent(new ParamEvent<string>("bag_inactive"))); } else { _bigBag_1.StateMachine.SendEvent(new ParamEvent<string>("bag_inactive")); } }
    public void bigBag_1_bag_text_hide() { Log.Info($@"Sending event bigBag_1 bag_text_hide"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _bigBag_1.StateMachine.SendEvent(new ParamEvent<string>("bag_text_hide"))); }
    public void bigBag_1_bag_text_hide_Sync(bool marshal = true) { if(marshal) { Log.Info($@"Sending event bigBag_1 bag_text_hide"); Pulse.ContextMarshaller.Marshal(Game, () => _bigBag_1.StateMachine.SendEvent(new ParamEvent<string>("bag_text_hide"))); } else { _bigBag_1.StateMachine.SendEvent(new ParamEvent<string>("bag_text_hide")); } }
    /// <summary>
    /// bag_anim for bigBag_1 is independent of bigBag_0's. Sends to different bags are not ordered
    /// against each other by this code.
    /// </summary>
    public void bigBag_1_bag_anim() { Log.Info($@"Sending event bigBag_1 bag_anim"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _bigBag_1.StateMachine.SendEvent(new ParamEvent<string>("bag_anim"))); }
    public void bigBag_1_bag_anim_Sync(bool marshal = true) { if(marshal) { Log.Info($@"Sending event bigBag_1 bag_anim"); Pulse.ContextMarshaller.Marshal(Game, () => _bigBag_1.StateMachine.SendEvent(new ParamEvent<string>("bag_anim"))); } else { _bigBag_1.StateMachine.SendEvent(new ParamEvent<string>("bag_anim")); } }
    public void bigBag_1_bag_default() { Log.Info($@"Sending event bigBag_1 bag_default"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _bigBag_1.StateMachine.SendEvent(new ParamEvent<string>("bag_default"))); }
    public void bigBag_1_bag_default_Sync(bool marshal = true) { if(marshal) { Log.Info($@"Sending event bigBag_1 bag_default"); Pulse.ContextMarshaller.Marshal(Game, () => _bigBag_1.StateMachine.SendEvent(new ParamEvent<string>("bag_default"))); } else { _bigBag_1.StateMachine.SendEvent(new ParamEvent<string>("bag_default")); } }
    /// <summary>
    /// bigBag_2 set, with the same strings and the same async and _Sync pattern as the other bags.
    /// </summary>
    public void bigBag_2_bag_inactive() { Log.Info($@"Sending event bigBag_2 bag_inactive"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _bigBag_2.StateMachine.SendEvent(new ParamEvent<string>("bag_inactive"))); }
    public void bigBag_2_bag_inactive_Sync(bool marshal = true) { if(marshal) { Log.Info($@"Sending event bigBag_2 bag_inactive"); Pulse.ContextMarshaller.Marshal(Game, () => _bigBag_2.StateMachine.SendEvent(new ParamEvent<string>("bag_inactive"))); } else { _bigBag_2.StateMachine.SendEvent(new ParamEvent<string>("bag_inactive")); } }
    public void bigBag_2_bag_text_hide() { Log.Info($@"Sending event bigBag_2 bag_text_hide"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _bigBag_2.StateMachine.SendEvent(new ParamEvent<string>("bag_text_hide"))); }
    public void bigBag_2_bag_text_hide_Sync(bool marshal = true) { if(marshal) { Log.Info($@"Sending event bigBag_2 bag_text_hide"); Pulse.ContextMarshaller.Marshal(Game, () => _bigBag_2.StateMachine.SendEvent(new ParamEvent<string>("bag_text_hide"))); } else { _bigBag_2.StateMachine.SendEvent(new ParamEvent<string>("bag_text_hide")); } }
    public void bigBag_2_bag_anim() { Log.Info($@"Sending event bigBag_2 bag_anim"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _bigBag_2.StateMachine.SendEvent(new ParamEvent<string>("bag_anim"))); }
    public void bigBag_2_bag_anim_Sync(bool marshal = true) { if(marshal) { Log.Info($@"Sending event bigBag_2 bag_anim"); Pulse.ContextMarshaller.Marshal(Game, () => _bigBag_2.StateMachine.SendEvent(new ParamEvent<string>("bag_anim"))); } else { _bigBag_2.StateMachine.SendEvent(new ParamEvent<string>("bag_anim")); } }
    public void bigBag_2_bag_default() { Log.Info($@"Sending event bigBag_2 bag_default"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _bigBag_2.StateMachine.SendEvent(new ParamEvent<string>("bag_default"))); }
    public void bigBag_2_bag_default_Sync(bool marshal = true) { if(marshal) { Log.Info($@"Sending event bigBag_2 bag_default"); Pulse.ContextMarshaller.Marshal(Game, () => _bigBag_2.StateMachine.SendEvent(new ParamEvent<string>("bag_default"))); } else { _bigBag_2.StateMachine.SendEvent(new ParamEvent<string>("bag_default")); } }
    /// <summary>
    /// bigBag_3 set, the last of the four bags.
    /// </summary>
    public void bigBag_3_bag_inactive() { Log.Info($@"Sending event bigBag_3 bag_inactive"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _bigBag_3.StateMachine.SendEvent(new ParamEvent<string>("bag_inactive"))); }
    public void bigBag_3_bag_inactive_Sync(bool marshal = true) { if(marshal) { Log.Info($@"Sending event bigBag_3 bag_inactive"); Pulse.ContextMarshaller.Marshal(Game, () => _bigBag_3.StateMachine.SendEvent(new ParamEvent<string>("bag_inactive"))); } else { _bigBag_3.StateMachine.SendEvent(new ParamEvent<string>("bag_inactive")); } }
    public void bigBag_3_bag_text_hide() { Log.Info($@"Sending event bigBag_3 bag_text_hide"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _bigBag_3.StateMachine.SendEvent(new ParamEvent<string>("bag_text_hide"))); }
    public void bigBag_3_bag_text_hide_Sync(bool marshal = true) { if(marshal) { Log.Info($@"Sending event bigBag_3 bag_text_hide"); Pulse.ContextMarshaller.Marshal(Game, () => _bigBag_3.StateMachine.SendEvent(new ParamEvent<string>("bag_text_hide"))); } else { _bigBag_3.StateMachine.SendEvent(new ParamEvent<string>("bag_text_hide")); } }
    public void bigBag_3_bag_anim() { Log.Info($@"Sending event bigBag_3 bag_anim"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _bigBag_3.StateMachine.SendEvent(new ParamEvent<string>("bag_anim"))); }
    public void bigBag_3_bag_anim_Sync(bool marshal = true) { if(marshal) { Log.Info($@"Sending event bigBag_3 bag_anim"); Pulse.ContextMarshaller.Marshal(Game, () => _bigBag_3.StateMachine.SendEvent(new ParamEvent<string>("bag_anim"))); } else { _bigBag_3.StateMachine.SendEvent(new ParamEvent<string>("bag_anim")); } }
    public void bigBag_3_bag_default() { Log.Info($@"Sending event bigBag_3 bag_default"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _bigBag_3.StateMachine.SendEvent(new ParamEvent<string>("bag_default"))); }
    /// <summary>
    /// bag_default for bigBag_3 ends the bag methods. The remaining methods target the machine_2
    /// and machine_1 nodes.
    /// </summary>
    public void bigBag_3_bag_default_Sync(bool marshal = true) { if(marshal) { Log.Info($@"Sending event bigBag_3 bag_default"); Pulse.ContextMarshaller.Marshal(Game, () => _bigBag_3.StateMachine.SendEvent(new ParamEvent<string>("bag_default"))); } else { _bigBag_3.StateMachine.SendEvent(new ParamEvent<string>("bag_default")); } }
    /// <summary>
    /// The machine events for _machine_2 use the same four literals as _machine_3. Only the
    /// captured field differs.
    /// </summary>
    public void machine_2_machine_inactive() { Log.Info($@"Sending event machine_2 machine_inactive"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _machine_2.StateMachine.SendEvent(new ParamEvent<string>("machine_inactive"))); }
    public void machine_2_machine_inactive_Sync(bool marshal = true) { if(marshal) { Log.Info($@"Sending event machine_2 machine_inactive"); Pulse.ContextMarshaller.Marshal(Game, () => _machine_2.StateMachine.SendEvent(new ParamEvent<string>("machine_inactive"))); } else { _machine_2.StateMachine.SendEvent(new ParamEvent<string>("machine_inactive")); } }
    public void machine_2_machine_anim_start() { Log.Info($@"Sending event machine_2 machine_anim_start"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _machine_2.StateMachine.SendEvent(new ParamEvent<string>("machine_anim_start"))); }
    public void machine_2_machine_anim_start_Sync(bool marshal = true) { if(marshal) { Log.Info($@"Sending event machine_2 machine_anim_start"); Pulse.ContextMarshaller.Marshal(Game, () => _machine_2.StateMachine.SendEvent(new ParamEvent<string>("machine_anim_start"))); } else { _machine_2.StateMachine.SendEvent(new ParamEvent<string>("machine_anim_start")); } }
    /// <summary>
    /// machine_anim_end for machine_2 is sent on its own. Nothing here links it to the earlier
    /// machine_anim_start send.
    /// </summary>
    public void machine_2_machine_anim_end() { Log.Info($@"Sending event machine_2 machine_anim_end"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _machine_2.StateMachine.SendEvent(new ParamEvent<string>("machine_anim_end"))); }
    public void machine_2_machine_anim_end_Sync(bool marshal = true) { if(marshal) { Log.Info($@"Sending event machine_2 machine_anim_end"); Pulse.ContextMarshaller.Marshal(Game, () => _machine_2.StateMachine.SendEvent(new ParamEvent<string>("machine_anim_end"))); } else { _machine_2.StateMachine.SendEvent(new ParamEvent<string>("machine_anim_end")); } }
    public void machine_2_machine_default() { Log.Info($@"Sending event machine_2 machine_default"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _machine_2.StateMachine.SendEvent(new ParamEvent<string>("machine_default"))); }
    public void machine_2_machine_default_Sync(bool marshal = true) { if(marshal) { Log.Info($@"Sending event machine_2 machine_default"); Pulse.ContextMarshaller.Marshal(Game, () => _machine_2.StateMachine.SendEvent(new ParamEvent<string>("machine_default"))); } else { _machine_2.StateMachine.SendEvent(new ParamEvent<string>("machine_default")); } }
    /// <summary>
    /// The machine events for _machine_1 are the last four pairs in the class.
    /// </summary>
    public void machine_1_machine_inactive() { Log.Info($@"Sending event machine_1 machine_inactive"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _machine_1.StateMachine.SendEvent(new ParamEvent<string>("machine_inactive"))); }
    public void machine_1_machine_inactive_Sync(bool marshal = true) { if(marshal) { Log.Info($@"Sending event machine_1 machine_inactive"); Pulse.ContextMarshaller.Marshal(Game, () => _machine_1.StateMachine.SendEvent(new ParamEvent<string>("machine_inactive"))); } else { _machine_1.StateMachine.SendEvent(new ParamEvent<string>("machine_inactive")); } }
    public void machine_1_machine_anim_start() { Log.Info($@"Sending event machine_1 machine_anim_start"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _machine_1.StateMachine.SendEvent(new ParamEvent<string>("machine_anim_start"))); }
    public void machine_1_machine_anim_start_Sync(bool marshal = true) { if(marshal) { Log.Info($@"Sending event machine_1 machine_anim_start"); Pulse.ContextMarshaller.Marshal(Game, () => _machine_1.StateMachine.SendEvent(new ParamEvent<string>("machine_anim_start"))); } else { _machine_1.StateMachine.SendEvent(new ParamEvent<string>("machine_anim_start")); } }
    public void machine_1_machine_anim_end() { Log.Info($@"Sending event machine_1 machine_anim_end"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _machine_1.StateMachine.SendEvent(new ParamEvent<string>("machine_anim_end"))); }
    public void machine_1_machine_anim_end_Sync(bool marshal = true) { if(marshal) { Log.Info($@"Sending event machine_1 machine_anim_end"); Pulse.ContextMarshaller.Marshal(Game, () => _machine_1.StateMachine.SendEvent(new ParamEvent<string>("machine_anim_end"))); } else { _machine_1.StateMachine.SendEvent(new ParamEvent<string>("machine_anim_end")); } }
    public void machine_1_machine_default() { Log.Info($@"Sending event machine_1 machine_default"); Pulse.ContextMarshaller.MarshalAsync(Game, () => _machine_1.StateMachine.SendEvent(new ParamEvent<string>("machine_default"))); }
    /// <summary>
    /// machine_default for machine_1 is the final event method. Like every _Sync method, with
    /// marshal false it calls SendEvent directly and writes no log line.
    /// </summary>
    public void machine_1_machine_default_Sync(bool marshal = true) { if(marshal) { Log.Info($@"Sending event machine_1 machine_default"); Pulse.ContextMarshaller.Marshal(Game, () => _machine_1.StateMachine.SendEvent(new ParamEvent<string>("machine_default"))); } else { _machine_1.StateMachine.SendEvent(new ParamEvent<string>("machine_default")); } }
  }
}
