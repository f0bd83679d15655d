/*
 * Builds a view node around a loaded scene root. The constructor copies the root's bounds,
 * attaches the root as a child and then resolves 45 named nodes beneath it into protected fields,
 * stopping with ViewVerificationException at the first one that is missing. Read-only properties
 * return those fields unchanged. Each event method sends one fixed string to the state machine of
 * Modes, challengeStates or one of the ten station nodes. It comes in a queued form through
 * ContextMarshaller.MarshalAsync and a _Sync form that uses Marshal or, when marshal is false,
 * calls SendEvent directly. No node is looked up again after construction, so every event method
 * relies on the fields set once by InitializeComponent.
 */
using Solrivex.Common.View;
using Solrivex.Features;
using Solrivex.Network;
using Pulse;
using Pulse.Input;
using Pulse.Scene;
using Pulse.Events;

namespace Solrivex.FeaturePlugins.FantasticRace.BaseViews {
    /// <summary>
    /// Wraps a loaded scene subtree for one map screen and exposes its named nodes. It also sends
    /// string events to their state machines. Every node is looked up once when the view is built,
    /// so a missing node fails the build instead of surfacing later as a null reference.
    /// </summary>
    public class FantasticRaceMapsAustraliaViewBase : Pulse.Scene.Node {
        /// <summary>
        /// These fields are filled only by InitializeComponent and are never reassigned afterwards.
        /// After a successful construction none of them is null.
        /// </summary>
        protected Pulse.Scene.Node _root;
        /// <summary>
        /// Every other lookup runs inside this node's subtree: challengeStates, all ten stations
        /// and all ten progress bars are searched directly under it. A scene that moves any of
        /// those outside Modes therefore fails construction, even if the node still exists
        /// elsewhere under the root.
        /// </summary>
        protected Pulse.Scene.Node _modes;
        /// <summary>
        /// Target of all sixteen challenge event methods. It is also the search root for
        /// challengeHolder, which therefore has to sit somewhere below it in the scene.
        /// </summary>
        protected Pulse.Scene.Node _challengeStates;
        /// <summary>
        /// Required at construction and exposed through ChallengeHolder. No event method in this
        /// class sends to it, so callers reach it only through the property.
        /// </summary>
        protected Pulse.Scene.Node _challengeHolder;
        /// <summary>
        /// Target of the active, active_static and dis events for station 9. It is also the search
        /// root for its winText and avatarHolder.
        /// </summary>
        protected Pulse.Scene.Node _station_9;
        /// <summary>
        /// BfSearch is called with BitmapTextNode as the type argument, so the field has that type
        /// and callers reach it without a cast.
        /// </summary>
        protected Pulse.Scene.BitmapTextNode _station_9winText;
        /// <summary>
        /// Searched under station_9 rather than under Modes, so the many other nodes named
        /// avatarHolder, under other stations and under progress bars, cannot be returned here.
        /// </summary>
        protected Pulse.Scene.Node _station_9avatarHolder;
        /// <summary>
        /// Stations 8 down to 2, and station 0, each keep only two fields: the station node itself
        /// and its avatarHolder.
        /// </summary>
        protected Pulse.Scene.Node _station_8;
        protected Pulse.Scene.Node _station_8avatarHolder;
        protected Pulse.Scene.Node _station_7;
        protected Pulse.Scene.Node _station_7avatarHolder;
        protected Pulse.Scene.Node _station_6;
        protected Pulse.Scene.Node _station_6avatarHolder;
        protected Pulse.Scene.Node _station_5;
        protected Pulse.Scene.Node _station_5avatarHolder;
        protected Pulse.Scene.Node _station_4;
        protected Pulse.Scene.Node _station_4avatarHolder;
        protected Pulse.Scene.Node _station_3;
        protected Pulse.Scene.Node _station_3avatarHolder;
        protected Pulse.Scene.Node _station_2;
        protected Pulse.Scene.Node _station_2avatarHolder;
        protected Pulse.Scene.Node _station_1;
        protected Pulse.Scene.Node _station_1avatarHolder;
        /// <summary>
        /// Looked up after station 1's avatarHolder, whereas station 9's winText is looked up
        /// before its avatarHolder. The order only decides which node the exception names when both
        /// are absent.
        /// </summary>
        protected Pulse.Scene.BitmapTextNode _station_1winText;
        /// <summary>
        /// Stations are resolved from 9 down to 0, in the same order as these fields. For example,
        /// a scene missing both station_5 and station_3 fails with the message for _station_5,
        /// because that lookup runs first.
        /// </summary>
        protected Pulse.Scene.Node _station_0;
        protected Pulse.Scene.Node _station_0avatarHolder;
        /// <summary>
        /// Progress bars are resolved only after all ten stations and their children. A scene
        /// missing both a station and a progress bar therefore reports the station.
        /// </summary>
        protected Pulse.Scene.ProgressBarNode _progress_9;
        /// <summary>
        /// Each progress bar has its own avatarHolder, searched under that bar. It is a different
        /// node from the station holder with the same number.
        /// </summary>
        protected Pulse.Scene.Node _progress_9avatarHolder;
        protected Pulse.Scene.ProgressBarNode _progress_8;
        protected Pulse.Scene.Node _progress_8avatarHolder;
        protected Pulse.Scene.ProgressBarNode _progress_7;
        protected Pulse.Scene.Node _progress_7avatarHolder;
        protected Pulse.Scene.ProgressBarNode _progress_6;
        protected Pulse.Scene.Node _progress_6avatarHolder;
        protected Pulse.Scene.ProgressBarNode _progress_5;
        protected Pulse.Scene.Node _progress_5avatarHolder;
        protected Pulse.Scene.ProgressBarNode _progress_4;
        protected Pulse.Scene.Node _progress_4avatarHolder;
        protected Pulse.Scene.ProgressBarNode _progress_3;
        protected Pulse.Scene.Node _progress_3avatarHolder;
        protected Pulse.Scene.ProgressBarNode _progress_2;
        protected Pulse.Scene.Node _progress_2avatarHolder;
        protected Pulse.Scene.ProgressBarNode _progress_1;
        protected Pulse.Scene.Node _progress_1avatarHolder;
        /// <summary>
        /// Typed as ProgressBarNode because the lookup passes that type to BfSearch. The station
        /// nodes are looked up as plain Node.
        /// </summary>
        protected Pulse.Scene.ProgressBarNode _progress_0;
        /// <summary>
        /// Resolved by the final lookup in InitializeComponent. Once this one succeeds, all 45
        /// searched fields and _root are set.
        /// </summary>
        protected Pulse.Scene.Node _progress_0avatarHolder;

        /// <summary>
        /// This returns the node passed to the constructor, which is a child of this view and not
        /// the view itself.
        /// </summary>
        public Pulse.Scene.Node SceneRoot {
          // Plain field read with no null check. The constructor throws before returning if any
          // lookup fails, so a constructed view always has a value here.
          get {return _root;}
        }

        public Pulse.Scene.Node Modes {
          // Returns the same node that Modes_show and Modes_hide send to. State read through this
          // property reflects those events once they have been processed.
          get {return _modes;}
        }
        public Pulse.Scene.Node ChallengeStates {
          // Gives callers direct access to the node whose state machine receives every challenge
          // event sent by this class.
          get {return _challengeStates;}
        }
        public Pulse.Scene.Node ChallengeHolder {
          // Returns the node found beneath challengeStates, which is the only place
          // InitializeComponent searches for it.
          get {return _challengeHolder;}
        }
        public Pulse.Scene.Node Station_9 {
          // Station properties and station event methods read the same field, so an event sent
          // with station_9_active acts on the node this returns.
          get {return _station_9;}
        }
        /// <summary>
        /// Only stations 9 and 1 expose a win text node. The other stations expose just their
        /// avatar holder.
        /// </summary>
        public Pulse.Scene.BitmapTextNode Station_9winText {
          get {return _station_9winText;}
        }
        public Pulse.Scene.Node Station_9avatarHolder {
          // Returns station 9's own avatarHolder. The progress bar numbered 9 has a separate
          // holder, exposed as Progress_9avatarHolder.
          get {return _station_9avatarHolder;}
        }
        public Pulse.Scene.Node Station_8 {
          // Each station has its own property instead of an indexed collection, so code that walks
          // all ten stations has to name each one.
          get {return _station_8;}
        }
        public Pulse.Scene.Node Station_8avatarHolder {
          get {return _station_8avatarHolder;}
        }
        public Pulse.Scene.Node Station_7 {
          get {return _station_7;}
        }
        public Pulse.Scene.Node Station_7avatarHolder {
          get {return _station_7avatarHolder;}
        }
        public Pulse.Scene.Node Station_6 {
          get {return _station_6;}
        }
        public Pulse.Scene.Node Station_6avatarHolder {
          get {return _station_6avatarHolder;}
        }
        public Pulse.Scene.Node Station_5 {
          get {return _station_5;}
        }
        public Pulse.Scene.Node Station_5avatarHolder {
          // Like every avatar holder property, this is a direct read of the node found under its
          // own station, here station_5.
          get {return _station_5avatarHolder;}
        }
        public Pulse.Scene.Node Station_4 {
          get {return _station_4;}
        }
        public Pulse.Scene.Node Station_4avatarHolder {
          get {return _station_4avatarHolder;}
        }
        public Pulse.Scene.Node Station_3 {
          get {return _station_3;}
        }
        public Pulse.Scene.Node Station_3avatarHolder {
          get {return _station_3avatarHolder;}
        }
        public Pulse.Scene.Node Station_2 {
          get {return _station_2;}
        }
        public Pulse.Scene.Node Station_2avatarHolder {
          get {return _station_2avatarHolder;}
        }
        public Pulse.Scene.Node Station_1 {
          // Station 1 is one of the two stations, with station 9, whose subtree must also contain
          // a winText node for construction to succeed.
          get {return _station_1;}
        }
        public Pulse.Scene.Node Station_1avatarHolder {
          get {return _station_1avatarHolder;}
        }
        public Pulse.Scene.BitmapTextNode Station_1winText {
          // Resolved under station_1, so it is a different node from Station_9winText even though
          // both are named winText in the scene.
          get {return _station_1winText;}
        }
        public Pulse.Scene.Node Station_0 {
          // Last station property. The 0 is only part of the node name, and nothing in this class
          // treats it as an index.
          get {return _station_0;}
        }
        public Pulse.Scene.Node Station_0avatarHolder {
          get {return _station_0avatarHolder;}
        }
        /// <summary>
        /// Progress bars and their avatar holders are only exposed through properties. No event
        /// methods are generated for them, so callers drive them directly.
        /// </summary>
        public Pulse.Scene.ProgressBarNode Progress_9 {
          // Exposes the bar as ProgressBarNode, the same type used for its lookup, so callers need
          // no cast.
          get {return _progress_9;}
        }
        public Pulse.Scene.Node Progress_9avatarHolder {
          // The holder is searched under progress_9 and not under station_9, so it never returns
          // the station's holder.
          get {return _progress_9avatarHolder;}
        }
        public Pulse.Scene.ProgressBarNode Progress_8 {
          get {return _progress_8;}
        }
        public Pulse.Scene.Node Progress_8avatarHolder {
          get {return _progress_8avatarHolder;}
        }
        public Pulse.Scene.ProgressBarNode Progress_7 {
          get {return _progress_7;}
        }
        public Pulse.Scene.Node Progress_7avatarHolder {
          get {return _progress_7avatarHolder;}
        }
        public Pulse.Scene.ProgressBarNode Progress_6 {
          get {return _progress_6;}
        }
        public Pulse.Scene.Node Progress_6avatarHolder {
          // Same shape as the other progress holders: one field read, with the node fixed at
          // construction.
          get {return _progress_6avatarHolder;}
        }
        public Pulse.Scene.ProgressBarNode Progress_5 {
          get {return _progress_5;}
        }
        public Pulse.Scene.Node Progress_5avatarHolder {
          get {return _progress_5avatarHolder;}
        }
        public Pulse.Scene.ProgressBarNode Progress_4 {
          get {return _progress_4;}
        }
        public Pulse.Scene.Node Progress_4avatarHolder {
          get {return _progress_4avatarHolder;}
        }
        public Pulse.Scene.ProgressBarNode Progress_3 {
          get {return _progress_3;}
        }
        public Pulse.Scene.Node Progress_3avatarHolder {
          get {return _progress_3avatarHolder;}
        }
        public Pulse.Scene.ProgressBarNode Progress_2 {
          get {return _progress_2;}
        }
        public Pulse.Scene.Node Progress_2avatarHolder {
          get {return _progress_2avatarHolder;}
        }
        public Pulse.Scene.ProgressBarNode Progress_1 {
          get {return _progress_1;}
        }
        public Pulse.Scene.Node Progress_1avatarHolder {
          get {return _progress_1avatarHolder;}
        }
        public Pulse.Scene.ProgressBarNode Progress_0 {
          // Last progress bar property. Like the others, it returns the field set during
          // construction and never runs a fresh search.
          get {return _progress_0;}
        }
        public Pulse.Scene.Node Progress_0avatarHolder {
          // Holder inside progress_0, distinct from Station_0avatarHolder even though both are
          // named avatarHolder in the scene.
          get {return _progress_0avatarHolder;}
        }

        /// <summary>
        /// The logger name is a fixed string, so subclasses log under this base name unless they
        /// create their own logger.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("FantasticRaceMapsAustraliaViewBase");

        /// <summary>
        /// Construction fails with ViewVerificationException if any expected node is missing. By
        /// then the root has already been added as a child of this view.
        /// </summary>
        public FantasticRaceMapsAustraliaViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager) {
            // Runs after the base constructor, which receives root.Game and root.ContentManager,
            // so the view shares the root's game and content manager. A null root fails in that
            // base call, before this trace is written.
            Log.Trace("Constructor");
            // The bounds come from the root before it is attached, so the view's rectangle matches
            // the content it wraps.
            BoundingRect = root.BoundingRect;
            // The root is attached before the node lookup, so the lookup runs on a subtree that
            // already hangs under this view.
            AddChild(root);
            // This must run last. Every event method below dereferences fields that only this call
            // assigns.
            InitializeComponent(root);
        }

        /// <summary>
        /// Lifecycle hooks only trace and defer to the base node. Overrides in subclasses should
        /// keep calling base.
        /// </summary>
        protected override void OnInitialize() {
            // The trace is written before the base call, so it appears ahead of anything the base
            // initialization logs.
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        /// <summary>
        /// Deinitialization does not clear the cached node fields. Events sent afterwards still
        /// reach the same nodes.
        /// </summary>
        protected override void OnDeinitialize() {
            // Same order as OnInitialize: the trace comes first, then the base node's own
            // teardown.
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// Each node is searched breadth-first under a specific parent, never under the whole root.
        /// The challenge holder is searched under challengeStates, and the stations and progress
        /// bars under Modes. Each "avatarHolder" and "winText" is searched under its own station or
        /// progress bar, so the shared child names resolve per subtree. Because the search is
        /// breadth-first, the shallowest match in each subtree wins. The order matters: a parent
        /// must be found and checked for null before its children are searched. Only stations 9 and
        /// 1 are required to have a winText node. Adding that lookup to other stations would make
        /// construction fail for any scene without it.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root) {
            _root = root;
            _modes = _root.BfSearch<Pulse.Scene.Node>("Modes");
            if(_modes == null)
                throw new ViewVerificationException("Can not find field _modes");
            _challengeStates = _modes.BfSearch<Pulse.Scene.Node>("challengeStates");
            if(_challengeStates == null)
                throw new ViewVerificationException("Can not find field _challengeStates");
            _challengeHolder = _challengeStates.BfSearch<Pulse.Scene.Node>("challengeHolder");
            if(_challengeHolder == null)
                throw new ViewVerificationException("Can not find field _challengeHolder");
            _station_9 = _modes.BfSearch<Pulse.Scene.Node>("station_9");
            if(_station_9 == null)
                throw new ViewVerificationException("Can not find field _station_9");
            _station_9winText = _station_9.BfSearch<Pulse.Scene.BitmapTextNode>("winText");
            if(_station_9winText == null)
                throw new ViewVerificationException("Can not find field _station_9winText");
            _station_9avatarHolder = _station_9.BfSearch<Pulse.Scene.Node>("avatarHolder");
            if(_station_9avatarHolder == null)
                throw new ViewVerificationException("Can not find field _station_9avatarHolder");
            _station_8 = _modes.BfSearch<Pulse.Scene.Node>("station_8");
            if(_station_8 == null)
                throw new ViewVerificationException("Can not find field _station_8");
            _station_8avatarHolder = _station_8.BfSearch<Pulse.Scene.Node>("avatarHolder");
            if(_station_8avatarHolder == null)
                throw new ViewVerificationException("Can not find field _station_8avatarHolder");
            _station_7 = _modes.BfSearch<Pulse.Scene.Node>("station_7");
            if(_station_7 == null)
                throw new ViewVerificationException("Can not find field _station_7");
            _station_7avatarHolder = _station_7.BfSearch<Pulse.Scene.Node>("avatarHolder");
            if(_station_7avatarHolder == null)
                throw new ViewVerificationException("Can not find field _station_7avatarHolder");
            _station_6 = _modes.BfSearch<Pulse.Scene.Node>("station_6");
            if(_station_6 == null)
                throw new ViewVerificationException("Can not find field _station_6");
            _station_6avatarHolder = _station_6.BfSearch<Pulse.Scene.Node>("avatarHolder");
            if(_station_6avatarHolder == null)
                throw new ViewVerificationException("Can not find field _station_6avatarHolder");
            _station_5 = _modes.BfSearch<Pulse.Scene.Node>("station_5");
            if(_station_5 == null)
                throw new ViewVerificationException("Can not find field _station_5");
            _station_5avatarHolder = _station_5.BfSearch<Pulse.Scene.Node>("avatarHolder");
            if(_station_5avatarHolder == null)
                throw new ViewVerificationException("Can not find field _station_5avatarHolder");
            _station_4 = _modes.BfSearch<Pulse.Scene.Node>("station_4");
            if(_station_4 == null)
                throw new ViewVerificationException("Can not find field _station_4");
            _station_4avatarHolder = _station_4.BfSearch<Pulse.Scene.Node>("avatarHolder");
            if(_station_4avatarHolder == null)
                throw new ViewVerificationException("Can not find field _station_4avatarHolder");
            _station_3 = _modes.BfSearch<Pulse.Scene.Node>("station_3");
            if(_station_3 == null)
                throw new ViewVerificationException("Can not find field _station_3");
            _station_3avatarHolder = _station_3.BfSearch<Pulse.Scene.Node>("avatarHolder");
            if(_station_3avatarHolder == null)
                throw new ViewVerificationException("Can not find field _station_3avatarHolder");
            _station_2 = _modes.BfSearch<Pulse.Scene.Node>("station_2");
            if(_station_2 == null)
                throw new ViewVerificationException("Can not find field _station_2");
            _station_2avatarHolder = _station_2.BfSearch<Pulse.Scene.Node>("avatarHolder");
            if(_station_2avatarHolder == null)
                throw new ViewVerificationException("Can not find field _station_2avatarHolder");
            _station_1 = _modes.BfSearch<Pulse.Scene.Node>("station_1");
            if(_station_1 == null)
                throw new ViewVerificationException("Can not find field _station_1");
            _station_1avatarHolder = _station_1.BfSearch<Pulse.Scene.Node>("avatarHolder");
            if(_station_1avatarHolder == null)
                throw new ViewVerificationException("Can not find field _station_1avatarHolder");
            _station_1winText = _station_1.BfSearch<Pulse.Scene.BitmapTextNode>("winText");
            if(_station_1winText == null)
                throw new ViewVerificationException("Can not find field _station_1winText");
            _station_0 = _modes.BfSearch<Pulse.Scene.Node>("station_0");
            if(_station_0 == null)
                throw new ViewVerificationException("Can not find field _station_0");
            _station_0avatarHolder = _station_0.BfSearch<Pulse.Scene.Node>("avatarHolder");
            if(_station_0avatarHolder == null)
                throw new ViewVerificationException("Can not find field _station_0avatarHolder");
            _progress_9 = _modes.BfSearch<Pulse.Scene.ProgressBarNode>("progress_9");
            if(_progress_9 == null)
                throw new ViewVerificationException("Can not find field _progress_9");
            _progress_9avatarHolder = _progress_9.BfSearch<Pulse.Scene.Node>("avatarHolder");
            if(_progress_9avatarHolder == null)
                throw new ViewVerificationException("Can not find field _progress_9avatarHolder");
            _progress_8 = _modes.BfSearch<Pulse.Scene.ProgressBarNode>("progress_8");
            if(_progress_8 == null)
                throw new ViewVerificationException("Can not find field _progress_8");
            _progress_8avatarHolder = _progress_8.BfSearch<Pulse.Scene.Node>("avatarHolder");
            if(_progress_8avatarHolder == null)
                throw new ViewVerificationException("Can not find field _progress_8avatarHolder");
            _progress_7 = _modes.BfSearch<Pulse.Scene.ProgressBarNode>("progress_7");
            if(_progress_7 == null)
                throw new ViewVerificationException("Can not find field _progress_7");
            _progress_7avatarHolder = _progress_7.BfSearch<Pulse.Scene.Node>("avatarHolder");
            if(_progress_7avatarHolder == null)
                throw new ViewVerificationException("Can not find field _progress_7avatarHolder");
            _progress_6 = _modes.BfSearch<Pulse.Scene.ProgressBarNode>("progress_6");
            if(_progress_6 == null)
                throw new ViewVerificationException("Can not find field _progress_6");
            _progress_6avatarHolder = _progress_6.BfSearch<Pulse.Scene.Node>("avatarHolder");
            if(_progress_6avatarHolder == null)
                throw new ViewVerificationException("Can not find field _progress_6avatarHolder");
            _progress_5 = _modes.BfSearch<Pulse.Scene.ProgressBarNode>("progress_5");
            if(_progress_5 == null)
                throw new ViewVerificationException("Can not find field _progress_5");
            _progress_5avatarHolder = _progress_5.BfSearch<Pulse.Scene.Node>("avatarHolder");
            if(_progress_5avatarHolder == null)
                throw new ViewVerificationException("Can not find field _progress_5avatarHolder");
            _progress_4 = _modes.BfSearch<Pulse.Scene.ProgressBarNode>("progress_4");
            if(_progress_4 == null)
                throw new ViewVerificationException("Can not find field _progress_4");
            _progress_4avatarHolder = _progress_4.BfSearch<Pulse.Scene.Node>("avatarHolder");
            if(_progress_4avatarHolder == null)
                throw new ViewVerificationException("Can not find field _progress_4avatarHolder");
            _progress_3 = _modes.BfSearch<Pulse.Scene.ProgressBarNode>("progress_3");
            if(_progress_3 == null)
                throw new ViewVerificationException("Can not find field _progress_3");
            _progress_3avatarHolder = _progress_3.BfSearch<Pulse.Scene.Node>("avatarHolder");
            if(_progress_3avatarHolder == null)
                throw new ViewVerificationException("Can not find field _progress_3avatarHolder");
            _progress_2 = _modes.BfSearch<Pulse.Scene.ProgressBarNode>("progress_2");
            if(_progress_2 == null)
                throw new ViewVerificationException("Can not find field _progress_2");
            _progress_2avatarHolder = _progress_2.BfSearch<Pulse.Scene.Node>("avatarHolder");
            if(_progress_2avatarHolder == null)
                throw new ViewVerificationException("Can not find field _progress_2avatarHolder");
            _progress_1 = _modes.BfSearch<Pulse.Scene.ProgressBarNode>("progress_1");
            if(_progress_1 == null)
                throw new ViewVerificationException("Can not find field _progress_1");
            _progress_1avatarHolder = _progress_1.BfSearch<Pulse.Scene.Node>("avatarHolder");
            if(_progress_1avatarHolder == null)
                throw new ViewVerificationException("Can not find field _progress_1avatarHolder");
            _progress_0 = _modes.BfSearch<Pulse.Scene.ProgressBarNode>("progress_0");
            if(_progress_0 == null)
                throw new ViewVerificationException("Can not find field _progress_0");
            _progress_0avatarHolder = _progress_0.BfSearch<Pulse.Scene.Node>("avatarHolder");
            if(_progress_0avatarHolder == null)
                throw new ViewVerificationException("Can not find field _progress_0avatarHolder");
        }
        /// <summary>
        /// The Async form queues the event on the game context through MarshalAsync and returns
        /// without waiting for it to run. Events are plain strings, so a name that the node's state
        /// machine does not know is not caught at compile time.
        /// </summary>
        public void Modes_hide() {
            // The log line is written when the event is queued, not when the state machine handles
            // it. It can therefore appear before the transition takes place.
            Log.Info("Sending event Modes hide");
            // The lambda reads the _modes field when it runs, not when it is queued. Any
            // reassignment made in between would be picked up.
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }
        /// <summary>
        /// With marshal set to true, the event goes through the non-async Marshal call. With
        /// marshal set to false, the event is sent directly on the calling thread and nothing is
        /// logged. Use false only when the caller is already on the game thread.
        /// </summary>
        public void Modes_hide_Sync(bool marshal = true) {
            // The default is true, so Modes_hide_Sync() with no argument goes through
            // ContextMarshaller.Marshal rather than MarshalAsync.
            if(marshal){
                Log.Info("Sending event Modes hide");
                // Game comes from the base node, which was built with root.Game, so the event is
                // marshalled to the same game the scene belongs to.
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            } else {
                // This path bypasses the marshaller entirely. Ordering relative to events already
                // queued through the Async form is therefore not preserved.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }
        /// <summary>
        /// This mirrors Modes_hide. Show and hide go to the same Modes state machine, so the last
        /// event processed decides the visible state.
        /// </summary>
        public void Modes_show() {
            // The log text differs from Modes_hide's only in the event name, and that word is the
            // only way to tell the two apart in the logs.
            Log.Info("Sending event Modes show");
            // A new ParamEvent is built inside the lambda on each call, so no event object is
            // shared between queued sends.
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }
        /// <summary>
        /// Same branching as Modes_hide_Sync. With marshal true it logs and calls Marshal; with
        /// false it sends directly and writes no log line.
        /// </summary>
        public void Modes_show_Sync(bool marshal = true) {
            if(marshal){
                Log.Info("Sending event Modes show");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
            } else {
                // SendEvent is called before this method returns, on the calling thread.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }
        /// <summary>
        /// Challenge events all target the challengeStates state machine, not challengeHolder. The
        /// numeric suffix is part of the event name and must match a state defined on that node.
        /// </summary>
        public void challengeStates_challenge_static_6() {
            // The log text is the node name followed by the event string, so challenge_static_6
            // here matches the string sent on the next line.
            Log.Info("Sending event challengeStates challenge_static_6");
            // The method name repeats the event string after the node prefix:
            // challengeStates_challenge_static_6 sends exactly "challenge_static_6". The name and
            // the string are independent, so changing one does not change the other.
            ContextMarshaller.MarshalAsync(Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_6")));
        }
        /// <summary>
        /// Mirrors the queued form above with the same event string. Only the delivery path depends
        /// on marshal.
        /// </summary>
        public void challengeStates_challenge_static_6_Sync(bool marshal = true) {
            if(marshal){
                Log.Info("Sending event challengeStates challenge_static_6");
                ContextMarshaller.Marshal(Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_6")));
            } else {
                // Unmarshalled send with no log. SendEvent on the challengeStates state machine is
                // called within this method.
                _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_6"));
            }
        }
        /// <summary>
        /// Static events are declared for suffixes 6, 5 and 4, and show events for 4, 5 and 6.
        /// Declaration order has no effect, because no method calls another and each sends its own
        /// string.
        /// </summary>
        public void challengeStates_challenge_static_5() {
            Log.Info("Sending event challengeStates challenge_static_5");
            // The string carries suffix 5, as the method name does. Only that digit separates it
            // from the 6 and 4 variants.
            ContextMarshaller.MarshalAsync(Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_5")));
        }
        public void challengeStates_challenge_static_5_Sync(bool marshal = true) {
            if(marshal){
                Log.Info("Sending event challengeStates challenge_static_5");
                ContextMarshaller.Marshal(Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_5")));
            } else {
                _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_5"));
            }
        }
        /// <summary>
        /// Lowest static suffix. The five families static, show, hide_win, idle and hide_lose each
        /// have suffixes 4, 5 and 6, and challenge_empty is added to them. That gives 16 challenge
        /// events and 32 methods.
        /// </summary>
        public void challengeStates_challenge_static_4() {
            Log.Info("Sending event challengeStates challenge_static_4");
            ContextMarshaller.MarshalAsync(Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_4")));
        }
        public void challengeStates_challenge_static_4_Sync(bool marshal = true) {
            if(marshal){
                Log.Info("Sending event challengeStates challenge_static_4");
                ContextMarshaller.Marshal(Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_4")));
            } else {
                _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_4"));
            }
        }
        /// <summary>
        /// Show events use the same three suffixes as the static ones, so each suffix used in one
        /// family has a counterpart string in every other family.
        /// </summary>
        public void challengeStates_challenge_show_4() {
            Log.Info("Sending event challengeStates challenge_show_4");
            ContextMarshaller.MarshalAsync(Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_4")));
        }
        /// <summary>
        /// Same two delivery paths as every _Sync method. Only the string "challenge_show_4" is
        /// specific to this one.
        /// </summary>
        public void challengeStates_challenge_show_4_Sync(bool marshal = true) {
            if(marshal){
                Log.Info("Sending event challengeStates challenge_show_4");
                ContextMarshaller.Marshal(Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_4")));
            } else {
                _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_4"));
            }
        }
        /// <summary>
        /// Middle suffix of the show family; it targets the same challengeStates machine as show_4
        /// and show_6.
        /// </summary>
        public void challengeStates_challenge_show_5() {
            Log.Info("Sending event challengeStates challenge_show_5");
            ContextMarshaller.MarshalAsync(Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_5")));
        }
        public void challengeStates_challenge_show_5_Sync(bool marshal = true) {
            if(marshal){
                Log.Info("Sending event challengeStates challenge_show_5");
                ContextMarshaller.Marshal(Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_5")));
            } else {
                _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_5"));
            }
        }
        /// <summary>
        /// Highest show suffix. It is sent through MarshalAsync like every method without a _Sync
        /// suffix.
        /// </summary>
        public void challengeStates_challenge_show_6() {
            Log.Info("Sending event challengeStates challenge_show_6");
            ContextMarshaller.MarshalAsync(Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_6")));
        }
        public void challengeStates_challenge_show_6_Sync(bool marshal = true) {
            if(marshal){
                Log.Info("Sending event challengeStates challenge_show_6");
                ContextMarshaller.Marshal(Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_6")));
            } else {
                _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_6"));
            }
        }
        /// <summary>
        /// Separate hide_win and hide_lose events exist for each suffix. The caller picks the
        /// variant, since this class holds no win or lose state.
        /// </summary>
        public void challengeStates_challenge_hide_win_4() {
            Log.Info("Sending event challengeStates challenge_hide_win_4");
            // The two hide families are separate strings. Sending challenge_hide_win_4 does not
            // also send challenge_hide_lose_4, and this class never sends both together.
            ContextMarshaller.MarshalAsync(Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_win_4")));
        }
        public void challengeStates_challenge_hide_win_4_Sync(bool marshal = true) {
            if(marshal){
                Log.Info("Sending event challengeStates challenge_hide_win_4");
                ContextMarshaller.Marshal(Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_win_4")));
            } else {
                _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_win_4"));
            }
        }
        /// <summary>
        /// Sends challenge_hide_win_5. The choice of suffix rests with the caller, because this
        /// class tracks no current suffix.
        /// </summary>
        public void challengeStates_challenge_hide_win_5() {
            Log.Info("Sending event challengeStates challenge_hide_win_5");
            ContextMarshaller.MarshalAsync(Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_win_5")));
        }
        public void challengeStates_challenge_hide_win_5_Sync(bool marshal = true) {
            if(marshal){
                Log.Info("Sending event challengeStates challenge_hide_win_5");
                ContextMarshaller.Marshal(Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_win_5")));
            } else {
                _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_win_5"));
            }
        }
        /// <summary>
        /// Highest hide_win suffix. Its string differs from challenge_hide_lose_6 only in the word
        /// win.
        /// </summary>
        public void challengeStates_challenge_hide_win_6() {
            Log.Info("Sending event challengeStates challenge_hide_win_6");
            ContextMarshaller.MarshalAsync(Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_win_6")));
        }
        public void challengeStates_challenge_hide_win_6_Sync(bool marshal = true) {
            if(marshal){
                Log.Info("Sending event challengeStates challenge_hide_win_6");
                ContextMarshaller.Marshal(Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_win_6")));
            } else {
                _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_win_6"));
            }
        }
        /// <summary>
        /// Idle events are declared in the order 5, 4, 6. As with the other families, that order
        /// has no effect on behaviour.
        /// </summary>
        public void challengeStates_challenge_idle_5() {
            Log.Info("Sending event challengeStates challenge_idle_5");
            ContextMarshaller.MarshalAsync(Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_idle_5")));
        }
        public void challengeStates_challenge_idle_5_Sync(bool marshal = true) {
            if(marshal){
                Log.Info("Sending event challengeStates challenge_idle_5");
                ContextMarshaller.Marshal(Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_idle_5")));
            } else {
                _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_idle_5"));
            }
        }
        /// <summary>
        /// Sends challenge_idle_4 to challengeStates. The queued form returns as soon as
        /// MarshalAsync accepts the lambda.
        /// </summary>
        public void challengeStates_challenge_idle_4() {
            Log.Info("Sending event challengeStates challenge_idle_4");
            ContextMarshaller.MarshalAsync(Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_idle_4")));
        }
        public void challengeStates_challenge_idle_4_Sync(bool marshal = true) {
            if(marshal){
                Log.Info("Sending event challengeStates challenge_idle_4");
                ContextMarshaller.Marshal(Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_idle_4")));
            } else {
                _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_idle_4"));
            }
        }
        /// <summary>
        /// Highest idle suffix, delivered the same way as the other queued challenge events.
        /// </summary>
        public void challengeStates_challenge_idle_6() {
            Log.Info("Sending event challengeStates challenge_idle_6");
            ContextMarshaller.MarshalAsync(Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_idle_6")));
        }
        public void challengeStates_challenge_idle_6_Sync(bool marshal = true) {
            if(marshal){
                Log.Info("Sending event challengeStates challenge_idle_6");
                ContextMarshaller.Marshal(Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_idle_6")));
            } else {
                _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_idle_6"));
            }
        }
        /// <summary>
        /// Counterpart of challengeStates_challenge_hide_win_6. The two methods differ only in the
        /// event string they send.
        /// </summary>
        public void challengeStates_challenge_hide_lose_6() {
            Log.Info("Sending event challengeStates challenge_hide_lose_6");
            ContextMarshaller.MarshalAsync(Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_lose_6")));
        }
        public void challengeStates_challenge_hide_lose_6_Sync(bool marshal = true) {
            if(marshal){
                Log.Info("Sending event challengeStates challenge_hide_lose_6");
                ContextMarshaller.Marshal(Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_lose_6")));
            } else {
                _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_lose_6"));
            }
        }
        /// <summary>
        /// Lowest hide_lose suffix. Like its hide_win counterpart, it is a plain send with no check
        /// of the current state.
        /// </summary>
        public void challengeStates_challenge_hide_lose_4() {
            Log.Info("Sending event challengeStates challenge_hide_lose_4");
            ContextMarshaller.MarshalAsync(Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_lose_4")));
        }
        public void challengeStates_challenge_hide_lose_4_Sync(bool marshal = true) {
            if(marshal){
                Log.Info("Sending event challengeStates challenge_hide_lose_4");
                ContextMarshaller.Marshal(Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_lose_4")));
            } else {
                _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_lose_4"));
            }
        }
        /// <summary>
        /// Completes the hide_lose family for suffix 5. After this come challenge_empty and the
        /// station events.
        /// </summary>
        public void challengeStates_challenge_hide_lose_5() {
            Log.Info("Sending event challengeStates challenge_hide_lose_5");
            ContextMarshaller.MarshalAsync(Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_lose_5")));
        }
        public void challengeStates_challenge_hide_lose_5_Sync(bool marshal = true) {
            if(marshal){
                Log.Info("Sending event challengeStates challenge_hide_lose_5");
                ContextMarshaller.Marshal(Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_lose_5")));
            } else {
                _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_lose_5"));
            }
        }
        /// <summary>
        /// This is the only challenge event without a numeric suffix.
        /// </summary>
        public void challengeStates_challenge_empty() {
            // Sends challenge_empty to the same challengeStates machine as the numbered events.
            Log.Info("Sending event challengeStates challenge_empty");
            ContextMarshaller.MarshalAsync(Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_empty")));
        }
        /// <summary>
        /// Like the other _Sync methods, marshal true logs and calls Marshal, and false sends with
        /// no log.
        /// </summary>
        public void challengeStates_challenge_empty_Sync(bool marshal = true) {
            if(marshal){
                Log.Info("Sending event challengeStates challenge_empty");
                ContextMarshaller.Marshal(Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_empty")));
            } else {
                _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_empty"));
            }
        }
        /// <summary>
        /// Each station has its own state machine. Sending an event to one station does not change
        /// any other station, so callers must deactivate stations themselves.
        /// </summary>
        public void station_9_active() {
            // The log says "station_9 active" with a space, while the method name uses an
            // underscore. Log searches need the spaced form.
            Log.Info("Sending event station_9 active");
            // Every station receives the same "active" string. Only the target, _station_9's state
            // machine, differs from the other station methods.
            ContextMarshaller.MarshalAsync(Game, () => _station_9.StateMachine.SendEvent(new ParamEvent<string>("active")));
        }
        /// <summary>
        /// The default marshal value of true matches every other _Sync method, so omitting the
        /// argument never takes the direct path.
        /// </summary>
        public void station_9_active_Sync(bool marshal = true) {
            if(marshal){
                Log.Info("Sending event station_9 active");
                ContextMarshaller.Marshal(Game, () => _station_9.StateMachine.SendEvent(new ParamEvent<string>("active")));
            } else {
                _station_9.StateMachine.SendEvent(new ParamEvent<string>("active"));
            }
        }
        /// <summary>
        /// active_static is a distinct event string from active. The station's state machine alone
        /// decides how the two differ.
        /// </summary>
        public void station_9_active_static() {
            // Logged as a separate line from active, since the event strings differ.
            Log.Info("Sending event station_9 active_static");
            ContextMarshaller.MarshalAsync(Game, () => _station_9.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
        }
        /// <summary>
        /// Sends "active_static" to station 9 through whichever path marshal selects.
        /// </summary>
        public void station_9_active_static_Sync(bool marshal = true) {
            if(marshal){
                Log.Info("Sending event station_9 active_static");
                ContextMarshaller.Marshal(Game, () => _station_9.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
            } else {
                _station_9.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
            }
        }
        /// <summary>
        /// The event string is "dis" exactly as written. Changing it here without changing the
        /// scene breaks the transition silently.
        /// </summary>
        public void station_9_dis() {
            // Queued form of the dis event for station 9. Nothing is returned, so callers cannot
            // tell whether the station's state machine accepted the string.
            Log.Info("Sending event station_9 dis");
            ContextMarshaller.MarshalAsync(Game, () => _station_9.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }
        public void station_9_dis_Sync(bool marshal = true) {
            if(marshal){
                Log.Info("Sending event station_9 dis");
                ContextMarshaller.Marshal(Game, () => _station_9.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            } else {
                _station_9.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }
        /// <summary>
        /// Station 8 uses the same three events as station 9. It has no winText field, but the
        /// strings sent to it are identical.
        /// </summary>
        public void station_8_active() {
            Log.Info("Sending event station_8 active");
            ContextMarshaller.MarshalAsync(Game, () => _station_8.StateMachine.SendEvent(new ParamEvent<string>("active")));
        }
        public void station_8_active_Sync(bool marshal = true) {
            if(marshal){
                Log.Info("Sending event station_8 active");
                ContextMarshaller.Marshal(Game, () => _station_8.StateMachine.SendEvent(new ParamEvent<string>("active")));
            } else {
                _station_8.StateMachine.SendEvent(new ParamEvent<string>("active"));
            }
        }
        /// <summary>
        /// The active_static string is shared by all ten stations, and only _station_8 as the
        /// target changes here.
        /// </summary>
        public void station_8_active_static() {
            Log.Info("Sending event station_8 active_static");
            ContextMarshaller.MarshalAsync(Game, () => _station_8.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
        }
        public void station_8_active_static_Sync(bool marshal = true) {
            if(marshal){
                Log.Info("Sending event station_8 active_static");
                ContextMarshaller.Marshal(Game, () => _station_8.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
            } else {
                _station_8.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
            }
        }
        /// <summary>
        /// Sends dis to station 8 only. Stations 9 and 7 keep whatever state their own machines
        /// hold.
        /// </summary>
        public void station_8_dis() {
            Log.Info("Sending event station_8 dis");
            ContextMarshaller.MarshalAsync(Game, () => _station_8.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }
        public void station_8_dis_Sync(bool marshal = true) {
            if(marshal){
                Log.Info("Sending event station_8 dis");
                ContextMarshaller.Marshal(Game, () => _station_8.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            } else {
                _station_8.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }
        /// <summary>
        /// Calling station_7_active and then station_7_dis through the queued forms hands both
        /// lambdas to MarshalAsync. This class adds no ordering of its own between them.
        /// </summary>
        public void station_7_active() {
            Log.Info("Sending event station_7 active");
            ContextMarshaller.MarshalAsync(Game, () => _station_7.StateMachine.SendEvent(new ParamEvent<string>("active")));
        }
        public void station_7_active_Sync(bool marshal = true) {
            if(marshal){
                Log.Info("Sending event station_7 active");
                ContextMarshaller.Marshal(Game, () => _station_7.StateMachine.SendEvent(new ParamEvent<string>("active")));
            } else {
                _station_7.StateMachine.SendEvent(new ParamEvent<string>("active"));
            }
        }
        /// <summary>
        /// Station 7's active_static, delivered through the same queued path as its active event.
        /// </summary>
        public void station_7_active_static() {
            Log.Info("Sending event station_7 active_static");
            ContextMarshaller.MarshalAsync(Game, () => _station_7.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
        }
        public void station_7_active_static_Sync(bool marshal = true) {
            if(marshal){
                Log.Info("Sending event station_7 active_static");
                ContextMarshaller.Marshal(Game, () => _station_7.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
            } else {
                _station_7.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
            }
        }
        public void station_7_dis() {
            Log.Info("Sending event station_7 dis");
            ContextMarshaller.MarshalAsync(Game, () => _station_7.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }
        public void station_7_dis_Sync(bool marshal = true) {
            if(marshal){
                Log.Info("Sending event station_7 dis");
                ContextMarshaller.Marshal(Game, () => _station_7.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            } else {
                _station_7.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }
        /// <summary>
        /// Station 6 methods touch only _station_6. Its avatarHolder is reached solely through
        /// Station_6avatarHolder.
        /// </summary>
        public void station_6_active() {
            Log.Info("Sending event station_6 active");
            ContextMarshaller.MarshalAsync(Game, () => _station_6.StateMachine.SendEvent(new ParamEvent<string>("active")));
        }
        public void station_6_active_Sync(bool marshal = true) {
            if(marshal){
                Log.Info("Sending event station_6 active");
                ContextMarshaller.Marshal(Game, () => _station_6.StateMachine.SendEvent(new ParamEvent<string>("active")));
            } else {
                _station_6.StateMachine.SendEvent(new ParamEvent<string>("active"));
            }
        }
        /// <summary>
        /// Same string as the other stations' active_static, sent to station 6's machine.
        /// </summary>
        public void station_6_active_static() {
            Log.Info("Sending event station_6 active_static");
            ContextMarshaller.MarshalAsync(Game, () => _station_6.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
        }
        public void station_6_active_static_Sync(bool marshal = true) {
            if(marshal){
                Log.Info("Sending event station_6 active_static");
                ContextMarshaller.Marshal(Game, () => _station_6.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
            } else {
                _station_6.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
            }
        }
        /// <summary>
        /// Queued dis for station 6. The lambda reads _station_6 when it runs.
        /// </summary>
        public void station_6_dis() {
            Log.Info("Sending event station_6 dis");
            ContextMarshaller.MarshalAsync(Game, () => _station_6.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }
        public void station_6_dis_Sync(bool marshal = true) {
            if(marshal){
                Log.Info("Sending event station_6 dis");
                ContextMarshaller.Marshal(Game, () => _station_6.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            } else {
                _station_6.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }
        /// <summary>
        /// Station 5 events never change Progress_5. The progress bar with the same number has no
        /// event methods and is driven through its property.
        /// </summary>
        public void station_5_active() {
            Log.Info("Sending event station_5 active");
            ContextMarshaller.MarshalAsync(Game, () => _station_5.StateMachine.SendEvent(new ParamEvent<string>("active")));
        }
        public void station_5_active_Sync(bool marshal = true) {
            if(marshal){
                Log.Info("Sending event station_5 active");
                ContextMarshaller.Marshal(Game, () => _station_5.StateMachine.SendEvent(new ParamEvent<string>("active")));
            } else {
                _station_5.StateMachine.SendEvent(new ParamEvent<string>("active"));
            }
        }
        public void station_5_active_static() {
            Log.Info("Sending event station_5 active_static");
            ContextMarshaller.MarshalAsync(Game, () => _station_5.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
        }
        public void station_5_active_static_Sync(bool marshal = true) {
            if(marshal){
                Log.Info("Sending event station_5 active_static");
                ContextMarshaller.Marshal(Game, () => _station_5.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
            } else {
                _station_5.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
            }
        }
        /// <summary>
        /// Sends dis to station 5. It is logged with the station name so it can be told apart from
        /// other stations' dis lines.
        /// </summary>
        public void station_5_dis() {
            Log.Info("Sending event station_5 dis");
            ContextMarshaller.MarshalAsync(Game, () => _station_5.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }
        public void station_5_dis_Sync(bool marshal = true) {
            if(marshal){
                Log.Info("Sending event station_5 dis");
                ContextMarshaller.Marshal(Game, () => _station_5.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            } else {
                _station_5.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }
        /// <summary>
        /// Worked example for station 4: station_4_active_Sync(false) calls
        /// _station_4.StateMachine.SendEvent with a new ParamEvent&lt;string&gt;("active") directly
        /// and logs nothing.
        /// </summary>
        public void station_4_active() {
            Log.Info("Sending event station_4 active");
            ContextMarshaller.MarshalAsync(Game, () => _station_4.StateMachine.SendEvent(new ParamEvent<string>("active")));
        }
        public void station_4_active_Sync(bool marshal = true) {
            if(marshal){
                Log.Info("Sending event station_4 active");
                ContextMarshaller.Marshal(Game, () => _station_4.StateMachine.SendEvent(new ParamEvent<string>("active")));
            } else {
                _station_4.StateMachine.SendEvent(new ParamEvent<string>("active"));
            }
        }
        /// <summary>
        /// Station 4's active_static, independent of the active event sent by the method above.
        /// </summary>
        public void station_4_active_static() {
            Log.Info("Sending event station_4 active_static");
            ContextMarshaller.MarshalAsync(Game, () => _station_4.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
        }
        public void station_4_active_static_Sync(bool marshal = true) {
            if(marshal){
                Log.Info("Sending event station_4 active_static");
                ContextMarshaller.Marshal(Game, () => _station_4.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
            } else {
                _station_4.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
            }
        }
        public void station_4_dis() {
            Log.Info("Sending event station_4 dis");
            ContextMarshaller.MarshalAsync(Game, () => _station_4.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }
        public void station_4_dis_Sync(bool marshal = true) {
            if(marshal){
                Log.Info("Sending event station_4 dis");
                ContextMarshaller.Marshal(Game, () => _station_4.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            } else {
                _station_4.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }
        /// <summary>
        /// Each call builds a new ParamEvent&lt;string&gt;. Repeated calls send equal strings but
        /// separate event objects.
        /// </summary>
        public void station_3_active() {
            Log.Info("Sending event station_3 active");
            ContextMarshaller.MarshalAsync(Game, () => _station_3.StateMachine.SendEvent(new ParamEvent<string>("active")));
        }
        public void station_3_active_Sync(bool marshal = true) {
            if(marshal){
                Log.Info("Sending event station_3 active");
                ContextMarshaller.Marshal(Game, () => _station_3.StateMachine.SendEvent(new ParamEvent<string>("active")));
            } else {
                _station_3.StateMachine.SendEvent(new ParamEvent<string>("active"));
            }
        }
        public void station_3_active_static() {
            Log.Info("Sending event station_3 active_static");
            ContextMarshaller.MarshalAsync(Game, () => _station_3.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
        }
        public void station_3_active_static_Sync(bool marshal = true) {
            if(marshal){
                Log.Info("Sending event station_3 active_static");
                ContextMarshaller.Marshal(Game, () => _station_3.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
            } else {
                _station_3.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
            }
        }
        /// <summary>
        /// Station 3's dis event, queued on Game like the other station events.
        /// </summary>
        public void station_3_dis() {
            Log.Info("Sending event station_3 dis");
            ContextMarshaller.MarshalAsync(Game, () => _station_3.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }
        public void station_3_dis_Sync(bool marshal = true) {
            if(marshal){
                Log.Info("Sending event station_3 dis");
                ContextMarshaller.Marshal(Game, () => _station_3.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            } else {
                _station_3.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }
        /// <summary>
        /// Station 2 is the last station with only two fields before station 1, which adds winText.
        /// </summary>
        public void station_2_active() {
            Log.Info("Sending event station_2 active");
            ContextMarshaller.MarshalAsync(Game, () => _station_2.StateMachine.SendEvent(new ParamEvent<string>("active")));
        }
        public void station_2_active_Sync(bool marshal = true) {
            if(marshal){
                Log.Info("Sending event station_2 active");
                ContextMarshaller.Marshal(Game, () => _station_2.StateMachine.SendEvent(new ParamEvent<string>("active")));
            } else {
                _station_2.StateMachine.SendEvent(new ParamEvent<string>("active"));
            }
        }
        public void station_2_active_static() {
            Log.Info("Sending event station_2 active_static");
            ContextMarshaller.MarshalAsync(Game, () => _station_2.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
        }
        public void station_2_active_static_Sync(bool marshal = true) {
            if(marshal){
                Log.Info("Sending event station_2 active_static");
                ContextMarshaller.Marshal(Game, () => _station_2.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
            } else {
                _station_2.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
            }
        }
        /// <summary>
        /// Sends dis to station 2 through MarshalAsync and returns without waiting.
        /// </summary>
        public void station_2_dis() {
            Log.Info("Sending event station_2 dis");
            ContextMarshaller.MarshalAsync(Game, () => _station_2.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }
        public void station_2_dis_Sync(bool marshal = true) {
            if(marshal){
                Log.Info("Sending event station_2 dis");
                ContextMarshaller.Marshal(Game, () => _station_2.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            } else {
                _station_2.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }
        /// <summary>
        /// Station 1 events do not touch Station_1winText. Any text shown there is set through that
        /// property.
        /// </summary>
        public void station_1_active() {
            Log.Info("Sending event station_1 active");
            ContextMarshaller.MarshalAsync(Game, () => _station_1.StateMachine.SendEvent(new ParamEvent<string>("active")));
        }
        public void station_1_active_Sync(bool marshal = true) {
            if(marshal){
                Log.Info("Sending event station_1 active");
                ContextMarshaller.Marshal(Game, () => _station_1.StateMachine.SendEvent(new ParamEvent<string>("active")));
            } else {
                _station_1.StateMachine.SendEvent(new ParamEvent<string>("active"));
            }
        }
        public void station_1_active_static() {
            Log.Info("Sending event station_1 active_static");
            ContextMarshaller.MarshalAsync(Game, () => _station_1.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
        }
        public void station_1_active_static_Sync(bool marshal = true) {
            if(marshal){
                Log.Info("Sending event station_1 active_static");
                ContextMarshaller.Marshal(Game, () => _station_1.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
            } else {
                _station_1.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
            }
        }
        /// <summary>
        /// Queued dis for station 1. Its winText node stays as it is, because no event method here
        /// reaches it.
        /// </summary>
        public void station_1_dis() {
            Log.Info("Sending event station_1 dis");
            ContextMarshaller.MarshalAsync(Game, () => _station_1.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }
        public void station_1_dis_Sync(bool marshal = true) {
            if(marshal){
                Log.Info("Sending event station_1 dis");
                ContextMarshaller.Marshal(Game, () => _station_1.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            } else {
                _station_1.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }
        /// <summary>
        /// Station 0 takes the same three events as station 9 even though it has no winText field.
        /// </summary>
        public void station_0_active() {
            Log.Info("Sending event station_0 active");
            ContextMarshaller.MarshalAsync(Game, () => _station_0.StateMachine.SendEvent(new ParamEvent<string>("active")));
        }
        public void station_0_active_Sync(bool marshal = true) {
            if(marshal){
                Log.Info("Sending event station_0 active");
                ContextMarshaller.Marshal(Game, () => _station_0.StateMachine.SendEvent(new ParamEvent<string>("active")));
            } else {
                _station_0.StateMachine.SendEvent(new ParamEvent<string>("active"));
            }
        }
        /// <summary>
        /// Sends active_static to the lowest-numbered station through the queued path.
        /// </summary>
        public void station_0_active_static() {
            Log.Info("Sending event station_0 active_static");
            ContextMarshaller.MarshalAsync(Game, () => _station_0.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
        }
        public void station_0_active_static_Sync(bool marshal = true) {
            if(marshal){
                Log.Info("Sending event station_0 active_static");
                ContextMarshaller.Marshal(Game, () => _station_0.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
            } else {
                _station_0.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
            }
        }
        /// <summary>
        /// Queued dis for station 0, the last queued station method in the class.
        /// </summary>
        public void station_0_dis() {
            Log.Info("Sending event station_0 dis");
            ContextMarshaller.MarshalAsync(Game, () => _station_0.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }
        /// <summary>
        /// This is the last of the per-station pairs. All ten stations, 9 down to 0, follow the
        /// same three-event pattern.
        /// </summary>
        public void station_0_dis_Sync(bool marshal = true) {
            // With marshal true, the log line is written before Marshal is called, so it appears
            // even when the marshalled send has not yet run.
            if(marshal){
                Log.Info("Sending event station_0 dis");
                ContextMarshaller.Marshal(Game, () => _station_0.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            } else {
                // Direct dis for station 0. SendEvent is called within this method and no log line
                // is written.
                _station_0.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }
    }
}
