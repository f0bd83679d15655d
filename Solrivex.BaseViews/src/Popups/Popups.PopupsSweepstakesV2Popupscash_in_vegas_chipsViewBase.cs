/*
 * Wraps a loaded scene node as a view with a text node and a switchable chip node. The constructor
 * attaches the given root as a child, copies its bounding rectangle and looks up the "amount" and
 * "chip_type" descendants, throwing ViewVerificationException if either is missing. Amount and
 * Chip_type expose those nodes to callers. Each remaining method sends one fixed string event to
 * the chip_type node's state machine. Every event has a plain version that goes through
 * Game.MarshalAsync and a _Sync version that goes through Game.Marshal, or sends directly when
 * marshal is false.
 */
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using Solrivex.Common.View;

namespace Solrivex.BaseViews.Popups {
public class PopupsSweepstakesV2Popupscash_in_vegas_chipsViewBase : Node {    
    /// <summary>
    /// Holds the node passed to the constructor, also exposed as SceneRoot; it is assigned only in
    /// InitializeComponent.
    /// </summary>
    protected Node _root;
    protected BitmapTextNode _amount;
    protected Node _chip_type;
    public Node SceneRoot { get { return _root;}}
    public BitmapTextNode Amount { get { return _amount;}}
    public Node Chip_type { get { return _chip_type;}}
    /// <summary>
    /// One logger per class, named after it: Trace marks the constructor and lifecycle hooks, and
    /// Info marks each marshalled event send.
    /// </summary>
    private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("PopupsSweepstakesV2Popupscash_in_vegas_chipsViewBase");

    /// <summary>
    /// The base node is built from the root's own Game and ContentManager, so the wrapper shares
    /// its owner and content source. The lookups run last, so a missing child throws only after
    /// root has already been added as a child.
    /// </summary>
    public PopupsSweepstakesV2Popupscash_in_vegas_chipsViewBase(Node root) : base(root.Game, root.ContentManager) { 
        Log.Trace("Constructor");
        BoundingRect = root.BoundingRect;

        AddChild(root);

        InitializeComponent(root);
    }

    /// <summary>
    /// Only adds a trace line; the base class still does all initialization work.
    /// </summary>
    protected override void OnInitialize() { 
        Log.Trace("OnInitialize");

        base.OnInitialize();
    }

    /// <summary>
    /// Mirrors OnInitialize: it traces, then defers entirely to the base teardown.
    /// </summary>
    protected override void OnDeinitialize() { 
        Log.Trace("OnDeinitialize");

        base.OnDeinitialize();
    }

    /// <summary>
    /// Each name is resolved with BfSearch under root and checked at once. A null result aborts
    /// construction, so every send method below can use _chip_type without a null check.
    /// </summary>
    private void InitializeComponent(Node root) {
        _root = root;
        _amount = _root.BfSearch<BitmapTextNode>("amount");
        if(null == _amount) throw new ViewVerificationException("Can not find field _amount");
        _chip_type = _root.BfSearch<Node>("chip_type");
        if(null == _chip_type) throw new ViewVerificationException("Can not find field _chip_type");
    }
    /// <summary>
    /// The lambda reads _chip_type when it runs, not when it is queued, and the event carries the
    /// literal text "chips_9".
    /// </summary>
    public void chip_type_chips_9() {
        Log.Info("Sending event chip_type chips_9");
        Game.MarshalAsync(() => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("chips_9")));
    }
    /// <summary>
    /// marshal defaults to true, which logs and uses Game.Marshal instead of Game.MarshalAsync.
    /// </summary>
    public void chip_type_chips_9_Sync(bool marshal = true) {
        if (marshal){
            Log.Info("Sending event chip_type chips_9");
            Game.Marshal(() => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("chips_9")));
        }
        else {
            // With marshal false there is no log line and no marshal call: the event is sent on
            // the caller's own thread.
            _chip_type.StateMachine.SendEvent(new ParamEvent<string>("chips_9"));
        }
    }
    /// <summary>
    /// Each event pair repeats the chips_9 pattern; only the string literal differs, and it is
    /// repeated in three places per pair, so all three must change together.
    /// </summary>
    public void chip_type_MEDIUM() {
        Log.Info("Sending event chip_type MEDIUM");
        Game.MarshalAsync(() => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("MEDIUM")));
    }
    public void chip_type_MEDIUM_Sync(bool marshal = true) {
        if (marshal){
            Log.Info("Sending event chip_type MEDIUM");
            Game.Marshal(() => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("MEDIUM")));
        }
        else {
            _chip_type.StateMachine.SendEvent(new ParamEvent<string>("MEDIUM"));
        }
    }
    /// <summary>
    /// The CHIP_n pairs appear in the order 1, 3, 2, 5, 4; nothing in the code depends on that
    /// order.
    /// </summary>
    public void chip_type_CHIP_1() {
        Log.Info("Sending event chip_type CHIP_1");
        Game.MarshalAsync(() => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1")));
    }
    public void chip_type_CHIP_1_Sync(bool marshal = true) {
        if (marshal){
            Log.Info("Sending event chip_type CHIP_1");
            Game.Marshal(() => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1")));
        }
        else {
            _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1"));
        }
    }
    public void chip_type_CHIP_3() {
        Log.Info("Sending event chip_type CHIP_3");
        Game.MarshalAsync(() => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3")));
    }
    public void chip_type_CHIP_3_Sync(bool marshal = true) {
        if (marshal){
            Log.Info("Sending event chip_type CHIP_3");
            Game.Marshal(() => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3")));
        }
        else {
            _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3"));
        }
    }
    public void chip_type_CHIP_2() {
        Log.Info("Sending event chip_type CHIP_2");
        Game.MarshalAsync(() => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_2")));
    }
    public void chip_type_CHIP_2_Sync(bool marshal = true) {
        if (marshal){
            Log.Info("Sending event chip_type CHIP_2");
            Game.Marshal(() => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_2")));
        }
        else {
            _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_2"));
        }
    }
    public void chip_type_CHIP_5() {
        Log.Info("Sending event chip_type CHIP_5");
        Game.MarshalAsync(() => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_5")));
    }
    public void chip_type_CHIP_5_Sync(bool marshal = true) {
        if (marshal){
            Log.Info("Sending event chip_type CHIP_5");
            Game.Marshal(() => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_5")));
        }
        else {
            _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_5"));
        }
    }
    public void chip_type_CHIP_4() {
        Log.Info("Sending event chip_type CHIP_4");
        Game.MarshalAsync(() => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_4")));
    }
    public void chip_type_CHIP_4_Sync(bool marshal = true) {
        if (marshal){
            Log.Info("Sending event chip_type CHIP_4");
            Game.Marshal(() => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_4")));
        }
        else {
            _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_4"));
        }
    }
    /// <summary>
    /// HIGH, HIGHEST and LOW follow the same two-path pattern as the other events.
    /// </summary>
    public void chip_type_HIGH() {
        Log.Info("Sending event chip_type HIGH");
        Game.MarshalAsync(() => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("HIGH")));
    }
    public void chip_type_HIGH_Sync(bool marshal = true) {
        if (marshal){
            Log.Info("Sending event chip_type HIGH");
            Game.Marshal(() => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("HIGH")));
        }
        else {
            _chip_type.StateMachine.SendEvent(new ParamEvent<string>("HIGH"));
        }
    }
    public void chip_type_HIGHEST() {
        Log.Info("Sending event chip_type HIGHEST");
        Game.MarshalAsync(() => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("HIGHEST")));
    }
    public void chip_type_HIGHEST_Sync(bool marshal = true) {
        if (marshal){
            Log.Info("Sending event chip_type HIGHEST");
            Game.Marshal(() => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("HIGHEST")));
        }
        else {
            _chip_type.StateMachine.SendEvent(new ParamEvent<string>("HIGHEST"));
        }
    }
    public void chip_type_LOW() {
        Log.Info("Sending event chip_type LOW");
        Game.MarshalAsync(() => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("LOW")));
    }
    /// <summary>
    /// With marshal false, nothing is logged for the final event either; only the marshalled path
    /// writes an Info line.
    /// </summary>
    public void chip_type_LOW_Sync(bool marshal = true) {
        if (marshal){
            Log.Info("Sending event chip_type LOW");
            Game.Marshal(() => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("LOW")));
        }
        else {
            _chip_type.StateMachine.SendEvent(new ParamEvent<string>("LOW"));
        }
    }
}
}
