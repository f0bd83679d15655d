/*
 * Resolves a fixed set of named nodes in a scene tree and then drives the state machines of some
 * of them with string events. Construction adopts the given root as a child, copies its bounds and
 * runs 45 BfSearch lookups, each starting from a node found earlier, stopping with
 * ViewVerificationException at the first miss. After that, 46 getters hand out the stored nodes.
 * The 58 events, on Modes, challengeStates and the ten stations, each get a method routed through
 * ContextMarshaller.MarshalAsync and a _Sync method routed through ContextMarshaller.Marshal, or
 * sent directly when marshal is false. Every sender builds a new ParamEvent<string> with a fixed
 * name, and all of them share one static logger.
 */
using Pulse;
using Pulse.Components;
using Pulse.Content;
using Pulse.Events;
using Pulse.Input;
using Pulse.Scene;
using Solrivex.Common;
using Solrivex.Common.View;
using MetroLog;

namespace Solrivex.FeaturePlugins.FantasticRace.BaseViews
{
    /// <summary>
    /// Wraps one scene root and exposes the nodes the map needs, both as fields and as properties,
    /// plus one pair of methods for each state-machine event it sends. Every lookup runs against
    /// the root passed in, so the scene must contain every named node or construction fails.
    /// </summary>
    public class FantasticRaceMapsAmericaViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// This is the node passed to the constructor. It is both the starting point of the first
        /// search and a child of this node.
        /// </summary>
        protected Pulse.Scene.Node _root;
        /// <summary>
        /// Every lookup except its own starts under this node. The stations, the progress bars and
        /// challengeStates are searched from Modes, not from the root.
        /// </summary>
        protected Pulse.Scene.Node _modes;
        /// <summary>
        /// challengeHolder is looked up under this node, so this node has to be found first.
        /// </summary>
        protected Pulse.Scene.Node _challengeStates;
        /// <summary>
        /// challengeHolder is only resolved and exposed. No method here sends it an event, and all
        /// challenge events go to _challengeStates instead. A scene without a challengeHolder under
        /// challengeStates still fails construction, even though the class uses the node only
        /// through the ChallengeHolder property.
        /// </summary>
        protected Pulse.Scene.Node _challengeHolder;
        /// <summary>
        /// Only station_9 and station_1 have a winText field. The other stations expose only the
        /// station node and its avatarHolder.
        /// </summary>
        protected Pulse.Scene.Node _station_9;
        /// <summary>
        /// InitializeComponent requests this one as BitmapTextNode and searches for it under
        /// _station_9. The same name "winText" is also looked up under station_1, so each search is
        /// scoped to its own station to keep the two nodes apart.
        /// </summary>
        protected Pulse.Scene.BitmapTextNode _station_9winText;
        /// <summary>
        /// For station_9 the avatarHolder is resolved after winText, but for station_1 the order is
        /// reversed. Both orders work, because each of these lookups depends only on its station
        /// node.
        /// </summary>
        protected Pulse.Scene.Node _station_9avatarHolder;
        /// <summary>
        /// This is found by the name "station_8" under _modes. If it is absent, the message reads
        /// "Can not find field _station_8", and _station_8avatarHolder and every field resolved
        /// after it stay null.
        /// </summary>
        protected Pulse.Scene.Node _station_8;
        /// <summary>
        /// No method in the class reads any avatarHolder field. These nodes leave the class only
        /// through their properties, so putting anything into a holder is up to callers.
        /// </summary>
        protected Pulse.Scene.Node _station_8avatarHolder;
        /// <summary>
        /// The station_7_active, station_7_active_static and station_7_dis methods and their _Sync
        /// forms all target this node's StateMachine. Apart from them, only the Station_7 property
        /// reads it.
        /// </summary>
        protected Pulse.Scene.Node _station_7;
        protected Pulse.Scene.Node _station_7avatarHolder;
        /// <summary>
        /// Each station node plays two roles. It is the parent for its avatarHolder lookup, and it
        /// is the node whose StateMachine receives that station's three events.
        /// </summary>
        protected Pulse.Scene.Node _station_6;
        protected Pulse.Scene.Node _station_6avatarHolder;
        /// <summary>
        /// The fields are protected and not readonly, so a derived class can reassign this one. The
        /// Station_5 property and every station_5 method would then use the new node, because they
        /// all read the field at call time.
        /// </summary>
        protected Pulse.Scene.Node _station_5;
        protected Pulse.Scene.Node _station_5avatarHolder;
        /// <summary>
        /// This is looked up after _station_5avatarHolder and before _station_3. A miss here
        /// reports _station_4 and leaves station_3 down to station_0 and all progress bars unset.
        /// </summary>
        protected Pulse.Scene.Node _station_4;
        protected Pulse.Scene.Node _station_4avatarHolder;
        protected Pulse.Scene.Node _station_3;
        protected Pulse.Scene.Node _station_3avatarHolder;
        /// <summary>
        /// station_2 follows the same pattern as the others: it is found under _modes, its
        /// avatarHolder is found under it, and it has no winText field.
        /// </summary>
        protected Pulse.Scene.Node _station_2;
        protected Pulse.Scene.Node _station_2avatarHolder;
        /// <summary>
        /// station_1 is the second of the two stations that carry a winText.
        /// </summary>
        protected Pulse.Scene.Node _station_1;
        protected Pulse.Scene.Node _station_1avatarHolder;
        /// <summary>
        /// This is declared after _station_1avatarHolder, which matches the lookup order. If
        /// station_1 has an avatarHolder but no winText that BfSearch returns as BitmapTextNode,
        /// construction fails with "Can not find field _station_1winText" after station_9 through
        /// station_1 have already been stored.
        /// </summary>
        protected Pulse.Scene.BitmapTextNode _station_1winText;
        /// <summary>
        /// The stations are looked up from 9 down to 0. Any order works, as long as each station
        /// comes before its own children.
        /// </summary>
        protected Pulse.Scene.Node _station_0;
        /// <summary>
        /// This is the last station field resolved, and the progress bars follow it directly. A
        /// scene missing this node therefore also leaves every _progress field null when the
        /// exception escapes.
        /// </summary>
        protected Pulse.Scene.Node _station_0avatarHolder;
        /// <summary>
        /// The progress bars have fields and properties here, but this class sends no events to
        /// them.
        /// </summary>
        protected Pulse.Scene.ProgressBarNode _progress_9;
        /// <summary>
        /// Each avatarHolder is searched under its own station or bar, because all of them share
        /// the name "avatarHolder". Searching from Modes would not tell them apart.
        /// </summary>
        protected Pulse.Scene.Node _progress_9avatarHolder;
        /// <summary>
        /// InitializeComponent requests this from _modes as ProgressBarNode. Whatever BfSearch
        /// returns for that request, a null result is reported as a missing field.
        /// </summary>
        protected Pulse.Scene.ProgressBarNode _progress_8;
        /// <summary>
        /// This is searched under _progress_8 itself, so the holder has to sit below the bar node.
        /// A holder placed under station_8 would not satisfy this lookup.
        /// </summary>
        protected Pulse.Scene.Node _progress_8avatarHolder;
        protected Pulse.Scene.ProgressBarNode _progress_7;
        protected Pulse.Scene.Node _progress_7avatarHolder;
        /// <summary>
        /// No method sends events to the bars. Any change to a bar has to be made by callers
        /// through Progress_6 or the node itself.
        /// </summary>
        protected Pulse.Scene.ProgressBarNode _progress_6;
        protected Pulse.Scene.Node _progress_6avatarHolder;
        protected Pulse.Scene.ProgressBarNode _progress_5;
        protected Pulse.Scene.Node _progress_5avatarHolder;
        /// <summary>
        /// The bars are resolved from 9 down to 0, the same as the stations. Each bar's
        /// avatarHolder lookup directly follows the bar's own lookup.
        /// </summary>
        protected Pulse.Scene.ProgressBarNode _progress_4;
        protected Pulse.Scene.Node _progress_4avatarHolder;
        protected Pulse.Scene.ProgressBarNode _progress_3;
        protected Pulse.Scene.Node _progress_3avatarHolder;
        protected Pulse.Scene.ProgressBarNode _progress_2;
        protected Pulse.Scene.Node _progress_2avatarHolder;
        protected Pulse.Scene.ProgressBarNode _progress_1;
        protected Pulse.Scene.Node _progress_1avatarHolder;
        /// <summary>
        /// progress_0 is searched after all the other bars, and its avatarHolder lookup is the
        /// final step of InitializeComponent. Once that succeeds, all 46 fields hold nodes.
        /// </summary>
        protected Pulse.Scene.ProgressBarNode _progress_0;
        protected Pulse.Scene.Node _progress_0avatarHolder;

        /// <summary>
        /// Each property below returns a field that InitializeComponent sets once. None of them can
        /// be null after the constructor returns, because a missing node throws instead.
        /// </summary>
        public Pulse.Scene.Node SceneRoot
        {
            // This returns the node that was passed to the constructor and added as a child of
            // this node, not this node itself.
            get { return _root; }
        }
        
        /// <summary>
        /// Modes is exposed for direct use. The only events this class sends to it are "hide" and
        /// "show".
        /// </summary>
        public Pulse.Scene.Node Modes
        {
            get { return _modes; }
        }
        
        /// <summary>
        /// A caller holding this node can reach its StateMachine directly. The challengeStates_
        /// methods are the logged route to the same state machine.
        /// </summary>
        public Pulse.Scene.Node ChallengeStates
        {
            get { return _challengeStates; }
        }
        
        /// <summary>
        /// This is the only way to reach challengeHolder from outside. The class itself does not
        /// touch the node after the lookup.
        /// </summary>
        public Pulse.Scene.Node ChallengeHolder
        {
            get { return _challengeHolder; }
        }
        
        /// <summary>
        /// This returns the node whose StateMachine the station_9_ methods drive.
        /// </summary>
        public Pulse.Scene.Node Station_9
        {
            get { return _station_9; }
        }
        
        /// <summary>
        /// This is one of only two text properties. The other is Station_1winText.
        /// </summary>
        public Pulse.Scene.BitmapTextNode Station_9winText
        {
            // The typed getter saves a cast for callers. It returns the node found under
            // station_9, never the winText found under station_1.
            get { return _station_9winText; }
        }
        
        public Pulse.Scene.Node Station_9avatarHolder
        {
            get { return _station_9avatarHolder; }
        }
        
        /// <summary>
        /// station_8 has no winText field. A node named winText under station_8 in the scene is
        /// never looked up.
        /// </summary>
        public Pulse.Scene.Node Station_8
        {
            get { return _station_8; }
        }
        
        /// <summary>
        /// The holder returned here is a different node from the one Progress_8avatarHolder
        /// returns, even though both were found by the name "avatarHolder".
        /// </summary>
        public Pulse.Scene.Node Station_8avatarHolder
        {
            get { return _station_8avatarHolder; }
        }
        
        public Pulse.Scene.Node Station_7
        {
            get { return _station_7; }
        }
        
        public Pulse.Scene.Node Station_7avatarHolder
        {
            get { return _station_7avatarHolder; }
        }
        
        public Pulse.Scene.Node Station_6
        {
            get { return _station_6; }
        }
        
        public Pulse.Scene.Node Station_6avatarHolder
        {
            get { return _station_6avatarHolder; }
        }
        
        public Pulse.Scene.Node Station_5
        {
            get { return _station_5; }
        }
        
        public Pulse.Scene.Node Station_5avatarHolder
        {
            get { return _station_5avatarHolder; }
        }
        
        public Pulse.Scene.Node Station_4
        {
            get { return _station_4; }
        }
        
        public Pulse.Scene.Node Station_4avatarHolder
        {
            get { return _station_4avatarHolder; }
        }
        
        public Pulse.Scene.Node Station_3
        {
            get { return _station_3; }
        }
        
        public Pulse.Scene.Node Station_3avatarHolder
        {
            get { return _station_3avatarHolder; }
        }
        
        public Pulse.Scene.Node Station_2
        {
            get { return _station_2; }
        }
        
        public Pulse.Scene.Node Station_2avatarHolder
        {
            get { return _station_2avatarHolder; }
        }
        
        /// <summary>
        /// Station_1 is the target of the station_1_ events. Its winText is exposed separately
        /// through Station_1winText.
        /// </summary>
        public Pulse.Scene.Node Station_1
        {
            get { return _station_1; }
        }
        
        public Pulse.Scene.Node Station_1avatarHolder
        {
            get { return _station_1avatarHolder; }
        }
        
        public Pulse.Scene.BitmapTextNode Station_1winText
        {
            // This returns the BitmapTextNode stored for station_1. It is set only if every lookup
            // before it succeeded, which is always the case once the constructor has returned.
            get { return _station_1winText; }
        }
        
        /// <summary>
        /// station_0 has the lowest index and is the last station resolved in InitializeComponent.
        /// </summary>
        public Pulse.Scene.Node Station_0
        {
            get { return _station_0; }
        }
        
        public Pulse.Scene.Node Station_0avatarHolder
        {
            get { return _station_0avatarHolder; }
        }
        
        /// <summary>
        /// Progress_0 to Progress_9 are typed ProgressBarNode. Their avatarHolder properties are
        /// plain nodes.
        /// </summary>
        public Pulse.Scene.ProgressBarNode Progress_9
        {
            get { return _progress_9; }
        }
        
        /// <summary>
        /// The holder here was found under the progress_9 bar, not under station_9.
        /// Station_9avatarHolder and this property return nodes from different subtrees.
        /// </summary>
        public Pulse.Scene.Node Progress_9avatarHolder
        {
            get { return _progress_9avatarHolder; }
        }
        
        public Pulse.Scene.ProgressBarNode Progress_8
        {
            get { return _progress_8; }
        }
        
        public Pulse.Scene.Node Progress_8avatarHolder
        {
            get { return _progress_8avatarHolder; }
        }
        
        public Pulse.Scene.ProgressBarNode Progress_7
        {
            get { return _progress_7; }
        }
        
        public Pulse.Scene.Node Progress_7avatarHolder
        {
            get { return _progress_7avatarHolder; }
        }
        
        public Pulse.Scene.ProgressBarNode Progress_6
        {
            get { return _progress_6; }
        }
        
        public Pulse.Scene.Node Progress_6avatarHolder
        {
            get { return _progress_6avatarHolder; }
        }
        
        public Pulse.Scene.ProgressBarNode Progress_5
        {
            get { return _progress_5; }
        }
        
        public Pulse.Scene.Node Progress_5avatarHolder
        {
            get { return _progress_5avatarHolder; }
        }
        
        public Pulse.Scene.ProgressBarNode Progress_4
        {
            get { return _progress_4; }
        }
        
        public Pulse.Scene.Node Progress_4avatarHolder
        {
            get { return _progress_4avatarHolder; }
        }
        
        public Pulse.Scene.ProgressBarNode Progress_3
        {
            get { return _progress_3; }
        }
        
        public Pulse.Scene.Node Progress_3avatarHolder
        {
            get { return _progress_3avatarHolder; }
        }
        
        public Pulse.Scene.ProgressBarNode Progress_2
        {
            get { return _progress_2; }
        }
        
        public Pulse.Scene.Node Progress_2avatarHolder
        {
            get { return _progress_2avatarHolder; }
        }
        
        public Pulse.Scene.ProgressBarNode Progress_1
        {
            get { return _progress_1; }
        }
        
        public Pulse.Scene.Node Progress_1avatarHolder
        {
            get { return _progress_1avatarHolder; }
        }
        
        /// <summary>
        /// Progress_0 returns the bar resolved last among the bars. The class never reads or writes
        /// its members.
        /// </summary>
        public Pulse.Scene.ProgressBarNode Progress_0
        {
            get { return _progress_0; }
        }
        
        /// <summary>
        /// This holder was the final node found during construction.
        /// </summary>
        public Pulse.Scene.Node Progress_0avatarHolder
        {
            get { return _progress_0avatarHolder; }
        }

        /// <summary>
        /// The root must not be null. root.Game is read for the base constructor call, so a null
        /// root throws NullReferenceException before any logging. This node shares the root's Game
        /// and ContentManager.
        /// </summary>
        public FantasticRaceMapsAmericaViewBase(Pulse.Scene.Node root) 
            : base(root.Game, root.ContentManager)
        {
            // Log is static, so it is initialised before any instance constructor body runs and is
            // already set here.
            Log.Trace("Constructor");
            // This node takes its bounds from the root at construction.
            BoundingRect = root.BoundingRect;
            // InitializeComponent searches from the root, not from this node, so adding the child
            // first does not change which nodes it finds.
            AddChild(root);
            // Any missing node throws ViewVerificationException out of the constructor.
            InitializeComponent(root);
        }

        /// <summary>
        /// This only adds a trace line. Keep the base call so the base class still runs its own
        /// initialisation.
        /// </summary>
        protected override void OnInitialize()
        {
            // The trace is written before the base call, so it appears ahead of whatever the base
            // initialisation does.
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        /// <summary>
        /// This only adds a trace line. Keep the base call so the base class still runs its own
        /// teardown.
        /// </summary>
        protected override void OnDeinitialize()
        {
            // The trace comes first, so it is already written even if the base teardown then
            // throws.
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// Lookup order matters here. Each search starts from a node found earlier: Modes from the
        /// root; challengeStates, the stations and the progress bars from Modes; challengeHolder
        /// from challengeStates; and winText and avatarHolder from their own station or bar. A
        /// parent must therefore be resolved before its children. Each miss throws at once, with
        /// the field name in the message, so later fields stay unset and the constructor never
        /// completes. To add a node, you need a field, a lookup placed after its parent's, a null
        /// check and a property.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Pulse.Scene.Node>("Modes");
            if(_modes == null) throw new ViewVerificationException("Can not find field _modes");
            _challengeStates = _modes.BfSearch<Pulse.Scene.Node>("challengeStates");
            if(_challengeStates == null) throw new ViewVerificationException("Can not find field _challengeStates");
            _challengeHolder = _challengeStates.BfSearch<Pulse.Scene.Node>("challengeHolder");
            if(_challengeHolder == null) throw new ViewVerificationException("Can not find field _challengeHolder");
            _station_9 = _modes.BfSearch<Pulse.Scene.Node>("station_9");
            if(_station_9 == null) throw new ViewVerificationException("Can not find field _station_9");
            _station_9winText = _station_9.BfSearch<Pulse.Scene.BitmapTextNode>("winText");
            if(_station_9winText == null) throw new ViewVerificationException("Can not find field _station_9winText");
            _station_9avatarHolder = _station_9.BfSearch<Pulse.Scene.Node>("avatarHolder");
            if(_station_9avatarHolder == null) throw new ViewVerificationException("Can not find field _station_9avatarHolder");
            _station_8 = _modes.BfSearch<Pulse.Scene.Node>("station_8");
            if(_station_8 == null) throw new ViewVerificationException("Can not find field _station_8");
            _station_8avatarHolder = _station_8.BfSearch<Pulse.Scene.Node>("avatarHolder");
            if(_station_8avatarHolder == null) throw new ViewVerificationException("Can not find field _station_8avatarHolder");
            _station_7 = _modes.BfSearch<Pulse.Scene.Node>("station_7");
            if(_station_7 == null) throw new ViewVerificationException("Can not find field _station_7");
            _station_7avatarHolder = _station_7.BfSearch<Pulse.Scene.Node>("avatarHolder");
            if(_station_7avatarHolder == null) throw new ViewVerificationException("Can not find field _station_7avatarHolder");
            _station_6 = _modes.BfSearch<Pulse.Scene.Node>("station_6");
            if(_station_6 == null) throw new ViewVerificationException("Can not find field _station_6");
            _station_6avatarHolder = _station_6.BfSearch<Pulse.Scene.Node>("avatarHolder");
            if(_station_6avatarHolder == null) throw new ViewVerificationException("Can not find field _station_6avatarHolder");
            _station_5 = _modes.BfSearch<Pulse.Scene.Node>("station_5");
            if(_station_5 == null) throw new ViewVerificationException("Can not find field _station_5");
            _station_5avatarHolder = _station_5.BfSearch<Pulse.Scene.Node>("avatarHolder");
            if(_station_5avatarHolder == null) throw new ViewVerificationException("Can not find field _station_5avatarHolder");
            _station_4 = _modes.BfSearch<Pulse.Scene.Node>("station_4");
            if(_station_4 == null) throw new ViewVerificationException("Can not find field _station_4");
            _station_4avatarHolder = _station_4.BfSearch<Pulse.Scene.Node>("avatarHolder");
            if(_station_4avatarHolder == null) throw new ViewVerificationException("Can not find field _station_4avatarHolder");
            _station_3 = _modes.BfSearch<Pulse.Scene.Node>("station_3");
            if(_station_3 == null) throw new ViewVerificationException("Can not find field _station_3");
            _station_3avatarHolder = _station_3.BfSearch<Pulse.Scene.Node>("avatarHolder");
            if(_station_3avatarHolder == null) throw new ViewVerificationException("Can not find field _station_3avatarHolder");
            _station_2 = _modes.BfSearch<Pulse.Scene.Node>("station_2");
            if(_station_2 == null) throw new ViewVerificationException("Can not find field _station_2");
            _station_2avatarHolder = _station_2.BfSearch<Pulse.Scene.Node>("avatarHolder");
            if(_station_2avatarHolder == null) throw new ViewVerificationException("Can not find field _station_2avatarHolder");
            _station_1 = _modes.BfSearch<Pulse.Scene.Node>("station_1");
            if(_station_1 == null) throw new ViewVerificationException("Can not find field _station_1");
            _station_1avatarHolder = _station_1.BfSearch<Pulse.Scene.Node>("avatarHolder");
            if(_station_1avatarHolder == null) throw new ViewVerificationException("Can not find field _station_1avatarHolder");
            _station_1winText = _station_1.BfSearch<Pulse.Scene.BitmapTextNode>("winText");
            if(_station_1winText == null) throw new ViewVerificationException("Can not find field _station_1winText");
            _station_0 = _modes.BfSearch<Pulse.Scene.Node>("station_0");
            if(_station_0 == null) throw new ViewVerificationException("Can not find field _station_0");
            _station_0avatarHolder = _station_0.BfSearch<Pulse.Scene.Node>("avatarHolder");
            if(_station_0avatarHolder == null) throw new ViewVerificationException("Can not find field _station_0avatarHolder");
            _progress_9 = _modes.BfSearch<Pulse.Scene.ProgressBarNode>("progress_9");
            if(_progress_9 == null) throw new ViewVerificationException("Can not find field _progress_9");
            _progress_9avatarHolder = _progress_9.BfSearch<Pulse.Scene.Node>("avatarHolder");
            if(_progress_9avatarHolder == null) throw new ViewVerificationException("Can not find field _progress_9avatarHolder");
            _progress_8 = _modes.BfSearch<Pulse.Scene.ProgressBarNode>("progress_8");
            if(_progress_8 == null) throw new ViewVerificationException("Can not find field _progress_8");
            _progress_8avatarHolder = _progress_8.BfSearch<Pulse.Scene.Node>("avatarHolder");
            if(_progress_8avatarHolder == null) throw new ViewVerificationException("Can not find field _progress_8avatarHolder");
            _progress_7 = _modes.BfSearch<Pulse.Scene.ProgressBarNode>("progress_7");
            if(_progress_7 == null) throw new ViewVerificationException("Can not find field _progress_7");
            _progress_7avatarHolder = _progress_7.BfSearch<Pulse.Scene.Node>("avatarHolder");
            if(_progress_7avatarHolder == null) throw new ViewVerificationException("Can not find field _progress_7avatarHolder");
            _progress_6 = _modes.BfSearch<Pulse.Scene.ProgressBarNode>("progress_6");
            if(_progress_6 == null) throw new ViewVerificationException("Can not find field _progress_6");
            _progress_6avatarHolder = _progress_6.BfSearch<Pulse.Scene.Node>("avatarHolder");
            if(_progress_6avatarHolder == null) throw new ViewVerificationException("Can not find field _progress_6avatarHolder");
            _progress_5 = _modes.BfSearch<Pulse.Scene.ProgressBarNode>("progress_5");
            if(_progress_5 == null) throw new ViewVerificationException("Can not find field _progress_5");
            _progress_5avatarHolder = _progress_5.BfSearch<Pulse.Scene.Node>("avatarHolder");
            if(_progress_5avatarHolder == null) throw new ViewVerificationException("Can not find field _progress_5avatarHolder");
            _progress_4 = _modes.BfSearch<Pulse.Scene.ProgressBarNode>("progress_4");
            if(_progress_4 == null) throw new ViewVerificationException("Can not find field _progress_4");
            _progress_4avatarHolder = _progress_4.BfSearch<Pulse.Scene.Node>("avatarHolder");
            if(_progress_4avatarHolder == null) throw new ViewVerificationException("Can not find field _progress_4avatarHolder");
            _progress_3 = _modes.BfSearch<Pulse.Scene.ProgressBarNode>("progress_3");
            if(_progress_3 == null) throw new ViewVerificationException("Can not find field _progress_3");
            _progress_3avatarHolder = _progress_3.BfSearch<Pulse.Scene.Node>("avatarHolder");
            if(_progress_3avatarHolder == null) throw new ViewVerificationException("Can not find field _progress_3avatarHolder");
            _progress_2 = _modes.BfSearch<Pulse.Scene.ProgressBarNode>("progress_2");
            if(_progress_2 == null) throw new ViewVerificationException("Can not find field _progress_2");
            _progress_2avatarHolder = _progress_2.BfSearch<Pulse.Scene.Node>("avatarHolder");
            if(_progress_2avatarHolder == null) throw new ViewVerificationException("Can not find field _progress_2avatarHolder");
            _progress_1 = _modes.BfSearch<Pulse.Scene.ProgressBarNode>("progress_1");
            if(_progress_1 == null) throw new ViewVerificationException("Can not find field _progress_1");
            _progress_1avatarHolder = _progress_1.BfSearch<Pulse.Scene.Node>("avatarHolder");
            if(_progress_1avatarHolder == null) throw new ViewVerificationException("Can not find field _progress_1avatarHolder");
            _progress_0 = _modes.BfSearch<Pulse.Scene.ProgressBarNode>("progress_0");
            if(_progress_0 == null) throw new ViewVerificationException("Can not find field _progress_0");
            _progress_0avatarHolder = _progress_0.BfSearch<Pulse.Scene.Node>("avatarHolder");
            if(_progress_0avatarHolder == null) throw new ViewVerificationException("Can not find field _progress_0avatarHolder");
        }

        /// <summary>
        /// This is the async form of every event method below. It always writes the log line on the
        /// calling thread, then hands the send to ContextMarshaller.MarshalAsync with Game, so the
        /// state machine receives the event through the game's context rather than directly from
        /// the caller.
        /// </summary>
        public void Modes_hide()
        {
            // The log line combines the target and the event name, as in "Sending event Modes
            // hide". It is written before MarshalAsync is called, so it appears even if the later
            // send fails.
            Log.Info("Sending event Modes hide");
            // The lambda captures this, so _modes is read when the delegate runs, not when it is
            // handed over.
            ContextMarshaller.MarshalAsync(Game,() => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }
        
        /// <summary>
        /// This is the _Sync form of every event method below. With marshal true, it logs and then
        /// goes through ContextMarshaller.Marshal. With marshal false, it sends on the calling
        /// thread and writes no log, so pass false only from code that already runs in the game's
        /// context.
        /// </summary>
        public void Modes_hide_Sync(bool marshal = true)
        {
            // marshal defaults to true, so Modes_hide_Sync() with no argument takes the logged and
            // marshalled path.
            if(marshal){
                Log.Info("Sending event Modes hide");
                // The lambda body is identical to the one in Modes_hide. Only the dispatch
                // differs, because this form calls Marshal rather than MarshalAsync.
                ContextMarshaller.Marshal(Game,() => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else{
                // There is no marshalling and no log line on this path.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }
        
        /// <summary>
        /// This sends "show" to the same Modes state machine that receives "hide". Modes is the
        /// parent of every station and progress bar.
        /// </summary>
        public void Modes_show()
        {
            Log.Info("Sending event Modes show");
            // A new ParamEvent<string> is built for each send. The string "show" has to match a
            // name the Modes state machine handles, and nothing here checks that it does.
            ContextMarshaller.MarshalAsync(Game,() => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }
        
        /// <summary>
        /// This pairs with Modes_show. Calling Modes_show_Sync(false) sends "show" at once on the
        /// caller's thread and writes no log line.
        /// </summary>
        public void Modes_show_Sync(bool marshal = true)
        {
            if(marshal){
                Log.Info("Sending event Modes show");
                ContextMarshaller.Marshal(Game,() => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
            }
            else{
                // The direct path calls SendEvent on the current thread, so any exception from the
                // state machine is raised to the caller here.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }
        
        /// <summary>
        /// The challenge events go to challengeStates, not challengeHolder. They come in five
        /// families: idle, static, show, hide_win and hide_lose. Each family is numbered 2 to 6,
        /// and there is also challenge_empty. No method sends a 1 or a 7 variant.
        /// </summary>
        public void challengeStates_challenge_idle_3()
        {
            // All challenge methods feed one state machine, and each call is a separate event. The
            // class does not record which event was sent last.
            Log.Info("Sending event challengeStates challenge_idle_3");
            // The log text and the event string are two separate literals. Renaming one does not
            // change the other, so they have to be edited together.
            ContextMarshaller.MarshalAsync(Game,() => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_idle_3")));
        }
        
        /// <summary>
        /// This is the same event as challengeStates_challenge_idle_3. Pass marshal false only from
        /// the game's context.
        /// </summary>
        public void challengeStates_challenge_idle_3_Sync(bool marshal = true)
        {
            if(marshal){
                Log.Info("Sending event challengeStates challenge_idle_3");
                ContextMarshaller.Marshal(Game,() => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_idle_3")));
            }
            else{
                // This send writes no log line. A log trace of challenge events will therefore not
                // show calls made this way.
                _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_idle_3"));
            }
        }
        
        /// <summary>
        /// The idle methods are not in numeric order (3, 2, 5, 4, 6). Look them up by name.
        /// </summary>
        public void challengeStates_challenge_idle_2()
        {
            // The number in the method name is copied verbatim into the event string. For example,
            // challengeStates_challenge_idle_2 sends "challenge_idle_2".
            Log.Info("Sending event challengeStates challenge_idle_2");
            ContextMarshaller.MarshalAsync(Game,() => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_idle_2")));
        }
        
        /// <summary>
        /// This is the _Sync counterpart of challenge_idle_2. It uses the same event string and
        /// logs only when marshal is true.
        /// </summary>
        public void challengeStates_challenge_idle_2_Sync(bool marshal = true)
        {
            if(marshal){
                Log.Info("Sending event challengeStates challenge_idle_2");
                ContextMarshaller.Marshal(Game,() => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_idle_2")));
            }
            else{
                _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_idle_2"));
            }
        }
        
        /// <summary>
        /// Nothing in this class ties the idle number to a station or bar index. The method only
        /// forwards the fixed string "challenge_idle_5".
        /// </summary>
        public void challengeStates_challenge_idle_5()
        {
            Log.Info("Sending event challengeStates challenge_idle_5");
            ContextMarshaller.MarshalAsync(Game,() => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_idle_5")));
        }
        
        public void challengeStates_challenge_idle_5_Sync(bool marshal = true)
        {
            if(marshal){
                Log.Info("Sending event challengeStates challenge_idle_5");
                ContextMarshaller.Marshal(Game,() => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_idle_5")));
            }
            else{
                _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_idle_5"));
            }
        }
        
        /// <summary>
        /// This sends "challenge_idle_4". It is a distinct name from "challenge_static_4" and
        /// "challenge_show_4", even though all three go to the same target.
        /// </summary>
        public void challengeStates_challenge_idle_4()
        {
            Log.Info("Sending event challengeStates challenge_idle_4");
            ContextMarshaller.MarshalAsync(Game,() => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_idle_4")));
        }
        
        public void challengeStates_challenge_idle_4_Sync(bool marshal = true)
        {
            if(marshal){
                Log.Info("Sending event challengeStates challenge_idle_4");
                ContextMarshaller.Marshal(Game,() => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_idle_4")));
            }
            else{
                _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_idle_4"));
            }
        }
        
        /// <summary>
        /// idle_6 is the highest idle number sent from here.
        /// </summary>
        public void challengeStates_challenge_idle_6()
        {
            Log.Info("Sending event challengeStates challenge_idle_6");
            ContextMarshaller.MarshalAsync(Game,() => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_idle_6")));
        }
        
        /// <summary>
        /// With marshal false, "challenge_idle_6" reaches _challengeStates before this method
        /// returns, because no dispatcher is involved.
        /// </summary>
        public void challengeStates_challenge_idle_6_Sync(bool marshal = true)
        {
            if(marshal){
                Log.Info("Sending event challengeStates challenge_idle_6");
                ContextMarshaller.Marshal(Game,() => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_idle_6")));
            }
            else{
                _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_idle_6"));
            }
        }
        
        /// <summary>
        /// The static family also covers 2 to 6. It is sent to the same state machine as idle, but
        /// under different event names.
        /// </summary>
        public void challengeStates_challenge_static_6()
        {
            // The static numbers run 6 down to 2 in the file. This one sends "challenge_static_6".
            Log.Info("Sending event challengeStates challenge_static_6");
            ContextMarshaller.MarshalAsync(Game,() => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_6")));
        }
        
        public void challengeStates_challenge_static_6_Sync(bool marshal = true)
        {
            if(marshal){
                Log.Info("Sending event challengeStates challenge_static_6");
                ContextMarshaller.Marshal(Game,() => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_6")));
            }
            else{
                _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_6"));
            }
        }
        
        /// <summary>
        /// The log text for this method is "Sending event challengeStates challenge_static_5", in
        /// the same format as every other sender.
        /// </summary>
        public void challengeStates_challenge_static_5()
        {
            Log.Info("Sending event challengeStates challenge_static_5");
            ContextMarshaller.MarshalAsync(Game,() => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_5")));
        }
        
        public void challengeStates_challenge_static_5_Sync(bool marshal = true)
        {
            if(marshal){
                Log.Info("Sending event challengeStates challenge_static_5");
                ContextMarshaller.Marshal(Game,() => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_5")));
            }
            else{
                _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_5"));
            }
        }
        
        /// <summary>
        /// The class has no shared helper for sending. Each method repeats the same three steps:
        /// log, wrap the name in a ParamEvent&lt;string&gt;, and dispatch.
        /// </summary>
        public void challengeStates_challenge_static_4()
        {
            Log.Info("Sending event challengeStates challenge_static_4");
            ContextMarshaller.MarshalAsync(Game,() => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_4")));
        }
        
        public void challengeStates_challenge_static_4_Sync(bool marshal = true)
        {
            if(marshal){
                Log.Info("Sending event challengeStates challenge_static_4");
                ContextMarshaller.Marshal(Game,() => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_4")));
            }
            else{
                _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_4"));
            }
        }
        
        /// <summary>
        /// This sends "challenge_static_3". As with every method here, the string is fixed at
        /// compile time and takes no parameter.
        /// </summary>
        public void challengeStates_challenge_static_3()
        {
            Log.Info("Sending event challengeStates challenge_static_3");
            ContextMarshaller.MarshalAsync(Game,() => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_3")));
        }
        
        public void challengeStates_challenge_static_3_Sync(bool marshal = true)
        {
            if(marshal){
                Log.Info("Sending event challengeStates challenge_static_3");
                ContextMarshaller.Marshal(Game,() => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_3")));
            }
            else{
                _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_3"));
            }
        }
        
        /// <summary>
        /// static_2 is the lowest static number.
        /// </summary>
        public void challengeStates_challenge_static_2()
        {
            Log.Info("Sending event challengeStates challenge_static_2");
            ContextMarshaller.MarshalAsync(Game,() => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_2")));
        }
        
        /// <summary>
        /// This is the _Sync form for static_2. The default true uses Marshal, and false sends
        /// directly without logging.
        /// </summary>
        public void challengeStates_challenge_static_2_Sync(bool marshal = true)
        {
            if(marshal){
                Log.Info("Sending event challengeStates challenge_static_2");
                ContextMarshaller.Marshal(Game,() => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_2")));
            }
            else{
                _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_2"));
            }
        }
        
        /// <summary>
        /// The show family covers 2 to 6 and runs in ascending order here.
        /// </summary>
        public void challengeStates_challenge_show_2()
        {
            Log.Info("Sending event challengeStates challenge_show_2");
            ContextMarshaller.MarshalAsync(Game,() => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_2")));
        }
        
        /// <summary>
        /// This pairs with challengeStates_challenge_show_2 and carries the same "challenge_show_2"
        /// event.
        /// </summary>
        public void challengeStates_challenge_show_2_Sync(bool marshal = true)
        {
            if(marshal){
                Log.Info("Sending event challengeStates challenge_show_2");
                ContextMarshaller.Marshal(Game,() => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_2")));
            }
            else{
                _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_2"));
            }
        }
        
        /// <summary>
        /// The show methods differ only in the suffix. This one forwards "challenge_show_3".
        /// </summary>
        public void challengeStates_challenge_show_3()
        {
            Log.Info("Sending event challengeStates challenge_show_3");
            ContextMarshaller.MarshalAsync(Game,() => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_3")));
        }
        
        public void challengeStates_challenge_show_3_Sync(bool marshal = true)
        {
            if(marshal){
                Log.Info("Sending event challengeStates challenge_show_3");
                ContextMarshaller.Marshal(Game,() => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_3")));
            }
            else{
                _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_3"));
            }
        }
        
        /// <summary>
        /// A call here returns without waiting on the state machine when it goes through
        /// MarshalAsync. Only the log line is certain to have been written by then.
        /// </summary>
        public void challengeStates_challenge_show_4()
        {
            Log.Info("Sending event challengeStates challenge_show_4");
            ContextMarshaller.MarshalAsync(Game,() => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_4")));
        }
        
        public void challengeStates_challenge_show_4_Sync(bool marshal = true)
        {
            if(marshal){
                Log.Info("Sending event challengeStates challenge_show_4");
                ContextMarshaller.Marshal(Game,() => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_4")));
            }
            else{
                _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_4"));
            }
        }
        
        /// <summary>
        /// This sends "challenge_show_5" to _challengeStates, the node found under Modes during
        /// construction.
        /// </summary>
        public void challengeStates_challenge_show_5()
        {
            Log.Info("Sending event challengeStates challenge_show_5");
            ContextMarshaller.MarshalAsync(Game,() => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_5")));
        }
        
        public void challengeStates_challenge_show_5_Sync(bool marshal = true)
        {
            if(marshal){
                Log.Info("Sending event challengeStates challenge_show_5");
                ContextMarshaller.Marshal(Game,() => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_5")));
            }
            else{
                _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_5"));
            }
        }
        
        /// <summary>
        /// show_6 is the highest show number. No method in the class sends a show event with any
        /// other number outside 2 to 6.
        /// </summary>
        public void challengeStates_challenge_show_6()
        {
            Log.Info("Sending event challengeStates challenge_show_6");
            ContextMarshaller.MarshalAsync(Game,() => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_6")));
        }
        
        public void challengeStates_challenge_show_6_Sync(bool marshal = true)
        {
            if(marshal){
                Log.Info("Sending event challengeStates challenge_show_6");
                ContextMarshaller.Marshal(Game,() => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_6")));
            }
            else{
                _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_6"));
            }
        }
        
        /// <summary>
        /// The hide_win family covers 2 to 6 and starts at 4 in this file.
        /// </summary>
        public void challengeStates_challenge_hide_win_4()
        {
            Log.Info("Sending event challengeStates challenge_hide_win_4");
            ContextMarshaller.MarshalAsync(Game,() => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_win_4")));
        }
        
        /// <summary>
        /// This is the _Sync variant for hide_win_4. Pass true, or nothing, for the logged and
        /// marshalled route.
        /// </summary>
        public void challengeStates_challenge_hide_win_4_Sync(bool marshal = true)
        {
            if(marshal){
                Log.Info("Sending event challengeStates challenge_hide_win_4");
                ContextMarshaller.Marshal(Game,() => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_win_4")));
            }
            else{
                _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_win_4"));
            }
        }
        
        /// <summary>
        /// This sends "challenge_hide_win_5". The win and lose variants are separate strings, so
        /// this has no bearing on "challenge_hide_lose_5".
        /// </summary>
        public void challengeStates_challenge_hide_win_5()
        {
            Log.Info("Sending event challengeStates challenge_hide_win_5");
            ContextMarshaller.MarshalAsync(Game,() => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_win_5")));
        }
        
        public void challengeStates_challenge_hide_win_5_Sync(bool marshal = true)
        {
            if(marshal){
                Log.Info("Sending event challengeStates challenge_hide_win_5");
                ContextMarshaller.Marshal(Game,() => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_win_5")));
            }
            else{
                _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_win_5"));
            }
        }
        
        /// <summary>
        /// This forwards "challenge_hide_win_6" through MarshalAsync, with the log written on the
        /// caller's thread first.
        /// </summary>
        public void challengeStates_challenge_hide_win_6()
        {
            Log.Info("Sending event challengeStates challenge_hide_win_6");
            ContextMarshaller.MarshalAsync(Game,() => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_win_6")));
        }
        
        public void challengeStates_challenge_hide_win_6_Sync(bool marshal = true)
        {
            if(marshal){
                Log.Info("Sending event challengeStates challenge_hide_win_6");
                ContextMarshaller.Marshal(Game,() => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_win_6")));
            }
            else{
                _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_win_6"));
            }
        }
        
        /// <summary>
        /// hide_win_2 and hide_win_3 come after 4, 5 and 6 in the file. All five are present.
        /// </summary>
        public void challengeStates_challenge_hide_win_2()
        {
            Log.Info("Sending event challengeStates challenge_hide_win_2");
            ContextMarshaller.MarshalAsync(Game,() => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_win_2")));
        }
        
        /// <summary>
        /// With marshal false this calls SendEvent directly. Otherwise the call goes through
        /// Marshal with Game, as every _Sync method does.
        /// </summary>
        public void challengeStates_challenge_hide_win_2_Sync(bool marshal = true)
        {
            if(marshal){
                Log.Info("Sending event challengeStates challenge_hide_win_2");
                ContextMarshaller.Marshal(Game,() => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_win_2")));
            }
            else{
                _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_win_2"));
            }
        }
        
        /// <summary>
        /// This sends "challenge_hide_win_3", the last hide_win method in the file.
        /// </summary>
        public void challengeStates_challenge_hide_win_3()
        {
            Log.Info("Sending event challengeStates challenge_hide_win_3");
            ContextMarshaller.MarshalAsync(Game,() => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_win_3")));
        }
        
        public void challengeStates_challenge_hide_win_3_Sync(bool marshal = true)
        {
            if(marshal){
                Log.Info("Sending event challengeStates challenge_hide_win_3");
                ContextMarshaller.Marshal(Game,() => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_win_3")));
            }
            else{
                _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_win_3"));
            }
        }
        
        /// <summary>
        /// The hide_lose family covers 2 to 6 and is distinct from hide_win. Sending one does not
        /// send the other.
        /// </summary>
        public void challengeStates_challenge_hide_lose_2()
        {
            Log.Info("Sending event challengeStates challenge_hide_lose_2");
            ContextMarshaller.MarshalAsync(Game,() => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_lose_2")));
        }
        
        /// <summary>
        /// This is the _Sync form of hide_lose_2 and uses the same event string as the plain form.
        /// </summary>
        public void challengeStates_challenge_hide_lose_2_Sync(bool marshal = true)
        {
            if(marshal){
                Log.Info("Sending event challengeStates challenge_hide_lose_2");
                ContextMarshaller.Marshal(Game,() => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_lose_2")));
            }
            else{
                _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_lose_2"));
            }
        }
        
        /// <summary>
        /// This sends "challenge_hide_lose_3" to the challenge state machine. It has no effect on
        /// the station or Modes state machines.
        /// </summary>
        public void challengeStates_challenge_hide_lose_3()
        {
            Log.Info("Sending event challengeStates challenge_hide_lose_3");
            ContextMarshaller.MarshalAsync(Game,() => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_lose_3")));
        }
        
        public void challengeStates_challenge_hide_lose_3_Sync(bool marshal = true)
        {
            if(marshal){
                Log.Info("Sending event challengeStates challenge_hide_lose_3");
                ContextMarshaller.Marshal(Game,() => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_lose_3")));
            }
            else{
                _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_lose_3"));
            }
        }
        
        /// <summary>
        /// hide_lose_6 appears before 4 and 5. All five numbers are present.
        /// </summary>
        public void challengeStates_challenge_hide_lose_6()
        {
            Log.Info("Sending event challengeStates challenge_hide_lose_6");
            ContextMarshaller.MarshalAsync(Game,() => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_lose_6")));
        }
        
        /// <summary>
        /// marshal false sends "challenge_hide_lose_6" immediately and silently. Marshal true logs
        /// first and then calls Marshal.
        /// </summary>
        public void challengeStates_challenge_hide_lose_6_Sync(bool marshal = true)
        {
            if(marshal){
                Log.Info("Sending event challengeStates challenge_hide_lose_6");
                ContextMarshaller.Marshal(Game,() => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_lose_6")));
            }
            else{
                _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_lose_6"));
            }
        }
        
        /// <summary>
        /// hide_lose_4 follows hide_lose_6 in the file. Its event string is
        /// "challenge_hide_lose_4".
        /// </summary>
        public void challengeStates_challenge_hide_lose_4()
        {
            Log.Info("Sending event challengeStates challenge_hide_lose_4");
            ContextMarshaller.MarshalAsync(Game,() => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_lose_4")));
        }
        
        public void challengeStates_challenge_hide_lose_4_Sync(bool marshal = true)
        {
            if(marshal){
                Log.Info("Sending event challengeStates challenge_hide_lose_4");
                ContextMarshaller.Marshal(Game,() => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_lose_4")));
            }
            else{
                _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_lose_4"));
            }
        }
        
        /// <summary>
        /// This forwards "challenge_hide_lose_5", the last numbered challenge event in the file.
        /// </summary>
        public void challengeStates_challenge_hide_lose_5()
        {
            Log.Info("Sending event challengeStates challenge_hide_lose_5");
            ContextMarshaller.MarshalAsync(Game,() => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_lose_5")));
        }
        
        /// <summary>
        /// This is the _Sync form of hide_lose_5. Its two branches differ only in the log line and
        /// in whether Marshal is used.
        /// </summary>
        public void challengeStates_challenge_hide_lose_5_Sync(bool marshal = true)
        {
            if(marshal){
                Log.Info("Sending event challengeStates challenge_hide_lose_5");
                ContextMarshaller.Marshal(Game,() => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_lose_5")));
            }
            else{
                _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_lose_5"));
            }
        }
        
        /// <summary>
        /// challenge_empty is the only challenge event without a number suffix.
        /// </summary>
        public void challengeStates_challenge_empty()
        {
            // The log line here reads "Sending event challengeStates challenge_empty".
            Log.Info("Sending event challengeStates challenge_empty");
            ContextMarshaller.MarshalAsync(Game,() => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_empty")));
        }
        
        /// <summary>
        /// This is the same event as challengeStates_challenge_empty. Pass marshal false only from
        /// the game's context.
        /// </summary>
        public void challengeStates_challenge_empty_Sync(bool marshal = true)
        {
            // Calling with no argument leaves marshal at true, so the event is logged and
            // marshalled.
            if(marshal){
                Log.Info("Sending event challengeStates challenge_empty");
                ContextMarshaller.Marshal(Game,() => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_empty")));
            }
            else{
                _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_empty"));
            }
        }
        
        /// <summary>
        /// Each of station_0 to station_9 gets the same three events: active, active_static and
        /// dis. The event strings are identical for every station and only the target field
        /// differs. A method that names the wrong field sends to the wrong station without any
        /// error.
        /// </summary>
        public void station_9_active()
        {
            // For example, a call here writes "Sending event station_9 active" and then sends
            // "active" only to _station_9's StateMachine.
            Log.Info("Sending event station_9 active");
            ContextMarshaller.MarshalAsync(Game,() => _station_9.StateMachine.SendEvent(new ParamEvent<string>("active")));
        }
        
        /// <summary>
        /// This sends "active" to station_9 only. With marshal false there is no log line.
        /// </summary>
        public void station_9_active_Sync(bool marshal = true)
        {
            // Because the base constructor runs to completion first, a derived constructor can
            // already call this method: _station_9 is set before any derived constructor body
            // runs.
            if(marshal){
                Log.Info("Sending event station_9 active");
                ContextMarshaller.Marshal(Game,() => _station_9.StateMachine.SendEvent(new ParamEvent<string>("active")));
            }
            else{
                _station_9.StateMachine.SendEvent(new ParamEvent<string>("active"));
            }
        }
        
        /// <summary>
        /// active_static is a separate event name from active on the same station state machine.
        /// </summary>
        public void station_9_active_static()
        {
            // This sends "active_static" to station_9. The log text is "Sending event station_9
            // active_static".
            Log.Info("Sending event station_9 active_static");
            ContextMarshaller.MarshalAsync(Game,() => _station_9.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
        }
        
        /// <summary>
        /// This is the _Sync form of active_static for station_9, with the usual marshal switch.
        /// </summary>
        public void station_9_active_static_Sync(bool marshal = true)
        {
            if(marshal){
                Log.Info("Sending event station_9 active_static");
                ContextMarshaller.Marshal(Game,() => _station_9.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
            }
            else{
                _station_9.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
            }
        }
        
        /// <summary>
        /// dis is the third station event. It goes to the same state machine as active and
        /// active_static.
        /// </summary>
        public void station_9_dis()
        {
            // This sends "dis" to station_9. The other stations are unaffected, because each holds
            // its own StateMachine reference.
            Log.Info("Sending event station_9 dis");
            ContextMarshaller.MarshalAsync(Game,() => _station_9.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }
        
        /// <summary>
        /// With marshal false, "dis" is delivered to station_9 before the method returns, and
        /// nothing is logged.
        /// </summary>
        public void station_9_dis_Sync(bool marshal = true)
        {
            if(marshal){
                Log.Info("Sending event station_9 dis");
                ContextMarshaller.Marshal(Game,() => _station_9.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else{
                _station_9.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }
        
        /// <summary>
        /// station_8 gets the same three events as station_9, sent to _station_8.
        /// </summary>
        public void station_8_active()
        {
            // This writes "Sending event station_8 active" and then marshals the send through Game
            // asynchronously.
            Log.Info("Sending event station_8 active");
            ContextMarshaller.MarshalAsync(Game,() => _station_8.StateMachine.SendEvent(new ParamEvent<string>("active")));
        }
        
        /// <summary>
        /// With marshal true, the logged and marshalled route is used, and Marshal is called rather
        /// than MarshalAsync.
        /// </summary>
        public void station_8_active_Sync(bool marshal = true)
        {
            if(marshal){
                Log.Info("Sending event station_8 active");
                ContextMarshaller.Marshal(Game,() => _station_8.StateMachine.SendEvent(new ParamEvent<string>("active")));
            }
            else{
                _station_8.StateMachine.SendEvent(new ParamEvent<string>("active"));
            }
        }
        
        /// <summary>
        /// This is active_static for station_8 only.
        /// </summary>
        public void station_8_active_static()
        {
            // The event string is "active_static", the same one every station receives. Only the
            // target differs.
            Log.Info("Sending event station_8 active_static");
            ContextMarshaller.MarshalAsync(Game,() => _station_8.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
        }
        
        /// <summary>
        /// This is the _Sync form for station_8 active_static.
        /// </summary>
        public void station_8_active_static_Sync(bool marshal = true)
        {
            if(marshal){
                Log.Info("Sending event station_8 active_static");
                ContextMarshaller.Marshal(Game,() => _station_8.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
            }
            else{
                _station_8.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
            }
        }
        
        /// <summary>
        /// This is dis for station_8 only.
        /// </summary>
        public void station_8_dis()
        {
            // This sends "dis" to station_8 through MarshalAsync.
            Log.Info("Sending event station_8 dis");
            ContextMarshaller.MarshalAsync(Game,() => _station_8.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }
        
        public void station_8_dis_Sync(bool marshal = true)
        {
            if(marshal){
                Log.Info("Sending event station_8 dis");
                ContextMarshaller.Marshal(Game,() => _station_8.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else{
                _station_8.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }
        
        /// <summary>
        /// station_7 gets the same three events, sent to _station_7.
        /// </summary>
        public void station_7_active()
        {
            // This sends "active" to station_7. The methods are not virtual, so a derived class
            // can only hide them with new, not override them.
            Log.Info("Sending event station_7 active");
            ContextMarshaller.MarshalAsync(Game,() => _station_7.StateMachine.SendEvent(new ParamEvent<string>("active")));
        }
        
        public void station_7_active_Sync(bool marshal = true)
        {
            if(marshal){
                Log.Info("Sending event station_7 active");
                ContextMarshaller.Marshal(Game,() => _station_7.StateMachine.SendEvent(new ParamEvent<string>("active")));
            }
            else{
                _station_7.StateMachine.SendEvent(new ParamEvent<string>("active"));
            }
        }
        
        /// <summary>
        /// This forwards "active_static" to _station_7, with the log line written first.
        /// </summary>
        public void station_7_active_static()
        {
            Log.Info("Sending event station_7 active_static");
            ContextMarshaller.MarshalAsync(Game,() => _station_7.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
        }
        
        public void station_7_active_static_Sync(bool marshal = true)
        {
            if(marshal){
                Log.Info("Sending event station_7 active_static");
                ContextMarshaller.Marshal(Game,() => _station_7.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
            }
            else{
                _station_7.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
            }
        }
        
        /// <summary>
        /// This sends "dis" to station_7. Calling it twice sends two separate events, and nothing
        /// here merges or skips repeats.
        /// </summary>
        public void station_7_dis()
        {
            Log.Info("Sending event station_7 dis");
            ContextMarshaller.MarshalAsync(Game,() => _station_7.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }
        
        public void station_7_dis_Sync(bool marshal = true)
        {
            if(marshal){
                Log.Info("Sending event station_7 dis");
                ContextMarshaller.Marshal(Game,() => _station_7.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else{
                _station_7.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }
        
        /// <summary>
        /// station_6 gets the same three events, sent to _station_6.
        /// </summary>
        public void station_6_active()
        {
            // The station_6 methods repeat the station_9 pattern with _station_6 as the target.
            Log.Info("Sending event station_6 active");
            ContextMarshaller.MarshalAsync(Game,() => _station_6.StateMachine.SendEvent(new ParamEvent<string>("active")));
        }
        
        public void station_6_active_Sync(bool marshal = true)
        {
            if(marshal){
                Log.Info("Sending event station_6 active");
                ContextMarshaller.Marshal(Game,() => _station_6.StateMachine.SendEvent(new ParamEvent<string>("active")));
            }
            else{
                _station_6.StateMachine.SendEvent(new ParamEvent<string>("active"));
            }
        }
        
        /// <summary>
        /// This sends "active_static" to station_6 through MarshalAsync with Game.
        /// </summary>
        public void station_6_active_static()
        {
            Log.Info("Sending event station_6 active_static");
            ContextMarshaller.MarshalAsync(Game,() => _station_6.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
        }
        
        public void station_6_active_static_Sync(bool marshal = true)
        {
            if(marshal){
                Log.Info("Sending event station_6 active_static");
                ContextMarshaller.Marshal(Game,() => _station_6.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
            }
            else{
                _station_6.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
            }
        }
        
        /// <summary>
        /// This sends "dis" to station_6. The log line names station_6 so the target can be told
        /// apart in traces.
        /// </summary>
        public void station_6_dis()
        {
            Log.Info("Sending event station_6 dis");
            ContextMarshaller.MarshalAsync(Game,() => _station_6.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }
        
        public void station_6_dis_Sync(bool marshal = true)
        {
            if(marshal){
                Log.Info("Sending event station_6 dis");
                ContextMarshaller.Marshal(Game,() => _station_6.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else{
                _station_6.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }
        
        /// <summary>
        /// station_5 gets the same three events, sent to _station_5.
        /// </summary>
        public void station_5_active()
        {
            // This writes "Sending event station_5 active" and then marshals "active" to
            // _station_5.
            Log.Info("Sending event station_5 active");
            ContextMarshaller.MarshalAsync(Game,() => _station_5.StateMachine.SendEvent(new ParamEvent<string>("active")));
        }
        
        public void station_5_active_Sync(bool marshal = true)
        {
            if(marshal){
                Log.Info("Sending event station_5 active");
                ContextMarshaller.Marshal(Game,() => _station_5.StateMachine.SendEvent(new ParamEvent<string>("active")));
            }
            else{
                _station_5.StateMachine.SendEvent(new ParamEvent<string>("active"));
            }
        }
        
        /// <summary>
        /// This sends "active_static" to station_5.
        /// </summary>
        public void station_5_active_static()
        {
            Log.Info("Sending event station_5 active_static");
            ContextMarshaller.MarshalAsync(Game,() => _station_5.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
        }
        
        public void station_5_active_static_Sync(bool marshal = true)
        {
            if(marshal){
                Log.Info("Sending event station_5 active_static");
                ContextMarshaller.Marshal(Game,() => _station_5.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
            }
            else{
                _station_5.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
            }
        }
        
        /// <summary>
        /// This sends "dis" to station_5.
        /// </summary>
        public void station_5_dis()
        {
            Log.Info("Sending event station_5 dis");
            ContextMarshaller.MarshalAsync(Game,() => _station_5.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }
        
        public void station_5_dis_Sync(bool marshal = true)
        {
            if(marshal){
                Log.Info("Sending event station_5 dis");
                ContextMarshaller.Marshal(Game,() => _station_5.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else{
                _station_5.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }
        
        /// <summary>
        /// station_4 gets the same three events, sent to _station_4.
        /// </summary>
        public void station_4_active()
        {
            // This sends "active" to station_4. It does not touch station_4's avatarHolder or
            // progress_4.
            Log.Info("Sending event station_4 active");
            ContextMarshaller.MarshalAsync(Game,() => _station_4.StateMachine.SendEvent(new ParamEvent<string>("active")));
        }
        
        public void station_4_active_Sync(bool marshal = true)
        {
            if(marshal){
                Log.Info("Sending event station_4 active");
                ContextMarshaller.Marshal(Game,() => _station_4.StateMachine.SendEvent(new ParamEvent<string>("active")));
            }
            else{
                _station_4.StateMachine.SendEvent(new ParamEvent<string>("active"));
            }
        }
        
        /// <summary>
        /// This forwards "active_static" to _station_4.
        /// </summary>
        public void station_4_active_static()
        {
            Log.Info("Sending event station_4 active_static");
            ContextMarshaller.MarshalAsync(Game,() => _station_4.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
        }
        
        public void station_4_active_static_Sync(bool marshal = true)
        {
            if(marshal){
                Log.Info("Sending event station_4 active_static");
                ContextMarshaller.Marshal(Game,() => _station_4.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
            }
            else{
                _station_4.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
            }
        }
        
        /// <summary>
        /// This sends "dis" to station_4 through MarshalAsync.
        /// </summary>
        public void station_4_dis()
        {
            Log.Info("Sending event station_4 dis");
            ContextMarshaller.MarshalAsync(Game,() => _station_4.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }
        
        public void station_4_dis_Sync(bool marshal = true)
        {
            if(marshal){
                Log.Info("Sending event station_4 dis");
                ContextMarshaller.Marshal(Game,() => _station_4.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else{
                _station_4.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }
        
        /// <summary>
        /// station_3 gets the same three events, sent to _station_3.
        /// </summary>
        public void station_3_active()
        {
            // This sends "active" to station_3.
            Log.Info("Sending event station_3 active");
            ContextMarshaller.MarshalAsync(Game,() => _station_3.StateMachine.SendEvent(new ParamEvent<string>("active")));
        }
        
        public void station_3_active_Sync(bool marshal = true)
        {
            if(marshal){
                Log.Info("Sending event station_3 active");
                ContextMarshaller.Marshal(Game,() => _station_3.StateMachine.SendEvent(new ParamEvent<string>("active")));
            }
            else{
                _station_3.StateMachine.SendEvent(new ParamEvent<string>("active"));
            }
        }
        
        /// <summary>
        /// This sends "active_static" to station_3, with the log line written before dispatch.
        /// </summary>
        public void station_3_active_static()
        {
            Log.Info("Sending event station_3 active_static");
            ContextMarshaller.MarshalAsync(Game,() => _station_3.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
        }
        
        public void station_3_active_static_Sync(bool marshal = true)
        {
            if(marshal){
                Log.Info("Sending event station_3 active_static");
                ContextMarshaller.Marshal(Game,() => _station_3.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
            }
            else{
                _station_3.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
            }
        }
        
        /// <summary>
        /// This sends "dis" to station_3. The string is identical for all ten stations.
        /// </summary>
        public void station_3_dis()
        {
            Log.Info("Sending event station_3 dis");
            ContextMarshaller.MarshalAsync(Game,() => _station_3.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }
        
        public void station_3_dis_Sync(bool marshal = true)
        {
            if(marshal){
                Log.Info("Sending event station_3 dis");
                ContextMarshaller.Marshal(Game,() => _station_3.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else{
                _station_3.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }
        
        /// <summary>
        /// station_2 gets the same three events, sent to _station_2.
        /// </summary>
        public void station_2_active()
        {
            // This sends "active" to station_2 through the game's marshaller.
            Log.Info("Sending event station_2 active");
            ContextMarshaller.MarshalAsync(Game,() => _station_2.StateMachine.SendEvent(new ParamEvent<string>("active")));
        }
        
        public void station_2_active_Sync(bool marshal = true)
        {
            if(marshal){
                Log.Info("Sending event station_2 active");
                ContextMarshaller.Marshal(Game,() => _station_2.StateMachine.SendEvent(new ParamEvent<string>("active")));
            }
            else{
                _station_2.StateMachine.SendEvent(new ParamEvent<string>("active"));
            }
        }
        
        /// <summary>
        /// This sends "active_static" to station_2.
        /// </summary>
        public void station_2_active_static()
        {
            Log.Info("Sending event station_2 active_static");
            ContextMarshaller.MarshalAsync(Game,() => _station_2.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
        }
        
        public void station_2_active_static_Sync(bool marshal = true)
        {
            if(marshal){
                Log.Info("Sending event station_2 active_static");
                ContextMarshaller.Marshal(Game,() => _station_2.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
            }
            else{
                _station_2.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
            }
        }
        
        /// <summary>
        /// This sends "dis" to station_2.
        /// </summary>
        public void station_2_dis()
        {
            Log.Info("Sending event station_2 dis");
            ContextMarshaller.MarshalAsync(Game,() => _station_2.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }
        
        public void station_2_dis_Sync(bool marshal = true)
        {
            if(marshal){
                Log.Info("Sending event station_2 dis");
                ContextMarshaller.Marshal(Game,() => _station_2.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else{
                _station_2.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }
        
        /// <summary>
        /// station_1 gets the same three events. It is also one of the two stations with a winText,
        /// which is not touched here.
        /// </summary>
        public void station_1_active()
        {
            // This sends "active" to station_1. Station_1winText has to be set by callers through
            // its property, because no event here changes it.
            Log.Info("Sending event station_1 active");
            ContextMarshaller.MarshalAsync(Game,() => _station_1.StateMachine.SendEvent(new ParamEvent<string>("active")));
        }
        
        public void station_1_active_Sync(bool marshal = true)
        {
            if(marshal){
                Log.Info("Sending event station_1 active");
                ContextMarshaller.Marshal(Game,() => _station_1.StateMachine.SendEvent(new ParamEvent<string>("active")));
            }
            else{
                _station_1.StateMachine.SendEvent(new ParamEvent<string>("active"));
            }
        }
        
        /// <summary>
        /// This forwards "active_static" to _station_1.
        /// </summary>
        public void station_1_active_static()
        {
            Log.Info("Sending event station_1 active_static");
            ContextMarshaller.MarshalAsync(Game,() => _station_1.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
        }
        
        public void station_1_active_static_Sync(bool marshal = true)
        {
            if(marshal){
                Log.Info("Sending event station_1 active_static");
                ContextMarshaller.Marshal(Game,() => _station_1.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
            }
            else{
                _station_1.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
            }
        }
        
        /// <summary>
        /// This sends "dis" to station_1 through MarshalAsync.
        /// </summary>
        public void station_1_dis()
        {
            Log.Info("Sending event station_1 dis");
            ContextMarshaller.MarshalAsync(Game,() => _station_1.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }
        
        public void station_1_dis_Sync(bool marshal = true)
        {
            if(marshal){
                Log.Info("Sending event station_1 dis");
                ContextMarshaller.Marshal(Game,() => _station_1.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else{
                _station_1.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }
        
        /// <summary>
        /// station_0 gets the same three events and is the last station handled in this file.
        /// </summary>
        public void station_0_active()
        {
            // This sends "active" to station_0, with the log text "Sending event station_0
            // active".
            Log.Info("Sending event station_0 active");
            ContextMarshaller.MarshalAsync(Game,() => _station_0.StateMachine.SendEvent(new ParamEvent<string>("active")));
        }
        
        public void station_0_active_Sync(bool marshal = true)
        {
            if(marshal){
                Log.Info("Sending event station_0 active");
                ContextMarshaller.Marshal(Game,() => _station_0.StateMachine.SendEvent(new ParamEvent<string>("active")));
            }
            else{
                _station_0.StateMachine.SendEvent(new ParamEvent<string>("active"));
            }
        }
        
        /// <summary>
        /// This sends "active_static" to station_0.
        /// </summary>
        public void station_0_active_static()
        {
            Log.Info("Sending event station_0 active_static");
            ContextMarshaller.MarshalAsync(Game,() => _station_0.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
        }
        
        public void station_0_active_static_Sync(bool marshal = true)
        {
            if(marshal){
                Log.Info("Sending event station_0 active_static");
                ContextMarshaller.Marshal(Game,() => _station_0.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
            }
            else{
                _station_0.StateMachine.SendEvent(new ParamEvent<string>("active_static"));
            }
        }
        
        /// <summary>
        /// This sends "dis" to station_0. It is the last plain sender in the class.
        /// </summary>
        public void station_0_dis()
        {
            Log.Info("Sending event station_0 dis");
            // Game comes from the base node, which was built with root.Game. The marshaller
            // therefore targets the same game as the scene root.
            ContextMarshaller.MarshalAsync(Game,() => _station_0.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }
        
        /// <summary>
        /// Like the other _Sync methods, marshal false skips both the log and the marshalling.
        /// </summary>
        public void station_0_dis_Sync(bool marshal = true)
        {
            // As in every _Sync method, the default path logs and then calls Marshal with Game.
            if(marshal){
                Log.Info("Sending event station_0 dis");
                ContextMarshaller.Marshal(Game,() => _station_0.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else{
                // This direct SendEvent is the final statement of the class's last sender. Any
                // exception it raises reaches the caller unchanged.
                _station_0.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }
        
        /// <summary>
        /// All instances share one static logger. Its name is a string literal, so it does not
        /// follow a rename of the class.
        /// </summary>
        static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("FantasticRaceMapsAmericaViewBase");
    }

}
