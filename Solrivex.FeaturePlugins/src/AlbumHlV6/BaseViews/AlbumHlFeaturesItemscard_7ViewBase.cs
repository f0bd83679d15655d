/*
 * Wraps a scene-graph node and gives typed access to five named descendants found under it: Modes,
 * and rareType, badgeNew, cardNames and cardImg, which are looked up inside Modes. The constructor
 * adopts the given root as a child, copies its bounds, and resolves and caches every descendant in
 * one pass. It throws ViewVerificationException as soon as one of them is missing, so a
 * constructed instance holds non-null references in all six fields. Every other public method
 * sends one fixed string event to the state machine of one cached node. Each event has two forms:
 * a plain method that hands the send to ContextMarshaller.MarshalAsync, and a _Sync method that
 * uses ContextMarshaller.Marshal or, when marshal is false, sends on the calling thread.
 */
using MetroLog;
using Pulse.Events;
using BaseNode = Pulse.Scene.BaseNode;
using Node = Pulse.Scene.Node;
using Solrivex.Common.View;
using Pulse;
namespace Solrivex.FeaturePlugins.AlbumHlV6.BaseViews {
  /// <summary>
  /// Subclasses and callers reach the cached nodes through the read-only properties, and drive
  /// their states through the event methods. No field is reassigned after the constructor, so the
  /// references stay fixed for the life of the object.
  /// </summary>
  public class AlbumHlFeaturesItemscard_7ViewBase : Node {
    /// <summary>
    /// One logger is shared by all instances. Lifecycle steps log at Trace level; marshalled event
    /// sends log at Info level, and direct sends do not log.
    /// </summary>
    private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<AlbumHlFeaturesItemscard_7ViewBase>();
    /// <summary>
    /// The node passed to the constructor. It is stored here and also added as this node's child,
    /// so it is both the search origin and part of this node's subtree.
    /// </summary>
    protected Node _root;
    /// <summary>
    /// Found by name under _root. It also bounds the search for the next four fields, so a node of
    /// the same name elsewhere under _root is not used for them.
    /// </summary>
    protected Node _modes;
    /// <summary>
    /// Target of the five type_N events. It is searched only inside _modes.
    /// </summary>
    protected Node _rareType;
    /// <summary>
    /// Target of the show, show_static and hide events. It is searched only inside _modes.
    /// </summary>
    protected Node _badgeNew;
    /// <summary>
    /// Target of the twelve card_name_N events, searched inside _modes.
    /// </summary>
    protected Node _cardNames;
    /// <summary>
    /// Target of the twelve card_N events, searched inside _modes.
    /// </summary>
    protected Node _cardImg;
    /// <summary>
    /// Returns the adopted root. The constructor would have thrown if root were null, because it
    /// reads root.Game before anything else, so this is non-null on any built instance.
    /// </summary>
    public Node SceneRoot {
      get { return _root; }
    }

    /// <summary>
    /// Returns the cached Modes node, which is non-null once construction has finished.
    /// </summary>
    public Node Modes {
      get { return _modes; }
    }

    public Node RareType {
      get { return _rareType; }
    }

    public Node BadgeNew {
      get { return _badgeNew; }
    }

    public Node CardNames {
      get { return _cardNames; }
    }

    public Node CardImg {
      get { return _cardImg; }
    }

    /// <summary>
    /// The order of steps matters. Base construction reuses root's Game and ContentManager, bounds
    /// are copied, root is adopted, and only then are descendants resolved. If resolution throws,
    /// the exception leaves the constructor after root has already been added as a child of the
    /// unfinished object.
    /// </summary>
    public AlbumHlFeaturesItemscard_7ViewBase(Node root) : base(root.Game, 
    root.ContentManager) {
      Log.Trace("Constructor");
      // The wrapper takes the same bounding rectangle as the root it wraps, read once here. Later
      // changes to root's bounds are not copied by this class.
      BoundingRect = root.BoundingRect;
      AddChild(root);
      // Must run last. It sets _root and every other field, and each event method dereferences one
      // of them.
      InitializeComponent(root);
    }

    /// <summary>
    /// Adds only a trace line before the base initialization runs. No state of this class is
    /// touched here.
    /// </summary>
    protected override void OnInitialize() {
      Log.Trace("OnInitialize");
      base.OnInitialize();
    }

    /// <summary>
    /// Mirrors OnInitialize. It logs, then runs the base deinitialization, and the cached node
    /// references are left as they are.
    /// </summary>
    protected override void OnDeinitialize() {
      Log.Trace("OnDeinitialize");
      base.OnDeinitialize();
    }

    /// <summary>
    /// Resolves each named node in a fixed order and stops at the first failure. For example, if
    /// "badgeNew" is absent, _modes and _rareType are already set, but the exception names
    /// _badgeNew and _cardNames and _cardImg are never assigned. The exception text names the
    /// field, not the node string searched for.
    /// </summary>
    private void InitializeComponent(Node root) {
      this._root = root;
      this._modes = this._root.BfSearch<Node>("Modes");
      if (this._modes == null) {
        throw new ViewVerificationException(
        "Can not find field _modes");
      }

      this._rareType = this._modes.BfSearch<Node>("rareType");
      if (this._rareType == null) {
        throw new ViewVerificationException(
        "Can not find field _rareType");
      }

      this._badgeNew = this._modes.BfSearch<Node>("badgeNew");
      if (this._badgeNew == null) {
        throw new ViewVerificationException(
        "Can not find field _badgeNew");
      }

      this._cardNames = this._modes.BfSearch<Node>("cardNames");
      if (this._cardNames == null) {
        throw new ViewVerificationException(
        "Can not find field _cardNames");
      }

      this._cardImg = this._modes.BfSearch<Node>("cardImg");
      if (this._cardImg == null) {
        throw new ViewVerificationException(
        "Can not find field _cardImg");
      }
    }

    /// <summary>
    /// Fire-and-forget form for the "dis" event on Modes. The send happens inside the lambda given
    /// to MarshalAsync, and this method returns without awaiting or inspecting any result.
    /// </summary>
    public void Modes_dis() {
      Log.Info("Sending event Modes dis");
      ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("dis")));
    }

    /// <summary>
    /// Same "dis" event on Modes. With marshal true (the default), the lambda goes to
    /// ContextMarshaller.Marshal rather than MarshalAsync. With marshal false, the caller takes
    /// responsibility for already being in the context the state machine needs.
    /// </summary>
    public void Modes_dis_Sync(bool marshal=true) {
      if (marshal) {
        Log.Info("Sending event Modes dis");
        ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("dis")));
      }
      else {
        // Direct path: SendEvent runs on the calling thread with no marshalling and no log line. A
        // trace of sends therefore shows only marshalled calls.
        _modes.StateMachine.SendEvent(new ParamEvent<string>("dis"));
      }
    }

    /// <summary>
    /// Sends "active" to the Modes state machine through MarshalAsync. The event string is the only
    /// link to the state machine; the method name and log text repeat it.
    /// </summary>
    public void Modes_active() {
      Log.Info("Sending event Modes active");
      ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("active")));
    }

    /// <summary>
    /// Blocking-marshal or direct form of the "active" event on Modes, chosen by marshal as in
    /// Modes_dis_Sync.
    /// </summary>
    public void Modes_active_Sync(bool marshal=true) {
      if (marshal) {
        Log.Info("Sending event Modes active");
        ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("active")));
      }
      else {
        _modes.StateMachine.SendEvent(new ParamEvent<string>("active"));
      }
    }

    /// <summary>
    /// First of five rareType events, type_0 to type_4, declared here in the order 3, 2, 1, 4, 0.
    /// The order of declaration has no effect on behaviour. Each call builds a new
    /// ParamEvent&lt;string&gt; carrying the literal name.
    /// </summary>
    public void rareType_type_3() {
      Log.Info("Sending event rareType type_3");
      ContextMarshaller.MarshalAsync(Game, () => _rareType.StateMachine.SendEvent(new ParamEvent<string>("type_3")));
    }

    /// <summary>
    /// The marshal flag picks between ContextMarshaller.Marshal with an Info log and a direct
    /// unlogged SendEvent of "type_3".
    /// </summary>
    public void rareType_type_3_Sync(bool marshal=true) {
      if (marshal) {
        Log.Info("Sending event rareType type_3");
        ContextMarshaller.Marshal(Game, () => _rareType.StateMachine.SendEvent(new ParamEvent<string>("type_3")));
      }
      else {
        _rareType.StateMachine.SendEvent(new ParamEvent<string>("type_3"));
      }
    }

    /// <summary>
    /// Sends "type_2" to rareType through MarshalAsync. Nothing in this class tracks which type was
    /// sent last; any state lives in the node's state machine.
    /// </summary>
    public void rareType_type_2() {
      Log.Info("Sending event rareType type_2");
      ContextMarshaller.MarshalAsync(Game, () => _rareType.StateMachine.SendEvent(new ParamEvent<string>("type_2")));
    }

    /// <summary>
    /// The _Sync counterpart of rareType_type_2; passing false skips both marshalling and logging.
    /// </summary>
    public void rareType_type_2_Sync(bool marshal=true) {
      if (marshal) {
        Log.Info("Sending event rareType type_2");
        ContextMarshaller.Marshal(Game, () => _rareType.StateMachine.SendEvent(new ParamEvent<string>("type_2")));
      }
      else {
        _rareType.StateMachine.SendEvent(new ParamEvent<string>("type_2"));
      }
    }

    /// <summary>
    /// Sends "type_1" to rareType through MarshalAsync.
    /// </summary>
    public void rareType_type_1() {
      Log.Info("Sending event rareType type_1");
      ContextMarshaller.MarshalAsync(Game, () => _rareType.StateMachine.SendEvent(new ParamEvent<string>("type_1")));
    }

    /// <summary>
    /// Marshalled or direct send of "type_1" to rareType, depending on marshal.
    /// </summary>
    public void rareType_type_1_Sync(bool marshal=true) {
      if (marshal) {
        Log.Info("Sending event rareType type_1");
        ContextMarshaller.Marshal(Game, () => _rareType.StateMachine.SendEvent(new ParamEvent<string>("type_1")));
      }
      else {
        _rareType.StateMachine.SendEvent(new ParamEvent<string>("type_1"));
      }
    }

    /// <summary>
    /// Sends "type_4" to rareType through MarshalAsync.
    /// </summary>
    public void rareType_type_4() {
      Log.Info("Sending event rareType type_4");
      ContextMarshaller.MarshalAsync(Game, () => _rareType.StateMachine.SendEvent(new ParamEvent<string>("type_4")));
    }

    /// <summary>
    /// Marshalled or direct send of "type_4" to rareType.
    /// </summary>
    public void rareType_type_4_Sync(bool marshal=true) {
      if (marshal) {
        Log.Info("Sending event rareType type_4");
        ContextMarshaller.Marshal(Game, () => _rareType.StateMachine.SendEvent(new ParamEvent<string>("type_4")));
      }
      else {
        _rareType.StateMachine.SendEvent(new ParamEvent<string>("type_4"));
      }
    }

    /// <summary>
    /// Last rareType event, "type_0", sent through MarshalAsync.
    /// </summary>
    public void rareType_type_0() {
      Log.Info("Sending event rareType type_0");
      ContextMarshaller.MarshalAsync(Game, () => _rareType.StateMachine.SendEvent(new ParamEvent<string>("type_0")));
    }

    /// <summary>
    /// Marshalled or direct send of "type_0"; with marshal false it runs on the caller's thread.
    /// </summary>
    public void rareType_type_0_Sync(bool marshal=true) {
      if (marshal) {
        Log.Info("Sending event rareType type_0");
        ContextMarshaller.Marshal(Game, () => _rareType.StateMachine.SendEvent(new ParamEvent<string>("type_0")));
      }
      else {
        _rareType.StateMachine.SendEvent(new ParamEvent<string>("type_0"));
      }
    }

    /// <summary>
    /// First of three badgeNew events: show_static, show and hide. Each sends only its own string,
    /// so calling show then hide results in two separate events, in the order their marshalled
    /// lambdas run.
    /// </summary>
    public void badgeNew_show_static() {
      Log.Info("Sending event badgeNew show_static");
      ContextMarshaller.MarshalAsync(Game, () => _badgeNew.StateMachine.SendEvent(new ParamEvent<string>("show_static")));
    }

    /// <summary>
    /// Synchronous-path form of "show_static" on badgeNew, with the same marshal switch as the
    /// other _Sync methods.
    /// </summary>
    public void badgeNew_show_static_Sync(bool marshal=true) {
      if (marshal) {
        Log.Info("Sending event badgeNew show_static");
        ContextMarshaller.Marshal(Game, () => _badgeNew.StateMachine.SendEvent(new ParamEvent<string>("show_static")));
      }
      else {
        _badgeNew.StateMachine.SendEvent(new ParamEvent<string>("show_static"));
      }
    }

    /// <summary>
    /// Sends "show" to badgeNew through MarshalAsync.
    /// </summary>
    public void badgeNew_show() {
      Log.Info("Sending event badgeNew show");
      ContextMarshaller.MarshalAsync(Game, () => _badgeNew.StateMachine.SendEvent(new ParamEvent<string>("show")));
    }

    /// <summary>
    /// Marshalled or direct send of "show" to badgeNew.
    /// </summary>
    public void badgeNew_show_Sync(bool marshal=true) {
      if (marshal) {
        Log.Info("Sending event badgeNew show");
        ContextMarshaller.Marshal(Game, () => _badgeNew.StateMachine.SendEvent(new ParamEvent<string>("show")));
      }
      else {
        _badgeNew.StateMachine.SendEvent(new ParamEvent<string>("show"));
      }
    }

    /// <summary>
    /// Sends "hide" to badgeNew through MarshalAsync.
    /// </summary>
    public void badgeNew_hide() {
      Log.Info("Sending event badgeNew hide");
      ContextMarshaller.MarshalAsync(Game, () => _badgeNew.StateMachine.SendEvent(new ParamEvent<string>("hide")));
    }

    /// <summary>
    /// Marshalled or direct send of "hide"; no check here stops it from being sent when "show" was
    /// never sent.
    /// </summary>
    public void badgeNew_hide_Sync(bool marshal=true) {
      if (marshal) {
        Log.Info("Sending event badgeNew hide");
        ContextMarshaller.Marshal(Game, () => _badgeNew.StateMachine.SendEvent(new ParamEvent<string>("hide")));
      }
      else {
        _badgeNew.StateMachine.SendEvent(new ParamEvent<string>("hide"));
      }
    }

    /// <summary>
    /// Start of twelve cardNames events, card_name_0 to card_name_11, declared out of numeric
    /// order. None takes an index argument, so picking a name from a number needs a caller-side
    /// mapping onto these methods.
    /// </summary>
    public void cardNames_card_name_8() {
      Log.Info("Sending event cardNames card_name_8");
      ContextMarshaller.MarshalAsync(Game, () => _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_8")));
    }

    /// <summary>
    /// Marshalled or direct send of "card_name_8" to cardNames.
    /// </summary>
    public void cardNames_card_name_8_Sync(bool marshal=true) {
      if (marshal) {
        Log.Info("Sending event cardNames card_name_8");
        ContextMarshaller.Marshal(Game, () => _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_8")));
      }
      else {
        _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_8"));
      }
    }

    /// <summary>
    /// Sends "card_name_9" to cardNames through MarshalAsync.
    /// </summary>
    public void cardNames_card_name_9() {
      Log.Info("Sending event cardNames card_name_9");
      ContextMarshaller.MarshalAsync(Game, () => _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_9")));
    }

    public void cardNames_card_name_9_Sync(bool marshal=true) {
      if (marshal) {
        Log.Info("Sending event cardNames card_name_9");
        ContextMarshaller.Marshal(Game, () => _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_9")));
      }
      else {
        _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_9"));
      }
    }

    /// <summary>
    /// Sends "card_name_6" to cardNames through MarshalAsync.
    /// </summary>
    public void cardNames_card_name_6() {
      Log.Info("Sending event cardNames card_name_6");
      ContextMarshaller.MarshalAsync(Game, () => _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_6")));
    }

    public void cardNames_card_name_6_Sync(bool marshal=true) {
      if (marshal) {
        Log.Info("Sending event cardNames card_name_6");
        ContextMarshaller.Marshal(Game, () => _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_6")));
      }
      else {
        _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_6"));
      }
    }

    /// <summary>
    /// Sends "card_name_7" to cardNames through MarshalAsync.
    /// </summary>
    public void cardNames_card_name_7() {
      Log.Info("Sending event cardNames card_name_7");
      ContextMarshaller.MarshalAsync(Game, () => _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_7")));
    }

    public void cardNames_card_name_7_Sync(bool marshal=true) {
      if (marshal) {
        Log.Info("Sending event cardNames card_name_7");
        ContextMarshaller.Marshal(Game, () => _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_7")));
      }
      else {
        _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_7"));
      }
    }

    /// <summary>
    /// Sends "card_name_4" to cardNames through MarshalAsync.
    /// </summary>
    public void cardNames_card_name_4() {
      Log.Info("Sending event cardNames card_name_4");
      ContextMarshaller.MarshalAsync(Game, () => _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_4")));
    }

    public void cardNames_card_name_4_Sync(bool marshal=true) {
      if (marshal) {
        Log.Info("Sending event cardNames card_name_4");
        ContextMarshaller.Marshal(Game, () => _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_4")));
      }
      else {
        _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_4"));
      }
    }

    /// <summary>
    /// Sends "card_name_5" to cardNames through MarshalAsync.
    /// </summary>
    public void cardNames_card_name_5() {
      Log.Info("Sending event cardNames card_name_5");
      ContextMarshaller.MarshalAsync(Game, () => _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_5")));
    }

    public void cardNames_card_name_5_Sync(bool marshal=true) {
      if (marshal) {
        Log.Info("Sending event cardNames card_name_5");
        ContextMarshaller.Marshal(Game, () => _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_5")));
      }
      else {
        _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_5"));
      }
    }

    /// <summary>
    /// Sends "card_name_2" to cardNames through MarshalAsync.
    /// </summary>
    public void cardNames_card_name_2() {
      Log.Info("Sending event cardNames card_name_2");
      ContextMarshaller.MarshalAsync(Game, () => _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_2")));
    }

    public void cardNames_card_name_2_Sync(bool marshal=true) {
      if (marshal) {
        Log.Info("Sending event cardNames card_name_2");
        ContextMarshaller.Marshal(Game, () => _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_2")));
      }
      else {
        _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_2"));
      }
    }

    /// <summary>
    /// Sends "card_name_3" to cardNames through MarshalAsync.
    /// </summary>
    public void cardNames_card_name_3() {
      Log.Info("Sending event cardNames card_name_3");
      ContextMarshaller.MarshalAsync(Game, () => _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_3")));
    }

    public void cardNames_card_name_3_Sync(bool marshal=true) {
      if (marshal) {
        Log.Info("Sending event cardNames card_name_3");
        ContextMarshaller.Marshal(Game, () => _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_3")));
      }
      else {
        _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_3"));
      }
    }

    /// <summary>
    /// Sends "card_name_1" to cardNames through MarshalAsync.
    /// </summary>
    public void cardNames_card_name_1() {
      Log.Info("Sending event cardNames card_name_1");
      ContextMarshaller.MarshalAsync(Game, () => _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_1")));
    }

    public void cardNames_card_name_1_Sync(bool marshal=true) {
      if (marshal) {
        Log.Info("Sending event cardNames card_name_1");
        ContextMarshaller.Marshal(Game, () => _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_1")));
      }
      else {
        _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_1"));
      }
    }

    /// <summary>
    /// Sends "card_name_10" to cardNames. The string is matched as written, so "card_name_10" and
    /// "card_name_1" are distinct events.
    /// </summary>
    public void cardNames_card_name_10() {
      Log.Info("Sending event cardNames card_name_10");
      ContextMarshaller.MarshalAsync(Game, () => _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_10")));
    }

    public void cardNames_card_name_10_Sync(bool marshal=true) {
      if (marshal) {
        Log.Info("Sending event cardNames card_name_10");
        ContextMarshaller.Marshal(Game, () => _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_10")));
      }
      else {
        _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_10"));
      }
    }

    /// <summary>
    /// Sends "card_name_11", the highest cardNames event, through MarshalAsync.
    /// </summary>
    public void cardNames_card_name_11() {
      Log.Info("Sending event cardNames card_name_11");
      ContextMarshaller.MarshalAsync(Game, () => _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_11")));
    }

    public void cardNames_card_name_11_Sync(bool marshal=true) {
      if (marshal) {
        Log.Info("Sending event cardNames card_name_11");
        ContextMarshaller.Marshal(Game, () => _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_11")));
      }
      else {
        _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_11"));
      }
    }

    /// <summary>
    /// Sends "card_name_0" to cardNames through MarshalAsync.
    /// </summary>
    public void cardNames_card_name_0() {
      Log.Info("Sending event cardNames card_name_0");
      ContextMarshaller.MarshalAsync(Game, () => _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_0")));
    }

    /// <summary>
    /// Marshalled or direct send of "card_name_0", ending the cardNames group.
    /// </summary>
    public void cardNames_card_name_0_Sync(bool marshal=true) {
      if (marshal) {
        Log.Info("Sending event cardNames card_name_0");
        ContextMarshaller.Marshal(Game, () => _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_0")));
      }
      else {
        _cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_0"));
      }
    }

    /// <summary>
    /// Start of twelve cardImg events, card_0 to card_11. Its numbering matches cardNames, but the
    /// two nodes get separate events, so showing one card on both needs two calls, for example
    /// cardNames_card_name_5 and cardImg_card_5.
    /// </summary>
    public void cardImg_card_5() {
      Log.Info("Sending event cardImg card_5");
      ContextMarshaller.MarshalAsync(Game, () => _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_5")));
    }

    /// <summary>
    /// Marshalled or direct send of "card_5" to cardImg.
    /// </summary>
    public void cardImg_card_5_Sync(bool marshal=true) {
      if (marshal) {
        Log.Info("Sending event cardImg card_5");
        ContextMarshaller.Marshal(Game, () => _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_5")));
      }
      else {
        _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_5"));
      }
    }

    /// <summary>
    /// Sends "card_4" to cardImg through MarshalAsync.
    /// </summary>
    public void cardImg_card_4() {
      Log.Info("Sending event cardImg card_4");
      ContextMarshaller.MarshalAsync(Game, () => _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_4")));
    }

    public void cardImg_card_4_Sync(bool marshal=true) {
      if (marshal) {
        Log.Info("Sending event cardImg card_4");
        ContextMarshaller.Marshal(Game, () => _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_4")));
      }
      else {
        _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_4"));
      }
    }

    /// <summary>
    /// Sends "card_7" to cardImg through MarshalAsync.
    /// </summary>
    public void cardImg_card_7() {
      Log.Info("Sending event cardImg card_7");
      ContextMarshaller.MarshalAsync(Game, () => _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_7")));
    }

    public void cardImg_card_7_Sync(bool marshal=true) {
      if (marshal) {
        Log.Info("Sending event cardImg card_7");
        ContextMarshaller.Marshal(Game, () => _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_7")));
      }
      else {
        _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_7"));
      }
    }

    /// <summary>
    /// Sends "card_6" to cardImg through MarshalAsync.
    /// </summary>
    public void cardImg_card_6() {
      Log.Info("Sending event cardImg card_6");
      ContextMarshaller.MarshalAsync(Game, () => _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_6")));
    }

    public void cardImg_card_6_Sync(bool marshal=true) {
      if (marshal) {
        Log.Info("Sending event cardImg card_6");
        ContextMarshaller.Marshal(Game, () => _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_6")));
      }
      else {
        _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_6"));
      }
    }

    /// <summary>
    /// Sends "card_1" to cardImg through MarshalAsync.
    /// </summary>
    public void cardImg_card_1() {
      Log.Info("Sending event cardImg card_1");
      ContextMarshaller.MarshalAsync(Game, () => _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_1")));
    }

    public void cardImg_card_1_Sync(bool marshal=true) {
      if (marshal) {
        Log.Info("Sending event cardImg card_1");
        ContextMarshaller.Marshal(Game, () => _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_1")));
      }
      else {
        _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_1"));
      }
    }

    /// <summary>
    /// Sends "card_3" to cardImg through MarshalAsync.
    /// </summary>
    public void cardImg_card_3() {
      Log.Info("Sending event cardImg card_3");
      ContextMarshaller.MarshalAsync(Game, () => _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_3")));
    }

    public void cardImg_card_3_Sync(bool marshal=true) {
      if (marshal) {
        Log.Info("Sending event cardImg card_3");
        ContextMarshaller.Marshal(Game, () => _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_3")));
      }
      else {
        _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_3"));
      }
    }

    /// <summary>
    /// Sends "card_2" to cardImg through MarshalAsync.
    /// </summary>
    public void cardImg_card_2() {
      Log.Info("Sending event cardImg card_2");
      ContextMarshaller.MarshalAsync(Game, () => _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_2")));
    }

    public void cardImg_card_2_Sync(bool marshal=true) {
      if (marshal) {
        Log.Info("Sending event cardImg card_2");
        ContextMarshaller.Marshal(Game, () => _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_2")));
      }
      else {
        _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_2"));
      }
    }

    /// <summary>
    /// Sends "card_9" to cardImg through MarshalAsync.
    /// </summary>
    public void cardImg_card_9() {
      Log.Info("Sending event cardImg card_9");
      ContextMarshaller.MarshalAsync(Game, () => _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_9")));
    }

    public void cardImg_card_9_Sync(bool marshal=true) {
      if (marshal) {
        Log.Info("Sending event cardImg card_9");
        ContextMarshaller.Marshal(Game, () => _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_9")));
      }
      else {
        _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_9"));
      }
    }

    /// <summary>
    /// Sends "card_8" to cardImg through MarshalAsync.
    /// </summary>
    public void cardImg_card_8() {
      Log.Info("Sending event cardImg card_8");
      ContextMarshaller.MarshalAsync(Game, () => _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_8")));
    }

    public void cardImg_card_8_Sync(bool marshal=true) {
      if (marshal) {
        Log.Info("Sending event cardImg card_8");
        ContextMarshaller.Marshal(Game, () => _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_8")));
      }
      else {
        _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_8"));
      }
    }

    /// <summary>
    /// Sends "card_11" to cardImg through MarshalAsync.
    /// </summary>
    public void cardImg_card_11() {
      Log.Info("Sending event cardImg card_11");
      ContextMarshaller.MarshalAsync(Game, () => _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_11")));
    }

    public void cardImg_card_11_Sync(bool marshal=true) {
      if (marshal) {
        Log.Info("Sending event cardImg card_11");
        ContextMarshaller.Marshal(Game, () => _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_11")));
      }
      else {
        _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_11"));
      }
    }

    /// <summary>
    /// Sends "card_10" to cardImg; like card_name_10, it is a separate string from "card_1".
    /// </summary>
    public void cardImg_card_10() {
      Log.Info("Sending event cardImg card_10");
      ContextMarshaller.MarshalAsync(Game, () => _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_10")));
    }

    public void cardImg_card_10_Sync(bool marshal=true) {
      if (marshal) {
        Log.Info("Sending event cardImg card_10");
        ContextMarshaller.Marshal(Game, () => _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_10")));
      }
      else {
        _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_10"));
      }
    }

    /// <summary>
    /// Sends "card_0", the last cardImg event, through MarshalAsync.
    /// </summary>
    public void cardImg_card_0() {
      Log.Info("Sending event cardImg card_0");
      ContextMarshaller.MarshalAsync(Game, () => _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_0")));
    }

    /// <summary>
    /// Final _Sync method. With the default marshal true it logs and goes through
    /// ContextMarshaller.Marshal; with false it calls SendEvent directly and logs nothing.
    /// </summary>
    public void cardImg_card_0_Sync(bool marshal=true) {
      if (marshal) {
        Log.Info("Sending event cardImg card_0");
        ContextMarshaller.Marshal(Game, () => _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_0")));
      }
      else {
        _cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_0"));
      }
    }
  }
}
