/*
 * Wraps a scene subtree and gives typed access to its named parts and to their state machines. The
 * constructor adds the passed root node as a child, and InitializeComponent then resolves a fixed
 * tree of named descendants: a Modes node, a challengeStates node with its challengeHolder,
 * stations 0 to 9 and progress bars 0 to 9, each with an avatarHolder, plus winText on stations 9
 * and 1. If any part is missing, ViewVerificationException is thrown before the constructor
 * returns, so later calls can use the fields without null checks. Callers then drive the view
 * through per-event methods, each of which sends one fixed string event to one node's state
 * machine. The plain forms send through ContextMarshaller; the _Sync forms can marshal or send in
 * place.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using Event = Pulse.Events.Event;

namespace Solrivex.FeaturePlugins.FantasticRace.BaseViews
{
/// <summary>
/// Derives from Node, so the view itself sits in the scene graph with the passed root beneath it.
/// Besides the resolved node references it holds no state. Which visual state each part shows lives
/// in the state machines of those nodes, and this class only sends them named events.
/// </summary>
public class FantasticRaceMapsAfricaViewBase : Node
{
/// <summary>
/// One static logger is shared by every instance. The constructor and lifecycle overrides log at
/// trace level and the event methods log at info level. The _Sync forms called with marshal set to
/// false write no log line.
/// </summary>
private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("FantasticRaceMapsAfricaViewBase");

/// <summary>
/// Set straight from the constructor's root argument rather than found by a search, so it is the
/// one field InitializeComponent never checks for null. The constructor has already dereferenced
/// root before this assignment runs.
/// </summary>
protected Node _root;
/// <summary>
/// Anchor for most lookups. Every station and progress bar is searched from this node, and
/// Modes_hide and Modes_show send their events to its state machine.
/// </summary>
protected Node _modes;
/// <summary>
/// Found by searching from _modes, not from _root. It receives every challenge_* event. Those names
/// carry a suffix from 2 to 6 in the idle, static, show, hide_win and hide_lose families, and there
/// is one challenge_empty with no suffix.
/// </summary>
protected Node _challengeStates;
/// <summary>
/// Found by searching from _challengeStates. No event method targets it; it is reachable only
/// through ChallengeHolder and by subclasses.
/// </summary>
protected Node _challengeHolder;
/// <summary>
/// Stations run from _station_9 down to _station_0, ten nodes in all. Each is found directly under
/// _modes, and each has methods for the same three events: active, active_static and dis.
/// </summary>
protected Node _station_9;
/// <summary>
/// Only stations 9 and 1 have a winText node resolved. Reaching one on another station would need a
/// new field and lookup in InitializeComponent, and construction would then also fail on any scene
/// that lacks that node.
/// </summary>
protected BitmapTextNode _station_9winText;
/// <summary>
/// Every station holds a child named avatarHolder. Each holder is therefore searched from its own
/// station node rather than from _modes, and that search root is what keeps the ten identical names
/// apart.
/// </summary>
protected Node _station_9avatarHolder;
protected Node _station_8;
protected Node _station_8avatarHolder;
protected Node _station_7;
protected Node _station_7avatarHolder;
protected Node _station_6;
protected Node _station_6avatarHolder;
protected Node _station_5;
protected Node _station_5avatarHolder;
protected Node _station_4;
protected Node _station_4avatarHolder;
protected Node _station_3;
protected Node _station_3avatarHolder;
protected Node _station_2;
protected Node _station_2avatarHolder;
protected Node _station_1;
protected Node _station_1avatarHolder;
/// <summary>
/// Resolved after _station_1avatarHolder, whereas station 9 resolves winText before its holder. The
/// order only decides which exception message appears first when both nodes are missing.
/// </summary>
protected BitmapTextNode _station_1winText;
protected Node _station_0;
protected Node _station_0avatarHolder;
/// <summary>
/// Progress bars 9 down to 0 are typed as ProgressBarNode, so their lookup asks BfSearch for that
/// type. No event method exists for them, so callers change them through the Progress_N properties
/// or the protected fields.
/// </summary>
protected ProgressBarNode _progress_9;
/// <summary>
/// Searched from the progress bar itself, using the same avatarHolder name as the stations. The
/// search root is what tells this holder apart from station 9's.
/// </summary>
protected Node _progress_9avatarHolder;
protected ProgressBarNode _progress_8;
protected Node _progress_8avatarHolder;
protected ProgressBarNode _progress_7;
protected Node _progress_7avatarHolder;
protected ProgressBarNode _progress_6;
protected Node _progress_6avatarHolder;
protected ProgressBarNode _progress_5;
protected Node _progress_5avatarHolder;
protected ProgressBarNode _progress_4;
protected Node _progress_4avatarHolder;
protected ProgressBarNode _progress_3;
protected Node _progress_3avatarHolder;
protected ProgressBarNode _progress_2;
protected Node _progress_2avatarHolder;
protected ProgressBarNode _progress_1;
protected Node _progress_1avatarHolder;
protected ProgressBarNode _progress_0;
protected Node _progress_0avatarHolder;

/// <summary>
/// SceneRoot returns _root, the node passed to the constructor, not this wrapper. None of these
/// accessors has a setter, and nothing shown reassigns the fields after InitializeComponent. Each
/// property therefore returns the same node for the life of the view.
/// </summary>
public Node SceneRoot { get { return _root; } }
public Node Modes { get { return _modes; } }
public Node ChallengeStates { get { return _challengeStates; } }
public Node ChallengeHolder { get { return _challengeHolder; } }
/// <summary>
/// Station_9 and Station_1 are the only stations with a matching winText property, mirroring the
/// only two winText lookups in InitializeComponent.
/// </summary>
public Node Station_9 { get { return _station_9; } }
public BitmapTextNode Station_9winText { get { return _station_9winText; } }
public Node Station_9avatarHolder { get { return _station_9avatarHolder; } }
public Node Station_8 { get { return _station_8; } }
public Node Station_8avatarHolder { get { return _station_8avatarHolder; } }
public Node Station_7 { get { return _station_7; } }
public Node Station_7avatarHolder { get { return _station_7avatarHolder; } }
public Node Station_6 { get { return _station_6; } }
public Node Station_6avatarHolder { get { return _station_6avatarHolder; } }
public Node Station_5 { get { return _station_5; } }
public Node Station_5avatarHolder { get { return _station_5avatarHolder; } }
public Node Station_4 { get { return _station_4; } }
public Node Station_4avatarHolder { get { return _station_4avatarHolder; } }
public Node Station_3 { get { return _station_3; } }
public Node Station_3avatarHolder { get { return _station_3avatarHolder; } }
public Node Station_2 { get { return _station_2; } }
public Node Station_2avatarHolder { get { return _station_2avatarHolder; } }
public Node Station_1 { get { return _station_1; } }
public Node Station_1avatarHolder { get { return _station_1avatarHolder; } }
public BitmapTextNode Station_1winText { get { return _station_1winText; } }
public Node Station_0 { get { return _station_0; } }
public Node Station_0avatarHolder { get { return _station_0avatarHolder; } }
/// <summary>
/// Progress accessors come in pairs, bar and holder, for indices 9 down to 0. Like the station
/// properties, none of them returns null once construction has succeeded.
/// </summary>
public ProgressBarNode Progress_9 { get { return _progress_9; } }
public Node Progress_9avatarHolder { get { return _progress_9avatarHolder; } }
public ProgressBarNode Progress_8 { get { return _progress_8; } }
public Node Progress_8avatarHolder { get { return _progress_8avatarHolder; } }
public ProgressBarNode Progress_7 { get { return _progress_7; } }
public Node Progress_7avatarHolder { get { return _progress_7avatarHolder; } }
public ProgressBarNode Progress_6 { get { return _progress_6; } }
public Node Progress_6avatarHolder { get { return _progress_6avatarHolder; } }
public ProgressBarNode Progress_5 { get { return _progress_5; } }
public Node Progress_5avatarHolder { get { return _progress_5avatarHolder; } }
public ProgressBarNode Progress_4 { get { return _progress_4; } }
public Node Progress_4avatarHolder { get { return _progress_4avatarHolder; } }
public ProgressBarNode Progress_3 { get { return _progress_3; } }
public Node Progress_3avatarHolder { get { return _progress_3avatarHolder; } }
public ProgressBarNode Progress_2 { get { return _progress_2; } }
public Node Progress_2avatarHolder { get { return _progress_2avatarHolder; } }
public ProgressBarNode Progress_1 { get { return _progress_1; } }
public Node Progress_1avatarHolder { get { return _progress_1avatarHolder; } }
public ProgressBarNode Progress_0 { get { return _progress_0; } }
public Node Progress_0avatarHolder { get { return _progress_0avatarHolder; } }

/// <summary>
/// Takes the game and content manager from root, so root must be non-null; a null root fails at
/// root.Game before anything else runs. Construction either completes with every field resolved or
/// throws, in which case the caller never receives the instance.
/// </summary>
public FantasticRaceMapsAfricaViewBase(Node root) : base(root.Game, root.ContentManager)
{
    Log.Trace("Constructor");
    // Copies the root's bounds, so this wrapper reports the same area as the content it holds.
    BoundingRect = root.BoundingRect;
    // The root is added before the lookups run. If a lookup then throws, the root has already been
    // added as a child of this unfinished view.
    AddChild(root);
    // Runs last, so the fields are filled from the same root that was just attached. Every lookup
    // starts from this root, either through _root or through a node found beneath it.
    InitializeComponent(root);
}

/// <summary>
/// Adds only a trace line before the base behaviour. A subclass that overrides this should still
/// call base so that initialization continues to Node's implementation.
/// </summary>
protected override void OnInitialize()
{
    Log.Trace("OnInitialize");
    base.OnInitialize();
}

/// <summary>
/// Same pattern for teardown: a trace line, then the base teardown. Fields are not cleared here, so
/// the node references stay set after deinitialization and the event methods would still target the
/// same nodes.
/// </summary>
protected override void OnDeinitialize()
{
    Log.Trace("OnDeinitialize");
    base.OnDeinitialize();
}

/// <summary>
/// Resolves each part in a fixed order and stops at the first miss, throwing
/// ViewVerificationException with the field name in the message. For example, a scene without
/// station_4 fails with "Can not find field _station_4", and no field after that one is assigned.
/// Lookups are chained: challengeStates from _modes, challengeHolder from challengeStates, stations
/// and bars from _modes, and each winText or avatarHolder from its own station or bar. A parent
/// must be found before its children, because each child search is called on the parent's field. In
/// the shown code it runs once per instance, from the constructor.
/// </summary>
private void InitializeComponent(Node root)
{
    _root = root;
    _modes = _root.BfSearch<Node>("Modes");
    if (_modes == null)
        throw new ViewVerificationException("Can not find field _modes");
    _challengeStates = _modes.BfSearch<Node>("challengeStates");
    if (_challengeStates == null)
        throw new ViewVerificationException("Can not find field _challengeStates");
    _challengeHolder = _challengeStates.BfSearch<Node>("challengeHolder");
    if (_challengeHolder == null)
        throw new ViewVerificationException("Can not find field _challengeHolder");
    _station_9 = _modes.BfSearch<Node>("station_9");
    if (_station_9 == null)
        throw new ViewVerificationException("Can not find field _station_9");
    _station_9winText = _station_9.BfSearch<BitmapTextNode>("winText");
    if (_station_9winText == null)
        throw new ViewVerificationException("Can not find field _station_9winText");
    _station_9avatarHolder = _station_9.BfSearch<Node>("avatarHolder");
    if (_station_9avatarHolder == null)
        throw new ViewVerificationException("Can not find field _station_9avatarHolder");
    _station_8 = _modes.BfSearch<Node>("station_8");
    if (_station_8 == null)
        throw new ViewVerificationException("Can not find field _station_8");
    _station_8avatarHolder = _station_8.BfSearch<Node>("avatarHolder");
    if (_station_8avatarHolder == null)
        throw new ViewVerificationException("Can not find field _station_8avatarHolder");
    _station_7 = _modes.BfSearch<Node>("station_7");
    if (_station_7 == null)
        throw new ViewVerificationException("Can not find field _station_7");
    _station_7avatarHolder = _station_7.BfSearch<Node>("avatarHolder");
    if (_station_7avatarHolder == null)
        throw new ViewVerificationException("Can not find field _station_7avatarHolder");
    _station_6 = _modes.BfSearch<Node>("station_6");
    if (_station_6 == null)
        throw new ViewVerificationException("Can not find field _station_6");
    _station_6avatarHolder = _station_6.BfSearch<Node>("avatarHolder");
    if (_station_6avatarHolder == null)
        throw new ViewVerificationException("Can not find field _station_6avatarHolder");
    _station_5 = _modes.BfSearch<Node>("station_5");
    if (_station_5 == null)
        throw new ViewVerificationException("Can not find field _station_5");
    _station_5avatarHolder = _station_5.BfSearch<Node>("avatarHolder");
    if (_station_5avatarHolder == null)
        throw new ViewVerificationException("Can not find field _station_5avatarHolder");
    _station_4 = _modes.BfSearch<Node>("station_4");
    if (_station_4 == null)
        throw new ViewVerificationException("Can not find field _station_4");
    _station_4avatarHolder = _station_4.BfSearch<Node>("avatarHolder");
    if (_station_4avatarHolder == null)
        throw new ViewVerificationException("Can not find field _station_4avatarHolder");
    _station_3 = _modes.BfSearch<Node>("station_3");
    if (_station_3 == null)
        throw new ViewVerificationException("Can not find field _station_3");
    _station_3avatarHolder = _station_3.BfSearch<Node>("avatarHolder");
    if (_station_3avatarHolder == null)
        throw new ViewVerificationException("Can not find field _station_3avatarHolder");
    _station_2 = _modes.BfSearch<Node>("station_2");
    if (_station_2 == null)
        throw new ViewVerificationException("Can not find field _station_2");
    _station_2avatarHolder = _station_2.BfSearch<Node>("avatarHolder");
    if (_station_2avatarHolder == null)
        throw new ViewVerificationException("Can not find field _station_2avatarHolder");
    _station_1 = _modes.BfSearch<Node>("station_1");
    if (_station_1 == null)
        throw new ViewVerificationException("Can not find field _station_1");
    _station_1avatarHolder = _station_1.BfSearch<Node>("avatarHolder");
    if (_station_1avatarHolder == null)
        throw new ViewVerificationException("Can not find field _station_1avatarHolder");
    _station_1winText = _station_1.BfSearch<BitmapTextNode>("winText");
    if (_station_1winText == null)
        throw new ViewVerificationException("Can not find field _station_1winText");
    _station_0 = _modes.BfSearch<Node>("station_0");
    if (_station_0 == null)
        throw new ViewVerificationException("Can not find field _station_0");
    _station_0avatarHolder = _station_0.BfSearch<Node>("avatarHolder");
    if (_station_0avatarHolder == null)
        throw new ViewVerificationException("Can not find field _station_0avatarHolder");
    _progress_9 = _modes.BfSearch<ProgressBarNode>("progress_9");
    if (_progress_9 == null)
        throw new ViewVerificationException("Can not find field _progress_9");
    _progress_9avatarHolder = _progress_9.BfSearch<Node>("avatarHolder");
    if (_progress_9avatarHolder == null)
        throw new ViewVerificationException("Can not find field _progress_9avatarHolder");
    _progress_8 = _modes.BfSearch<ProgressBarNode>("progress_8");
    if (_progress_8 == null)
        throw new ViewVerificationException("Can not find field _progress_8");
    _progress_8avatarHolder = _progress_8.BfSearch<Node>("avatarHolder");
    if (_progress_8avatarHolder == null)
        throw new ViewVerificationException("Can not find field _progress_8avatarHolder");
    _progress_7 = _modes.BfSearch<ProgressBarNode>("progress_7");
    if (_progress_7 == null)
        throw new ViewVerificationException("Can not find field _progress_7");
    _progress_7avatarHolder = _progress_7.BfSearch<Node>("avatarHolder");
    if (_progress_7avatarHolder == null)
        throw new ViewVerificationException("Can not find field _progress_7avatarHolder");
    _progress_6 = _modes.BfSearch<ProgressBarNode>("progress_6");
    if (_progress_6 == null)
        throw new ViewVerificationException("Can not find field _progress_6");
    _progress_6avatarHolder = _progress_6.BfSearch<Node>("avatarHolder");
    if (_progress_6avatarHolder == null)
        throw new ViewVerificationException("Can not find field _progress_6avatarHolder");
    _progress_5 = _modes.BfSearch<ProgressBarNode>("progress_5");
    if (_progress_5 == null)
        throw new ViewVerificationException("Can not find field _progress_5");
    _progress_5avatarHolder = _progress_5.BfSearch<Node>("avatarHolder");
    if (_progress_5avatarHolder == null)
        throw new ViewVerificationException("Can not find field _progress_5avatarHolder");
    _progress_4 = _modes.BfSearch<ProgressBarNode>("progress_4");
    if (_progress_4 == null)
        throw new ViewVerificationException("Can not find field _progress_4");
    _progress_4avatarHolder = _progress_4.BfSearch<Node>("avatarHolder");
    if (_progress_4avatarHolder == null)
        throw new ViewVerificationException("Can not find field _progress_4avatarHolder");
    _progress_3 = _modes.BfSearch<ProgressBarNode>("progress_3");
    if (_progress_3 == null)
        throw new ViewVerificationException("Can not find field _progress_3");
    _progress_3avatarHolder = _progress_3.BfSearch<Node>("avatarHolder");
    if (_progress_3avatarHolder == null)
        throw new ViewVerificationException("Can not find field _progress_3avatarHolder");
    _progress_2 = _modes.BfSearch<ProgressBarNode>("progress_2");
    if (_progress_2 == null)
        throw new ViewVerificationException("Can not find field _progress_2");
    _progress_2avatarHolder = _progress_2.BfSearch<Node>("avatarHolder");
    if (_progress_2avatarHolder == null)
        throw new ViewVerificationException("Can not find field _progress_2avatarHolder");
    _progress_1 = _modes.BfSearch<ProgressBarNode>("progress_1");
    if (_progress_1 == null)
        throw new ViewVerificationException("Can not find field _progress_1");
    _progress_1avatarHolder = _progress_1.BfSearch<Node>("avatarHolder");
    if (_progress_1avatarHolder == null)
        throw new ViewVerificationException("Can not find field _progress_1avatarHolder");
    _progress_0 = _modes.BfSearch<ProgressBarNode>("progress_0");
    if (_progress_0 == null)
        throw new ViewVerificationException("Can not find field _progress_0");
    _progress_0avatarHolder = _progress_0.BfSearch<Node>("avatarHolder");
    if (_progress_0avatarHolder == null)
        throw new ViewVerificationException("Can not find field _progress_0avatarHolder");
}

/// <summary>
/// Asynchronous form. It logs, then passes a lambda and the game to ContextMarshaller.MarshalAsync,
/// so the send is handed to the marshaller instead of running inline here. The lambda reads _modes
/// at the moment it runs.
/// </summary>
public void Modes_hide()
{
    Log.Info("Sending event Modes hide");
    // A fresh ParamEvent<string> is built for each send and carries only the event name "hide".
    // What that name does is decided by the state machine of _modes.
    ContextMarshaller.MarshalAsync(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
}

/// <summary>
/// Synchronous counterpart with marshal defaulting to true. When true, it logs and goes through
/// ContextMarshaller.Marshal. When false, it calls SendEvent directly in the caller's own context
/// and writes no log line.
/// </summary>
public void Modes_hide_Sync(bool marshal = true)
{
    // The flag only picks the path; both branches send the same event to the same node.
    if (marshal)
    {
        Log.Info("Sending event Modes hide");
        // Marshal is used here where Modes_hide uses MarshalAsync; apart from the method name,
        // that is the only difference between the two.
        ContextMarshaller.Marshal(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
    }
    else
    {
        // Unlogged path: a caller that passes false leaves no info entry for this event.
        _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
    }
}
/// <summary>
/// Mirrors Modes_hide with the event name "show", sent to the same _modes state machine through
/// MarshalAsync.
/// </summary>
public void Modes_show()
{
    Log.Info("Sending event Modes show");
    ContextMarshaller.MarshalAsync(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
}

/// <summary>
/// Same shape as Modes_hide_Sync: a logged Marshal call by default, or an unlogged direct SendEvent
/// when marshal is false.
/// </summary>
public void Modes_show_Sync(bool marshal = true)
{
    if (marshal)
    {
        Log.Info("Sending event Modes show");
        ContextMarshaller.Marshal(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
    }
    else
    {
        _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
    }
}
/// <summary>
/// First of the challenge_* senders, all of which target _challengeStates and differ only in the
/// string. The numeric suffix is part of the event name itself, so this method sends exactly
/// "challenge_idle_3"; nothing maps a number to a name at runtime.
/// </summary>
public void challengeStates_challenge_idle_3()
{
    Log.Info("Sending event challengeStates challenge_idle_3");
    ContextMarshaller.MarshalAsync(this.Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_idle_3")));
}

/// <summary>
/// With marshal false, "challenge_idle_3" is sent immediately from the caller and ContextMarshaller
/// is bypassed.
/// </summary>
public void challengeStates_challenge_idle_3_Sync(bool marshal = true)
{
    if (marshal)
    {
        Log.Info("Sending event challengeStates challenge_idle_3");
        ContextMarshaller.Marshal(this.Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_idle_3")));
    }
    else
    {
        _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_idle_3"));
    }
}
/// <summary>
/// Idle variants are declared in the order 3, 2, 5, 4, 6. Declaration order has no effect, since
/// each method stands alone and shares no state with the others.
/// </summary>
public void challengeStates_challenge_idle_2()
{
    Log.Info("Sending event challengeStates challenge_idle_2");
    ContextMarshaller.MarshalAsync(this.Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_idle_2")));
}

public void challengeStates_challenge_idle_2_Sync(bool marshal = true)
{
    if (marshal)
    {
        Log.Info("Sending event challengeStates challenge_idle_2");
        ContextMarshaller.Marshal(this.Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_idle_2")));
    }
    else
    {
        _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_idle_2"));
    }
}
/// <summary>
/// Sends "challenge_idle_5"; apart from the suffix it is identical to the other idle senders.
/// </summary>
public void challengeStates_challenge_idle_5()
{
    Log.Info("Sending event challengeStates challenge_idle_5");
    ContextMarshaller.MarshalAsync(this.Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_idle_5")));
}

/// <summary>
/// The default marshal value of true means a bare call logs and marshals, just like the
/// asynchronous form but through Marshal.
/// </summary>
public void challengeStates_challenge_idle_5_Sync(bool marshal = true)
{
    if (marshal)
    {
        Log.Info("Sending event challengeStates challenge_idle_5");
        ContextMarshaller.Marshal(this.Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_idle_5")));
    }
    else
    {
        _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_idle_5"));
    }
}
/// <summary>
/// Sends "challenge_idle_4" to _challengeStates through MarshalAsync.
/// </summary>
public void challengeStates_challenge_idle_4()
{
    Log.Info("Sending event challengeStates challenge_idle_4");
    ContextMarshaller.MarshalAsync(this.Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_idle_4")));
}

public void challengeStates_challenge_idle_4_Sync(bool marshal = true)
{
    if (marshal)
    {
        Log.Info("Sending event challengeStates challenge_idle_4");
        ContextMarshaller.Marshal(this.Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_idle_4")));
    }
    else
    {
        _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_idle_4"));
    }
}
/// <summary>
/// Highest idle suffix. No idle sender exists for 0, 1 or above 6.
/// </summary>
public void challengeStates_challenge_idle_6()
{
    Log.Info("Sending event challengeStates challenge_idle_6");
    ContextMarshaller.MarshalAsync(this.Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_idle_6")));
}

public void challengeStates_challenge_idle_6_Sync(bool marshal = true)
{
    if (marshal)
    {
        Log.Info("Sending event challengeStates challenge_idle_6");
        ContextMarshaller.Marshal(this.Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_idle_6")));
    }
    else
    {
        _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_idle_6"));
    }
}
/// <summary>
/// The static family covers suffixes 6 down to 2. As with idle, a state for any other count would
/// need a new method pair here.
/// </summary>
public void challengeStates_challenge_static_6()
{
    Log.Info("Sending event challengeStates challenge_static_6");
    ContextMarshaller.MarshalAsync(this.Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_6")));
}

/// <summary>
/// Choosing marshal false sends "challenge_static_6" inline, which matters when the caller must
/// observe the send having happened before it continues.
/// </summary>
public void challengeStates_challenge_static_6_Sync(bool marshal = true)
{
    if (marshal)
    {
        Log.Info("Sending event challengeStates challenge_static_6");
        ContextMarshaller.Marshal(this.Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_6")));
    }
    else
    {
        _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_6"));
    }
}
/// <summary>
/// Sends "challenge_static_5"; only the event string separates it from its neighbours.
/// </summary>
public void challengeStates_challenge_static_5()
{
    Log.Info("Sending event challengeStates challenge_static_5");
    ContextMarshaller.MarshalAsync(this.Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_5")));
}

public void challengeStates_challenge_static_5_Sync(bool marshal = true)
{
    if (marshal)
    {
        Log.Info("Sending event challengeStates challenge_static_5");
        ContextMarshaller.Marshal(this.Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_5")));
    }
    else
    {
        _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_5"));
    }
}
/// <summary>
/// Sends "challenge_static_4" via the asynchronous marshaller.
/// </summary>
public void challengeStates_challenge_static_4()
{
    Log.Info("Sending event challengeStates challenge_static_4");
    ContextMarshaller.MarshalAsync(this.Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_4")));
}

public void challengeStates_challenge_static_4_Sync(bool marshal = true)
{
    if (marshal)
    {
        Log.Info("Sending event challengeStates challenge_static_4");
        ContextMarshaller.Marshal(this.Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_4")));
    }
    else
    {
        _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_4"));
    }
}
/// <summary>
/// Sends "challenge_static_3".
/// </summary>
public void challengeStates_challenge_static_3()
{
    Log.Info("Sending event challengeStates challenge_static_3");
    ContextMarshaller.MarshalAsync(this.Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_3")));
}

public void challengeStates_challenge_static_3_Sync(bool marshal = true)
{
    if (marshal)
    {
        Log.Info("Sending event challengeStates challenge_static_3");
        ContextMarshaller.Marshal(this.Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_3")));
    }
    else
    {
        _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_3"));
    }
}
/// <summary>
/// Lowest static suffix, "challenge_static_2".
/// </summary>
public void challengeStates_challenge_static_2()
{
    Log.Info("Sending event challengeStates challenge_static_2");
    ContextMarshaller.MarshalAsync(this.Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_2")));
}

public void challengeStates_challenge_static_2_Sync(bool marshal = true)
{
    if (marshal)
    {
        Log.Info("Sending event challengeStates challenge_static_2");
        ContextMarshaller.Marshal(this.Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_2")));
    }
    else
    {
        _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_2"));
    }
}
/// <summary>
/// The show family also spans 2 to 6 and is declared in ascending order. This one sends
/// "challenge_show_2".
/// </summary>
public void challengeStates_challenge_show_2()
{
    Log.Info("Sending event challengeStates challenge_show_2");
    ContextMarshaller.MarshalAsync(this.Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_2")));
}

public void challengeStates_challenge_show_2_Sync(bool marshal = true)
{
    if (marshal)
    {
        Log.Info("Sending event challengeStates challenge_show_2");
        ContextMarshaller.Marshal(this.Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_2")));
    }
    else
    {
        _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_2"));
    }
}
/// <summary>
/// Sends "challenge_show_3" to _challengeStates.
/// </summary>
public void challengeStates_challenge_show_3()
{
    Log.Info("Sending event challengeStates challenge_show_3");
    ContextMarshaller.MarshalAsync(this.Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_3")));
}

public void challengeStates_challenge_show_3_Sync(bool marshal = true)
{
    if (marshal)
    {
        Log.Info("Sending event challengeStates challenge_show_3");
        ContextMarshaller.Marshal(this.Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_3")));
    }
    else
    {
        _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_3"));
    }
}
/// <summary>
/// Sends "challenge_show_4". For example, a caller with four entries to present would call this
/// method, whose string is fixed at compile time.
/// </summary>
public void challengeStates_challenge_show_4()
{
    Log.Info("Sending event challengeStates challenge_show_4");
    ContextMarshaller.MarshalAsync(this.Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_4")));
}

public void challengeStates_challenge_show_4_Sync(bool marshal = true)
{
    if (marshal)
    {
        Log.Info("Sending event challengeStates challenge_show_4");
        ContextMarshaller.Marshal(this.Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_4")));
    }
    else
    {
        _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_4"));
    }
}
/// <summary>
/// Sends "challenge_show_5".
/// </summary>
public void challengeStates_challenge_show_5()
{
    Log.Info("Sending event challengeStates challenge_show_5");
    ContextMarshaller.MarshalAsync(this.Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_5")));
}

public void challengeStates_challenge_show_5_Sync(bool marshal = true)
{
    if (marshal)
    {
        Log.Info("Sending event challengeStates challenge_show_5");
        ContextMarshaller.Marshal(this.Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_5")));
    }
    else
    {
        _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_5"));
    }
}
/// <summary>
/// Sends "challenge_show_6", the highest show suffix.
/// </summary>
public void challengeStates_challenge_show_6()
{
    Log.Info("Sending event challengeStates challenge_show_6");
    ContextMarshaller.MarshalAsync(this.Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_6")));
}

public void challengeStates_challenge_show_6_Sync(bool marshal = true)
{
    if (marshal)
    {
        Log.Info("Sending event challengeStates challenge_show_6");
        ContextMarshaller.Marshal(this.Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_6")));
    }
    else
    {
        _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_6"));
    }
}
/// <summary>
/// The hide_win family is declared in the order 4, 5, 6, 2, 3 and covers the same 2 to 6 range as
/// the other families.
/// </summary>
public void challengeStates_challenge_hide_win_4()
{
    Log.Info("Sending event challengeStates challenge_hide_win_4");
    ContextMarshaller.MarshalAsync(this.Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_win_4")));
}

/// <summary>
/// Same marshal switch as every _Sync method: logged Marshal when true, silent direct SendEvent
/// when false.
/// </summary>
public void challengeStates_challenge_hide_win_4_Sync(bool marshal = true)
{
    if (marshal)
    {
        Log.Info("Sending event challengeStates challenge_hide_win_4");
        ContextMarshaller.Marshal(this.Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_win_4")));
    }
    else
    {
        _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_win_4"));
    }
}
/// <summary>
/// Sends "challenge_hide_win_5".
/// </summary>
public void challengeStates_challenge_hide_win_5()
{
    Log.Info("Sending event challengeStates challenge_hide_win_5");
    ContextMarshaller.MarshalAsync(this.Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_win_5")));
}

public void challengeStates_challenge_hide_win_5_Sync(bool marshal = true)
{
    if (marshal)
    {
        Log.Info("Sending event challengeStates challenge_hide_win_5");
        ContextMarshaller.Marshal(this.Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_win_5")));
    }
    else
    {
        _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_win_5"));
    }
}
/// <summary>
/// Sends "challenge_hide_win_6".
/// </summary>
public void challengeStates_challenge_hide_win_6()
{
    Log.Info("Sending event challengeStates challenge_hide_win_6");
    ContextMarshaller.MarshalAsync(this.Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_win_6")));
}

public void challengeStates_challenge_hide_win_6_Sync(bool marshal = true)
{
    if (marshal)
    {
        Log.Info("Sending event challengeStates challenge_hide_win_6");
        ContextMarshaller.Marshal(this.Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_win_6")));
    }
    else
    {
        _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_win_6"));
    }
}
/// <summary>
/// Sends "challenge_hide_win_2".
/// </summary>
public void challengeStates_challenge_hide_win_2()
{
    Log.Info("Sending event challengeStates challenge_hide_win_2");
    ContextMarshaller.MarshalAsync(this.Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_win_2")));
}

public void challengeStates_challenge_hide_win_2_Sync(bool marshal = true)
{
    if (marshal)
    {
        Log.Info("Sending event challengeStates challenge_hide_win_2");
        ContextMarshaller.Marshal(this.Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_win_2")));
    }
    else
    {
        _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_win_2"));
    }
}
/// <summary>
/// Sends "challenge_hide_win_3", the last hide_win sender.
/// </summary>
public void challengeStates_challenge_hide_win_3()
{
    Log.Info("Sending event challengeStates challenge_hide_win_3");
    ContextMarshaller.MarshalAsync(this.Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_win_3")));
}

public void challengeStates_challenge_hide_win_3_Sync(bool marshal = true)
{
    if (marshal)
    {
        Log.Info("Sending event challengeStates challenge_hide_win_3");
        ContextMarshaller.Marshal(this.Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_win_3")));
    }
    else
    {
        _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_win_3"));
    }
}
/// <summary>
/// The hide_lose family is declared in the order 2, 3, 6, 4, 5; each sender is paired with a _Sync
/// form like every other event.
/// </summary>
public void challengeStates_challenge_hide_lose_2()
{
    Log.Info("Sending event challengeStates challenge_hide_lose_2");
    ContextMarshaller.MarshalAsync(this.Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_lose_2")));
}

public void challengeStates_challenge_hide_lose_2_Sync(bool marshal = true)
{
    if (marshal)
    {
        Log.Info("Sending event challengeStates challenge_hide_lose_2");
        ContextMarshaller.Marshal(this.Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_lose_2")));
    }
    else
    {
        _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_lose_2"));
    }
}
/// <summary>
/// Sends "challenge_hide_lose_3".
/// </summary>
public void challengeStates_challenge_hide_lose_3()
{
    Log.Info("Sending event challengeStates challenge_hide_lose_3");
    ContextMarshaller.MarshalAsync(this.Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_lose_3")));
}

public void challengeStates_challenge_hide_lose_3_Sync(bool marshal = true)
{
    if (marshal)
    {
        Log.Info("Sending event challengeStates challenge_hide_lose_3");
        ContextMarshaller.Marshal(this.Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_lose_3")));
    }
    else
    {
        _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_lose_3"));
    }
}
/// <summary>
/// Sends "challenge_hide_lose_6".
/// </summary>
public void challengeStates_challenge_hide_lose_6()
{
    Log.Info("Sending event challengeStates challenge_hide_lose_6");
    ContextMarshaller.MarshalAsync(this.Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_lose_6")));
}

public void challengeStates_challenge_hide_lose_6_Sync(bool marshal = true)
{
    if (marshal)
    {
        Log.Info("Sending event challengeStates challenge_hide_lose_6");
        ContextMarshaller.Marshal(this.Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_lose_6")));
    }
    else
    {
        _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_lose_6"));
    }
}
/// <summary>
/// Sends "challenge_hide_lose_4".
/// </summary>
public void challengeStates_challenge_hide_lose_4()
{
    Log.Info("Sending event challengeStates challenge_hide_lose_4");
    ContextMarshaller.MarshalAsync(this.Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_lose_4")));
}

public void challengeStates_challenge_hide_lose_4_Sync(bool marshal = true)
{
    if (marshal)
    {
        Log.Info("Sending event challengeStates challenge_hide_lose_4");
        ContextMarshaller.Marshal(this.Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_lose_4")));
    }
    else
    {
        _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_lose_4"));
    }
}
/// <summary>
/// Sends "challenge_hide_lose_5".
/// </summary>
public void challengeStates_challenge_hide_lose_5()
{
    Log.Info("Sending event challengeStates challenge_hide_lose_5");
    ContextMarshaller.MarshalAsync(this.Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_lose_5")));
}

public void challengeStates_challenge_hide_lose_5_Sync(bool marshal = true)
{
    if (marshal)
    {
        Log.Info("Sending event challengeStates challenge_hide_lose_5");
        ContextMarshaller.Marshal(this.Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_lose_5")));
    }
    else
    {
        _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_lose_5"));
    }
}
/// <summary>
/// challenge_empty has no numeric suffix; it is the one challenge event outside the 2-to-6
/// families.
/// </summary>
public void challengeStates_challenge_empty()
{
    Log.Info("Sending event challengeStates challenge_empty");
    ContextMarshaller.MarshalAsync(this.Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_empty")));
}

/// <summary>
/// Its synchronous form follows the same logged-Marshal or silent-direct split as the others.
/// </summary>
public void challengeStates_challenge_empty_Sync(bool marshal = true)
{
    if (marshal)
    {
        Log.Info("Sending event challengeStates challenge_empty");
        ContextMarshaller.Marshal(this.Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_empty")));
    }
    else
    {
        _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_empty"));
    }
}
/// <summary>
/// Station events reuse the same names for every station. Which station reacts depends only on
/// whose StateMachine receives the event: station_9_active and station_0_active send identical
/// "active" events, one to _station_9 and the other to _station_0.
/// </summary>
public void station_9_active()
{
    Log.Info("Sending event station_9 active");
    ContextMarshaller.MarshalAsync(this.Game, () => _station_9.StateMachine.SendEvent(new ParamEvent<string>("active")));
}

/// <summary>
/// Passing false sends "active" to _station_9 inline, with no marshalling and no log line.
/// </summary>
public void station_9_active_Sync(bool marshal = true)
{
    if (marshal)
    {
        Log.Info("Sending event station_9 active");
        ContextMarshaller.Marshal(this.Game, () => _station_9.StateMachine.SendEvent(new ParamEvent<string>("active")));
    }
    else
    {
        _station_9.StateMachine.SendEvent(new ParamEvent<string>("active"));
    }
}
/// <summary>
/// Differs from station_9_active only in the event string "active_static".
/// </summary>
public void station_9_active_static()
{
    Log.Info("Sending event station_9 active_static");
    ContextMarshaller.MarshalAsync(this.Game, () => _station_9.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
}

public void station_9_active_static_Sync(bool marshal = true)
{
    if (marshal)
    {
        Log.Info("Sending event station_9 active_static");
        ContextMarshaller.Marshal(this.Game, () => _station_9.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
    }
    else
    {
        _station_9.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
    }
}
/// <summary>
/// Sends "dis" to _station_9, the third and last event defined for each station.
/// </summary>
public void station_9_dis()
{
    Log.Info("Sending event station_9 dis");
    ContextMarshaller.MarshalAsync(this.Game, () => _station_9.StateMachine.SendEvent(new ParamEvent<string>("dis")));
}

public void station_9_dis_Sync(bool marshal = true)
{
    if (marshal)
    {
        Log.Info("Sending event station_9 dis");
        ContextMarshaller.Marshal(this.Game, () => _station_9.StateMachine.SendEvent(new ParamEvent<string>("dis")));
    }
    else
    {
        _station_9.StateMachine.SendEvent(new ParamEvent<string>("dis"));
    }
}
/// <summary>
/// Station 8 gets the same three events as station 9, sent to _station_8's state machine.
/// </summary>
public void station_8_active()
{
    Log.Info("Sending event station_8 active");
    ContextMarshaller.MarshalAsync(this.Game, () => _station_8.StateMachine.SendEvent(new ParamEvent<string>("active")));
}

/// <summary>
/// Marshalled through Marshal by default, or sent directly when marshal is false.
/// </summary>
public void station_8_active_Sync(bool marshal = true)
{
    if (marshal)
    {
        Log.Info("Sending event station_8 active");
        ContextMarshaller.Marshal(this.Game, () => _station_8.StateMachine.SendEvent(new ParamEvent<string>("active")));
    }
    else
    {
        _station_8.StateMachine.SendEvent(new ParamEvent<string>("active"));
    }
}
/// <summary>
/// Sends "active_static" to _station_8.
/// </summary>
public void station_8_active_static()
{
    Log.Info("Sending event station_8 active_static");
    ContextMarshaller.MarshalAsync(this.Game, () => _station_8.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
}

public void station_8_active_static_Sync(bool marshal = true)
{
    if (marshal)
    {
        Log.Info("Sending event station_8 active_static");
        ContextMarshaller.Marshal(this.Game, () => _station_8.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
    }
    else
    {
        _station_8.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
    }
}
/// <summary>
/// Sends "dis" to _station_8.
/// </summary>
public void station_8_dis()
{
    Log.Info("Sending event station_8 dis");
    ContextMarshaller.MarshalAsync(this.Game, () => _station_8.StateMachine.SendEvent(new ParamEvent<string>("dis")));
}

public void station_8_dis_Sync(bool marshal = true)
{
    if (marshal)
    {
        Log.Info("Sending event station_8 dis");
        ContextMarshaller.Marshal(this.Game, () => _station_8.StateMachine.SendEvent(new ParamEvent<string>("dis")));
    }
    else
    {
        _station_8.StateMachine.SendEvent(new ParamEvent<string>("dis"));
    }
}
/// <summary>
/// Station 7 senders follow the same active, active_static, dis pattern.
/// </summary>
public void station_7_active()
{
    Log.Info("Sending event station_7 active");
    ContextMarshaller.MarshalAsync(this.Game, () => _station_7.StateMachine.SendEvent(new ParamEvent<string>("active")));
}

public void station_7_active_Sync(bool marshal = true)
{
    if (marshal)
    {
        Log.Info("Sending event station_7 active");
        ContextMarshaller.Marshal(this.Game, () => _station_7.StateMachine.SendEvent(new ParamEvent<string>("active")));
    }
    else
    {
        _station_7.StateMachine.SendEvent(new ParamEvent<string>("active"));
    }
}
/// <summary>
/// Sends "active_static" to _station_7.
/// </summary>
public void station_7_active_static()
{
    Log.Info("Sending event station_7 active_static");
    ContextMarshaller.MarshalAsync(this.Game, () => _station_7.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
}

public void station_7_active_static_Sync(bool marshal = true)
{
    if (marshal)
    {
        Log.Info("Sending event station_7 active_static");
        ContextMarshaller.Marshal(this.Game, () => _station_7.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
    }
    else
    {
        _station_7.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
    }
}
/// <summary>
/// Sends "dis" to _station_7.
/// </summary>
public void station_7_dis()
{
    Log.Info("Sending event station_7 dis");
    ContextMarshaller.MarshalAsync(this.Game, () => _station_7.StateMachine.SendEvent(new ParamEvent<string>("dis")));
}

public void station_7_dis_Sync(bool marshal = true)
{
    if (marshal)
    {
        Log.Info("Sending event station_7 dis");
        ContextMarshaller.Marshal(this.Game, () => _station_7.StateMachine.SendEvent(new ParamEvent<string>("dis")));
    }
    else
    {
        _station_7.StateMachine.SendEvent(new ParamEvent<string>("dis"));
    }
}
/// <summary>
/// Station 6 "active" sender; the lambda reads _station_6 when the marshaller runs it.
/// </summary>
public void station_6_active()
{
    Log.Info("Sending event station_6 active");
    ContextMarshaller.MarshalAsync(this.Game, () => _station_6.StateMachine.SendEvent(new ParamEvent<string>("active")));
}

public void station_6_active_Sync(bool marshal = true)
{
    if (marshal)
    {
        Log.Info("Sending event station_6 active");
        ContextMarshaller.Marshal(this.Game, () => _station_6.StateMachine.SendEvent(new ParamEvent<string>("active")));
    }
    else
    {
        _station_6.StateMachine.SendEvent(new ParamEvent<string>("active"));
    }
}
/// <summary>
/// Sends "active_static" to _station_6.
/// </summary>
public void station_6_active_static()
{
    Log.Info("Sending event station_6 active_static");
    ContextMarshaller.MarshalAsync(this.Game, () => _station_6.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
}

public void station_6_active_static_Sync(bool marshal = true)
{
    if (marshal)
    {
        Log.Info("Sending event station_6 active_static");
        ContextMarshaller.Marshal(this.Game, () => _station_6.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
    }
    else
    {
        _station_6.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
    }
}
/// <summary>
/// Sends "dis" to _station_6.
/// </summary>
public void station_6_dis()
{
    Log.Info("Sending event station_6 dis");
    ContextMarshaller.MarshalAsync(this.Game, () => _station_6.StateMachine.SendEvent(new ParamEvent<string>("dis")));
}

public void station_6_dis_Sync(bool marshal = true)
{
    if (marshal)
    {
        Log.Info("Sending event station_6 dis");
        ContextMarshaller.Marshal(this.Game, () => _station_6.StateMachine.SendEvent(new ParamEvent<string>("dis")));
    }
    else
    {
        _station_6.StateMachine.SendEvent(new ParamEvent<string>("dis"));
    }
}
/// <summary>
/// Station 5 "active" sender.
/// </summary>
public void station_5_active()
{
    Log.Info("Sending event station_5 active");
    ContextMarshaller.MarshalAsync(this.Game, () => _station_5.StateMachine.SendEvent(new ParamEvent<string>("active")));
}

public void station_5_active_Sync(bool marshal = true)
{
    if (marshal)
    {
        Log.Info("Sending event station_5 active");
        ContextMarshaller.Marshal(this.Game, () => _station_5.StateMachine.SendEvent(new ParamEvent<string>("active")));
    }
    else
    {
        _station_5.StateMachine.SendEvent(new ParamEvent<string>("active"));
    }
}
/// <summary>
/// Sends "active_static" to _station_5.
/// </summary>
public void station_5_active_static()
{
    Log.Info("Sending event station_5 active_static");
    ContextMarshaller.MarshalAsync(this.Game, () => _station_5.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
}

public void station_5_active_static_Sync(bool marshal = true)
{
    if (marshal)
    {
        Log.Info("Sending event station_5 active_static");
        ContextMarshaller.Marshal(this.Game, () => _station_5.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
    }
    else
    {
        _station_5.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
    }
}
/// <summary>
/// Sends "dis" to _station_5.
/// </summary>
public void station_5_dis()
{
    Log.Info("Sending event station_5 dis");
    ContextMarshaller.MarshalAsync(this.Game, () => _station_5.StateMachine.SendEvent(new ParamEvent<string>("dis")));
}

public void station_5_dis_Sync(bool marshal = true)
{
    if (marshal)
    {
        Log.Info("Sending event station_5 dis");
        ContextMarshaller.Marshal(this.Game, () => _station_5.StateMachine.SendEvent(new ParamEvent<string>("dis")));
    }
    else
    {
        _station_5.StateMachine.SendEvent(new ParamEvent<string>("dis"));
    }
}
/// <summary>
/// Station 4 "active" sender.
/// </summary>
public void station_4_active()
{
    Log.Info("Sending event station_4 active");
    ContextMarshaller.MarshalAsync(this.Game, () => _station_4.StateMachine.SendEvent(new ParamEvent<string>("active")));
}

public void station_4_active_Sync(bool marshal = true)
{
    if (marshal)
    {
        Log.Info("Sending event station_4 active");
        ContextMarshaller.Marshal(this.Game, () => _station_4.StateMachine.SendEvent(new ParamEvent<string>("active")));
    }
    else
    {
        _station_4.StateMachine.SendEvent(new ParamEvent<string>("active"));
    }
}
/// <summary>
/// Sends "active_static" to _station_4.
/// </summary>
public void station_4_active_static()
{
    Log.Info("Sending event station_4 active_static");
    ContextMarshaller.MarshalAsync(this.Game, () => _station_4.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
}

public void station_4_active_static_Sync(bool marshal = true)
{
    if (marshal)
    {
        Log.Info("Sending event station_4 active_static");
        ContextMarshaller.Marshal(this.Game, () => _station_4.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
    }
    else
    {
        _station_4.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
    }
}
/// <summary>
/// Sends "dis" to _station_4.
/// </summary>
public void station_4_dis()
{
    Log.Info("Sending event station_4 dis");
    ContextMarshaller.MarshalAsync(this.Game, () => _station_4.StateMachine.SendEvent(new ParamEvent<string>("dis")));
}

public void station_4_dis_Sync(bool marshal = true)
{
    if (marshal)
    {
        Log.Info("Sending event station_4 dis");
        ContextMarshaller.Marshal(this.Game, () => _station_4.StateMachine.SendEvent(new ParamEvent<string>("dis")));
    }
    else
    {
        _station_4.StateMachine.SendEvent(new ParamEvent<string>("dis"));
    }
}
/// <summary>
/// Station 3 "active" sender.
/// </summary>
public void station_3_active()
{
    Log.Info("Sending event station_3 active");
    ContextMarshaller.MarshalAsync(this.Game, () => _station_3.StateMachine.SendEvent(new ParamEvent<string>("active")));
}

public void station_3_active_Sync(bool marshal = true)
{
    if (marshal)
    {
        Log.Info("Sending event station_3 active");
        ContextMarshaller.Marshal(this.Game, () => _station_3.StateMachine.SendEvent(new ParamEvent<string>("active")));
    }
    else
    {
        _station_3.StateMachine.SendEvent(new ParamEvent<string>("active"));
    }
}
/// <summary>
/// Sends "active_static" to _station_3.
/// </summary>
public void station_3_active_static()
{
    Log.Info("Sending event station_3 active_static");
    ContextMarshaller.MarshalAsync(this.Game, () => _station_3.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
}

public void station_3_active_static_Sync(bool marshal = true)
{
    if (marshal)
    {
        Log.Info("Sending event station_3 active_static");
        ContextMarshaller.Marshal(this.Game, () => _station_3.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
    }
    else
    {
        _station_3.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
    }
}
/// <summary>
/// Sends "dis" to _station_3.
/// </summary>
public void station_3_dis()
{
    Log.Info("Sending event station_3 dis");
    ContextMarshaller.MarshalAsync(this.Game, () => _station_3.StateMachine.SendEvent(new ParamEvent<string>("dis")));
}

public void station_3_dis_Sync(bool marshal = true)
{
    if (marshal)
    {
        Log.Info("Sending event station_3 dis");
        ContextMarshaller.Marshal(this.Game, () => _station_3.StateMachine.SendEvent(new ParamEvent<string>("dis")));
    }
    else
    {
        _station_3.StateMachine.SendEvent(new ParamEvent<string>("dis"));
    }
}
/// <summary>
/// Station 2 "active" sender.
/// </summary>
public void station_2_active()
{
    Log.Info("Sending event station_2 active");
    ContextMarshaller.MarshalAsync(this.Game, () => _station_2.StateMachine.SendEvent(new ParamEvent<string>("active")));
}

public void station_2_active_Sync(bool marshal = true)
{
    if (marshal)
    {
        Log.Info("Sending event station_2 active");
        ContextMarshaller.Marshal(this.Game, () => _station_2.StateMachine.SendEvent(new ParamEvent<string>("active")));
    }
    else
    {
        _station_2.StateMachine.SendEvent(new ParamEvent<string>("active"));
    }
}
/// <summary>
/// Sends "active_static" to _station_2.
/// </summary>
public void station_2_active_static()
{
    Log.Info("Sending event station_2 active_static");
    ContextMarshaller.MarshalAsync(this.Game, () => _station_2.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
}

public void station_2_active_static_Sync(bool marshal = true)
{
    if (marshal)
    {
        Log.Info("Sending event station_2 active_static");
        ContextMarshaller.Marshal(this.Game, () => _station_2.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
    }
    else
    {
        _station_2.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
    }
}
/// <summary>
/// Sends "dis" to _station_2.
/// </summary>
public void station_2_dis()
{
    Log.Info("Sending event station_2 dis");
    ContextMarshaller.MarshalAsync(this.Game, () => _station_2.StateMachine.SendEvent(new ParamEvent<string>("dis")));
}

public void station_2_dis_Sync(bool marshal = true)
{
    if (marshal)
    {
        Log.Info("Sending event station_2 dis");
        ContextMarshaller.Marshal(this.Game, () => _station_2.StateMachine.SendEvent(new ParamEvent<string>("dis")));
    }
    else
    {
        _station_2.StateMachine.SendEvent(new ParamEvent<string>("dis"));
    }
}
/// <summary>
/// Station 1 "active" sender. Station 1 is also one of the two stations with a winText node, which
/// is reached through Station_1winText rather than through any event.
/// </summary>
public void station_1_active()
{
    Log.Info("Sending event station_1 active");
    ContextMarshaller.MarshalAsync(this.Game, () => _station_1.StateMachine.SendEvent(new ParamEvent<string>("active")));
}

public void station_1_active_Sync(bool marshal = true)
{
    if (marshal)
    {
        Log.Info("Sending event station_1 active");
        ContextMarshaller.Marshal(this.Game, () => _station_1.StateMachine.SendEvent(new ParamEvent<string>("active")));
    }
    else
    {
        _station_1.StateMachine.SendEvent(new ParamEvent<string>("active"));
    }
}
/// <summary>
/// Sends "active_static" to _station_1.
/// </summary>
public void station_1_active_static()
{
    Log.Info("Sending event station_1 active_static");
    ContextMarshaller.MarshalAsync(this.Game, () => _station_1.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
}

public void station_1_active_static_Sync(bool marshal = true)
{
    if (marshal)
    {
        Log.Info("Sending event station_1 active_static");
        ContextMarshaller.Marshal(this.Game, () => _station_1.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
    }
    else
    {
        _station_1.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
    }
}
/// <summary>
/// Sends "dis" to _station_1.
/// </summary>
public void station_1_dis()
{
    Log.Info("Sending event station_1 dis");
    ContextMarshaller.MarshalAsync(this.Game, () => _station_1.StateMachine.SendEvent(new ParamEvent<string>("dis")));
}

public void station_1_dis_Sync(bool marshal = true)
{
    if (marshal)
    {
        Log.Info("Sending event station_1 dis");
        ContextMarshaller.Marshal(this.Game, () => _station_1.StateMachine.SendEvent(new ParamEvent<string>("dis")));
    }
    else
    {
        _station_1.StateMachine.SendEvent(new ParamEvent<string>("dis"));
    }
}
/// <summary>
/// Station 0 "active" sender; it closes the descending run of stations from 9 to 0.
/// </summary>
public void station_0_active()
{
    Log.Info("Sending event station_0 active");
    ContextMarshaller.MarshalAsync(this.Game, () => _station_0.StateMachine.SendEvent(new ParamEvent<string>("active")));
}

public void station_0_active_Sync(bool marshal = true)
{
    if (marshal)
    {
        Log.Info("Sending event station_0 active");
        ContextMarshaller.Marshal(this.Game, () => _station_0.StateMachine.SendEvent(new ParamEvent<string>("active")));
    }
    else
    {
        _station_0.StateMachine.SendEvent(new ParamEvent<string>("active"));
    }
}
/// <summary>
/// Sends "active_static" to _station_0.
/// </summary>
public void station_0_active_static()
{
    Log.Info("Sending event station_0 active_static");
    ContextMarshaller.MarshalAsync(this.Game, () => _station_0.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
}

public void station_0_active_static_Sync(bool marshal = true)
{
    if (marshal)
    {
        Log.Info("Sending event station_0 active_static");
        ContextMarshaller.Marshal(this.Game, () => _station_0.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
    }
    else
    {
        _station_0.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
    }
}
/// <summary>
/// Sends "dis" to _station_0 through MarshalAsync. No station event method takes an index, so
/// updating several stations means one call per station.
/// </summary>
public void station_0_dis()
{
    Log.Info("Sending event station_0 dis");
    ContextMarshaller.MarshalAsync(this.Game, () => _station_0.StateMachine.SendEvent(new ParamEvent<string>("dis")));
}

/// <summary>
/// Last synchronous sender. As with every _Sync method, marshal defaults to true, so a bare call
/// logs and goes through ContextMarshaller.Marshal.
/// </summary>
public void station_0_dis_Sync(bool marshal = true)
{
    if (marshal)
    {
        Log.Info("Sending event station_0 dis");
        ContextMarshaller.Marshal(this.Game, () => _station_0.StateMachine.SendEvent(new ParamEvent<string>("dis")));
    }
    else
    {
        // The direct branch runs in whatever context the caller is in and writes no log line.
        _station_0.StateMachine.SendEvent(new ParamEvent<string>("dis"));
    }
}
}
}
