/*
 * Exposes a fixed set of named scene nodes from a map view, wrapping an already loaded scene root
 * as this node's only child added here. Each protected field is published through a read-only
 * property of the same name, so callers reach elements such as chip holders, coins, progress bars
 * and station labels without walking the tree themselves. The constructor copies the root's
 * bounds, attaches the root, then hands it to InitializeComponent, in that order. The initialize
 * and deinitialize overrides only trace and defer to the base node.
 */
namespace Solrivex.FeaturePlugins.CashInVegas.BaseViews {
    using Pulse.Scene;
	using MetroLog;

    public partial class CIVMapmap_2ViewBase : Pulse.Scene.Node {
        /// <summary>
        /// Holds the node that SceneRoot returns; the constructor body itself does not assign it or
        /// any other field below, so each one reads as null until something sets it.
        /// </summary>
        protected Pulse.Scene.Node _root;
        /// <summary>
        /// Container node listed ahead of the sixteen chip holders, which run from 16 down to 1
        /// with no holder numbered 0.
        /// </summary>
        protected Pulse.Scene.Node _challengePositionStates;
        protected Pulse.Scene.Node _chipHolder_16;
        protected Pulse.Scene.Node _chipHolder_15;
        protected Pulse.Scene.Node _chipHolder_14;
        protected Pulse.Scene.Node _chipHolder_13;
        protected Pulse.Scene.Node _chipHolder_12;
        protected Pulse.Scene.Node _chipHolder_11;
        protected Pulse.Scene.Node _chipHolder_10;
        protected Pulse.Scene.Node _chipHolder_9;
        protected Pulse.Scene.Node _chipHolder_8;
        protected Pulse.Scene.Node _chipHolder_7;
        protected Pulse.Scene.Node _chipHolder_6;
        protected Pulse.Scene.Node _chipHolder_5;
        protected Pulse.Scene.Node _chipHolder_4;
        protected Pulse.Scene.Node _chipHolder_3;
        protected Pulse.Scene.Node _chipHolder_2;
        /// <summary>
        /// Lowest chip holder; counting 16 down to 1 gives sixteen holders in all, one fewer than
        /// the seventeen progress bars below.
        /// </summary>
        protected Pulse.Scene.Node _chipHolder_1;
        /// <summary>
        /// Typed as a ButtonNode rather than a plain Node, which sets it apart from the other state
        /// containers and matches the click event declared further down.
        /// </summary>
        protected Pulse.Scene.ButtonNode _challengeChipAnimStates;
        protected Pulse.Scene.Node _challengeTimerStates;
        /// <summary>
        /// Text node for the challenge timer; as a BitmapTextNode it renders characters from a
        /// bitmap font, not a system font.
        /// </summary>
        protected Pulse.Scene.BitmapTextNode _chipChallengeTimer;
        protected Pulse.Scene.Node _indicatorChallenge;
        /// <summary>
        /// Text paired with IndicatorChallenge, following the same node-plus-value naming used by
        /// the four stations.
        /// </summary>
        protected Pulse.Scene.BitmapTextNode _indicatorChallengevalue;
        /// <summary>
        /// The only ColorCorrectionNode field, so any colour tint applied to the chip goes through
        /// this one node.
        /// </summary>
        protected Pulse.Scene.ColorCorrectionNode _chip_type;
        /// <summary>
        /// Stations run 0 to 3, four in all, and each Station_n node is paired with a
        /// Station_nvalue text node on the next line.
        /// </summary>
        protected Pulse.Scene.Node _station_0;
        protected Pulse.Scene.BitmapTextNode _station_0value;
        protected Pulse.Scene.Node _station_1;
        protected Pulse.Scene.BitmapTextNode _station_1value;
        protected Pulse.Scene.Node _station_2;
        protected Pulse.Scene.BitmapTextNode _station_2value;
        protected Pulse.Scene.Node _station_3;
        protected Pulse.Scene.BitmapTextNode _station_3value;
        /// <summary>
        /// Coins run from 12 down to 0, thirteen nodes in all, with no text node paired to any of
        /// them.
        /// </summary>
        protected Pulse.Scene.Node _coin_12;
        protected Pulse.Scene.Node _coin_11;
        protected Pulse.Scene.Node _coin_10;
        protected Pulse.Scene.Node _coin_9;
        protected Pulse.Scene.Node _coin_8;
        protected Pulse.Scene.Node _coin_7;
        protected Pulse.Scene.Node _coin_6;
        protected Pulse.Scene.Node _coin_5;
        protected Pulse.Scene.Node _coin_4;
        protected Pulse.Scene.Node _coin_3;
        protected Pulse.Scene.Node _coin_2;
        protected Pulse.Scene.Node _coin_1;
        protected Pulse.Scene.Node _coin_0;
        /// <summary>
        /// Progress bars run from 16 down to 0, seventeen in all, each followed by a plain Node
        /// whose name adds progressAnticipation to the bar's name.
        /// </summary>
        protected Pulse.Scene.ProgressBarNode _progress_16;
        /// <summary>
        /// The anticipation node is a plain Node, not a ProgressBarNode, so it carries no progress
        /// value of its own.
        /// </summary>
        protected Pulse.Scene.Node _progress_16progressAnticipation;
        protected Pulse.Scene.ProgressBarNode _progress_15;
        protected Pulse.Scene.Node _progress_15progressAnticipation;
        protected Pulse.Scene.ProgressBarNode _progress_14;
        protected Pulse.Scene.Node _progress_14progressAnticipation;
        protected Pulse.Scene.ProgressBarNode _progress_13;
        protected Pulse.Scene.Node _progress_13progressAnticipation;
        protected Pulse.Scene.ProgressBarNode _progress_12;
        protected Pulse.Scene.Node _progress_12progressAnticipation;
        protected Pulse.Scene.ProgressBarNode _progress_11;
        protected Pulse.Scene.Node _progress_11progressAnticipation;
        protected Pulse.Scene.ProgressBarNode _progress_10;
        protected Pulse.Scene.Node _progress_10progressAnticipation;
        protected Pulse.Scene.ProgressBarNode _progress_9;
        protected Pulse.Scene.Node _progress_9progressAnticipation;
        protected Pulse.Scene.ProgressBarNode _progress_8;
        protected Pulse.Scene.Node _progress_8progressAnticipation;
        protected Pulse.Scene.ProgressBarNode _progress_7;
        protected Pulse.Scene.Node _progress_7progressAnticipation;
        protected Pulse.Scene.ProgressBarNode _progress_6;
        protected Pulse.Scene.Node _progress_6progressAnticipation;
        protected Pulse.Scene.ProgressBarNode _progress_5;
        protected Pulse.Scene.Node _progress_5progressAnticipation;
        protected Pulse.Scene.ProgressBarNode _progress_4;
        protected Pulse.Scene.Node _progress_4progressAnticipation;
        protected Pulse.Scene.ProgressBarNode _progress_3;
        protected Pulse.Scene.Node _progress_3progressAnticipation;
        protected Pulse.Scene.ProgressBarNode _progress_2;
        protected Pulse.Scene.Node _progress_2progressAnticipation;
        protected Pulse.Scene.ProgressBarNode _progress_1;
        protected Pulse.Scene.Node _progress_1progressAnticipation;
        protected Pulse.Scene.ProgressBarNode _progress_0;
        protected Pulse.Scene.Node _progress_0progressAnticipation;
        /// <summary>
        /// Every property from here on is expression-bodied and reads its field on each call
        /// without caching, so a later reassignment of a field by a derived class is what callers
        /// see next.
        /// </summary>
        public Pulse.Scene.Node SceneRoot => _root;
        public Pulse.Scene.Node ChallengePositionStates => _challengePositionStates;
        public Pulse.Scene.Node ChipHolder_16 => _chipHolder_16;
        public Pulse.Scene.Node ChipHolder_15 => _chipHolder_15;
        public Pulse.Scene.Node ChipHolder_14 => _chipHolder_14;
        public Pulse.Scene.Node ChipHolder_13 => _chipHolder_13;
        public Pulse.Scene.Node ChipHolder_12 => _chipHolder_12;
        public Pulse.Scene.Node ChipHolder_11 => _chipHolder_11;
        public Pulse.Scene.Node ChipHolder_10 => _chipHolder_10;
        public Pulse.Scene.Node ChipHolder_9 => _chipHolder_9;
        public Pulse.Scene.Node ChipHolder_8 => _chipHolder_8;
        public Pulse.Scene.Node ChipHolder_7 => _chipHolder_7;
        public Pulse.Scene.Node ChipHolder_6 => _chipHolder_6;
        public Pulse.Scene.Node ChipHolder_5 => _chipHolder_5;
        public Pulse.Scene.Node ChipHolder_4 => _chipHolder_4;
        public Pulse.Scene.Node ChipHolder_3 => _chipHolder_3;
        public Pulse.Scene.Node ChipHolder_2 => _chipHolder_2;
        public Pulse.Scene.Node ChipHolder_1 => _chipHolder_1;
        /// <summary>
        /// Returns the ButtonNode itself, so callers can change its state directly as well as
        /// subscribing to challengeChipAnimStatesClicked.
        /// </summary>
        public Pulse.Scene.ButtonNode ChallengeChipAnimStates => _challengeChipAnimStates;
        public Pulse.Scene.Node ChallengeTimerStates => _challengeTimerStates;
        public Pulse.Scene.BitmapTextNode ChipChallengeTimer => _chipChallengeTimer;
        public Pulse.Scene.Node IndicatorChallenge => _indicatorChallenge;
        public Pulse.Scene.BitmapTextNode IndicatorChallengevalue => _indicatorChallengevalue;
        public Pulse.Scene.ColorCorrectionNode Chip_type => _chip_type;
        public Pulse.Scene.Node Station_0 => _station_0;
        public Pulse.Scene.BitmapTextNode Station_0value => _station_0value;
        public Pulse.Scene.Node Station_1 => _station_1;
        public Pulse.Scene.BitmapTextNode Station_1value => _station_1value;
        public Pulse.Scene.Node Station_2 => _station_2;
        public Pulse.Scene.BitmapTextNode Station_2value => _station_2value;
        public Pulse.Scene.Node Station_3 => _station_3;
        public Pulse.Scene.BitmapTextNode Station_3value => _station_3value;
        public Pulse.Scene.Node Coin_12 => _coin_12;
        public Pulse.Scene.Node Coin_11 => _coin_11;
        public Pulse.Scene.Node Coin_10 => _coin_10;
        public Pulse.Scene.Node Coin_9 => _coin_9;
        public Pulse.Scene.Node Coin_8 => _coin_8;
        public Pulse.Scene.Node Coin_7 => _coin_7;
        public Pulse.Scene.Node Coin_6 => _coin_6;
        public Pulse.Scene.Node Coin_5 => _coin_5;
        public Pulse.Scene.Node Coin_4 => _coin_4;
        public Pulse.Scene.Node Coin_3 => _coin_3;
        public Pulse.Scene.Node Coin_2 => _coin_2;
        public Pulse.Scene.Node Coin_1 => _coin_1;
        public Pulse.Scene.Node Coin_0 => _coin_0;
        public Pulse.Scene.ProgressBarNode Progress_16 => _progress_16;
        public Pulse.Scene.Node Progress_16progressAnticipation => _progress_16progressAnticipation;
        public Pulse.Scene.ProgressBarNode Progress_15 => _progress_15;
        public Pulse.Scene.Node Progress_15progressAnticipation => _progress_15progressAnticipation;
        public Pulse.Scene.ProgressBarNode Progress_14 => _progress_14;
        public Pulse.Scene.Node Progress_14progressAnticipation => _progress_14progressAnticipation;
        public Pulse.Scene.ProgressBarNode Progress_13 => _progress_13;
        public Pulse.Scene.Node Progress_13progressAnticipation => _progress_13progressAnticipation;
        public Pulse.Scene.ProgressBarNode Progress_12 => _progress_12;
        public Pulse.Scene.Node Progress_12progressAnticipation => _progress_12progressAnticipation;
        public Pulse.Scene.ProgressBarNode Progress_11 => _progress_11;
        public Pulse.Scene.Node Progress_11progressAnticipation => _progress_11progressAnticipation;
        public Pulse.Scene.ProgressBarNode Progress_10 => _progress_10;
        public Pulse.Scene.Node Progress_10progressAnticipation => _progress_10progressAnticipation;
        public Pulse.Scene.ProgressBarNode Progress_9 => _progress_9;
        public Pulse.Scene.Node Progress_9progressAnticipation => _progress_9progressAnticipation;
        public Pulse.Scene.ProgressBarNode Progress_8 => _progress_8;
        public Pulse.Scene.Node Progress_8progressAnticipation => _progress_8progressAnticipation;
        public Pulse.Scene.ProgressBarNode Progress_7 => _progress_7;
        public Pulse.Scene.Node Progress_7progressAnticipation => _progress_7progressAnticipation;
        public Pulse.Scene.ProgressBarNode Progress_6 => _progress_6;
        public Pulse.Scene.Node Progress_6progressAnticipation => _progress_6progressAnticipation;
        public Pulse.Scene.ProgressBarNode Progress_5 => _progress_5;
        public Pulse.Scene.Node Progress_5progressAnticipation => _progress_5progressAnticipation;
        public Pulse.Scene.ProgressBarNode Progress_4 => _progress_4;
        public Pulse.Scene.Node Progress_4progressAnticipation => _progress_4progressAnticipation;
        public Pulse.Scene.ProgressBarNode Progress_3 => _progress_3;
        public Pulse.Scene.Node Progress_3progressAnticipation => _progress_3progressAnticipation;
        public Pulse.Scene.ProgressBarNode Progress_2 => _progress_2;
        public Pulse.Scene.Node Progress_2progressAnticipation => _progress_2progressAnticipation;
        public Pulse.Scene.ProgressBarNode Progress_1 => _progress_1;
        public Pulse.Scene.Node Progress_1progressAnticipation => _progress_1progressAnticipation;
        public Pulse.Scene.ProgressBarNode Progress_0 => _progress_0;
        public Pulse.Scene.Node Progress_0progressAnticipation => _progress_0progressAnticipation;
        /// <summary>
        /// Field-like event of type Action, so handlers get no sender or arguments; C# lets only
        /// this declaring class invoke it, so derived classes can subscribe but cannot raise it.
        /// </summary>
        public event System.Action challengeChipAnimStatesClicked;
        /// <summary>
        /// Builds the view around an already loaded scene root.
        /// </summary>
        public CIVMapmap_2ViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager) {
			// Trace is written before any other work, so it appears even when a later step in the
			// constructor throws; a null root has already failed while evaluating root.Game for
			// the base call.
			Log.Trace("Constructor");
            // Bounds are copied from the root before it is attached, so this wrapper reports the
            // same rectangle as the scene it contains; for example, a root measuring 1920 by 1080
            // gives this node 1920 by 1080.
            this.BoundingRect = root.BoundingRect;
            // Attaching first means the root is already a child of this node by the time
            // InitializeComponent receives it.
            this.AddChild(root);
            // Receives the same root that was just attached, not this node, so anything it looks
            // up starts from the loaded scene.
            InitializeComponent(root);
        }
        /// <summary>
        /// Override of the node lifecycle hook; it adds only a trace line, so behaviour matches the
        /// base node.
        /// </summary>
        protected override void OnInitialize() {
			Log.Trace("OnInitialize");
            // Base call follows the trace, so the log line always precedes whatever the base
            // initialisation does; a derived override should also call base to keep this chain
            // intact.
            base.OnInitialize();
        }
        /// <summary>
        /// Counterpart of OnInitialize with the same trace-then-base pattern.
        /// </summary>
        protected override void OnDeinitialize() {
			Log.Trace("OnDeinitialize");
            // Kept last so the base deinitialisation runs after the trace, mirroring the order in
            // OnInitialize.
            base.OnDeinitialize();
        }
	}
}
