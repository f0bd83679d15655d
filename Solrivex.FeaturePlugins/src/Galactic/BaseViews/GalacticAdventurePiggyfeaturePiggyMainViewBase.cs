/*
 * Wraps an already built scene node tree as a view: the constructor adopts the given root as its
 * child, then resolves a fixed set of named descendants into fields, throwing
 * ViewVerificationException at the first one it cannot find. Lookups are chained, each starting
 * from a node resolved earlier, so the fields must be filled in the order InitializeComponent
 * uses. Once all are found, the five button nodes' Clicked events are routed through protected
 * virtual On* methods to the public Action events. Most public methods send one fixed string event
 * to the state machine of one resolved node, either through the game's marshalling calls or
 * directly.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Scene;
using System;

namespace Solrivex.FeaturePlugins.Galactic.BaseViews {
  /// <summary>
  /// Inherits Node, so the view is itself a scene node that holds the adopted tree. A subclass
  /// supplies behavior by subscribing to the events, overriding the On* handlers or calling the
  /// send methods. Right after construction every field is non-null, because each lookup throws
  /// when it finds nothing and root.Game would already have failed on a null root.
  /// </summary>
  public class GalacticAdventurePiggyfeaturePiggyMainViewBase : Node {
    /// <summary>
    /// One logger shared by all instances and named after the class; the lifecycle methods write at
    /// trace level, while event sends and clicks write at info level.
    /// </summary>
    private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("GalacticAdventurePiggyfeaturePiggyMainViewBase");

    /// <summary>
    /// Holds the constructor's root, which is also added as this node's child, so SceneRoot and the
    /// child list refer to the same node.
    /// </summary>
    protected       Node           _root;
    /// <summary>
    /// Searched from _root by the name "Modes". Every other lookup starts from here, either
    /// directly or through a node found below it. It is also the target of the break and default
    /// state machine events.
    /// </summary>
    protected       Node           _modes;
    /// <summary>
    /// Serves as the search scope for the amount_N and itemHolder_N lookups. _gifts holds children
    /// with the very same names, so searching from this node rather than from _modes keeps each set
    /// of fields bound to its own subtree.
    /// </summary>
    protected       Node           _giftsCollect;
    /// <summary>
    /// Found by the name "amount_4" inside _giftsCollect. In each gifts subtree, the slots numbered
    /// 0 to 4 each have one BitmapTextNode amount and one plain Node itemHolder.
    /// </summary>
    protected       BitmapTextNode _giftsCollectamount_4;
    protected       BitmapTextNode _giftsCollectamount_3;
    protected       BitmapTextNode _giftsCollectamount_2;
    /// <summary>
    /// The itemHolder_N fields are plain Node containers. No method in this class adds children to
    /// them or sends them events, so they are only exposed through their getters.
    /// </summary>
    protected       Node           _giftsCollectitemHolder_4;
    protected       BitmapTextNode _giftsCollectamount_1;
    protected       Node           _giftsCollectitemHolder_3;
    protected       Node           _giftsCollectitemHolder_2;
    protected       BitmapTextNode _giftsCollectamount_0;
    protected       Node           _giftsCollectitemHolder_1;
    protected       Node           _giftsCollectitemHolder_0;
    /// <summary>
    /// Its Clicked event feeds OncollectBtnClicked. The collectBtn_spund_play and
    /// collectBtn_spund_stop methods send to this button's own state machine, not to _modes.
    /// </summary>
    protected       ButtonNode     _collectBtn;
    /// <summary>
    /// Searched from _modes by the name "PigBtn". It has click routing, but no method in this class
    /// sends events to its state machine.
    /// </summary>
    protected       ButtonNode     _pigBtn;
    /// <summary>
    /// Only the maxedOut_show and maxedOut_hide events are sent to this node.
    /// </summary>
    protected       Node           _maxedOutStates;
    /// <summary>
    /// Serves as the search scope for its own amount_N, itemHolder_N and multiplierFlagStates_N
    /// lookups and for _toturialTooltip. It shares the gifts_1 to gifts_5 and gifts_default event
    /// names with _giftsCollect, but each send goes only to the node it is called on.
    /// </summary>
    protected       Node           _gifts;
    /// <summary>
    /// Looked up under _gifts, not _modes, so it is only found if it sits inside that subtree; a
    /// node with this name elsewhere under Modes would make construction throw.
    /// </summary>
    protected       Node           _toturialTooltip;
    /// <summary>
    /// Uses the same child name as _giftsCollectamount_4 but is resolved from _gifts, so it is the
    /// match found in that subtree rather than in giftsCollect.
    /// </summary>
    protected       BitmapTextNode _giftsamount_4;
    protected       BitmapTextNode _giftsamount_3;
    protected       Node           _giftsitemHolder_4;
    protected       BitmapTextNode _giftsamount_2;
    protected       BitmapTextNode _giftsamount_1;
    protected       Node           _giftsitemHolder_3;
    /// <summary>
    /// Each of the five multiplierFlagStates_N nodes is searched from _gifts and then serves as the
    /// scope for its own child named "multiplierFlagText".
    /// </summary>
    protected       Node           _multiplierFlagStates_4;
    /// <summary>
    /// All five flag text fields use the identical child name "multiplierFlagText", so only the
    /// parent used as the search start tells them apart, and that parent must be resolved first.
    /// For this field the lookup path runs from _root through "Modes", "gifts" and
    /// "multiplierFlagStates_4" to "multiplierFlagText".
    /// </summary>
    protected       BitmapTextNode _multiplierFlagStates_4multiplierFlagText;
    protected       Node           _giftsitemHolder_1;
    protected       Node           _giftsitemHolder_2;
    protected       Node           _multiplierFlagStates_3;
    protected       BitmapTextNode _multiplierFlagStates_3multiplierFlagText;
    protected       BitmapTextNode _giftsamount_0;
    protected       Node           _multiplierFlagStates_2;
    protected       BitmapTextNode _multiplierFlagStates_2multiplierFlagText;
    protected       Node           _giftsitemHolder_0;
    protected       Node           _multiplierFlagStates_1;
    protected       BitmapTextNode _multiplierFlagStates_1multiplierFlagText;
    protected       Node           _multiplierFlagStates_0;
    protected       BitmapTextNode _multiplierFlagStates_0multiplierFlagText;
    /// <summary>
    /// closeBtn and infoBtn each accept the dis, up, spund_play and spund_stop events, and both
    /// have their Clicked event routed to an On* method.
    /// </summary>
    protected       ButtonNode     _closeBtn;
    protected       ButtonNode     _infoBtn;
    /// <summary>
    /// Searched directly from _modes. No method in this class writes to it, so its text is only
    /// reachable through LoyaltyPointsText.
    /// </summary>
    protected       BitmapTextNode _loyaltyPointsText;
    /// <summary>
    /// Serves as the search scope for both _saleBadgeStates and _priceText, so it must be resolved
    /// before them. It is the only ButtonNode used as a search start.
    /// </summary>
    protected       ButtonNode     _buyBtn;
    /// <summary>
    /// Nested inside _buyBtn and itself the scope for _oldPriceText; it takes the sale_show and
    /// sale_hide events.
    /// </summary>
    protected       Node           _saleBadgeStates;
    /// <summary>
    /// The lookup path runs from _root through "Modes", "BuyBtn" and "saleBadgeStates" to
    /// "OldPriceText", so three earlier lookups must succeed before this one can run.
    /// </summary>
    protected       BitmapTextNode _oldPriceText;
    /// <summary>
    /// Searched from _buyBtn directly, not from _saleBadgeStates, so it is found whether or not it
    /// sits inside the badge subtree.
    /// </summary>
    protected       BitmapTextNode _priceText;

    /// <summary>
    /// Returns the node handed to the constructor. It is non-null for any instance that finished
    /// construction.
    /// </summary>
    public Node SceneRoot {
      get { return _root; }
    }

    /// <summary>
    /// Exposes the node whose state machine the Modes_* methods drive. A caller holding it can
    /// reach that state machine without going through the logging and marshalling done here.
    /// </summary>
    public Node Modes {
      get { return _modes; }
    }

    public Node GiftsCollect {
      get { return _giftsCollect; }
    }

    /// <summary>
    /// These getters only return the fields. A subclass that reassigns a protected field changes
    /// what the getter returns and which node the send methods address from then on.
    /// </summary>
    public BitmapTextNode GiftsCollectamount_4 {
      get { return _giftsCollectamount_4; }
    }

    public BitmapTextNode GiftsCollectamount_3 {
      get { return _giftsCollectamount_3; }
    }

    public BitmapTextNode GiftsCollectamount_2 {
      get { return _giftsCollectamount_2; }
    }

    public Node GiftsCollectitemHolder_4 {
      get { return _giftsCollectitemHolder_4; }
    }

    public BitmapTextNode GiftsCollectamount_1 {
      get { return _giftsCollectamount_1; }
    }

    public Node GiftsCollectitemHolder_3 {
      get { return _giftsCollectitemHolder_3; }
    }

    public Node GiftsCollectitemHolder_2 {
      get { return _giftsCollectitemHolder_2; }
    }

    public BitmapTextNode GiftsCollectamount_0 {
      get { return _giftsCollectamount_0; }
    }

    public Node GiftsCollectitemHolder_1 {
      get { return _giftsCollectitemHolder_1; }
    }

    public Node GiftsCollectitemHolder_0 {
      get { return _giftsCollectitemHolder_0; }
    }

    public ButtonNode CollectBtn {
      get { return _collectBtn; }
    }

    public ButtonNode PigBtn {
      get { return _pigBtn; }
    }

    public Node MaxedOutStates {
      get { return _maxedOutStates; }
    }

    public Node Gifts {
      get { return _gifts; }
    }

    public Node ToturialTooltip {
      get { return _toturialTooltip; }
    }

    /// <summary>
    /// Giftsamount_N and GiftsCollectamount_N carry matching suffixes, but they return fields
    /// resolved from different parents, _gifts and _giftsCollect.
    /// </summary>
    public BitmapTextNode Giftsamount_4 {
      get { return _giftsamount_4; }
    }

    public BitmapTextNode Giftsamount_3 {
      get { return _giftsamount_3; }
    }

    public Node GiftsitemHolder_4 {
      get { return _giftsitemHolder_4; }
    }

    public BitmapTextNode Giftsamount_2 {
      get { return _giftsamount_2; }
    }

    public BitmapTextNode Giftsamount_1 {
      get { return _giftsamount_1; }
    }

    public Node GiftsitemHolder_3 {
      get { return _giftsitemHolder_3; }
    }

    /// <summary>
    /// MultiplierFlagStates_N returns the container node that receives flag_show and flag_hide,
    /// while MultiplierFlagStates_NmultiplierFlagText returns the text child found inside it.
    /// </summary>
    public Node MultiplierFlagStates_4 {
      get { return _multiplierFlagStates_4; }
    }

    public BitmapTextNode MultiplierFlagStates_4multiplierFlagText {
      get { return _multiplierFlagStates_4multiplierFlagText; }
    }

    public Node GiftsitemHolder_1 {
      get { return _giftsitemHolder_1; }
    }

    public Node GiftsitemHolder_2 {
      get { return _giftsitemHolder_2; }
    }

    public Node MultiplierFlagStates_3 {
      get { return _multiplierFlagStates_3; }
    }

    public BitmapTextNode MultiplierFlagStates_3multiplierFlagText {
      get { return _multiplierFlagStates_3multiplierFlagText; }
    }

    public BitmapTextNode Giftsamount_0 {
      get { return _giftsamount_0; }
    }

    public Node MultiplierFlagStates_2 {
      get { return _multiplierFlagStates_2; }
    }

    public BitmapTextNode MultiplierFlagStates_2multiplierFlagText {
      get { return _multiplierFlagStates_2multiplierFlagText; }
    }

    public Node GiftsitemHolder_0 {
      get { return _giftsitemHolder_0; }
    }

    public Node MultiplierFlagStates_1 {
      get { return _multiplierFlagStates_1; }
    }

    public BitmapTextNode MultiplierFlagStates_1multiplierFlagText {
      get { return _multiplierFlagStates_1multiplierFlagText; }
    }

    public Node MultiplierFlagStates_0 {
      get { return _multiplierFlagStates_0; }
    }

    public BitmapTextNode MultiplierFlagStates_0multiplierFlagText {
      get { return _multiplierFlagStates_0multiplierFlagText; }
    }

    public ButtonNode CloseBtn {
      get { return _closeBtn; }
    }

    public ButtonNode InfoBtn {
      get { return _infoBtn; }
    }

    public BitmapTextNode LoyaltyPointsText {
      get { return _loyaltyPointsText; }
    }

    public ButtonNode BuyBtn {
      get { return _buyBtn; }
    }

    public Node SaleBadgeStates {
      get { return _saleBadgeStates; }
    }

    public BitmapTextNode OldPriceText {
      get { return _oldPriceText; }
    }

    public BitmapTextNode PriceText {
      get { return _priceText; }
    }

    /// <summary>
    /// Raised from OncollectBtnClicked when _collectBtn is clicked; with no subscribers the click
    /// is only logged. All five events are plain Action, so handlers get no sender or arguments and
    /// must know which view they subscribed to.
    /// </summary>
    public event Action collectBtnClicked;

    public event Action PigBtnClicked;

    public event Action closeBtnClicked;

    public event Action infoBtnClicked;

    public event Action BuyBtnClicked;

    /// <summary>
    /// A null root throws NullReferenceException when root.Game is read for the base constructor,
    /// before any logging happens.
    /// </summary>
    public GalacticAdventurePiggyfeaturePiggyMainViewBase(Node root) : base(root.Game, root.ContentManager) {
      Log.Trace("Constructor");
      // Copies the root's bounds so this wrapper occupies the same rectangle as the tree it
      // adopts.
      BoundingRect = root.BoundingRect;
      // The root becomes this node's child before the lookups run, so if a lookup then throws, the
      // constructor fails with the root already attached.
      AddChild(root);
      // Runs last: it fills every field and attaches the click handlers. Any missing child stops
      // construction with ViewVerificationException.
      InitializeComponent(root);
    }

    /// <summary>
    /// Only logs and defers to the base. A subclass override should still call base so that the
    /// base logic runs.
    /// </summary>
    protected override void OnInitialize() {
      Log.Trace("OnInitialize");
      base.OnInitialize();
    }

    /// <summary>
    /// Mirrors OnInitialize. The button handlers are detached in Dispose, not here, so
    /// deinitializing alone leaves the Clicked handlers attached.
    /// </summary>
    protected override void OnDeinitialize() {
      Log.Trace("OnDeinitialize");
      base.OnDeinitialize();
    }

    /// <summary>
    /// Resolves each field with a typed lookup by child name from a given start node, checks for
    /// null after each one, and throws ViewVerificationException naming the missing field. Later
    /// lookups start from fields set earlier: _modes before _giftsCollect, _gifts before each
    /// _multiplierFlagStates_N, and _buyBtn before _saleBadgeStates. Reordering these steps can
    /// therefore dereference a null field. Fields after the failing one stay null. Click handlers
    /// are attached only after every lookup succeeds, so a failed view has none attached.
    /// </summary>
    private void InitializeComponent(Node root) {
      _root = root;
      _modes = _root.BfSearch<Node>("Modes");

      if (_modes == null) {
        throw new ViewVerificationException("Can not find field _modes");
      }

      _giftsCollect = _modes.BfSearch<Node>("giftsCollect");

      if (_giftsCollect == null) {
        throw new ViewVerificationException("Can not find field _giftsCollect");
      }

      _giftsCollectamount_4 = _giftsCollect.BfSearch<BitmapTextNode>("amount_4");

      if (_giftsCollectamount_4 == null) {
        throw new ViewVerificationException("Can not find field _giftsCollectamount_4");
      }

      _giftsCollectamount_3 = _giftsCollect.BfSearch<BitmapTextNode>("amount_3");

      if (_giftsCollectamount_3 == null) {
        throw new ViewVerificationException("Can not find field _giftsCollectamount_3");
      }

      _giftsCollectamount_2 = _giftsCollect.BfSearch<BitmapTextNode>("amount_2");

      if (_giftsCollectamount_2 == null) {
        throw new ViewVerificationException("Can not find field _giftsCollectamount_2");
      }

      _giftsCollectitemHolder_4 = _giftsCollect.BfSearch<Node>("itemHolder_4");

      if (_giftsCollectitemHolder_4 == null) {
        throw new ViewVerificationException("Can not find field _giftsCollectitemHolder_4");
      }

      _giftsCollectamount_1 = _giftsCollect.BfSearch<BitmapTextNode>("amount_1");

      if (_giftsCollectamount_1 == null) {
        throw new ViewVerificationException("Can not find field _giftsCollectamount_1");
      }

      _giftsCollectitemHolder_3 = _giftsCollect.BfSearch<Node>("itemHolder_3");

      if (_giftsCollectitemHolder_3 == null) {
        throw new ViewVerificationException("Can not find field _giftsCollectitemHolder_3");
      }

      _giftsCollectitemHolder_2 = _giftsCollect.BfSearch<Node>("itemHolder_2");

      if (_giftsCollectitemHolder_2 == null) {
        throw new ViewVerificationException("Can not find field _giftsCollectitemHolder_2");
      }

      _giftsCollectamount_0 = _giftsCollect.BfSearch<BitmapTextNode>("amount_0");

      if (_giftsCollectamount_0 == null) {
        throw new ViewVerificationException("Can not find field _giftsCollectamount_0");
      }

      _giftsCollectitemHolder_1 = _giftsCollect.BfSearch<Node>("itemHolder_1");

      if (_giftsCollectitemHolder_1 == null) {
        throw new ViewVerificationException("Can not find field _giftsCollectitemHolder_1");
      }

      _giftsCollectitemHolder_0 = _giftsCollect.BfSearch<Node>("itemHolder_0");

      if (_giftsCollectitemHolder_0 == null) {
        throw new ViewVerificationException("Can not find field _giftsCollectitemHolder_0");
      }

      _collectBtn = _modes.BfSearch<ButtonNode>("collectBtn");

      if (_collectBtn == null) {
        throw new ViewVerificationException("Can not find field _collectBtn");
      }

      _pigBtn = _modes.BfSearch<ButtonNode>("PigBtn");

      if (_pigBtn == null) {
        throw new ViewVerificationException("Can not find field _pigBtn");
      }

      _maxedOutStates = _modes.BfSearch<Node>("maxedOutStates");

      if (_maxedOutStates == null) {
        throw new ViewVerificationException("Can not find field _maxedOutStates");
      }

      _gifts = _modes.BfSearch<Node>("gifts");

      if (_gifts == null) {
        throw new ViewVerificationException("Can not find field _gifts");
      }

      _toturialTooltip = _gifts.BfSearch<Node>("toturialTooltip");

      if (_toturialTooltip == null) {
        throw new ViewVerificationException("Can not find field _toturialTooltip");
      }

      _giftsamount_4 = _gifts.BfSearch<BitmapTextNode>("amount_4");

      if (_giftsamount_4 == null) {
        throw new ViewVerificationException("Can not find field _giftsamount_4");
      }

      _giftsamount_3 = _gifts.BfSearch<BitmapTextNode>("amount_3");

      if (_giftsamount_3 == null) {
        throw new ViewVerificationException("Can not find field _giftsamount_3");
      }

      _giftsitemHolder_4 = _gifts.BfSearch<Node>("itemHolder_4");

      if (_giftsitemHolder_4 == null) {
        throw new ViewVerificationException("Can not find field _giftsitemHolder_4");
      }

      _giftsamount_2 = _gifts.BfSearch<BitmapTextNode>("amount_2");

      if (_giftsamount_2 == null) {
        throw new ViewVerificationException("Can not find field _giftsamount_2");
      }

      _giftsamount_1 = _gifts.BfSearch<BitmapTextNode>("amount_1");

      if (_giftsamount_1 == null) {
        throw new ViewVerificationException("Can not find field _giftsamount_1");
      }

      _giftsitemHolder_3 = _gifts.BfSearch<Node>("itemHolder_3");

      if (_giftsitemHolder_3 == null) {
        throw new ViewVerificationException("Can not find field _giftsitemHolder_3");
      }

      _multiplierFlagStates_4 = _gifts.BfSearch<Node>("multiplierFlagStates_4");

      if (_multiplierFlagStates_4 == null) {
        throw new ViewVerificationException("Can not find field _multiplierFlagStates_4");
      }

      _multiplierFlagStates_4multiplierFlagText = _multiplierFlagStates_4.BfSearch<BitmapTextNode>("multiplierFlagText");

      if (_multiplierFlagStates_4multiplierFlagText == null) {
        throw new ViewVerificationException("Can not find field _multiplierFlagStates_4multiplierFlagText");
      }

      _giftsitemHolder_1 = _gifts.BfSearch<Node>("itemHolder_1");

      if (_giftsitemHolder_1 == null) {
        throw new ViewVerificationException("Can not find field _giftsitemHolder_1");
      }

      _giftsitemHolder_2 = _gifts.BfSearch<Node>("itemHolder_2");

      if (_giftsitemHolder_2 == null) {
        throw new ViewVerificationException("Can not find field _giftsitemHolder_2");
      }

      _multiplierFlagStates_3 = _gifts.BfSearch<Node>("multiplierFlagStates_3");

      if (_multiplierFlagStates_3 == null) {
        throw new ViewVerificationException("Can not find field _multiplierFlagStates_3");
      }

      _multiplierFlagStates_3multiplierFlagText = _multiplierFlagStates_3.BfSearch<BitmapTextNode>("multiplierFlagText");

      if (_multiplierFlagStates_3multiplierFlagText == null) {
        throw new ViewVerificationException("Can not find field _multiplierFlagStates_3multiplierFlagText");
      }

      _giftsamount_0 = _gifts.BfSearch<BitmapTextNode>("amount_0");

      if (_giftsamount_0 == null) {
        throw new ViewVerificationException("Can not find field _giftsamount_0");
      }

      _multiplierFlagStates_2 = _gifts.BfSearch<Node>("multiplierFlagStates_2");

      if (_multiplierFlagStates_2 == null) {
        throw new ViewVerificationException("Can not find field _multiplierFlagStates_2");
      }

      _multiplierFlagStates_2multiplierFlagText = _multiplierFlagStates_2.BfSearch<BitmapTextNode>("multiplierFlagText");

      if (_multiplierFlagStates_2multiplierFlagText == null) {
        throw new ViewVerificationException("Can not find field _multiplierFlagStates_2multiplierFlagText");
      }

      _giftsitemHolder_0 = _gifts.BfSearch<Node>("itemHolder_0");

      if (_giftsitemHolder_0 == null) {
        throw new ViewVerificationException("Can not find field _giftsitemHolder_0");
      }

      _multiplierFlagStates_1 = _gifts.BfSearch<Node>("multiplierFlagStates_1");

      if (_multiplierFlagStates_1 == null) {
        throw new ViewVerificationException("Can not find field _multiplierFlagStates_1");
      }

      _multiplierFlagStates_1multiplierFlagText = _multiplierFlagStates_1.BfSearch<BitmapTextNode>("multiplierFlagText");

      if (_multiplierFlagStates_1multiplierFlagText == null) {
        throw new ViewVerificationException("Can not find field _multiplierFlagStates_1multiplierFlagText");
      }

      _multiplierFlagStates_0 = _gifts.BfSearch<Node>("multiplierFlagStates_0");

      if (_multiplierFlagStates_0 == null) {
        throw new ViewVerificationException("Can not find field _multiplierFlagStates_0");
      }

      _multiplierFlagStates_0multiplierFlagText = _multiplierFlagStates_0.BfSearch<BitmapTextNode>("multiplierFlagText");

      if (_multiplierFlagStates_0multiplierFlagText == null) {
        throw new ViewVerificationException("Can not find field _multiplierFlagStates_0multiplierFlagText");
      }

      _closeBtn = _modes.BfSearch<ButtonNode>("closeBtn");

      if (_closeBtn == null) {
        throw new ViewVerificationException("Can not find field _closeBtn");
      }

      _infoBtn = _modes.BfSearch<ButtonNode>("infoBtn");

      if (_infoBtn == null) {
        throw new ViewVerificationException("Can not find field _infoBtn");
      }

      _loyaltyPointsText = _modes.BfSearch<BitmapTextNode>("LoyaltyPointsText");

      if (_loyaltyPointsText == null) {
        throw new ViewVerificationException("Can not find field _loyaltyPointsText");
      }

      _buyBtn = _modes.BfSearch<ButtonNode>("BuyBtn");

      if (_buyBtn == null) {
        throw new ViewVerificationException("Can not find field _buyBtn");
      }

      _saleBadgeStates = _buyBtn.BfSearch<Node>("saleBadgeStates");

      if (_saleBadgeStates == null) {
        throw new ViewVerificationException("Can not find field _saleBadgeStates");
      }

      _oldPriceText = _saleBadgeStates.BfSearch<BitmapTextNode>("OldPriceText");

      if (_oldPriceText == null) {
        throw new ViewVerificationException("Can not find field _oldPriceText");
      }

      _priceText = _buyBtn.BfSearch<BitmapTextNode>("PriceText");

      if (_priceText == null) {
        throw new ViewVerificationException("Can not find field _priceText");
      }

      _collectBtn.Clicked += OncollectBtnClicked;
      _pigBtn.Clicked += OnPigBtnClicked;
      _closeBtn.Clicked += OncloseBtnClicked;
      _infoBtn.Clicked += OninfoBtnClicked;
      _buyBtn.Clicked += OnBuyBtnClicked;
    }

    /// <summary>
    /// Logs, then hands the send to Game.MarshalAsync. The lambda captures the instance rather than
    /// the field's value, so it reads _modes when it runs, not when this method is called.
    /// </summary>
    public void Modes_break_anim_0() {
      Log.Info("Sending event Modes break_anim_0");
      Game.MarshalAsync(() =>_modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("break_anim_0")));
    }

    /// <summary>
    /// With marshal true, the default, this logs and goes through Game.Marshal. With false it sends
    /// on the calling thread and writes no log line, so Modes_break_anim_0_Sync(false) leaves no
    /// trace in the log.
    /// </summary>
    public void Modes_break_anim_0_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event Modes break_anim_0");
        Game.Marshal(() =>_modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("break_anim_0")));
      } else {
        // This is a direct call, so the send completes before the method returns and any exception
        // from SendEvent reaches the caller.
        _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("break_anim_0"));
      }
    }

    public void Modes_break_anim_1() {
      Log.Info("Sending event Modes break_anim_1");
      Game.MarshalAsync(() =>_modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("break_anim_1")));
    }

    public void Modes_break_anim_1_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event Modes break_anim_1");
        Game.Marshal(() =>_modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("break_anim_1")));
      } else {
        _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("break_anim_1"));
      }
    }

    /// <summary>
    /// The _auto variants and the plain break event are distinct string events sent to the same
    /// _modes state machine. Each literal is sent exactly as written.
    /// </summary>
    public void Modes_break_auto() {
      Log.Info("Sending event Modes break_auto");
      Game.MarshalAsync(() =>_modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("break_auto")));
    }

    public void Modes_break_auto_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event Modes break_auto");
        Game.Marshal(() =>_modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("break_auto")));
      } else {
        _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("break_auto"));
      }
    }

    public void Modes_break() {
      Log.Info("Sending event Modes break");
      Game.MarshalAsync(() =>_modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("break")));
    }

    public void Modes_break_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event Modes break");
        Game.Marshal(() =>_modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("break")));
      } else {
        _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("break"));
      }
    }

    public void Modes_break_anim_1_auto() {
      Log.Info("Sending event Modes break_anim_1_auto");
      Game.MarshalAsync(() =>_modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("break_anim_1_auto")));
    }

    public void Modes_break_anim_1_auto_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event Modes break_anim_1_auto");
        Game.Marshal(() =>_modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("break_anim_1_auto")));
      } else {
        _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("break_anim_1_auto"));
      }
    }

    public void Modes_break_anim_0_auto() {
      Log.Info("Sending event Modes break_anim_0_auto");
      Game.MarshalAsync(() =>_modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("break_anim_0_auto")));
    }

    public void Modes_break_anim_0_auto_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event Modes break_anim_0_auto");
        Game.Marshal(() =>_modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("break_anim_0_auto")));
      } else {
        _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("break_anim_0_auto"));
      }
    }

    /// <summary>
    /// Sends "default" to _modes, whereas the default methods for _giftsCollect and _gifts send
    /// "gifts_default".
    /// </summary>
    public void Modes_default() {
      Log.Info("Sending event Modes default");
      Game.MarshalAsync(() =>_modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default")));
    }

    public void Modes_default_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event Modes default");
        Game.Marshal(() =>_modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default")));
      } else {
        _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default"));
      }
    }

    /// <summary>
    /// The giftsCollect_* methods target _giftsCollect, and the gifts_* methods further down send
    /// the same literals to _gifts. Calling giftsCollect_gifts_5 therefore reaches only the
    /// giftsCollect state machine.
    /// </summary>
    public void giftsCollect_gifts_5() {
      Log.Info("Sending event giftsCollect gifts_5");
      Game.MarshalAsync(() =>_giftsCollect.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gifts_5")));
    }

    /// <summary>
    /// Uses the same marshal switch as the other _Sync methods: giftsCollect_gifts_5_Sync(false)
    /// calls _giftsCollect.StateMachine.SendEvent directly with "gifts_5" and logs nothing.
    /// </summary>
    public void giftsCollect_gifts_5_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event giftsCollect gifts_5");
        Game.Marshal(() =>_giftsCollect.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gifts_5")));
      } else {
        _giftsCollect.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gifts_5"));
      }
    }

    public void giftsCollect_gifts_4() {
      Log.Info("Sending event giftsCollect gifts_4");
      Game.MarshalAsync(() =>_giftsCollect.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gifts_4")));
    }

    public void giftsCollect_gifts_4_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event giftsCollect gifts_4");
        Game.Marshal(() =>_giftsCollect.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gifts_4")));
      } else {
        _giftsCollect.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gifts_4"));
      }
    }

    public void giftsCollect_gifts_3() {
      Log.Info("Sending event giftsCollect gifts_3");
      Game.MarshalAsync(() =>_giftsCollect.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gifts_3")));
    }

    public void giftsCollect_gifts_3_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event giftsCollect gifts_3");
        Game.Marshal(() =>_giftsCollect.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gifts_3")));
      } else {
        _giftsCollect.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gifts_3"));
      }
    }

    public void giftsCollect_gifts_2() {
      Log.Info("Sending event giftsCollect gifts_2");
      Game.MarshalAsync(() =>_giftsCollect.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gifts_2")));
    }

    public void giftsCollect_gifts_2_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event giftsCollect gifts_2");
        Game.Marshal(() =>_giftsCollect.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gifts_2")));
      } else {
        _giftsCollect.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gifts_2"));
      }
    }

    public void giftsCollect_gifts_1() {
      Log.Info("Sending event giftsCollect gifts_1");
      Game.MarshalAsync(() =>_giftsCollect.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gifts_1")));
    }

    public void giftsCollect_gifts_1_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event giftsCollect gifts_1");
        Game.Marshal(() =>_giftsCollect.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gifts_1")));
      } else {
        _giftsCollect.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gifts_1"));
      }
    }

    /// <summary>
    /// The numbered gifts events run from 1 to 5, while the slot fields are numbered 0 to 4. This
    /// class itself links no event to any slot.
    /// </summary>
    public void giftsCollect_gifts_default() {
      Log.Info("Sending event giftsCollect gifts_default");
      Game.MarshalAsync(() =>_giftsCollect.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gifts_default")));
    }

    public void giftsCollect_gifts_default_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event giftsCollect gifts_default");
        Game.Marshal(() =>_giftsCollect.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gifts_default")));
      } else {
        _giftsCollect.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gifts_default"));
      }
    }

    /// <summary>
    /// Sent to the collect button's own state machine. The literal is sent exactly as spelled, so
    /// renaming these methods does not change the event, but editing the literal does.
    /// </summary>
    public void collectBtn_spund_play() {
      Log.Info("Sending event collectBtn spund_play");
      Game.MarshalAsync(() => _collectBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spund_play")));
    }

    public void collectBtn_spund_play_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event collectBtn spund_play");
        Game.Marshal(() => _collectBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spund_play")));
      } else {
        _collectBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spund_play"));
      }
    }

    public void collectBtn_spund_stop() {
      Log.Info("Sending event collectBtn spund_stop");
      Game.MarshalAsync(() => _collectBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spund_stop")));
    }

    public void collectBtn_spund_stop_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event collectBtn spund_stop");
        Game.Marshal(() => _collectBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spund_stop")));
      } else {
        _collectBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spund_stop"));
      }
    }

    /// <summary>
    /// maxedOut_show and maxedOut_hide are independent sends. Nothing in this class records which
    /// was sent last, so a caller that needs the current state must track it itself.
    /// </summary>
    public void maxedOutStates_maxedOut_show() {
      Log.Info("Sending event maxedOutStates maxedOut_show");
      Game.MarshalAsync(() =>_maxedOutStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("maxedOut_show")));
    }

    public void maxedOutStates_maxedOut_show_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event maxedOutStates maxedOut_show");
        Game.Marshal(() =>_maxedOutStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("maxedOut_show")));
      } else {
        _maxedOutStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("maxedOut_show"));
      }
    }

    public void maxedOutStates_maxedOut_hide() {
      Log.Info("Sending event maxedOutStates maxedOut_hide");
      Game.MarshalAsync(() =>_maxedOutStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("maxedOut_hide")));
    }

    public void maxedOutStates_maxedOut_hide_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event maxedOutStates maxedOut_hide");
        Game.Marshal(() =>_maxedOutStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("maxedOut_hide")));
      } else {
        _maxedOutStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("maxedOut_hide"));
      }
    }

    /// <summary>
    /// Targets _gifts, not _giftsCollect, with the same "gifts_5" literal that giftsCollect_gifts_5
    /// sends.
    /// </summary>
    public void gifts_gifts_5() {
      Log.Info("Sending event gifts gifts_5");
      Game.MarshalAsync(() =>_gifts.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gifts_5")));
    }

    public void gifts_gifts_5_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event gifts gifts_5");
        Game.Marshal(() =>_gifts.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gifts_5")));
      } else {
        _gifts.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gifts_5"));
      }
    }

    public void gifts_gifts_4() {
      Log.Info("Sending event gifts gifts_4");
      Game.MarshalAsync(() =>_gifts.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gifts_4")));
    }

    public void gifts_gifts_4_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event gifts gifts_4");
        Game.Marshal(() =>_gifts.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gifts_4")));
      } else {
        _gifts.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gifts_4"));
      }
    }

    public void gifts_gifts_3() {
      Log.Info("Sending event gifts gifts_3");
      Game.MarshalAsync(() =>_gifts.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gifts_3")));
    }

    public void gifts_gifts_3_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event gifts gifts_3");
        Game.Marshal(() =>_gifts.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gifts_3")));
      } else {
        _gifts.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gifts_3"));
      }
    }

    public void gifts_gifts_2() {
      Log.Info("Sending event gifts gifts_2");
      Game.MarshalAsync(() =>_gifts.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gifts_2")));
    }

    public void gifts_gifts_2_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event gifts gifts_2");
        Game.Marshal(() =>_gifts.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gifts_2")));
      } else {
        _gifts.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gifts_2"));
      }
    }

    public void gifts_gifts_1() {
      Log.Info("Sending event gifts gifts_1");
      Game.MarshalAsync(() =>_gifts.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gifts_1")));
    }

    public void gifts_gifts_1_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event gifts gifts_1");
        Game.Marshal(() =>_gifts.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gifts_1")));
      } else {
        _gifts.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gifts_1"));
      }
    }

    public void gifts_gifts_default() {
      Log.Info("Sending event gifts gifts_default");
      Game.MarshalAsync(() =>_gifts.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gifts_default")));
    }

    public void gifts_gifts_default_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event gifts gifts_default");
        Game.Marshal(() =>_gifts.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gifts_default")));
      } else {
        _gifts.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("gifts_default"));
      }
    }

    /// <summary>
    /// The tooltip node has three events, tooltip_hide, tooltip_show and tooltip_empty, all sent to
    /// the node found under _gifts.
    /// </summary>
    public void toturialTooltip_tooltip_hide() {
      Log.Info("Sending event toturialTooltip tooltip_hide");
      Game.MarshalAsync(() =>_toturialTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltip_hide")));
    }

    public void toturialTooltip_tooltip_hide_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event toturialTooltip tooltip_hide");
        Game.Marshal(() =>_toturialTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltip_hide")));
      } else {
        _toturialTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltip_hide"));
      }
    }

    public void toturialTooltip_tooltip_show() {
      Log.Info("Sending event toturialTooltip tooltip_show");
      Game.MarshalAsync(() =>_toturialTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltip_show")));
    }

    public void toturialTooltip_tooltip_show_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event toturialTooltip tooltip_show");
        Game.Marshal(() =>_toturialTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltip_show")));
      } else {
        _toturialTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltip_show"));
      }
    }

    public void toturialTooltip_tooltip_empty() {
      Log.Info("Sending event toturialTooltip tooltip_empty");
      Game.MarshalAsync(() =>_toturialTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltip_empty")));
    }

    public void toturialTooltip_tooltip_empty_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event toturialTooltip tooltip_empty");
        Game.Marshal(() =>_toturialTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltip_empty")));
      } else {
        _toturialTooltip.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("tooltip_empty"));
      }
    }

    /// <summary>
    /// Each pair of multiplierFlagStates_N methods addresses one flag node. Showing flags 0 and 3
    /// takes two separate calls, multiplierFlagStates_0_flag_show and
    /// multiplierFlagStates_3_flag_show, because there is no combined method.
    /// </summary>
    public void multiplierFlagStates_4_flag_show() {
      Log.Info("Sending event multiplierFlagStates_4 flag_show");
      Game.MarshalAsync(() =>_multiplierFlagStates_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_show")));
    }

    public void multiplierFlagStates_4_flag_show_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event multiplierFlagStates_4 flag_show");
        Game.Marshal(() =>_multiplierFlagStates_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_show")));
      } else {
        _multiplierFlagStates_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_show"));
      }
    }

    public void multiplierFlagStates_4_flag_hide() {
      Log.Info("Sending event multiplierFlagStates_4 flag_hide");
      Game.MarshalAsync(() =>_multiplierFlagStates_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_hide")));
    }

    public void multiplierFlagStates_4_flag_hide_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event multiplierFlagStates_4 flag_hide");
        Game.Marshal(() =>_multiplierFlagStates_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_hide")));
      } else {
        _multiplierFlagStates_4.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_hide"));
      }
    }

    public void multiplierFlagStates_3_flag_show() {
      Log.Info("Sending event multiplierFlagStates_3 flag_show");
      Game.MarshalAsync(() =>_multiplierFlagStates_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_show")));
    }

    public void multiplierFlagStates_3_flag_show_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event multiplierFlagStates_3 flag_show");
        Game.Marshal(() =>_multiplierFlagStates_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_show")));
      } else {
        _multiplierFlagStates_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_show"));
      }
    }

    public void multiplierFlagStates_3_flag_hide() {
      Log.Info("Sending event multiplierFlagStates_3 flag_hide");
      Game.MarshalAsync(() =>_multiplierFlagStates_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_hide")));
    }

    public void multiplierFlagStates_3_flag_hide_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event multiplierFlagStates_3 flag_hide");
        Game.Marshal(() =>_multiplierFlagStates_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_hide")));
      } else {
        _multiplierFlagStates_3.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_hide"));
      }
    }

    public void multiplierFlagStates_2_flag_show() {
      Log.Info("Sending event multiplierFlagStates_2 flag_show");
      Game.MarshalAsync(() =>_multiplierFlagStates_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_show")));
    }

    public void multiplierFlagStates_2_flag_show_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event multiplierFlagStates_2 flag_show");
        Game.Marshal(() =>_multiplierFlagStates_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_show")));
      } else {
        _multiplierFlagStates_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_show"));
      }
    }

    public void multiplierFlagStates_2_flag_hide() {
      Log.Info("Sending event multiplierFlagStates_2 flag_hide");
      Game.MarshalAsync(() =>_multiplierFlagStates_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_hide")));
    }

    public void multiplierFlagStates_2_flag_hide_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event multiplierFlagStates_2 flag_hide");
        Game.Marshal(() =>_multiplierFlagStates_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_hide")));
      } else {
        _multiplierFlagStates_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_hide"));
      }
    }

    public void multiplierFlagStates_1_flag_show() {
      Log.Info("Sending event multiplierFlagStates_1 flag_show");
      Game.MarshalAsync(() =>_multiplierFlagStates_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_show")));
    }

    public void multiplierFlagStates_1_flag_show_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event multiplierFlagStates_1 flag_show");
        Game.Marshal(() =>_multiplierFlagStates_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_show")));
      } else {
        _multiplierFlagStates_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_show"));
      }
    }

    public void multiplierFlagStates_1_flag_hide() {
      Log.Info("Sending event multiplierFlagStates_1 flag_hide");
      Game.MarshalAsync(() =>_multiplierFlagStates_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_hide")));
    }

    public void multiplierFlagStates_1_flag_hide_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event multiplierFlagStates_1 flag_hide");
        Game.Marshal(() =>_multiplierFlagStates_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_hide")));
      } else {
        _multiplierFlagStates_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_hide"));
      }
    }

    public void multiplierFlagStates_0_flag_show() {
      Log.Info("Sending event multiplierFlagStates_0 flag_show");
      Game.MarshalAsync(() =>_multiplierFlagStates_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_show")));
    }

    public void multiplierFlagStates_0_flag_show_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event multiplierFlagStates_0 flag_show");
        Game.Marshal(() =>_multiplierFlagStates_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_show")));
      } else {
        _multiplierFlagStates_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_show"));
      }
    }

    public void multiplierFlagStates_0_flag_hide() {
      Log.Info("Sending event multiplierFlagStates_0 flag_hide");
      Game.MarshalAsync(() =>_multiplierFlagStates_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_hide")));
    }

    public void multiplierFlagStates_0_flag_hide_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event multiplierFlagStates_0 flag_hide");
        Game.Marshal(() =>_multiplierFlagStates_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_hide")));
      } else {
        _multiplierFlagStates_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("flag_hide"));
      }
    }

    /// <summary>
    /// dis and up go only to the close button's state machine. They do not touch the click routing,
    /// so OncloseBtnClicked stays attached whatever state is sent.
    /// </summary>
    public void closeBtn_dis() {
      Log.Info("Sending event closeBtn dis");
      Game.MarshalAsync(() => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
    }

    public void closeBtn_dis_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event closeBtn dis");
        Game.Marshal(() => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
      } else {
        _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
      }
    }

    public void closeBtn_up() {
      Log.Info("Sending event closeBtn up");
      Game.MarshalAsync(() => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
    }

    public void closeBtn_up_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event closeBtn up");
        Game.Marshal(() => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
      } else {
        _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
      }
    }

    /// <summary>
    /// closeBtn, infoBtn, collectBtn and BuyBtn each have their own spund_play and spund_stop pair,
    /// and each pair sends only to its own button's state machine.
    /// </summary>
    public void closeBtn_spund_play() {
      Log.Info("Sending event closeBtn spund_play");
      Game.MarshalAsync(() => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spund_play")));
    }

    public void closeBtn_spund_play_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event closeBtn spund_play");
        Game.Marshal(() => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spund_play")));
      } else {
        _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spund_play"));
      }
    }

    public void closeBtn_spund_stop() {
      Log.Info("Sending event closeBtn spund_stop");
      Game.MarshalAsync(() => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spund_stop")));
    }

    public void closeBtn_spund_stop_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event closeBtn spund_stop");
        Game.Marshal(() => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spund_stop")));
      } else {
        _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spund_stop"));
      }
    }

    /// <summary>
    /// Sends the same four event names as the closeBtn methods, but to _infoBtn's state machine.
    /// </summary>
    public void infoBtn_dis() {
      Log.Info("Sending event infoBtn dis");
      Game.MarshalAsync(() => _infoBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
    }

    public void infoBtn_dis_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event infoBtn dis");
        Game.Marshal(() => _infoBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")));
      } else {
        _infoBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
      }
    }

    public void infoBtn_up() {
      Log.Info("Sending event infoBtn up");
      Game.MarshalAsync(() => _infoBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
    }

    public void infoBtn_up_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event infoBtn up");
        Game.Marshal(() => _infoBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
      } else {
        _infoBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
      }
    }

    public void infoBtn_spund_play() {
      Log.Info("Sending event infoBtn spund_play");
      Game.MarshalAsync(() => _infoBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spund_play")));
    }

    public void infoBtn_spund_play_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event infoBtn spund_play");
        Game.Marshal(() => _infoBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spund_play")));
      } else {
        _infoBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spund_play"));
      }
    }

    public void infoBtn_spund_stop() {
      Log.Info("Sending event infoBtn spund_stop");
      Game.MarshalAsync(() => _infoBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spund_stop")));
    }

    public void infoBtn_spund_stop_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event infoBtn spund_stop");
        Game.Marshal(() => _infoBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spund_stop")));
      } else {
        _infoBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spund_stop"));
      }
    }

    /// <summary>
    /// Sent to _buyBtn's state machine. _saleBadgeStates, though nested inside it, has its own
    /// methods and is addressed separately.
    /// </summary>
    public void BuyBtn_spund_play() {
      Log.Info("Sending event BuyBtn spund_play");
      Game.MarshalAsync(() => _buyBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spund_play")));
    }

    public void BuyBtn_spund_play_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event BuyBtn spund_play");
        Game.Marshal(() => _buyBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spund_play")));
      } else {
        _buyBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spund_play"));
      }
    }

    public void BuyBtn_spund_stop() {
      Log.Info("Sending event BuyBtn spund_stop");
      Game.MarshalAsync(() => _buyBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spund_stop")));
    }

    public void BuyBtn_spund_stop_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event BuyBtn spund_stop");
        Game.Marshal(() => _buyBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spund_stop")));
      } else {
        _buyBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("spund_stop"));
      }
    }

    /// <summary>
    /// Only the badge's state machine receives an event here. No method in this class changes the
    /// contents of OldPriceText or PriceText.
    /// </summary>
    public void saleBadgeStates_sale_show() {
      Log.Info("Sending event saleBadgeStates sale_show");
      Game.MarshalAsync(() =>_saleBadgeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sale_show")));
    }

    public void saleBadgeStates_sale_show_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event saleBadgeStates sale_show");
        Game.Marshal(() =>_saleBadgeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sale_show")));
      } else {
        _saleBadgeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sale_show"));
      }
    }

    public void saleBadgeStates_sale_hide() {
      Log.Info("Sending event saleBadgeStates sale_hide");
      Game.MarshalAsync(() =>_saleBadgeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sale_hide")));
    }

    public void saleBadgeStates_sale_hide_Sync(bool marshal = true) {
      if (marshal) {
        Log.Info("Sending event saleBadgeStates sale_hide");
        Game.Marshal(() =>_saleBadgeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sale_hide")));
      } else {
        _saleBadgeStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sale_hide"));
      }
    }

    /// <summary>
    /// Attached to _collectBtn.Clicked in InitializeComponent. A subclass override that does not
    /// call base stops collectBtnClicked from being raised. The null-conditional invoke turns a
    /// click with no subscribers into a log line and nothing else.
    /// </summary>
    protected virtual void OncollectBtnClicked() {
      Log.Info("collectBtnClicked");
      collectBtnClicked?.Invoke();
    }

    /// <summary>
    /// The += in InitializeComponent and the -= in Dispose both bind to the most derived override,
    /// so the pair still matches when a subclass overrides this method.
    /// </summary>
    protected virtual void OnPigBtnClicked() {
      Log.Info("PigBtnClicked");
      PigBtnClicked?.Invoke();
    }

    /// <summary>
    /// If a closeBtnClicked handler throws, the exception propagates out of this method back to
    /// wherever the button raised Clicked.
    /// </summary>
    protected virtual void OncloseBtnClicked() {
      Log.Info("closeBtnClicked");
      closeBtnClicked?.Invoke();
    }

    /// <summary>
    /// Handlers run synchronously, in subscription order, on the thread that raised the button's
    /// Clicked event.
    /// </summary>
    protected virtual void OninfoBtnClicked() {
      Log.Info("infoBtnClicked");
      infoBtnClicked?.Invoke();
    }

    /// <summary>
    /// Like the other On* methods, this logs before raising, so the log line appears even when
    /// BuyBtnClicked has no subscribers.
    /// </summary>
    protected virtual void OnBuyBtnClicked() {
      Log.Info("BuyBtnClicked");
      BuyBtnClicked?.Invoke();
    }

    /// <summary>
    /// Detaches all five click handlers before handing off to the base, so these handlers are
    /// already removed from the buttons when the base dispose runs.
    /// </summary>
    protected override void Dispose(bool disposing) {
      Log.Trace("Dispose");

      // Each button is null-checked because its field is still null whenever InitializeComponent
      // threw before reaching that lookup.
      if (_collectBtn != null) _collectBtn.Clicked -= OncollectBtnClicked;
      if (_pigBtn != null) _pigBtn.Clicked -= OnPigBtnClicked;
      if (_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;
      if (_infoBtn != null) _infoBtn.Clicked -= OninfoBtnClicked;
      if (_buyBtn != null) _buyBtn.Clicked -= OnBuyBtnClicked;

      // The handler removal above runs regardless of the disposing flag; only the base receives
      // it.
      base.Dispose(disposing);
    }
  }
}
