/*
 * Wraps a loaded scene node tree for a map screen. The constructor adopts the given root as a
 * child and copies its bounding rect. It then looks up named nodes beneath the root and stores
 * them in protected fields, exposed through read-only properties. Every lookup starts from the
 * node named "Modes". Per-station and per-progress children are searched on their own parent node,
 * and any node that cannot be found aborts construction with ViewVerificationException. The public
 * methods each send one fixed string event to the state machine of _modes, _challengeStates or a
 * station node, either through ContextMarshaller.MarshalAsync or, in the _Sync forms, through
 * ContextMarshaller.Marshal or directly on the caller's thread.
 */
using Solrivex.Common.View;
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using Pulse.Actions;

namespace Solrivex.FeaturePlugins.FantasticRace.BaseViews
{
    /// <summary>
    /// Represents the ui for the Map scene.
    /// </summary>
    public class FantasticRaceMapsAsiaViewBase : Node
    {
        /// <summary>
        /// One static logger shared by every instance. Lifecycle steps are logged at Trace level,
        /// and each marshalled event send is logged at Info level just before it is handed to
        /// ContextMarshaller.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("FantasticRaceMapsAsiaViewBase");

        /// <summary>
        /// Retrieves the _root root node that was loaded for this View instance.
        /// </summary>
        /// <value>
        /// The _root root node.
        /// </value>
        protected Node _root;
        /// <summary>
        /// Returns the node passed to the constructor, which is also attached as this node's child.
        /// The constructor dereferences root before this is set, so the value is non-null after
        /// construction unless a subclass overwrites the protected field.
        /// </summary>
        public Node SceneRoot { get { return _root; } }

        /// <summary>
        /// Retrieves the _modes value.
        /// </summary>
        /// <value>
        /// The _modes.
        /// </value>
        protected Node _modes;
        /// <summary>
        /// Found under the root by the name "Modes". The challengeStates lookup and all twenty
        /// station and progress lookups are run on this node, and Modes_hide and Modes_show send
        /// their events to its state machine.
        /// </summary>
        public Node Modes { get { return _modes; } }

        /// <summary>
        /// Retrieves the _challengeStates value.
        /// </summary>
        /// <value>
        /// The _challengeStates.
        /// </value>
        protected Node _challengeStates;
        /// <summary>
        /// Resolved by calling BfSearch on Modes rather than on the root. Every challengeStates_*
        /// method sends its event string to this node's state machine, so a null here would make
        /// those sends throw inside the marshalled lambda.
        /// </summary>
        public Node ChallengeStates { get { return _challengeStates; } }

        /// <summary>
        /// Retrieves the _challengeHolder value.
        /// </summary>
        /// <value>
        /// The _challengeHolder.
        /// </value>
        protected Node _challengeHolder;
        /// <summary>
        /// Looked up on ChallengeStates, not on Modes, so it is only verified once ChallengeStates
        /// itself has been found. No method in this class sends events to it; callers reach it only
        /// through this property or the field.
        /// </summary>
        public Node ChallengeHolder { get { return _challengeHolder; } }

        /// <summary>
        /// Retrieves the _station_9 value.
        /// </summary>
        /// <value>
        /// The _station_9.
        /// </value>
        protected Node _station_9;
        /// <summary>
        /// Looked up on Modes with the name "station_9". The station_9_active,
        /// station_9_active_static and station_9_dis methods, and their _Sync forms, all target
        /// this node's state machine.
        /// </summary>
        public Node Station_9 { get { return _station_9; } }

        /// <summary>
        /// Retrieves the _station_9winText value.
        /// </summary>
        /// <value>
        /// The _station_9winText.
        /// </value>
        protected BitmapTextNode _station_9winText;
        /// <summary>
        /// A BitmapTextNode named "winText" is required on station 9 and station 1 only.
        /// Construction fails if either one lacks it, while the other eight stations are never
        /// checked for such a node.
        /// </summary>
        public BitmapTextNode Station_9winText { get { return _station_9winText; } }

        /// <summary>
        /// Retrieves the _station_9avatarHolder value.
        /// </summary>
        /// <value>
        /// The _station_9avatarHolder.
        /// </value>
        protected Node _station_9avatarHolder;
        /// <summary>
        /// The "avatarHolder" lookup is called on Station_9. Every station and progress node
        /// repeats the same name, so each of these fields holds the match found from its own
        /// parent.
        /// </summary>
        public Node Station_9avatarHolder { get { return _station_9avatarHolder; } }

        /// <summary>
        /// Retrieves the _station_8 value.
        /// </summary>
        /// <value>
        /// The _station_8.
        /// </value>
        protected Node _station_8;
        /// <summary>
        /// Looked up on Modes by "station_8" and driven by the station_8_* methods. Unlike station
        /// 9, this station has no winText field and is not required to have one.
        /// </summary>
        public Node Station_8 { get { return _station_8; } }

        /// <summary>
        /// Retrieves the _station_8avatarHolder value.
        /// </summary>
        /// <value>
        /// The _station_8avatarHolder.
        /// </value>
        protected Node _station_8avatarHolder;
        /// <summary>
        /// BfSearch is called on Station_8 with "avatarHolder". Station_8 is null-checked first, so
        /// this search never runs on a null parent.
        /// </summary>
        public Node Station_8avatarHolder { get { return _station_8avatarHolder; } }

        /// <summary>
        /// Retrieves the _station_7 value.
        /// </summary>
        /// <value>
        /// The _station_7.
        /// </value>
        protected Node _station_7;
        /// <summary>
        /// Looked up on Modes with "station_7". It accepts the same three event strings as every
        /// other station: "active", "active_static" and "dis".
        /// </summary>
        public Node Station_7 { get { return _station_7; } }

        /// <summary>
        /// Retrieves the _station_7avatarHolder value.
        /// </summary>
        /// <value>
        /// The _station_7avatarHolder.
        /// </value>
        protected Node _station_7avatarHolder;
        /// <summary>
        /// Resolved from Station_7 immediately after that node passes its null check. A missing
        /// holder here stops construction before station 6 is looked up.
        /// </summary>
        public Node Station_7avatarHolder { get { return _station_7avatarHolder; } }

        /// <summary>
        /// Retrieves the _station_6 value.
        /// </summary>
        /// <value>
        /// The _station_6.
        /// </value>
        protected Node _station_6;
        /// <summary>
        /// Found on Modes by "station_6". The station_6_* methods send their fixed strings to this
        /// node's state machine.
        /// </summary>
        public Node Station_6 { get { return _station_6; } }

        /// <summary>
        /// Retrieves the _station_6avatarHolder value.
        /// </summary>
        /// <value>
        /// The _station_6avatarHolder.
        /// </value>
        protected Node _station_6avatarHolder;
        /// <summary>
        /// The "avatarHolder" search is run on Station_6. Its failure message names
        /// _station_6avatarHolder, which tells you which station subtree lacks the node.
        /// </summary>
        public Node Station_6avatarHolder { get { return _station_6avatarHolder; } }

        /// <summary>
        /// Retrieves the _station_5 value.
        /// </summary>
        /// <value>
        /// The _station_5.
        /// </value>
        protected Node _station_5;
        /// <summary>
        /// Looked up on Modes with "station_5" and targeted by the station_5_* event methods.
        /// </summary>
        public Node Station_5 { get { return _station_5; } }

        /// <summary>
        /// Retrieves the _station_5avatarHolder value.
        /// </summary>
        /// <value>
        /// The _station_5avatarHolder.
        /// </value>
        protected Node _station_5avatarHolder;
        /// <summary>
        /// Resolved by calling BfSearch on Station_5 with "avatarHolder". It stays non-null after a
        /// successful construction.
        /// </summary>
        public Node Station_5avatarHolder { get { return _station_5avatarHolder; } }

        /// <summary>
        /// Retrieves the _station_4 value.
        /// </summary>
        /// <value>
        /// The _station_4.
        /// </value>
        protected Node _station_4;
        /// <summary>
        /// Found on Modes with "station_4"; the station_4_* methods send "active", "active_static"
        /// or "dis" to it.
        /// </summary>
        public Node Station_4 { get { return _station_4; } }

        /// <summary>
        /// Retrieves the _station_4avatarHolder value.
        /// </summary>
        /// <value>
        /// The _station_4avatarHolder.
        /// </value>
        protected Node _station_4avatarHolder;
        /// <summary>
        /// Looked up on Station_4. The lookup order is station node first, then its holder, for all
        /// ten stations.
        /// </summary>
        public Node Station_4avatarHolder { get { return _station_4avatarHolder; } }

        /// <summary>
        /// Retrieves the _station_3 value.
        /// </summary>
        /// <value>
        /// The _station_3.
        /// </value>
        protected Node _station_3;
        /// <summary>
        /// Looked up on Modes with "station_3" and driven by the station_3_* methods.
        /// </summary>
        public Node Station_3 { get { return _station_3; } }

        /// <summary>
        /// Retrieves the _station_3avatarHolder value.
        /// </summary>
        /// <value>
        /// The _station_3avatarHolder.
        /// </value>
        protected Node _station_3avatarHolder;
        /// <summary>
        /// Resolved from Station_3 with the shared name "avatarHolder".
        /// </summary>
        public Node Station_3avatarHolder { get { return _station_3avatarHolder; } }

        /// <summary>
        /// Retrieves the _station_2 value.
        /// </summary>
        /// <value>
        /// The _station_2.
        /// </value>
        protected Node _station_2;
        /// <summary>
        /// Found on Modes with "station_2". It has no winText field, unlike stations 9 and 1.
        /// </summary>
        public Node Station_2 { get { return _station_2; } }

        /// <summary>
        /// Retrieves the _station_2avatarHolder value.
        /// </summary>
        /// <value>
        /// The _station_2avatarHolder.
        /// </value>
        protected Node _station_2avatarHolder;
        /// <summary>
        /// Looked up on Station_2; a failure throws with the message naming _station_2avatarHolder.
        /// </summary>
        public Node Station_2avatarHolder { get { return _station_2avatarHolder; } }

        /// <summary>
        /// Retrieves the _station_1 value.
        /// </summary>
        /// <value>
        /// The _station_1.
        /// </value>
        protected Node _station_1;
        /// <summary>
        /// Looked up on Modes with "station_1". This is one of only two stations whose subtree must
        /// also hold a "winText" BitmapTextNode.
        /// </summary>
        public Node Station_1 { get { return _station_1; } }

        /// <summary>
        /// Retrieves the _station_1avatarHolder value.
        /// </summary>
        /// <value>
        /// The _station_1avatarHolder.
        /// </value>
        protected Node _station_1avatarHolder;
        /// <summary>
        /// Resolved on Station_1 before Station_1winText, so a station missing both nodes reports
        /// the avatarHolder error first.
        /// </summary>
        public Node Station_1avatarHolder { get { return _station_1avatarHolder; } }

        /// <summary>
        /// Retrieves the _station_1winText value.
        /// </summary>
        /// <value>
        /// The _station_1winText.
        /// </value>
        protected BitmapTextNode _station_1winText;
        /// <summary>
        /// The second required "winText". It is checked only after station 1's avatarHolder, the
        /// reverse of station 9, where winText is checked before avatarHolder.
        /// </summary>
        public BitmapTextNode Station_1winText { get { return _station_1winText; } }

        /// <summary>
        /// Retrieves the _station_0 value.
        /// </summary>
        /// <value>
        /// The _station_0.
        /// </value>
        protected Node _station_0;
        /// <summary>
        /// The last station looked up on Modes with "station_0"; the station_0_* methods target it.
        /// </summary>
        public Node Station_0 { get { return _station_0; } }

        /// <summary>
        /// Retrieves the _station_0avatarHolder value.
        /// </summary>
        /// <value>
        /// The _station_0avatarHolder.
        /// </value>
        protected Node _station_0avatarHolder;
        /// <summary>
        /// Resolved on Station_0. The progress lookups start only once this check has passed.
        /// </summary>
        public Node Station_0avatarHolder { get { return _station_0avatarHolder; } }

        /// <summary>
        /// Retrieves the _progress_9 value.
        /// </summary>
        /// <value>
        /// The _progress_9.
        /// </value>
        protected ProgressBarNode _progress_9;
        /// <summary>
        /// Fetched on Modes by "progress_9" with ProgressBarNode as the type argument, so a node of
        /// another type under that name is reported as missing when BfSearch returns null for it.
        /// No event methods exist for progress nodes.
        /// </summary>
        public ProgressBarNode Progress_9 { get { return _progress_9; } }

        /// <summary>
        /// Retrieves the _progress_9avatarHolder value.
        /// </summary>
        /// <value>
        /// The _progress_9avatarHolder.
        /// </value>
        protected Node _progress_9avatarHolder;
        /// <summary>
        /// Its "avatarHolder" lookup is called on Progress_9, which is why the progress node is
        /// resolved and null-checked first.
        /// </summary>
        public Node Progress_9avatarHolder { get { return _progress_9avatarHolder; } }

        /// <summary>
        /// Retrieves the _progress_8 value.
        /// </summary>
        /// <value>
        /// The _progress_8.
        /// </value>
        protected ProgressBarNode _progress_8;
        /// <summary>
        /// Looked up on Modes with "progress_8", typed as ProgressBarNode; callers reach it only
        /// through this property or the field.
        /// </summary>
        public ProgressBarNode Progress_8 { get { return _progress_8; } }

        /// <summary>
        /// Retrieves the _progress_8avatarHolder value.
        /// </summary>
        /// <value>
        /// The _progress_8avatarHolder.
        /// </value>
        protected Node _progress_8avatarHolder;
        /// <summary>
        /// Resolved on Progress_8 with "avatarHolder". It is separate from the station holders of
        /// the same name.
        /// </summary>
        public Node Progress_8avatarHolder { get { return _progress_8avatarHolder; } }

        /// <summary>
        /// Retrieves the _progress_7 value.
        /// </summary>
        /// <value>
        /// The _progress_7.
        /// </value>
        protected ProgressBarNode _progress_7;
        /// <summary>
        /// Looked up on Modes with "progress_7" as a ProgressBarNode.
        /// </summary>
        public ProgressBarNode Progress_7 { get { return _progress_7; } }

        /// <summary>
        /// Retrieves the _progress_7avatarHolder value.
        /// </summary>
        /// <value>
        /// The _progress_7avatarHolder.
        /// </value>
        protected Node _progress_7avatarHolder;
        /// <summary>
        /// Resolved on Progress_7 right after that node's null check.
        /// </summary>
        public Node Progress_7avatarHolder { get { return _progress_7avatarHolder; } }

        /// <summary>
        /// Retrieves the _progress_6 value.
        /// </summary>
        /// <value>
        /// The _progress_6.
        /// </value>
        protected ProgressBarNode _progress_6;
        /// <summary>
        /// Looked up on Modes with "progress_6" as a ProgressBarNode.
        /// </summary>
        public ProgressBarNode Progress_6 { get { return _progress_6; } }

        /// <summary>
        /// Retrieves the _progress_6avatarHolder value.
        /// </summary>
        /// <value>
        /// The _progress_6avatarHolder.
        /// </value>
        protected Node _progress_6avatarHolder;
        /// <summary>
        /// The "avatarHolder" lookup is run on Progress_6.
        /// </summary>
        public Node Progress_6avatarHolder { get { return _progress_6avatarHolder; } }

        /// <summary>
        /// Retrieves the _progress_5 value.
        /// </summary>
        /// <value>
        /// The _progress_5.
        /// </value>
        protected ProgressBarNode _progress_5;
        /// <summary>
        /// Looked up on Modes with "progress_5" as a ProgressBarNode.
        /// </summary>
        public ProgressBarNode Progress_5 { get { return _progress_5; } }

        /// <summary>
        /// Retrieves the _progress_5avatarHolder value.
        /// </summary>
        /// <value>
        /// The _progress_5avatarHolder.
        /// </value>
        protected Node _progress_5avatarHolder;
        /// <summary>
        /// Resolved from Progress_5; its failure message names _progress_5avatarHolder.
        /// </summary>
        public Node Progress_5avatarHolder { get { return _progress_5avatarHolder; } }

        /// <summary>
        /// Retrieves the _progress_4 value.
        /// </summary>
        /// <value>
        /// The _progress_4.
        /// </value>
        protected ProgressBarNode _progress_4;
        /// <summary>
        /// Looked up on Modes with "progress_4" as a ProgressBarNode.
        /// </summary>
        public ProgressBarNode Progress_4 { get { return _progress_4; } }

        /// <summary>
        /// Retrieves the _progress_4avatarHolder value.
        /// </summary>
        /// <value>
        /// The _progress_4avatarHolder.
        /// </value>
        protected Node _progress_4avatarHolder;
        /// <summary>
        /// Resolved on Progress_4 with the shared name "avatarHolder".
        /// </summary>
        public Node Progress_4avatarHolder { get { return _progress_4avatarHolder; } }

        /// <summary>
        /// Retrieves the _progress_3 value.
        /// </summary>
        /// <value>
        /// The _progress_3.
        /// </value>
        protected ProgressBarNode _progress_3;
        /// <summary>
        /// Looked up on Modes with "progress_3" as a ProgressBarNode.
        /// </summary>
        public ProgressBarNode Progress_3 { get { return _progress_3; } }

        /// <summary>
        /// Retrieves the _progress_3avatarHolder value.
        /// </summary>
        /// <value>
        /// The _progress_3avatarHolder.
        /// </value>
        protected Node _progress_3avatarHolder;
        /// <summary>
        /// The "avatarHolder" lookup is run on Progress_3.
        /// </summary>
        public Node Progress_3avatarHolder { get { return _progress_3avatarHolder; } }

        /// <summary>
        /// Retrieves the _progress_2 value.
        /// </summary>
        /// <value>
        /// The _progress_2.
        /// </value>
        protected ProgressBarNode _progress_2;
        /// <summary>
        /// Looked up on Modes with "progress_2" as a ProgressBarNode.
        /// </summary>
        public ProgressBarNode Progress_2 { get { return _progress_2; } }

        /// <summary>
        /// Retrieves the _progress_2avatarHolder value.
        /// </summary>
        /// <value>
        /// The _progress_2avatarHolder.
        /// </value>
        protected Node _progress_2avatarHolder;
        /// <summary>
        /// Resolved from Progress_2 after it passes its null check.
        /// </summary>
        public Node Progress_2avatarHolder { get { return _progress_2avatarHolder; } }

        /// <summary>
        /// Retrieves the _progress_1 value.
        /// </summary>
        /// <value>
        /// The _progress_1.
        /// </value>
        protected ProgressBarNode _progress_1;
        /// <summary>
        /// Looked up on Modes with "progress_1" as a ProgressBarNode.
        /// </summary>
        public ProgressBarNode Progress_1 { get { return _progress_1; } }

        /// <summary>
        /// Retrieves the _progress_1avatarHolder value.
        /// </summary>
        /// <value>
        /// The _progress_1avatarHolder.
        /// </value>
        protected Node _progress_1avatarHolder;
        /// <summary>
        /// The "avatarHolder" lookup is run on Progress_1.
        /// </summary>
        public Node Progress_1avatarHolder { get { return _progress_1avatarHolder; } }

        /// <summary>
        /// Retrieves the _progress_0 value.
        /// </summary>
        /// <value>
        /// The _progress_0.
        /// </value>
        protected ProgressBarNode _progress_0;
        /// <summary>
        /// The last progress node, looked up on Modes with "progress_0".
        /// </summary>
        public ProgressBarNode Progress_0 { get { return _progress_0; } }

        /// <summary>
        /// Retrieves the _progress_0avatarHolder value.
        /// </summary>
        /// <value>
        /// The _progress_0avatarHolder.
        /// </value>
        protected Node _progress_0avatarHolder;
        /// <summary>
        /// The final field verified. Once this check passes, the constructor returns with every
        /// field above assigned.
        /// </summary>
        public Node Progress_0avatarHolder { get { return _progress_0avatarHolder; } }

        /// <summary>
        /// Initializes a new instance of the FantasticRaceMapsAsiaViewBase class.
        /// </summary>
        public FantasticRaceMapsAsiaViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            // This trace entry is written after the base constructor has already read root.Game
            // and root.ContentManager, so a null root throws before anything is logged.
            Log.Trace("Constructor");
            // Copies the loaded root's BoundingRect, so this wrapper reports the same area as the
            // content it holds.
            this.BoundingRect = root.BoundingRect;
            // The root is attached as a child before verification runs. If InitializeComponent
            // throws, construction fails after this AddChild call has already happened.
            this.AddChild(root);
            // Resolves and null-checks every named node. It needs _root, which it assigns itself,
            // and it throws ViewVerificationException at the first missing name, so fields later
            // in its order are never assigned.
            InitializeComponent(root);
        }

        /// <summary>
        /// Adds a trace entry and then calls the base implementation. Nothing is looked up here,
        /// because every node was already resolved in the constructor.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            // The base call runs after the log entry, so the trace shows the start of
            // initialization, not its end.
            base.OnInitialize();
        }

        /// <summary>
        /// Logs and defers to the base implementation. It does not clear any of the resolved node
        /// fields, so the properties keep returning the same nodes afterwards.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            // The base deinitialization runs after the trace entry is written.
            base.OnDeinitialize();
        }

        #region View Verification

        /// <summary>
        /// The order of lookups matters. Each search is run on a node found earlier (root, then
        /// Modes, then challengeStates or a station or progress node), so a parent is always
        /// null-checked before its children are searched. For example, a scene without "progress_4"
        /// stops at that check with stations 9 to 0 and progress 9 to 5 already assigned.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            // Note the _root is the SceneRoot property.
            this._root = root;
            this._modes = this._root.BfSearch<Node>("Modes");
            if (this._modes == null)
                throw new ViewVerificationException("Can not find field _modes");
            this._challengeStates = this._modes.BfSearch<Node>("challengeStates");
            if (this._challengeStates == null)
                throw new ViewVerificationException("Can not find field _challengeStates");
            this._challengeHolder = this._challengeStates.BfSearch<Node>("challengeHolder");
            if (this._challengeHolder == null)
                throw new ViewVerificationException("Can not find field _challengeHolder");
            this._station_9 = this._modes.BfSearch<Node>("station_9");
            if (this._station_9 == null)
                throw new ViewVerificationException("Can not find field _station_9");
            this._station_9winText = this._station_9.BfSearch<BitmapTextNode>("winText");
            if (this._station_9winText == null)
                throw new ViewVerificationException("Can not find field _station_9winText");
            this._station_9avatarHolder = this._station_9.BfSearch<Node>("avatarHolder");
            if (this._station_9avatarHolder == null)
                throw new ViewVerificationException("Can not find field _station_9avatarHolder");
            this._station_8 = this._modes.BfSearch<Node>("station_8");
            if (this._station_8 == null)
                throw new ViewVerificationException("Can not find field _station_8");
            this._station_8avatarHolder = this._station_8.BfSearch<Node>("avatarHolder");
            if (this._station_8avatarHolder == null)
                throw new ViewVerificationException("Can not find field _station_8avatarHolder");
            this._station_7 = this._modes.BfSearch<Node>("station_7");
            if (this._station_7 == null)
                throw new ViewVerificationException("Can not find field _station_7");
            this._station_7avatarHolder = this._station_7.BfSearch<Node>("avatarHolder");
            if (this._station_7avatarHolder == null)
                throw new ViewVerificationException("Can not find field _station_7avatarHolder");
            this._station_6 = this._modes.BfSearch<Node>("station_6");
            if (this._station_6 == null)
                throw new ViewVerificationException("Can not find field _station_6");
            this._station_6avatarHolder = this._station_6.BfSearch<Node>("avatarHolder");
            if (this._station_6avatarHolder == null)
                throw new ViewVerificationException("Can not find field _station_6avatarHolder");
            this._station_5 = this._modes.BfSearch<Node>("station_5");
            if (this._station_5 == null)
                throw new ViewVerificationException("Can not find field _station_5");
            this._station_5avatarHolder = this._station_5.BfSearch<Node>("avatarHolder");
            if (this._station_5avatarHolder == null)
                throw new ViewVerificationException("Can not find field _station_5avatarHolder");
            this._station_4 = this._modes.BfSearch<Node>("station_4");
            if (this._station_4 == null)
                throw new ViewVerificationException("Can not find field _station_4");
            this._station_4avatarHolder = this._station_4.BfSearch<Node>("avatarHolder");
            if (this._station_4avatarHolder == null)
                throw new ViewVerificationException("Can not find field _station_4avatarHolder");
            this._station_3 = this._modes.BfSearch<Node>("station_3");
            if (this._station_3 == null)
                throw new ViewVerificationException("Can not find field _station_3");
            this._station_3avatarHolder = this._station_3.BfSearch<Node>("avatarHolder");
            if (this._station_3avatarHolder == null)
                throw new ViewVerificationException("Can not find field _station_3avatarHolder");
            this._station_2 = this._modes.BfSearch<Node>("station_2");
            if (this._station_2 == null)
                throw new ViewVerificationException("Can not find field _station_2");
            this._station_2avatarHolder = this._station_2.BfSearch<Node>("avatarHolder");
            if (this._station_2avatarHolder == null)
                throw new ViewVerificationException("Can not find field _station_2avatarHolder");
            this._station_1 = this._modes.BfSearch<Node>("station_1");
            if (this._station_1 == null)
                throw new ViewVerificationException("Can not find field _station_1");
            this._station_1avatarHolder = this._station_1.BfSearch<Node>("avatarHolder");
            if (this._station_1avatarHolder == null)
                throw new ViewVerificationException("Can not find field _station_1avatarHolder");
            this._station_1winText = this._station_1.BfSearch<BitmapTextNode>("winText");
            if (this._station_1winText == null)
                throw new ViewVerificationException("Can not find field _station_1winText");
            this._station_0 = this._modes.BfSearch<Node>("station_0");
            if (this._station_0 == null)
                throw new ViewVerificationException("Can not find field _station_0");
            this._station_0avatarHolder = this._station_0.BfSearch<Node>("avatarHolder");
            if (this._station_0avatarHolder == null)
                throw new ViewVerificationException("Can not find field _station_0avatarHolder");
            this._progress_9 = this._modes.BfSearch<ProgressBarNode>("progress_9");
            if (this._progress_9 == null)
                throw new ViewVerificationException("Can not find field _progress_9");
            this._progress_9avatarHolder = this._progress_9.BfSearch<Node>("avatarHolder");
            if (this._progress_9avatarHolder == null)
                throw new ViewVerificationException("Can not find field _progress_9avatarHolder");
            this._progress_8 = this._modes.BfSearch<ProgressBarNode>("progress_8");
            if (this._progress_8 == null)
                throw new ViewVerificationException("Can not find field _progress_8");
            this._progress_8avatarHolder = this._progress_8.BfSearch<Node>("avatarHolder");
            if (this._progress_8avatarHolder == null)
                throw new ViewVerificationException("Can not find field _progress_8avatarHolder");
            this._progress_7 = this._modes.BfSearch<ProgressBarNode>("progress_7");
            if (this._progress_7 == null)
                throw new ViewVerificationException("Can not find field _progress_7");
            this._progress_7avatarHolder = this._progress_7.BfSearch<Node>("avatarHolder");
            if (this._progress_7avatarHolder == null)
                throw new ViewVerificationException("Can not find field _progress_7avatarHolder");
            this._progress_6 = this._modes.BfSearch<ProgressBarNode>("progress_6");
            if (this._progress_6 == null)
                throw new ViewVerificationException("Can not find field _progress_6");
            this._progress_6avatarHolder = this._progress_6.BfSearch<Node>("avatarHolder");
            if (this._progress_6avatarHolder == null)
                throw new ViewVerificationException("Can not find field _progress_6avatarHolder");
            this._progress_5 = this._modes.BfSearch<ProgressBarNode>("progress_5");
            if (this._progress_5 == null)
                throw new ViewVerificationException("Can not find field _progress_5");
            this._progress_5avatarHolder = this._progress_5.BfSearch<Node>("avatarHolder");
            if (this._progress_5avatarHolder == null)
                throw new ViewVerificationException("Can not find field _progress_5avatarHolder");
            this._progress_4 = this._modes.BfSearch<ProgressBarNode>("progress_4");
            if (this._progress_4 == null)
                throw new ViewVerificationException("Can not find field _progress_4");
            this._progress_4avatarHolder = this._progress_4.BfSearch<Node>("avatarHolder");
            if (this._progress_4avatarHolder == null)
                throw new ViewVerificationException("Can not find field _progress_4avatarHolder");
            this._progress_3 = this._modes.BfSearch<ProgressBarNode>("progress_3");
            if (this._progress_3 == null)
                throw new ViewVerificationException("Can not find field _progress_3");
            this._progress_3avatarHolder = this._progress_3.BfSearch<Node>("avatarHolder");
            if (this._progress_3avatarHolder == null)
                throw new ViewVerificationException("Can not find field _progress_3avatarHolder");
            this._progress_2 = this._modes.BfSearch<ProgressBarNode>("progress_2");
            if (this._progress_2 == null)
                throw new ViewVerificationException("Can not find field _progress_2");
            this._progress_2avatarHolder = this._progress_2.BfSearch<Node>("avatarHolder");
            if (this._progress_2avatarHolder == null)
                throw new ViewVerificationException("Can not find field _progress_2avatarHolder");
            this._progress_1 = this._modes.BfSearch<ProgressBarNode>("progress_1");
            if (this._progress_1 == null)
                throw new ViewVerificationException("Can not find field _progress_1");
            this._progress_1avatarHolder = this._progress_1.BfSearch<Node>("avatarHolder");
            if (this._progress_1avatarHolder == null)
                throw new ViewVerificationException("Can not find field _progress_1avatarHolder");
            this._progress_0 = this._modes.BfSearch<ProgressBarNode>("progress_0");
            if (this._progress_0 == null)
                throw new ViewVerificationException("Can not find field _progress_0");
            this._progress_0avatarHolder = this._progress_0.BfSearch<Node>("avatarHolder");
            if (this._progress_0avatarHolder == null)
                throw new ViewVerificationException("Can not find field _progress_0avatarHolder");
        }

        #endregion

        /// <summary>
        /// Sends the "hide" event to Modes through ContextMarshaller.MarshalAsync with this.Game.
        /// Any result of MarshalAsync is not used, and this method does not wait on it.
        /// </summary>
        public void Modes_hide()
        {
            // Logged before the event is handed off, so the entry appears even if the send later
            // throws inside the marshalled lambda.
            Log.Info("Sending event Modes hide");
            // The lambda reads _modes when it runs, not when this method is called, and it
            // allocates a new ParamEvent<string> for each send.
            ContextMarshaller.MarshalAsync(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        /// <summary>
        /// Same "hide" event as Modes_hide. With the default marshal = true it goes through
        /// ContextMarshaller.Marshal; with false it is sent directly on the calling thread.
        /// </summary>
        public void Modes_hide_Sync(bool marshal = true)
        {
            // Only the marshalled branch writes a log entry. A direct send with marshal = false
            // leaves no Info trace.
            if (marshal)
            {
                Log.Info("Sending event Modes hide");
                // Uses Marshal rather than MarshalAsync. This is the only difference from
                // Modes_hide apart from the method name.
                ContextMarshaller.Marshal(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                // Calls the state machine directly with no marshalling and no logging, so the
                // caller must already be in a context where touching _modes is allowed.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// Sends "show" to the Modes state machine through MarshalAsync. It is the counterpart of
        /// Modes_hide and uses the same node and logger.
        /// </summary>
        public void Modes_show()
        {
            Log.Info("Sending event Modes show");
            // The event string must match what the Modes state machine expects. The text is fixed
            // here and cannot be passed in by the caller.
            ContextMarshaller.MarshalAsync(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }

        /// <summary>
        /// Sends "show" either through ContextMarshaller.Marshal (marshal = true, the default) or
        /// directly without logging (marshal = false).
        /// </summary>
        public void Modes_show_Sync(bool marshal = true)
        {
            // The parameter only chooses the dispatch path; the event string is the same in both
            // branches.
            if (marshal)
            {
                Log.Info("Sending event Modes show");
                ContextMarshaller.Marshal(this.Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
            }
            else
            {
                // Direct send with no log entry, matching the unmarshalled branch of every other
                // _Sync method here.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }

        /// <summary>
        /// Sends "challenge_idle_3" to the ChallengeStates state machine through MarshalAsync. The
        /// idle, static, show, hide_win and hide_lose families each exist only for suffixes 2 to 6,
        /// and they are declared here out of numeric order.
        /// </summary>
        public void challengeStates_challenge_idle_3()
        {
            Log.Info("Sending event challengeStates challenge_idle_3");
            // The lambda reads _challengeStates when it executes, so it uses whatever node the
            // field holds at that moment.
            ContextMarshaller.MarshalAsync(this.Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_idle_3")));
        }

        /// <summary>
        /// Sends "challenge_idle_3" via Marshal when marshal is true, or directly and unlogged when
        /// it is false.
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
        /// Sends "challenge_idle_2" to ChallengeStates through MarshalAsync; 2 is the lowest
        /// numbered suffix in any challenge family.
        /// </summary>
        public void challengeStates_challenge_idle_2()
        {
            Log.Info("Sending event challengeStates challenge_idle_2");
            ContextMarshaller.MarshalAsync(this.Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_idle_2")));
        }

        /// <summary>
        /// Sends "challenge_idle_2" via Marshal by default, or directly without a log entry when
        /// marshal is false.
        /// </summary>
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
        /// Sends "challenge_idle_5" through MarshalAsync; it is declared before idle_4.
        /// </summary>
        public void challengeStates_challenge_idle_5()
        {
            Log.Info("Sending event challengeStates challenge_idle_5");
            ContextMarshaller.MarshalAsync(this.Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_idle_5")));
        }

        /// <summary>
        /// Sends "challenge_idle_5" via Marshal, or directly and unlogged when marshal is false.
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
        /// Sends "challenge_idle_4" to ChallengeStates through MarshalAsync.
        /// </summary>
        public void challengeStates_challenge_idle_4()
        {
            Log.Info("Sending event challengeStates challenge_idle_4");
            ContextMarshaller.MarshalAsync(this.Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_idle_4")));
        }

        /// <summary>
        /// Sends "challenge_idle_4" via Marshal, or directly when marshal is false.
        /// </summary>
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
        /// Sends "challenge_idle_6" through MarshalAsync; 6 is the highest suffix in every
        /// challenge family.
        /// </summary>
        public void challengeStates_challenge_idle_6()
        {
            Log.Info("Sending event challengeStates challenge_idle_6");
            ContextMarshaller.MarshalAsync(this.Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_idle_6")));
        }

        /// <summary>
        /// Sends "challenge_idle_6" via Marshal, or directly without logging when marshal is false.
        /// </summary>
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
        /// Sends "challenge_static_6" to ChallengeStates through MarshalAsync. The static family is
        /// declared in descending order from 6 to 2.
        /// </summary>
        public void challengeStates_challenge_static_6()
        {
            Log.Info("Sending event challengeStates challenge_static_6");
            ContextMarshaller.MarshalAsync(this.Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_6")));
        }

        /// <summary>
        /// Sends "challenge_static_6" via Marshal, or directly when marshal is false.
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
        /// Sends "challenge_static_5" through MarshalAsync.
        /// </summary>
        public void challengeStates_challenge_static_5()
        {
            Log.Info("Sending event challengeStates challenge_static_5");
            ContextMarshaller.MarshalAsync(this.Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_5")));
        }

        /// <summary>
        /// Sends "challenge_static_5" via Marshal, or directly and unlogged when marshal is false.
        /// </summary>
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
        /// Sends "challenge_static_4" through MarshalAsync.
        /// </summary>
        public void challengeStates_challenge_static_4()
        {
            Log.Info("Sending event challengeStates challenge_static_4");
            ContextMarshaller.MarshalAsync(this.Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_4")));
        }

        /// <summary>
        /// Sends "challenge_static_4" via Marshal, or directly when marshal is false.
        /// </summary>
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
        /// Sends "challenge_static_3" through MarshalAsync.
        /// </summary>
        public void challengeStates_challenge_static_3()
        {
            Log.Info("Sending event challengeStates challenge_static_3");
            ContextMarshaller.MarshalAsync(this.Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_3")));
        }

        /// <summary>
        /// Sends "challenge_static_3" via Marshal, or directly without logging when marshal is
        /// false.
        /// </summary>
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
        /// Sends "challenge_static_2" through MarshalAsync; this is the last static variant.
        /// </summary>
        public void challengeStates_challenge_static_2()
        {
            Log.Info("Sending event challengeStates challenge_static_2");
            ContextMarshaller.MarshalAsync(this.Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_2")));
        }

        /// <summary>
        /// Sends "challenge_static_2" via Marshal, or directly when marshal is false.
        /// </summary>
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
        /// Sends "challenge_show_2" to ChallengeStates through MarshalAsync. The show family is
        /// declared in ascending order from 2 to 6.
        /// </summary>
        public void challengeStates_challenge_show_2()
        {
            Log.Info("Sending event challengeStates challenge_show_2");
            ContextMarshaller.MarshalAsync(this.Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_2")));
        }

        /// <summary>
        /// Sends "challenge_show_2" via Marshal, or directly and unlogged when marshal is false.
        /// </summary>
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
        /// Sends "challenge_show_3" through MarshalAsync.
        /// </summary>
        public void challengeStates_challenge_show_3()
        {
            Log.Info("Sending event challengeStates challenge_show_3");
            ContextMarshaller.MarshalAsync(this.Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_3")));
        }

        /// <summary>
        /// Sends "challenge_show_3" via Marshal, or directly when marshal is false.
        /// </summary>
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
        /// Sends "challenge_show_4" through MarshalAsync.
        /// </summary>
        public void challengeStates_challenge_show_4()
        {
            Log.Info("Sending event challengeStates challenge_show_4");
            ContextMarshaller.MarshalAsync(this.Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_4")));
        }

        /// <summary>
        /// Sends "challenge_show_4" via Marshal, or directly without logging when marshal is false.
        /// </summary>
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
        /// Sends "challenge_show_5" through MarshalAsync.
        /// </summary>
        public void challengeStates_challenge_show_5()
        {
            Log.Info("Sending event challengeStates challenge_show_5");
            ContextMarshaller.MarshalAsync(this.Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_5")));
        }

        /// <summary>
        /// Sends "challenge_show_5" via Marshal, or directly when marshal is false.
        /// </summary>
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
        /// Sends "challenge_show_6" through MarshalAsync.
        /// </summary>
        public void challengeStates_challenge_show_6()
        {
            Log.Info("Sending event challengeStates challenge_show_6");
            ContextMarshaller.MarshalAsync(this.Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_6")));
        }

        /// <summary>
        /// Sends "challenge_show_6" via Marshal, or directly and unlogged when marshal is false.
        /// </summary>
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
        /// Sends "challenge_hide_win_4" to ChallengeStates through MarshalAsync. The hide_win
        /// family is declared as 4, 5, 6, 2, 3.
        /// </summary>
        public void challengeStates_challenge_hide_win_4()
        {
            Log.Info("Sending event challengeStates challenge_hide_win_4");
            ContextMarshaller.MarshalAsync(this.Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_win_4")));
        }

        /// <summary>
        /// Sends "challenge_hide_win_4" via Marshal, or directly when marshal is false.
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
        /// Sends "challenge_hide_win_5" through MarshalAsync.
        /// </summary>
        public void challengeStates_challenge_hide_win_5()
        {
            Log.Info("Sending event challengeStates challenge_hide_win_5");
            ContextMarshaller.MarshalAsync(this.Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_win_5")));
        }

        /// <summary>
        /// Sends "challenge_hide_win_5" via Marshal, or directly without logging when marshal is
        /// false.
        /// </summary>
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
        /// Sends "challenge_hide_win_6" through MarshalAsync.
        /// </summary>
        public void challengeStates_challenge_hide_win_6()
        {
            Log.Info("Sending event challengeStates challenge_hide_win_6");
            ContextMarshaller.MarshalAsync(this.Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_win_6")));
        }

        /// <summary>
        /// Sends "challenge_hide_win_6" via Marshal, or directly when marshal is false.
        /// </summary>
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
        /// Sends "challenge_hide_win_2" through MarshalAsync.
        /// </summary>
        public void challengeStates_challenge_hide_win_2()
        {
            Log.Info("Sending event challengeStates challenge_hide_win_2");
            ContextMarshaller.MarshalAsync(this.Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_win_2")));
        }

        /// <summary>
        /// Sends "challenge_hide_win_2" via Marshal, or directly and unlogged when marshal is
        /// false.
        /// </summary>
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
        /// Sends "challenge_hide_win_3" through MarshalAsync; this completes suffixes 2 to 6 for
        /// hide_win.
        /// </summary>
        public void challengeStates_challenge_hide_win_3()
        {
            Log.Info("Sending event challengeStates challenge_hide_win_3");
            ContextMarshaller.MarshalAsync(this.Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_win_3")));
        }

        /// <summary>
        /// Sends "challenge_hide_win_3" via Marshal, or directly when marshal is false.
        /// </summary>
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
        /// Sends "challenge_hide_lose_2" to ChallengeStates through MarshalAsync. The hide_lose
        /// family is declared as 2, 3, 6, 4, 5.
        /// </summary>
        public void challengeStates_challenge_hide_lose_2()
        {
            Log.Info("Sending event challengeStates challenge_hide_lose_2");
            ContextMarshaller.MarshalAsync(this.Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_lose_2")));
        }

        /// <summary>
        /// Sends "challenge_hide_lose_2" via Marshal, or directly when marshal is false.
        /// </summary>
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
        /// Sends "challenge_hide_lose_3" through MarshalAsync.
        /// </summary>
        public void challengeStates_challenge_hide_lose_3()
        {
            Log.Info("Sending event challengeStates challenge_hide_lose_3");
            ContextMarshaller.MarshalAsync(this.Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_lose_3")));
        }

        /// <summary>
        /// Sends "challenge_hide_lose_3" via Marshal, or directly without logging when marshal is
        /// false.
        /// </summary>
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
        /// Sends "challenge_hide_lose_6" through MarshalAsync.
        /// </summary>
        public void challengeStates_challenge_hide_lose_6()
        {
            Log.Info("Sending event challengeStates challenge_hide_lose_6");
            ContextMarshaller.MarshalAsync(this.Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_lose_6")));
        }

        /// <summary>
        /// Sends "challenge_hide_lose_6" via Marshal, or directly when marshal is false.
        /// </summary>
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
        /// Sends "challenge_hide_lose_4" through MarshalAsync.
        /// </summary>
        public void challengeStates_challenge_hide_lose_4()
        {
            Log.Info("Sending event challengeStates challenge_hide_lose_4");
            ContextMarshaller.MarshalAsync(this.Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_lose_4")));
        }

        /// <summary>
        /// Sends "challenge_hide_lose_4" via Marshal, or directly and unlogged when marshal is
        /// false.
        /// </summary>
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
        /// Sends "challenge_hide_lose_5" through MarshalAsync.
        /// </summary>
        public void challengeStates_challenge_hide_lose_5()
        {
            Log.Info("Sending event challengeStates challenge_hide_lose_5");
            ContextMarshaller.MarshalAsync(this.Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_lose_5")));
        }

        /// <summary>
        /// Sends "challenge_hide_lose_5" via Marshal, or directly when marshal is false.
        /// </summary>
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
        /// Sends "challenge_empty" to ChallengeStates through MarshalAsync. It is the only
        /// challenge event without a numeric suffix.
        /// </summary>
        public void challengeStates_challenge_empty()
        {
            Log.Info("Sending event challengeStates challenge_empty");
            ContextMarshaller.MarshalAsync(this.Game, () => _challengeStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_empty")));
        }

        /// <summary>
        /// Sends "challenge_empty" via Marshal by default, or directly without a log entry when
        /// marshal is false.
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
        /// Sends "active" to the station_9 state machine through MarshalAsync. All ten stations, 0
        /// to 9, have the same three events: "active", "active_static" and "dis".
        /// </summary>
        public void station_9_active()
        {
            Log.Info("Sending event station_9 active");
            // The event string is identical across stations; only the target field differs, so the
            // Info log text is what distinguishes the stations in traces.
            ContextMarshaller.MarshalAsync(this.Game, () => _station_9.StateMachine.SendEvent(new ParamEvent<string>("active")));
        }

        /// <summary>
        /// Sends "active" to station 9 via Marshal, or directly and unlogged when marshal is false.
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
        /// Sends "active_static" to station 9 through MarshalAsync.
        /// </summary>
        public void station_9_active_static()
        {
            Log.Info("Sending event station_9 active_static");
            ContextMarshaller.MarshalAsync(this.Game, () => _station_9.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
        }

        /// <summary>
        /// Sends "active_static" to station 9 via Marshal, or directly when marshal is false.
        /// </summary>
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
        /// Sends "dis" to station 9 through MarshalAsync.
        /// </summary>
        public void station_9_dis()
        {
            Log.Info("Sending event station_9 dis");
            ContextMarshaller.MarshalAsync(this.Game, () => _station_9.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }

        /// <summary>
        /// Sends "dis" to station 9 via Marshal, or directly without logging when marshal is false.
        /// </summary>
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
        /// Sends "active" to station 8 through MarshalAsync.
        /// </summary>
        public void station_8_active()
        {
            Log.Info("Sending event station_8 active");
            ContextMarshaller.MarshalAsync(this.Game, () => _station_8.StateMachine.SendEvent(new ParamEvent<string>("active")));
        }

        /// <summary>
        /// Sends "active" to station 8 via Marshal, or directly when marshal is false.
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
        /// Sends "active_static" to station 8 through MarshalAsync.
        /// </summary>
        public void station_8_active_static()
        {
            Log.Info("Sending event station_8 active_static");
            ContextMarshaller.MarshalAsync(this.Game, () => _station_8.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
        }

        /// <summary>
        /// Sends "active_static" to station 8 via Marshal, or directly when marshal is false.
        /// </summary>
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
        /// Sends "dis" to station 8 through MarshalAsync.
        /// </summary>
        public void station_8_dis()
        {
            Log.Info("Sending event station_8 dis");
            ContextMarshaller.MarshalAsync(this.Game, () => _station_8.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }

        /// <summary>
        /// Sends "dis" to station 8 via Marshal, or directly and unlogged when marshal is false.
        /// </summary>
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
        /// Sends "active" to station 7 through MarshalAsync.
        /// </summary>
        public void station_7_active()
        {
            Log.Info("Sending event station_7 active");
            ContextMarshaller.MarshalAsync(this.Game, () => _station_7.StateMachine.SendEvent(new ParamEvent<string>("active")));
        }

        /// <summary>
        /// Sends "active" to station 7 via Marshal, or directly when marshal is false.
        /// </summary>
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
        /// Sends "active_static" to station 7 through MarshalAsync.
        /// </summary>
        public void station_7_active_static()
        {
            Log.Info("Sending event station_7 active_static");
            ContextMarshaller.MarshalAsync(this.Game, () => _station_7.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
        }

        /// <summary>
        /// Sends "active_static" to station 7 via Marshal, or directly when marshal is false.
        /// </summary>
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
        /// Sends "dis" to station 7 through MarshalAsync.
        /// </summary>
        public void station_7_dis()
        {
            Log.Info("Sending event station_7 dis");
            ContextMarshaller.MarshalAsync(this.Game, () => _station_7.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }

        /// <summary>
        /// Sends "dis" to station 7 via Marshal, or directly without logging when marshal is false.
        /// </summary>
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
        /// Sends "active" to station 6 through MarshalAsync.
        /// </summary>
        public void station_6_active()
        {
            Log.Info("Sending event station_6 active");
            ContextMarshaller.MarshalAsync(this.Game, () => _station_6.StateMachine.SendEvent(new ParamEvent<string>("active")));
        }

        /// <summary>
        /// Sends "active" to station 6 via Marshal, or directly when marshal is false.
        /// </summary>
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
        /// Sends "active_static" to station 6 through MarshalAsync.
        /// </summary>
        public void station_6_active_static()
        {
            Log.Info("Sending event station_6 active_static");
            ContextMarshaller.MarshalAsync(this.Game, () => _station_6.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
        }

        /// <summary>
        /// Sends "active_static" to station 6 via Marshal, or directly when marshal is false.
        /// </summary>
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
        /// Sends "dis" to station 6 through MarshalAsync.
        /// </summary>
        public void station_6_dis()
        {
            Log.Info("Sending event station_6 dis");
            ContextMarshaller.MarshalAsync(this.Game, () => _station_6.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }

        /// <summary>
        /// Sends "dis" to station 6 via Marshal, or directly and unlogged when marshal is false.
        /// </summary>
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
        /// Sends "active" to station 5 through MarshalAsync.
        /// </summary>
        public void station_5_active()
        {
            Log.Info("Sending event station_5 active");
            ContextMarshaller.MarshalAsync(this.Game, () => _station_5.StateMachine.SendEvent(new ParamEvent<string>("active")));
        }

        /// <summary>
        /// Sends "active" to station 5 via Marshal, or directly when marshal is false.
        /// </summary>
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
        /// Sends "active_static" to station 5 through MarshalAsync.
        /// </summary>
        public void station_5_active_static()
        {
            Log.Info("Sending event station_5 active_static");
            ContextMarshaller.MarshalAsync(this.Game, () => _station_5.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
        }

        /// <summary>
        /// Sends "active_static" to station 5 via Marshal, or directly when marshal is false.
        /// </summary>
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
        /// Sends "dis" to station 5 through MarshalAsync.
        /// </summary>
        public void station_5_dis()
        {
            Log.Info("Sending event station_5 dis");
            ContextMarshaller.MarshalAsync(this.Game, () => _station_5.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }

        /// <summary>
        /// Sends "dis" to station 5 via Marshal, or directly without logging when marshal is false.
        /// </summary>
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
        /// Sends "active" to station 4 through MarshalAsync.
        /// </summary>
        public void station_4_active()
        {
            Log.Info("Sending event station_4 active");
            ContextMarshaller.MarshalAsync(this.Game, () => _station_4.StateMachine.SendEvent(new ParamEvent<string>("active")));
        }

        /// <summary>
        /// Sends "active" to station 4 via Marshal, or directly when marshal is false.
        /// </summary>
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
        /// Sends "active_static" to station 4 through MarshalAsync.
        /// </summary>
        public void station_4_active_static()
        {
            Log.Info("Sending event station_4 active_static");
            ContextMarshaller.MarshalAsync(this.Game, () => _station_4.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
        }

        /// <summary>
        /// Sends "active_static" to station 4 via Marshal, or directly when marshal is false.
        /// </summary>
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
        /// Sends "dis" to station 4 through MarshalAsync.
        /// </summary>
        public void station_4_dis()
        {
            Log.Info("Sending event station_4 dis");
            ContextMarshaller.MarshalAsync(this.Game, () => _station_4.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }

        /// <summary>
        /// Sends "dis" to station 4 via Marshal, or directly and unlogged when marshal is false.
        /// </summary>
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
        /// Sends "active" to station 3 through MarshalAsync.
        /// </summary>
        public void station_3_active()
        {
            Log.Info("Sending event station_3 active");
            ContextMarshaller.MarshalAsync(this.Game, () => _station_3.StateMachine.SendEvent(new ParamEvent<string>("active")));
        }

        /// <summary>
        /// Sends "active" to station 3 via Marshal, or directly when marshal is false.
        /// </summary>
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
        /// Sends "active_static" to station 3 through MarshalAsync.
        /// </summary>
        public void station_3_active_static()
        {
            Log.Info("Sending event station_3 active_static");
            ContextMarshaller.MarshalAsync(this.Game, () => _station_3.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
        }

        /// <summary>
        /// Sends "active_static" to station 3 via Marshal, or directly when marshal is false.
        /// </summary>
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
        /// Sends "dis" to station 3 through MarshalAsync.
        /// </summary>
        public void station_3_dis()
        {
            Log.Info("Sending event station_3 dis");
            ContextMarshaller.MarshalAsync(this.Game, () => _station_3.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }

        /// <summary>
        /// Sends "dis" to station 3 via Marshal, or directly without logging when marshal is false.
        /// </summary>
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
        /// Sends "active" to station 2 through MarshalAsync.
        /// </summary>
        public void station_2_active()
        {
            Log.Info("Sending event station_2 active");
            ContextMarshaller.MarshalAsync(this.Game, () => _station_2.StateMachine.SendEvent(new ParamEvent<string>("active")));
        }

        /// <summary>
        /// Sends "active" to station 2 via Marshal, or directly when marshal is false.
        /// </summary>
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
        /// Sends "active_static" to station 2 through MarshalAsync.
        /// </summary>
        public void station_2_active_static()
        {
            Log.Info("Sending event station_2 active_static");
            ContextMarshaller.MarshalAsync(this.Game, () => _station_2.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
        }

        /// <summary>
        /// Sends "active_static" to station 2 via Marshal, or directly when marshal is false.
        /// </summary>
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
        /// Sends "dis" to station 2 through MarshalAsync.
        /// </summary>
        public void station_2_dis()
        {
            Log.Info("Sending event station_2 dis");
            ContextMarshaller.MarshalAsync(this.Game, () => _station_2.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }

        /// <summary>
        /// Sends "dis" to station 2 via Marshal, or directly and unlogged when marshal is false.
        /// </summary>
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
        /// Sends "active" to station 1 through MarshalAsync. Station 1's winText node is not
        /// touched by any event method here.
        /// </summary>
        public void station_1_active()
        {
            Log.Info("Sending event station_1 active");
            ContextMarshaller.MarshalAsync(this.Game, () => _station_1.StateMachine.SendEvent(new ParamEvent<string>("active")));
        }

        /// <summary>
        /// Sends "active" to station 1 via Marshal, or directly when marshal is false.
        /// </summary>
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
        /// Sends "active_static" to station 1 through MarshalAsync.
        /// </summary>
        public void station_1_active_static()
        {
            Log.Info("Sending event station_1 active_static");
            ContextMarshaller.MarshalAsync(this.Game, () => _station_1.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
        }

        /// <summary>
        /// Sends "active_static" to station 1 via Marshal, or directly when marshal is false.
        /// </summary>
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
        /// Sends "dis" to station 1 through MarshalAsync.
        /// </summary>
        public void station_1_dis()
        {
            Log.Info("Sending event station_1 dis");
            ContextMarshaller.MarshalAsync(this.Game, () => _station_1.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }

        /// <summary>
        /// Sends "dis" to station 1 via Marshal, or directly without logging when marshal is false.
        /// </summary>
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
        /// Sends "active" to station 0, the last station, through MarshalAsync.
        /// </summary>
        public void station_0_active()
        {
            Log.Info("Sending event station_0 active");
            ContextMarshaller.MarshalAsync(this.Game, () => _station_0.StateMachine.SendEvent(new ParamEvent<string>("active")));
        }

        /// <summary>
        /// Sends "active" to station 0 via Marshal, or directly when marshal is false.
        /// </summary>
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
        /// Sends "active_static" to station 0 through MarshalAsync.
        /// </summary>
        public void station_0_active_static()
        {
            Log.Info("Sending event station_0 active_static");
            ContextMarshaller.MarshalAsync(this.Game, () => _station_0.StateMachine.SendEvent(new ParamEvent<string>("active_static")));
        }

        /// <summary>
        /// Sends "active_static" to station 0 via Marshal, or directly when marshal is false.
        /// </summary>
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
        /// Sends "dis" to station 0 through MarshalAsync; it is the last event method declared in
        /// the class.
        /// </summary>
        public void station_0_dis()
        {
            Log.Info("Sending event station_0 dis");
            ContextMarshaller.MarshalAsync(this.Game, () => _station_0.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }

        /// <summary>
        /// Sends "dis" to station 0 via Marshal by default, or directly on the caller's thread when
        /// marshal is false.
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
                // Like every unmarshalled branch here, this writes no log entry before sending the
                // event.
                _station_0.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }
    }
}
