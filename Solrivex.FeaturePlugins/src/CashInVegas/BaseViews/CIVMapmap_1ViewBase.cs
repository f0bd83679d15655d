/*
 * Wraps an already-built scene tree in a view node and gives callers typed, read-only access to
 * named parts of it: a root, challenge state nodes, sixteen chip holders, thirteen coins, four
 * stations with value labels, and seventeen progress bars each paired with an anticipation node.
 * The constructor takes the caller's root, uses its bounding rect as the view's own, attaches the
 * root as a child and then calls InitializeComponent with it. Every property just returns its
 * protected field, so it reads null until that field has been assigned. The initialize and
 * deinitialize overrides add trace logging around the base behaviour.
 */
using System;
using MetroLog;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.CashInVegas.BaseViews
{
    /// <summary>
    /// Base class for CIVMapmap_1View
    /// </summary>
    public partial class CIVMapmap_1ViewBase : Node
    {		
		/// <summary>
		/// Returned by SceneRoot. Because it is protected, derived classes can reassign it, and the
		/// getter will return the new value since nothing caches it.
		/// </summary>
		protected Pulse.Scene.Node _root;
		/// <summary>
		/// Backs ChallengePositionStates. Like every field here it has no initializer, so it starts
		/// as null.
		/// </summary>
		protected Pulse.Scene.Node _challengePositionStates;
		/// <summary>
		/// Chip holders run from 16 down to 1 in declaration order, and there is no chipHolder_0,
		/// unlike the coin and progress series, which start at 0. A loop indexing these by number
		/// must use 1 to 16.
		/// </summary>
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
		protected Pulse.Scene.Node _chipHolder_1;
		/// <summary>
		/// Typed as ButtonNode rather than plain Node, the only button among these fields. The
		/// challengeChipAnimStatesClicked event below shares its name.
		/// </summary>
		protected Pulse.Scene.ButtonNode _challengeChipAnimStates;
		protected Pulse.Scene.Node _challengeTimerStates;
		/// <summary>
		/// A BitmapTextNode, so timer text is set on this node, while ChallengeTimerStates above is
		/// a separate plain Node.
		/// </summary>
		protected Pulse.Scene.BitmapTextNode _chipChallengeTimer;
		protected Pulse.Scene.Node _indicatorChallenge;
		/// <summary>
		/// Text node paired with _indicatorChallenge, following the same name-plus-"value" pattern
		/// used for the stations.
		/// </summary>
		protected Pulse.Scene.BitmapTextNode _indicatorChallengevalue;
		/// <summary>
		/// The only ColorCorrectionNode field. Callers reach it through Chip_type.
		/// </summary>
		protected Pulse.Scene.ColorCorrectionNode _chip_type;
		/// <summary>
		/// Stations come in four pairs, 3 down to 0, each a plain Node followed by a BitmapTextNode
		/// with a "value" suffix. Code updating station N should touch both Station_N and
		/// Station_Nvalue.
		/// </summary>
		protected Pulse.Scene.Node _station_3;
		protected Pulse.Scene.BitmapTextNode _station_3value;
		protected Pulse.Scene.Node _station_2;
		protected Pulse.Scene.BitmapTextNode _station_2value;
		protected Pulse.Scene.Node _station_1;
		protected Pulse.Scene.BitmapTextNode _station_1value;
		protected Pulse.Scene.Node _station_0;
		protected Pulse.Scene.BitmapTextNode _station_0value;
		/// <summary>
		/// Thirteen coin nodes, numbered 12 down to 0, all typed as plain Node.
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
		/// Seventeen ProgressBarNode fields, numbered 16 down to 0, each immediately followed by a
		/// Node with the same prefix and a "progressAnticipation" suffix. Index 0 exists here but
		/// not among the chip holders, so progress N and chip holder N line up only for N from 1 to
		/// 16.
		/// </summary>
		protected Pulse.Scene.ProgressBarNode _progress_16;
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
        /// Every property in this class is get-only and returns its field directly, with no null
        /// check or lazy lookup. Reading one before its field is assigned yields null rather than
        /// throwing.
        /// </summary>
        public Pulse.Scene.Node SceneRoot {
		get { return _root; }
	}
	
	public Pulse.Scene.Node ChallengePositionStates {
		get { return _challengePositionStates; }
	}
	
	public Pulse.Scene.Node ChipHolder_16 {
		get { return _chipHolder_16; }
	}
	
	public Pulse.Scene.Node ChipHolder_15 {
		get { return _chipHolder_15; }
	}
	
	public Pulse.Scene.Node ChipHolder_14 {
		get { return _chipHolder_14; }
	}
	
	public Pulse.Scene.Node ChipHolder_13 {
		get { return _chipHolder_13; }
	}
	
	public Pulse.Scene.Node ChipHolder_12 {
		get { return _chipHolder_12; }
	}
	
	public Pulse.Scene.Node ChipHolder_11 {
		get { return _chipHolder_11; }
	}
	
	public Pulse.Scene.Node ChipHolder_10 {
		get { return _chipHolder_10; }
	}
	
	public Pulse.Scene.Node ChipHolder_9 {
		get { return _chipHolder_9; }
	}
	
	public Pulse.Scene.Node ChipHolder_8 {
		get { return _chipHolder_8; }
	}
	
	public Pulse.Scene.Node ChipHolder_7 {
		get { return _chipHolder_7; }
	}
	
	public Pulse.Scene.Node ChipHolder_6 {
		get { return _chipHolder_6; }
	}
	
	public Pulse.Scene.Node ChipHolder_5 {
		get { return _chipHolder_5; }
	}
	
	public Pulse.Scene.Node ChipHolder_4 {
		get { return _chipHolder_4; }
	}
	
	public Pulse.Scene.Node ChipHolder_3 {
		get { return _chipHolder_3; }
	}
	
	public Pulse.Scene.Node ChipHolder_2 {
		get { return _chipHolder_2; }
	}
	
	public Pulse.Scene.Node ChipHolder_1 {
		get { return _chipHolder_1; }
	}
	
	/// <summary>
	/// Exposes the ButtonNode itself, so callers can reach its own members as well as subscribe to
	/// challengeChipAnimStatesClicked.
	/// </summary>
	public Pulse.Scene.ButtonNode ChallengeChipAnimStates {
		get { return _challengeChipAnimStates; }
	}
	
	public Pulse.Scene.Node ChallengeTimerStates {
		get { return _challengeTimerStates; }
	}
	
	public Pulse.Scene.BitmapTextNode ChipChallengeTimer {
		get { return _chipChallengeTimer; }
	}
	
	public Pulse.Scene.Node IndicatorChallenge {
		get { return _indicatorChallenge; }
	}
	
	public Pulse.Scene.BitmapTextNode IndicatorChallengevalue {
		get { return _indicatorChallengevalue; }
	}
	
	public Pulse.Scene.ColorCorrectionNode Chip_type {
		get { return _chip_type; }
	}
	
	public Pulse.Scene.Node Station_3 {
		get { return _station_3; }
	}
	
	public Pulse.Scene.BitmapTextNode Station_3value {
		get { return _station_3value; }
	}
	
	public Pulse.Scene.Node Station_2 {
		get { return _station_2; }
	}
	
	public Pulse.Scene.BitmapTextNode Station_2value {
		get { return _station_2value; }
	}
	
	public Pulse.Scene.Node Station_1 {
		get { return _station_1; }
	}
	
	public Pulse.Scene.BitmapTextNode Station_1value {
		get { return _station_1value; }
	}
	
	public Pulse.Scene.Node Station_0 {
		get { return _station_0; }
	}
	
	public Pulse.Scene.BitmapTextNode Station_0value {
		get { return _station_0value; }
	}
	
	public Pulse.Scene.Node Coin_12 {
		get { return _coin_12; }
	}
	
	public Pulse.Scene.Node Coin_11 {
		get { return _coin_11; }
	}
	
	public Pulse.Scene.Node Coin_10 {
		get { return _coin_10; }
	}
	
	public Pulse.Scene.Node Coin_9 {
		get { return _coin_9; }
	}
	
	public Pulse.Scene.Node Coin_8 {
		get { return _coin_8; }
	}
	
	public Pulse.Scene.Node Coin_7 {
		get { return _coin_7; }
	}
	
	public Pulse.Scene.Node Coin_6 {
		get { return _coin_6; }
	}
	
	public Pulse.Scene.Node Coin_5 {
		get { return _coin_5; }
	}
	
	public Pulse.Scene.Node Coin_4 {
		get { return _coin_4; }
	}
	
	public Pulse.Scene.Node Coin_3 {
		get { return _coin_3; }
	}
	
	public Pulse.Scene.Node Coin_2 {
		get { return _coin_2; }
	}
	
	public Pulse.Scene.Node Coin_1 {
		get { return _coin_1; }
	}
	
	public Pulse.Scene.Node Coin_0 {
		get { return _coin_0; }
	}
	
	public Pulse.Scene.ProgressBarNode Progress_16 {
		get { return _progress_16; }
	}
	
	public Pulse.Scene.Node Progress_16progressAnticipation {
		get { return _progress_16progressAnticipation; }
	}
	
	public Pulse.Scene.ProgressBarNode Progress_15 {
		get { return _progress_15; }
	}
	
	public Pulse.Scene.Node Progress_15progressAnticipation {
		get { return _progress_15progressAnticipation; }
	}
	
	public Pulse.Scene.ProgressBarNode Progress_14 {
		get { return _progress_14; }
	}
	
	public Pulse.Scene.Node Progress_14progressAnticipation {
		get { return _progress_14progressAnticipation; }
	}
	
	public Pulse.Scene.ProgressBarNode Progress_13 {
		get { return _progress_13; }
	}
	
	public Pulse.Scene.Node Progress_13progressAnticipation {
		get { return _progress_13progressAnticipation; }
	}
	
	public Pulse.Scene.ProgressBarNode Progress_12 {
		get { return _progress_12; }
	}
	
	public Pulse.Scene.Node Progress_12progressAnticipation {
		get { return _progress_12progressAnticipation; }
	}
	
	public Pulse.Scene.ProgressBarNode Progress_11 {
		get { return _progress_11; }
	}
	
	public Pulse.Scene.Node Progress_11progressAnticipation {
		get { return _progress_11progressAnticipation; }
	}
	
	public Pulse.Scene.ProgressBarNode Progress_10 {
		get { return _progress_10; }
	}
	
	public Pulse.Scene.Node Progress_10progressAnticipation {
		get { return _progress_10progressAnticipation; }
	}
	
	public Pulse.Scene.ProgressBarNode Progress_9 {
		get { return _progress_9; }
	}
	
	public Pulse.Scene.Node Progress_9progressAnticipation {
		get { return _progress_9progressAnticipation; }
	}
	
	public Pulse.Scene.ProgressBarNode Progress_8 {
		get { return _progress_8; }
	}
	
	public Pulse.Scene.Node Progress_8progressAnticipation {
		get { return _progress_8progressAnticipation; }
	}
	
	public Pulse.Scene.ProgressBarNode Progress_7 {
		get { return _progress_7; }
	}
	
	public Pulse.Scene.Node Progress_7progressAnticipation {
		get { return _progress_7progressAnticipation; }
	}
	
	public Pulse.Scene.ProgressBarNode Progress_6 {
		get { return _progress_6; }
	}
	
	public Pulse.Scene.Node Progress_6progressAnticipation {
		get { return _progress_6progressAnticipation; }
	}
	
	public Pulse.Scene.ProgressBarNode Progress_5 {
		get { return _progress_5; }
	}
	
	public Pulse.Scene.Node Progress_5progressAnticipation {
		get { return _progress_5progressAnticipation; }
	}
	
	public Pulse.Scene.ProgressBarNode Progress_4 {
		get { return _progress_4; }
	}
	
	public Pulse.Scene.Node Progress_4progressAnticipation {
		get { return _progress_4progressAnticipation; }
	}
	
	public Pulse.Scene.ProgressBarNode Progress_3 {
		get { return _progress_3; }
	}
	
	public Pulse.Scene.Node Progress_3progressAnticipation {
		get { return _progress_3progressAnticipation; }
	}
	
	public Pulse.Scene.ProgressBarNode Progress_2 {
		get { return _progress_2; }
	}
	
	public Pulse.Scene.Node Progress_2progressAnticipation {
		get { return _progress_2progressAnticipation; }
	}
	
	public Pulse.Scene.ProgressBarNode Progress_1 {
		get { return _progress_1; }
	}
	
	public Pulse.Scene.Node Progress_1progressAnticipation {
		get { return _progress_1progressAnticipation; }
	}
	
	public Pulse.Scene.ProgressBarNode Progress_0 {
		get { return _progress_0; }
	}
	
	public Pulse.Scene.Node Progress_0progressAnticipation {
		get { return _progress_0progressAnticipation; }
	}

        /// <summary>
        /// A field-like event: outside code can only add or remove handlers, and only code inside
        /// this class, including its other partial declarations, can raise it. It is null when
        /// there are no subscribers, so any raise needs a null check.
        /// </summary>
        public event Action challengeChipAnimStatesClicked;

		/// <summary>
		/// The base constructor receives root.Game and root.ContentManager, so root must not be
		/// null. A null root throws NullReferenceException before the body's trace line runs.
		/// </summary>
		public CIVMapmap_1ViewBase(Node root) : base(root.Game, root.ContentManager)
        {                    
            // Use the bounding rect of the "root" node as the view bounds.
            Log.Trace("Constructor");
			// Taken from root before AddChild, so the view's bounds are already set by the time
			// root joins it as a child.
			BoundingRect = root.BoundingRect;
			
			// Add the scene to this view
			AddChild(root);
			// Called last, after root is a child of this view, so InitializeComponent receives a
			// root that is already attached. Moving it earlier would run it against a detached
			// root.
			InitializeComponent(root);
        }
        
        /// <summary>
        /// Only adds a trace entry. base.OnInitialize still runs, so the base class's
        /// initialization is kept.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

		/// <summary>
		/// Mirrors OnInitialize: trace first, then the base call, so the trace marks entry into
		/// deinitialization before the base work happens.
		/// </summary>
		protected override void OnDeinitialize()
		{
            Log.Trace("OnDeinitialize");
			// Must stay. Dropping it would skip whatever teardown the base Node performs.
			base.OnDeinitialize();
		}
    }
}
