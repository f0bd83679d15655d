/*
 * Wraps a loaded scene subtree in a Node and exposes named pieces of it through read-only
 * properties: sixteen chip holders, thirteen coins, seventeen progress bars each paired with an
 * anticipation node, four stations with text values, and challenge timer, indicator and chip-type
 * nodes. The constructor takes the subtree's root, copies its bounding rect, attaches it as a
 * child, and then calls InitializeComponent with that same root. Each property only returns its
 * protected field, so it yields null until that field is set. The initialize and deinitialize
 * overrides write a trace line and then defer to the base Node.
 */
using System;
using Pulse;
using Pulse.Scene;
using MetroLog;
using Autofac;
using Solrivex.Common;
using Pulse.Input;

namespace Solrivex.FeaturePlugins.CashInVegas.BaseViews {
    public partial class CIVMapmap_0ViewBase : Node {
        /// <summary>
        /// Holds whatever is assigned to it; the constructor adds its root argument as a child but
        /// does not itself store it in this field.
        /// </summary>
        protected Node _root;
        protected Node _challengePositionStates;
        /// <summary>
        /// Chip holders are numbered 1 to 16 with no 0 slot, while the coins and progress bars
        /// below start at 0. Code that maps an index across these groups has to allow for that
        /// offset of one.
        /// </summary>
        protected Node _chipHolder_16;
        protected Node _chipHolder_15;
        protected Node _chipHolder_14;
        protected Node _chipHolder_13;
        protected Node _chipHolder_12;
        protected Node _chipHolder_11;
        protected Node _chipHolder_10;
        protected Node _chipHolder_9;
        protected Node _chipHolder_8;
        protected Node _chipHolder_7;
        protected Node _chipHolder_6;
        protected Node _chipHolder_5;
        protected Node _chipHolder_4;
        protected Node _chipHolder_3;
        protected Node _chipHolder_2;
        protected Node _chipHolder_1;
        /// <summary>
        /// The only ButtonNode field in the class, which sets it apart from the other challenge
        /// state nodes, all of which are plain Node.
        /// </summary>
        protected ButtonNode _challengeChipAnimStates;
        protected Node _challengeTimerStates;
        protected BitmapTextNode _chipChallengeTimer;
        protected Node _indicatorChallenge;
        protected BitmapTextNode _indicatorChallengevalue;
        /// <summary>
        /// The only ColorCorrectionNode field in the class.
        /// </summary>
        protected ColorCorrectionNode _chip_type;
        /// <summary>
        /// Each of the four stations, numbered 0 to 3, is a container Node paired with a
        /// BitmapTextNode declared right after it for its displayed value.
        /// </summary>
        protected Node _station_0;
        protected BitmapTextNode _station_0value;
        protected Node _station_1;
        protected BitmapTextNode _station_1value;
        protected Node _station_2;
        protected BitmapTextNode _station_2value;
        protected Node _station_3;
        protected BitmapTextNode _station_3value;
        /// <summary>
        /// Coins 0 to 12 are declared out of numeric order (10, 12, 11, then 9 down to 0). The
        /// order has no effect on behavior because each coin is reached by its own name.
        /// </summary>
        protected Node _coin_10;
        protected Node _coin_12;
        protected Node _coin_11;
        protected Node _coin_9;
        protected Node _coin_8;
        protected Node _coin_7;
        protected Node _coin_6;
        protected Node _coin_5;
        protected Node _coin_4;
        protected Node _coin_3;
        protected Node _coin_2;
        protected Node _coin_1;
        protected Node _coin_0;
        /// <summary>
        /// Each progress bar from 16 down to 0 has a companion anticipation Node declared right
        /// after it. The two are separate fields, so assigning one leaves the other unchanged.
        /// </summary>
        protected ProgressBarNode _progress_16;
        protected Node _progress_16progressAnticipation;
        protected ProgressBarNode _progress_15;
        protected Node _progress_15progressAnticipation;
        protected ProgressBarNode _progress_14;
        protected Node _progress_14progressAnticipation;
        protected ProgressBarNode _progress_13;
        protected Node _progress_13progressAnticipation;
        protected ProgressBarNode _progress_12;
        protected Node _progress_12progressAnticipation;
        protected ProgressBarNode _progress_11;
        protected Node _progress_11progressAnticipation;
        protected ProgressBarNode _progress_10;
        protected Node _progress_10progressAnticipation;
        protected ProgressBarNode _progress_9;
        protected Node _progress_9progressAnticipation;
        protected ProgressBarNode _progress_8;
        protected Node _progress_8progressAnticipation;
        protected ProgressBarNode _progress_7;
        protected Node _progress_7progressAnticipation;
        protected ProgressBarNode _progress_6;
        protected Node _progress_6progressAnticipation;
        protected ProgressBarNode _progress_5;
        protected Node _progress_5progressAnticipation;
        protected ProgressBarNode _progress_4;
        protected Node _progress_4progressAnticipation;
        protected ProgressBarNode _progress_3;
        protected Node _progress_3progressAnticipation;
        protected ProgressBarNode _progress_2;
        protected Node _progress_2progressAnticipation;
        protected ProgressBarNode _progress_1;
        protected Node _progress_1progressAnticipation;
        protected ProgressBarNode _progress_0;
        protected Node _progress_0progressAnticipation;

        /// <summary>
        /// Every property is get-only and reads its field at call time. Callers therefore see any
        /// later reassignment of the field but cannot replace nodes themselves, while subclasses
        /// can because the fields are protected.
        /// </summary>
        public Node SceneRoot { get => _root; }
		public Node ChallengePositionStates { get => _challengePositionStates; }
		public Node ChipHolder_16 { get => _chipHolder_16; }
		public Node ChipHolder_15 { get => _chipHolder_15; }
		public Node ChipHolder_14 { get => _chipHolder_14; }
		public Node ChipHolder_13 { get => _chipHolder_13; }
		public Node ChipHolder_12 { get => _chipHolder_12; }
		public Node ChipHolder_11 { get => _chipHolder_11; }
		public Node ChipHolder_10 { get => _chipHolder_10; }
		public Node ChipHolder_9 { get => _chipHolder_9; }
		public Node ChipHolder_8 { get => _chipHolder_8; }
		public Node ChipHolder_7 { get => _chipHolder_7; }
		public Node ChipHolder_6 { get => _chipHolder_6; }
		public Node ChipHolder_5 { get => _chipHolder_5; }
		public Node ChipHolder_4 { get => _chipHolder_4; }
		public Node ChipHolder_3 { get => _chipHolder_3; }
		public Node ChipHolder_2 { get => _chipHolder_2; }
		public Node ChipHolder_1 { get => _chipHolder_1; }
		public ButtonNode ChallengeChipAnimStates { get => _challengeChipAnimStates; }
		public Node ChallengeTimerStates { get => _challengeTimerStates; }
		public BitmapTextNode ChipChallengeTimer { get => _chipChallengeTimer; }
		public Node IndicatorChallenge { get => _indicatorChallenge; }
		public BitmapTextNode IndicatorChallengevalue { get => _indicatorChallengevalue; }
		public ColorCorrectionNode Chip_type { get => _chip_type; }
		public Node Station_0 { get => _station_0; }
		public BitmapTextNode Station_0value { get => _station_0value; }
		public Node Station_1 { get => _station_1; }
		public BitmapTextNode Station_1value { get => _station_1value; }
		public Node Station_2 { get => _station_2; }
		public BitmapTextNode Station_2value { get => _station_2value; }
		public Node Station_3 { get => _station_3; }
		public BitmapTextNode Station_3value { get => _station_3value; }
		public Node Coin_10 { get => _coin_10; }
		public Node Coin_12 { get => _coin_12; }
		public Node Coin_11 { get => _coin_11; }
		public Node Coin_9 { get => _coin_9; }
		public Node Coin_8 { get => _coin_8; }
		public Node Coin_7 { get => _coin_7; }
		public Node Coin_6 { get => _coin_6; }
		public Node Coin_5 { get => _coin_5; }
		public Node Coin_4 { get => _coin_4; }
		public Node Coin_3 { get => _coin_3; }
		public Node Coin_2 { get => _coin_2; }
		public Node Coin_1 { get => _coin_1; }
		public Node Coin_0 { get => _coin_0; }
		public ProgressBarNode Progress_16 { get => _progress_16; }
		public Node Progress_16progressAnticipation { get => _progress_16progressAnticipation; }
		public ProgressBarNode Progress_15 { get => _progress_15; }
		public Node Progress_15progressAnticipation { get => _progress_15progressAnticipation; }
		public ProgressBarNode Progress_14 { get => _progress_14; }
		public Node Progress_14progressAnticipation { get => _progress_14progressAnticipation; }
		public ProgressBarNode Progress_13 { get => _progress_13; }
		public Node Progress_13progressAnticipation { get => _progress_13progressAnticipation; }
		public ProgressBarNode Progress_12 { get => _progress_12; }
		public Node Progress_12progressAnticipation { get => _progress_12progressAnticipation; }
		public ProgressBarNode Progress_11 { get => _progress_11; }
		public Node Progress_11progressAnticipation { get => _progress_11progressAnticipation; }
		public ProgressBarNode Progress_10 { get => _progress_10; }
		public Node Progress_10progressAnticipation { get => _progress_10progressAnticipation; }
		public ProgressBarNode Progress_9 { get => _progress_9; }
		public Node Progress_9progressAnticipation { get => _progress_9progressAnticipation; }
		public ProgressBarNode Progress_8 { get => _progress_8; }
		public Node Progress_8progressAnticipation { get => _progress_8progressAnticipation; }
		public ProgressBarNode Progress_7 { get => _progress_7; }
		public Node Progress_7progressAnticipation { get => _progress_7progressAnticipation; }
		public ProgressBarNode Progress_6 { get => _progress_6; }
		public Node Progress_6progressAnticipation { get => _progress_6progressAnticipation; }
		public ProgressBarNode Progress_5 { get => _progress_5; }
		public Node Progress_5progressAnticipation { get => _progress_5progressAnticipation; }
		public ProgressBarNode Progress_4 { get => _progress_4; }
		public Node Progress_4progressAnticipation { get => _progress_4progressAnticipation; }
		public ProgressBarNode Progress_3 { get => _progress_3; }
		public Node Progress_3progressAnticipation { get => _progress_3progressAnticipation; }
		public ProgressBarNode Progress_2 { get => _progress_2; }
		public Node Progress_2progressAnticipation { get => _progress_2progressAnticipation; }
		public ProgressBarNode Progress_1 { get => _progress_1; }
		public Node Progress_1progressAnticipation { get => _progress_1progressAnticipation; }
		public ProgressBarNode Progress_0 { get => _progress_0; }
		public Node Progress_0progressAnticipation { get => _progress_0progressAnticipation; }

        /// <summary>
        /// Handlers take no arguments, so a subscriber learns only that the event fired, not the
        /// button's state.
        /// </summary>
        public event Action challengeChipAnimStatesClicked;

        /// <summary>
        /// root must be non-null, because its Game and ContentManager are read in the base
        /// constructor call before the body runs. BoundingRect is copied from root so this wrapper
        /// covers the same area. Root is attached with AddChild before InitializeComponent runs, so
        /// that call receives a root already parented under this node.
        /// </summary>
        public CIVMapmap_0ViewBase(Node root) : base(root.Game, root.ContentManager) {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);

            InitializeComponent(root);
        }

        /// <summary>
        /// Logs before calling the base, so the trace line comes ahead of whatever the base
        /// initialization does. Subclasses that override this should still call base to keep both
        /// steps.
        /// </summary>
        protected override void OnInitialize() {
            Log.Trace("OnInitialize");

            base.OnInitialize();
        }

        /// <summary>
        /// Same pattern as OnInitialize: the trace is written first, then the base Node
        /// deinitializes.
        /// </summary>
        protected override void OnDeinitialize() {
            Log.Trace("OnDeinitialize");

            base.OnDeinitialize();
        }

    }
}
