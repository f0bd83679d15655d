/*
 * Wraps a loaded scene root in a view node and exposes its named descendants as typed, read-only
 * properties for a map screen. The screen has a challenge area with chip holders, a timer and an
 * indicator, three stations with value texts, eight pumpkins each with a ghost button, timer and
 * light states, and eleven progress bars plus a fill node. The constructor takes the root's game
 * and content manager, copies the root's bounds, attaches the root as a child and only then passes
 * it to InitializeComponent. Each protected field backs exactly one public property, so subclasses
 * and outside callers see the same node instances. The lifecycle overrides only write trace
 * entries and defer to the base class.
 */
using System;
using Pulse.Components;
using Pulse.Scene;
using Solrivex.Common;
using Solrivex.Features.Common;
using Solrivex.Network;
using Solrivex.Features;
using Solrivex.Shared;
using MetroLog;
using Newtonsoft.Json;
using Autofac;

namespace Solrivex.FeaturePlugins.Halloween.BaseViews
{
	public partial class HalloweenHlMapmap_3ViewBase : Node
	{
		/// <summary>
		/// Protected fields are assigned only outside the lines shown here, by InitializeComponent
		/// or a subclass. Until then they hold null, and the matching property returns null rather
		/// than throwing.
		/// </summary>
		protected Node _root;
		protected Node _challengePositionStates;
		/// <summary>
		/// There are seven chip holders, numbered 1 to 7 with no holder 0, declared from 7 down.
		/// Code that maps a chip index to a holder must offset by one: index 0 goes to
		/// _chipHolder_1.
		/// </summary>
		protected Node _chipHolder_7;
		protected Node _chipHolder_6;
		protected Node _chipHolder_5;
		protected Node _chipHolder_4;
		protected Node _chipHolder_3;
		protected Node _chipHolder_2;
		protected Node _chipHolder_1;
		/// <summary>
		/// This challenge element is typed as a ButtonNode, not a plain Node, so it can take
		/// clicks. It is paired with the challengeChipAnimStatesClicked event further down.
		/// </summary>
		protected ButtonNode _challengeChipAnimStates;
		protected Node _challengeTimerStates;
		/// <summary>
		/// The challenge timer is a BitmapTextNode, so any countdown must be formatted into a
		/// string before it is shown.
		/// </summary>
		protected BitmapTextNode _chipChallengeTimer;
		protected Node _indicatorChallenge;
		protected BitmapTextNode _indicatorChallengevalue;
		/// <summary>
		/// The chip type element is a ColorCorrectionNode, which suggests the chip's look is
		/// changed by color adjustment rather than by swapping nodes.
		/// </summary>
		protected ColorCorrectionNode _chip_type;
		/// <summary>
		/// There are three stations, 0 to 2, and each has a container node and a BitmapTextNode for
		/// its value. For example, station 1's number goes into _station_1value while _station_1
		/// holds the whole element.
		/// </summary>
		protected Node _station_2;
		protected BitmapTextNode _station_2value;
		protected Node _station_1;
		protected BitmapTextNode _station_1value;
		protected Node _station_0;
		protected BitmapTextNode _station_0value;
		/// <summary>
		/// Each of the eight pumpkins, 0 to 7, has six fields: the pumpkin node, a tooltip holder,
		/// ghost timer states, the ghost timer text, a ghost button and ghost light states. They
		/// are declared in the order 4, 0, 3, 1, 5, 6, 7, 2, so code must find a pumpkin by the
		/// number in its name, not by its position in the list.
		/// </summary>
		protected Node _pumpkin_4;
		protected Node _pumpkin_4tooltipHolder;
		protected Node _pumpkin_4ghostTimerStates;
		protected BitmapTextNode _pumpkin_4ghostTimerStatestimerGhost;
		protected ButtonNode _pumpkin_4btnGhost;
		protected Node _pumpkin_4ghostLightStates;
		protected Node _pumpkin_0;
		protected Node _pumpkin_0tooltipHolder;
		protected Node _pumpkin_0ghostTimerStates;
		protected BitmapTextNode _pumpkin_0ghostTimerStatestimerGhost;
		protected ButtonNode _pumpkin_0btnGhost;
		protected Node _pumpkin_0ghostLightStates;
		protected Node _pumpkin_3;
		protected Node _pumpkin_3tooltipHolder;
		protected Node _pumpkin_3ghostTimerStates;
		protected BitmapTextNode _pumpkin_3ghostTimerStatestimerGhost;
		protected ButtonNode _pumpkin_3btnGhost;
		protected Node _pumpkin_3ghostLightStates;
		protected Node _pumpkin_1;
		protected Node _pumpkin_1tooltipHolder;
		protected Node _pumpkin_1ghostTimerStates;
		protected BitmapTextNode _pumpkin_1ghostTimerStatestimerGhost;
		protected ButtonNode _pumpkin_1btnGhost;
		protected Node _pumpkin_1ghostLightStates;
		protected Node _pumpkin_5;
		protected Node _pumpkin_5tooltipHolder;
		protected Node _pumpkin_5ghostTimerStates;
		protected BitmapTextNode _pumpkin_5ghostTimerStatestimerGhost;
		protected ButtonNode _pumpkin_5btnGhost;
		protected Node _pumpkin_5ghostLightStates;
		protected Node _pumpkin_6;
		protected Node _pumpkin_6tooltipHolder;
		protected Node _pumpkin_6ghostTimerStates;
		protected BitmapTextNode _pumpkin_6ghostTimerStatestimerGhost;
		protected ButtonNode _pumpkin_6btnGhost;
		protected Node _pumpkin_6ghostLightStates;
		protected Node _pumpkin_7;
		protected Node _pumpkin_7tooltipHolder;
		protected Node _pumpkin_7ghostTimerStates;
		protected BitmapTextNode _pumpkin_7ghostTimerStatestimerGhost;
		protected ButtonNode _pumpkin_7btnGhost;
		protected Node _pumpkin_7ghostLightStates;
		protected Node _pumpkin_2;
		protected Node _pumpkin_2tooltipHolder;
		protected Node _pumpkin_2ghostTimerStates;
		protected BitmapTextNode _pumpkin_2ghostTimerStatestimerGhost;
		protected ButtonNode _pumpkin_2btnGhost;
		protected Node _pumpkin_2ghostLightStates;
		/// <summary>
		/// There are eleven progress bars, declared from 10 down to 0. Each bar has a
		/// ProgressBarNode plus two plain nodes for its particle and anticipation effects, which
		/// gives 33 fields for 0 to 10.
		/// </summary>
		protected ProgressBarNode _progress_10;
		protected Node _progress_10particleProgression;
		protected Node _progress_10progressAnticipation;
		protected ProgressBarNode _progress_9;
		protected Node _progress_9particleProgression;
		protected Node _progress_9progressAnticipation;
		protected ProgressBarNode _progress_8;
		protected Node _progress_8particleProgression;
		protected Node _progress_8progressAnticipation;
		protected ProgressBarNode _progress_7;
		protected Node _progress_7particleProgression;
		protected Node _progress_7progressAnticipation;
		protected ProgressBarNode _progress_6;
		protected Node _progress_6particleProgression;
		protected Node _progress_6progressAnticipation;
		protected ProgressBarNode _progress_5;
		protected Node _progress_5particleProgression;
		protected Node _progress_5progressAnticipation;
		protected ProgressBarNode _progress_4;
		protected Node _progress_4particleProgression;
		protected Node _progress_4progressAnticipation;
		protected ProgressBarNode _progress_3;
		protected Node _progress_3particleProgression;
		protected Node _progress_3progressAnticipation;
		protected ProgressBarNode _progress_2;
		protected Node _progress_2particleProgression;
		protected Node _progress_2progressAnticipation;
		protected ProgressBarNode _progress_1;
		protected Node _progress_1particleProgression;
		protected Node _progress_1progressAnticipation;
		protected ProgressBarNode _progress_0;
		protected Node _progress_0particleProgression;
		protected Node _progress_0progressAnticipation;
		/// <summary>
		/// _progress_0_fill and its two effect nodes are typed as Node, not ProgressBarNode. Code
		/// that sets fill values on Progress_0 through Progress_10 cannot treat this trio the same
		/// way without a cast.
		/// </summary>
		protected Node _progress_0_fill;
		protected Node _progress_0_fillparticleProgression;
		protected Node _progress_0_fillprogressAnticipation;

		/// <summary>
		/// Returns the _root field, which the constructor never sets directly, so this can still be
		/// null after construction. Don't confuse it with the root argument that the constructor
		/// attaches as a child.
		/// </summary>
		public Node SceneRoot => this._root;

		public Node ChallengePositionStates => this._challengePositionStates;
		public Node ChipHolder_7 => this._chipHolder_7;
		public Node ChipHolder_6 => this._chipHolder_6;
		public Node ChipHolder_5 => this._chipHolder_5;
		public Node ChipHolder_4 => this._chipHolder_4;
		public Node ChipHolder_3 => this._chipHolder_3;
		public Node ChipHolder_2 => this._chipHolder_2;
		public Node ChipHolder_1 => this._chipHolder_1;
		public ButtonNode ChallengeChipAnimStates => this._challengeChipAnimStates;
		/// <summary>
		/// The event carries no arguments, so a handler learns which element was clicked only from
		/// the event it subscribed to.
		/// </summary>
		public event Action challengeChipAnimStatesClicked;
		public Node ChallengeTimerStates => this._challengeTimerStates;
		public BitmapTextNode ChipChallengeTimer => this._chipChallengeTimer;
		public Node IndicatorChallenge => this._indicatorChallenge;
		public BitmapTextNode IndicatorChallengevalue => this._indicatorChallengevalue;
		public ColorCorrectionNode Chip_type => this._chip_type;
		public Node Station_2 => this._station_2;
		public BitmapTextNode Station_2value => this._station_2value;
		public Node Station_1 => this._station_1;
		public BitmapTextNode Station_1value => this._station_1value;
		public Node Station_0 => this._station_0;
		public BitmapTextNode Station_0value => this._station_0value;
		public Node Pumpkin_4 => this._pumpkin_4;
		public Node Pumpkin_4tooltipHolder => this._pumpkin_4tooltipHolder;
		public Node Pumpkin_4ghostTimerStates => this._pumpkin_4ghostTimerStates;
		public BitmapTextNode Pumpkin_4ghostTimerStatestimerGhost => this._pumpkin_4ghostTimerStatestimerGhost;
		public ButtonNode Pumpkin_4btnGhost => this._pumpkin_4btnGhost;
		/// <summary>
		/// Every pumpkin's ghost button has its own parameterless event, so one handler per pumpkin
		/// is needed to tell them apart. For example, a click on pumpkin 4 is seen only by
		/// subscribers of pumpkin_4btnGhostClicked.
		/// </summary>
		public event Action pumpkin_4btnGhostClicked;
		public Node Pumpkin_4ghostLightStates => this._pumpkin_4ghostLightStates;
		public Node Pumpkin_0 => this._pumpkin_0;
		public Node Pumpkin_0tooltipHolder => this._pumpkin_0tooltipHolder;
		public Node Pumpkin_0ghostTimerStates => this._pumpkin_0ghostTimerStates;
		public BitmapTextNode Pumpkin_0ghostTimerStatestimerGhost => this._pumpkin_0ghostTimerStatestimerGhost;
		public ButtonNode Pumpkin_0btnGhost => this._pumpkin_0btnGhost;
		public event Action pumpkin_0btnGhostClicked;
		public Node Pumpkin_0ghostLightStates => this._pumpkin_0ghostLightStates;
		public Node Pumpkin_3 => this._pumpkin_3;
		public Node Pumpkin_3tooltipHolder => this._pumpkin_3tooltipHolder;
		public Node Pumpkin_3ghostTimerStates => this._pumpkin_3ghostTimerStates;
		public BitmapTextNode Pumpkin_3ghostTimerStatestimerGhost => this._pumpkin_3ghostTimerStatestimerGhost;
		public ButtonNode Pumpkin_3btnGhost => this._pumpkin_3btnGhost;
		public event Action pumpkin_3btnGhostClicked;
		public Node Pumpkin_3ghostLightStates => this._pumpkin_3ghostLightStates;
		public Node Pumpkin_1 => this._pumpkin_1;
		public Node Pumpkin_1tooltipHolder => this._pumpkin_1tooltipHolder;
		public Node Pumpkin_1ghostTimerStates => this._pumpkin_1ghostTimerStates;
		public BitmapTextNode Pumpkin_1ghostTimerStatestimerGhost => this._pumpkin_1ghostTimerStatestimerGhost;
		public ButtonNode Pumpkin_1btnGhost => this._pumpkin_1btnGhost;
		public event Action pumpkin_1btnGhostClicked;
		public Node Pumpkin_1ghostLightStates => this._pumpkin_1ghostLightStates;
		public Node Pumpkin_5 => this._pumpkin_5;
		public Node Pumpkin_5tooltipHolder => this._pumpkin_5tooltipHolder;
		public Node Pumpkin_5ghostTimerStates => this._pumpkin_5ghostTimerStates;
		public BitmapTextNode Pumpkin_5ghostTimerStatestimerGhost => this._pumpkin_5ghostTimerStatestimerGhost;
		public ButtonNode Pumpkin_5btnGhost => this._pumpkin_5btnGhost;
		public event Action pumpkin_5btnGhostClicked;
		public Node Pumpkin_5ghostLightStates => this._pumpkin_5ghostLightStates;
		public Node Pumpkin_6 => this._pumpkin_6;
		public Node Pumpkin_6tooltipHolder => this._pumpkin_6tooltipHolder;
		public Node Pumpkin_6ghostTimerStates => this._pumpkin_6ghostTimerStates;
		public BitmapTextNode Pumpkin_6ghostTimerStatestimerGhost => this._pumpkin_6ghostTimerStatestimerGhost;
		public ButtonNode Pumpkin_6btnGhost => this._pumpkin_6btnGhost;
		public event Action pumpkin_6btnGhostClicked;
		public Node Pumpkin_6ghostLightStates => this._pumpkin_6ghostLightStates;
		public Node Pumpkin_7 => this._pumpkin_7;
		public Node Pumpkin_7tooltipHolder => this._pumpkin_7tooltipHolder;
		public Node Pumpkin_7ghostTimerStates => this._pumpkin_7ghostTimerStates;
		public BitmapTextNode Pumpkin_7ghostTimerStatestimerGhost => this._pumpkin_7ghostTimerStatestimerGhost;
		public ButtonNode Pumpkin_7btnGhost => this._pumpkin_7btnGhost;
		public event Action pumpkin_7btnGhostClicked;
		public Node Pumpkin_7ghostLightStates => this._pumpkin_7ghostLightStates;
		public Node Pumpkin_2 => this._pumpkin_2;
		public Node Pumpkin_2tooltipHolder => this._pumpkin_2tooltipHolder;
		public Node Pumpkin_2ghostTimerStates => this._pumpkin_2ghostTimerStates;
		public BitmapTextNode Pumpkin_2ghostTimerStatestimerGhost => this._pumpkin_2ghostTimerStatestimerGhost;
		public ButtonNode Pumpkin_2btnGhost => this._pumpkin_2btnGhost;
		public event Action pumpkin_2btnGhostClicked;
		public Node Pumpkin_2ghostLightStates => this._pumpkin_2ghostLightStates;

		/// <summary>
		/// These progress properties follow the same 10-to-0 order as their fields. Each one hands
		/// out the stored node itself, so changes made through a property affect the displayed bar
		/// directly.
		/// </summary>
		public ProgressBarNode Progress_10 => this._progress_10;
		public Node Progress_10particleProgression => this._progress_10particleProgression;
		public Node Progress_10progressAnticipation => this._progress_10progressAnticipation;
		public ProgressBarNode Progress_9 => this._progress_9;
		public Node Progress_9particleProgression => this._progress_9particleProgression;
		public Node Progress_9progressAnticipation => this._progress_9progressAnticipation;
		public ProgressBarNode Progress_8 => this._progress_8;
		public Node Progress_8particleProgression => this._progress_8particleProgression;
		public Node Progress_8progressAnticipation => this._progress_8progressAnticipation;
		public ProgressBarNode Progress_7 => this._progress_7;
		public Node Progress_7particleProgression => this._progress_7particleProgression;
		public Node Progress_7progressAnticipation => this._progress_7progressAnticipation;
		public ProgressBarNode Progress_6 => this._progress_6;
		public Node Progress_6particleProgression => this._progress_6particleProgression;
		public Node Progress_6progressAnticipation => this._progress_6progressAnticipation;
		public ProgressBarNode Progress_5 => this._progress_5;
		public Node Progress_5particleProgression => this._progress_5particleProgression;
		public Node Progress_5progressAnticipation => this._progress_5progressAnticipation;
		public ProgressBarNode Progress_4 => this._progress_4;
		public Node Progress_4particleProgression => this._progress_4particleProgression;
		public Node Progress_4progressAnticipation => this._progress_4progressAnticipation;
		public ProgressBarNode Progress_3 => this._progress_3;
		public Node Progress_3particleProgression => this._progress_3particleProgression;
		public Node Progress_3progressAnticipation => this._progress_3progressAnticipation;
		public ProgressBarNode Progress_2 => this._progress_2;
		public Node Progress_2particleProgression => this._progress_2particleProgression;
		public Node Progress_2progressAnticipation => this._progress_2progressAnticipation;
		public ProgressBarNode Progress_1 => this._progress_1;
		public Node Progress_1particleProgression => this._progress_1particleProgression;
		public Node Progress_1progressAnticipation => this._progress_1progressAnticipation;
		public ProgressBarNode Progress_0 => this._progress_0;
		public Node Progress_0particleProgression => this._progress_0particleProgression;
		public Node Progress_0progressAnticipation => this._progress_0progressAnticipation;
		/// <summary>
		/// The fill trio is exposed as plain nodes to match the field types above.
		/// </summary>
		public Node Progress_0_fill => this._progress_0_fill;
		public Node Progress_0_fillparticleProgression => this._progress_0_fillparticleProgression;
		public Node Progress_0_fillprogressAnticipation => this._progress_0_fillprogressAnticipation;

		/// <summary>
		/// The base constructor reads root.Game and root.ContentManager before the body runs, so a
		/// null root throws before any logging. The wrapper shares the game and content manager of
		/// the root it wraps.
		/// </summary>
		public HalloweenHlMapmap_3ViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			// Trace entries mark construction, initialize and deinitialize, so the order of these
			// lifecycle calls can be followed in the log.
			Log.Trace("Constructor");

			// The bounds are copied before the root is attached, so this node reports the same
			// rectangle as the content it wraps.
			this.BoundingRect = root.BoundingRect;
			// The root is attached only after its bounds have been copied, and before
			// InitializeComponent runs. Any lookups made from the root therefore happen while it
			// already sits under this node.
			this.AddChild(root);

			// InitializeComponent receives the same root that was just attached, which gives it
			// the subtree the fields and properties above are meant to refer to.
			this.InitializeComponent(root);
		}

		/// <summary>
		/// Tracing comes first, then the base initialization. Dropping the base call would skip
		/// whatever setup the Node base class does.
		/// </summary>
		protected override void OnInitialize()
		{
			Log.Trace("OnInitialize");
			base.OnInitialize();
		}

		/// <summary>
		/// As in OnInitialize, the trace is written first and the base teardown must still run.
		/// </summary>
		protected override void OnDeinitialize()
		{
			Log.Trace("OnDeinitialize");
			base.OnDeinitialize();
		}
	}
}
