/*
 * Wraps a scene node tree that was built elsewhere in a Node subclass and exposes named parts of
 * that tree through read-only properties, each backed by a protected field. The constructor takes
 * the tree's root and gives this node the root's game and content manager. It copies the root's
 * bounding rectangle, attaches the root as its own child, and then passes the root to
 * InitializeComponent. Public Action events cover the challenge-chip node and each of the eight
 * pumpkin ghost buttons, so other code can subscribe to their clicks. The lifecycle overrides only
 * trace and then hand control to Node. Because the class is partial and its fields are protected,
 * subclasses and other declarations of the class can read and assign the same node references.
 */
using System;
using Pulse.Components;
using Pulse.Content;
using Pulse.Scene;
using Solrivex.Shared;
using Solrivex.Features;
using Pulse.Input;
using Autofac;
using Pulse;
using MetroLog;
namespace Solrivex.FeaturePlugins.Halloween.BaseViews
{
	public partial class HalloweenHlMapmap_0ViewBase : Pulse.Scene.Node
	{
		#region nodes
		
			/// <summary>
			/// Each property in this region is getter-only over a protected field, so outside code
			/// can read a node reference but cannot swap it. Only this class or a subclass can
			/// assign one. The constructor body assigns none of these fields itself, so each reads
			/// null until some other code sets it; callers must check for null before use.
			/// </summary>
			protected Pulse.Scene.Node _root;
			public Pulse.Scene.Node SceneRoot
			{
				get { return _root; }
			}
		
			/// <summary>
			/// The fields follow one naming rule: a group's container comes first, then its child
			/// parts, named with the container's name as a prefix. The same is true for the
			/// pumpkin, station and progress groups below.
			/// </summary>
			protected Pulse.Scene.Node _challengePositionStates;
			public Pulse.Scene.Node ChallengePositionStates
			{
				get { return _challengePositionStates; }
			}
		
			/// <summary>
			/// Chip holders exist only for indices 2 through 8, with no 0 or 1. Code that builds a
			/// name or index from a number must stay within that range, or it will find no matching
			/// property.
			/// </summary>
			protected Pulse.Scene.Node _chipHolder_8;
			public Pulse.Scene.Node ChipHolder_8
			{
				get { return _chipHolder_8; }
			}
		
			protected Pulse.Scene.Node _chipHolder_7;
			public Pulse.Scene.Node ChipHolder_7
			{
				get { return _chipHolder_7; }
			}
		
			protected Pulse.Scene.Node _chipHolder_6;
			public Pulse.Scene.Node ChipHolder_6
			{
				get { return _chipHolder_6; }
			}
		
			protected Pulse.Scene.Node _chipHolder_5;
			public Pulse.Scene.Node ChipHolder_5
			{
				get { return _chipHolder_5; }
			}
		
			protected Pulse.Scene.Node _chipHolder_4;
			public Pulse.Scene.Node ChipHolder_4
			{
				get { return _chipHolder_4; }
			}
		
			protected Pulse.Scene.Node _chipHolder_3;
			public Pulse.Scene.Node ChipHolder_3
			{
				get { return _chipHolder_3; }
			}
		
			protected Pulse.Scene.Node _chipHolder_2;
			public Pulse.Scene.Node ChipHolder_2
			{
				get { return _chipHolder_2; }
			}
		
			/// <summary>
			/// Unlike the other "States" nodes, this one is typed as a ButtonNode, so it can take
			/// input. It is the only non-pumpkin node with a matching click event,
			/// challengeChipAnimStatesClicked.
			/// </summary>
			protected Pulse.Scene.ButtonNode _challengeChipAnimStates;
			public Pulse.Scene.ButtonNode ChallengeChipAnimStates
			{
				get { return _challengeChipAnimStates; }
			}
		
			/// <summary>
			/// A plain Node container; its timer text is exposed separately as ChipChallengeTimer
			/// rather than through this property.
			/// </summary>
			protected Pulse.Scene.Node _challengeTimerStates;
			public Pulse.Scene.Node ChallengeTimerStates
			{
				get { return _challengeTimerStates; }
			}
		
			/// <summary>
			/// A BitmapTextNode, so its displayed text is what changes at runtime, while the
			/// surrounding states node stays the same.
			/// </summary>
			protected Pulse.Scene.BitmapTextNode _chipChallengeTimer;
			public Pulse.Scene.BitmapTextNode ChipChallengeTimer
			{
				get { return _chipChallengeTimer; }
			}
		
			/// <summary>
			/// Container and value pairs such as IndicatorChallenge with IndicatorChallengevalue
			/// let code hide or show the whole indicator through the container and change only the
			/// text through the value node.
			/// </summary>
			protected Pulse.Scene.Node _indicatorChallenge;
			public Pulse.Scene.Node IndicatorChallenge
			{
				get { return _indicatorChallenge; }
			}
		
			protected Pulse.Scene.BitmapTextNode _indicatorChallengevalue;
			public Pulse.Scene.BitmapTextNode IndicatorChallengevalue
			{
				get { return _indicatorChallengevalue; }
			}
		
			/// <summary>
			/// The only ColorCorrectionNode in the view. Code that recolours the chip goes through
			/// this reference, not through a plain Node.
			/// </summary>
			protected Pulse.Scene.ColorCorrectionNode _chip_type;
			public Pulse.Scene.ColorCorrectionNode Chip_type
			{
				get { return _chip_type; }
			}
		
			/// <summary>
			/// Pumpkins 0 through 7 each expose the same six nodes: the pumpkin container, a
			/// tooltip holder, a ghost timer states node, its timer text, a ghost button and a
			/// ghost light states node. The fields are declared in the order 4, 5, 6, 7, 3, 1, 2,
			/// 0, so their position here does not match their index.
			/// </summary>
			protected Pulse.Scene.Node _pumpkin_4;
			public Pulse.Scene.Node Pumpkin_4
			{
				get { return _pumpkin_4; }
			}
		
			protected Pulse.Scene.Node _pumpkin_4tooltipHolder;
			public Pulse.Scene.Node Pumpkin_4tooltipHolder
			{
				get { return _pumpkin_4tooltipHolder; }
			}
		
			/// <summary>
			/// Each pumpkin's timer text is a separate property whose name joins this states node's
			/// name with "timerGhost", for example Pumpkin_4ghostTimerStatestimerGhost.
			/// </summary>
			protected Pulse.Scene.Node _pumpkin_4ghostTimerStates;
			public Pulse.Scene.Node Pumpkin_4ghostTimerStates
			{
				get { return _pumpkin_4ghostTimerStates; }
			}
		
			protected Pulse.Scene.BitmapTextNode _pumpkin_4ghostTimerStatestimerGhost;
			public Pulse.Scene.BitmapTextNode Pumpkin_4ghostTimerStatestimerGhost
			{
				get { return _pumpkin_4ghostTimerStatestimerGhost; }
			}
		
			/// <summary>
			/// Each pumpkin's ghost button is paired with a click event of the same stem, so
			/// Pumpkin_4btnGhost goes with pumpkin_4btnGhostClicked.
			/// </summary>
			protected Pulse.Scene.ButtonNode _pumpkin_4btnGhost;
			public Pulse.Scene.ButtonNode Pumpkin_4btnGhost
			{
				get { return _pumpkin_4btnGhost; }
			}
		
			protected Pulse.Scene.Node _pumpkin_4ghostLightStates;
			public Pulse.Scene.Node Pumpkin_4ghostLightStates
			{
				get { return _pumpkin_4ghostLightStates; }
			}
		
			/// <summary>
			/// Same six-node layout as pumpkin 4; only the index in the names changes.
			/// </summary>
			protected Pulse.Scene.Node _pumpkin_5;
			public Pulse.Scene.Node Pumpkin_5
			{
				get { return _pumpkin_5; }
			}
		
			protected Pulse.Scene.Node _pumpkin_5tooltipHolder;
			public Pulse.Scene.Node Pumpkin_5tooltipHolder
			{
				get { return _pumpkin_5tooltipHolder; }
			}
		
			protected Pulse.Scene.Node _pumpkin_5ghostTimerStates;
			public Pulse.Scene.Node Pumpkin_5ghostTimerStates
			{
				get { return _pumpkin_5ghostTimerStates; }
			}
		
			protected Pulse.Scene.BitmapTextNode _pumpkin_5ghostTimerStatestimerGhost;
			public Pulse.Scene.BitmapTextNode Pumpkin_5ghostTimerStatestimerGhost
			{
				get { return _pumpkin_5ghostTimerStatestimerGhost; }
			}
		
			protected Pulse.Scene.ButtonNode _pumpkin_5btnGhost;
			public Pulse.Scene.ButtonNode Pumpkin_5btnGhost
			{
				get { return _pumpkin_5btnGhost; }
			}
		
			protected Pulse.Scene.Node _pumpkin_5ghostLightStates;
			public Pulse.Scene.Node Pumpkin_5ghostLightStates
			{
				get { return _pumpkin_5ghostLightStates; }
			}
		
			/// <summary>
			/// Same six-node layout as pumpkin 4, for index 6.
			/// </summary>
			protected Pulse.Scene.Node _pumpkin_6;
			public Pulse.Scene.Node Pumpkin_6
			{
				get { return _pumpkin_6; }
			}
		
			protected Pulse.Scene.Node _pumpkin_6tooltipHolder;
			public Pulse.Scene.Node Pumpkin_6tooltipHolder
			{
				get { return _pumpkin_6tooltipHolder; }
			}
		
			protected Pulse.Scene.Node _pumpkin_6ghostTimerStates;
			public Pulse.Scene.Node Pumpkin_6ghostTimerStates
			{
				get { return _pumpkin_6ghostTimerStates; }
			}
		
			protected Pulse.Scene.BitmapTextNode _pumpkin_6ghostTimerStatestimerGhost;
			public Pulse.Scene.BitmapTextNode Pumpkin_6ghostTimerStatestimerGhost
			{
				get { return _pumpkin_6ghostTimerStatestimerGhost; }
			}
		
			protected Pulse.Scene.ButtonNode _pumpkin_6btnGhost;
			public Pulse.Scene.ButtonNode Pumpkin_6btnGhost
			{
				get { return _pumpkin_6btnGhost; }
			}
		
			protected Pulse.Scene.Node _pumpkin_6ghostLightStates;
			public Pulse.Scene.Node Pumpkin_6ghostLightStates
			{
				get { return _pumpkin_6ghostLightStates; }
			}
		
			/// <summary>
			/// Same six-node layout as pumpkin 4, for index 7, the highest pumpkin index.
			/// </summary>
			protected Pulse.Scene.Node _pumpkin_7;
			public Pulse.Scene.Node Pumpkin_7
			{
				get { return _pumpkin_7; }
			}
		
			protected Pulse.Scene.Node _pumpkin_7tooltipHolder;
			public Pulse.Scene.Node Pumpkin_7tooltipHolder
			{
				get { return _pumpkin_7tooltipHolder; }
			}
		
			protected Pulse.Scene.Node _pumpkin_7ghostTimerStates;
			public Pulse.Scene.Node Pumpkin_7ghostTimerStates
			{
				get { return _pumpkin_7ghostTimerStates; }
			}
		
			protected Pulse.Scene.BitmapTextNode _pumpkin_7ghostTimerStatestimerGhost;
			public Pulse.Scene.BitmapTextNode Pumpkin_7ghostTimerStatestimerGhost
			{
				get { return _pumpkin_7ghostTimerStatestimerGhost; }
			}
		
			protected Pulse.Scene.ButtonNode _pumpkin_7btnGhost;
			public Pulse.Scene.ButtonNode Pumpkin_7btnGhost
			{
				get { return _pumpkin_7btnGhost; }
			}
		
			protected Pulse.Scene.Node _pumpkin_7ghostLightStates;
			public Pulse.Scene.Node Pumpkin_7ghostLightStates
			{
				get { return _pumpkin_7ghostLightStates; }
			}
		
			/// <summary>
			/// Same six-node layout as pumpkin 4, for index 3.
			/// </summary>
			protected Pulse.Scene.Node _pumpkin_3;
			public Pulse.Scene.Node Pumpkin_3
			{
				get { return _pumpkin_3; }
			}
		
			protected Pulse.Scene.Node _pumpkin_3tooltipHolder;
			public Pulse.Scene.Node Pumpkin_3tooltipHolder
			{
				get { return _pumpkin_3tooltipHolder; }
			}
		
			protected Pulse.Scene.Node _pumpkin_3ghostTimerStates;
			public Pulse.Scene.Node Pumpkin_3ghostTimerStates
			{
				get { return _pumpkin_3ghostTimerStates; }
			}
		
			protected Pulse.Scene.BitmapTextNode _pumpkin_3ghostTimerStatestimerGhost;
			public Pulse.Scene.BitmapTextNode Pumpkin_3ghostTimerStatestimerGhost
			{
				get { return _pumpkin_3ghostTimerStatestimerGhost; }
			}
		
			protected Pulse.Scene.ButtonNode _pumpkin_3btnGhost;
			public Pulse.Scene.ButtonNode Pumpkin_3btnGhost
			{
				get { return _pumpkin_3btnGhost; }
			}
		
			protected Pulse.Scene.Node _pumpkin_3ghostLightStates;
			public Pulse.Scene.Node Pumpkin_3ghostLightStates
			{
				get { return _pumpkin_3ghostLightStates; }
			}
		
			/// <summary>
			/// Same six-node layout as pumpkin 4, for index 1.
			/// </summary>
			protected Pulse.Scene.Node _pumpkin_1;
			public Pulse.Scene.Node Pumpkin_1
			{
				get { return _pumpkin_1; }
			}
		
			protected Pulse.Scene.Node _pumpkin_1tooltipHolder;
			public Pulse.Scene.Node Pumpkin_1tooltipHolder
			{
				get { return _pumpkin_1tooltipHolder; }
			}
		
			protected Pulse.Scene.Node _pumpkin_1ghostTimerStates;
			public Pulse.Scene.Node Pumpkin_1ghostTimerStates
			{
				get { return _pumpkin_1ghostTimerStates; }
			}
		
			protected Pulse.Scene.BitmapTextNode _pumpkin_1ghostTimerStatestimerGhost;
			public Pulse.Scene.BitmapTextNode Pumpkin_1ghostTimerStatestimerGhost
			{
				get { return _pumpkin_1ghostTimerStatestimerGhost; }
			}
		
			protected Pulse.Scene.ButtonNode _pumpkin_1btnGhost;
			public Pulse.Scene.ButtonNode Pumpkin_1btnGhost
			{
				get { return _pumpkin_1btnGhost; }
			}
		
			protected Pulse.Scene.Node _pumpkin_1ghostLightStates;
			public Pulse.Scene.Node Pumpkin_1ghostLightStates
			{
				get { return _pumpkin_1ghostLightStates; }
			}
		
			/// <summary>
			/// Same six-node layout as pumpkin 4, for index 2.
			/// </summary>
			protected Pulse.Scene.Node _pumpkin_2;
			public Pulse.Scene.Node Pumpkin_2
			{
				get { return _pumpkin_2; }
			}
		
			protected Pulse.Scene.Node _pumpkin_2tooltipHolder;
			public Pulse.Scene.Node Pumpkin_2tooltipHolder
			{
				get { return _pumpkin_2tooltipHolder; }
			}
		
			protected Pulse.Scene.Node _pumpkin_2ghostTimerStates;
			public Pulse.Scene.Node Pumpkin_2ghostTimerStates
			{
				get { return _pumpkin_2ghostTimerStates; }
			}
		
			protected Pulse.Scene.BitmapTextNode _pumpkin_2ghostTimerStatestimerGhost;
			public Pulse.Scene.BitmapTextNode Pumpkin_2ghostTimerStatestimerGhost
			{
				get { return _pumpkin_2ghostTimerStatestimerGhost; }
			}
		
			protected Pulse.Scene.ButtonNode _pumpkin_2btnGhost;
			public Pulse.Scene.ButtonNode Pumpkin_2btnGhost
			{
				get { return _pumpkin_2btnGhost; }
			}
		
			protected Pulse.Scene.Node _pumpkin_2ghostLightStates;
			public Pulse.Scene.Node Pumpkin_2ghostLightStates
			{
				get { return _pumpkin_2ghostLightStates; }
			}
		
			/// <summary>
			/// Same six-node layout as pumpkin 4, for index 0, the lowest pumpkin index and the
			/// last one declared.
			/// </summary>
			protected Pulse.Scene.Node _pumpkin_0;
			public Pulse.Scene.Node Pumpkin_0
			{
				get { return _pumpkin_0; }
			}
		
			protected Pulse.Scene.Node _pumpkin_0tooltipHolder;
			public Pulse.Scene.Node Pumpkin_0tooltipHolder
			{
				get { return _pumpkin_0tooltipHolder; }
			}
		
			protected Pulse.Scene.Node _pumpkin_0ghostTimerStates;
			public Pulse.Scene.Node Pumpkin_0ghostTimerStates
			{
				get { return _pumpkin_0ghostTimerStates; }
			}
		
			protected Pulse.Scene.BitmapTextNode _pumpkin_0ghostTimerStatestimerGhost;
			public Pulse.Scene.BitmapTextNode Pumpkin_0ghostTimerStatestimerGhost
			{
				get { return _pumpkin_0ghostTimerStatestimerGhost; }
			}
		
			protected Pulse.Scene.ButtonNode _pumpkin_0btnGhost;
			public Pulse.Scene.ButtonNode Pumpkin_0btnGhost
			{
				get { return _pumpkin_0btnGhost; }
			}
		
			protected Pulse.Scene.Node _pumpkin_0ghostLightStates;
			public Pulse.Scene.Node Pumpkin_0ghostLightStates
			{
				get { return _pumpkin_0ghostLightStates; }
			}
		
			/// <summary>
			/// Stations run from 0 to 2 and are declared in descending order. Each has a container
			/// node and a BitmapTextNode whose name adds "value" to the container's.
			/// </summary>
			protected Pulse.Scene.Node _station_2;
			public Pulse.Scene.Node Station_2
			{
				get { return _station_2; }
			}
		
			/// <summary>
			/// Text node for station 2. Writing to it changes only the label, not the station
			/// container's visibility or state.
			/// </summary>
			protected Pulse.Scene.BitmapTextNode _station_2value;
			public Pulse.Scene.BitmapTextNode Station_2value
			{
				get { return _station_2value; }
			}
		
			protected Pulse.Scene.Node _station_1;
			public Pulse.Scene.Node Station_1
			{
				get { return _station_1; }
			}
		
			protected Pulse.Scene.BitmapTextNode _station_1value;
			public Pulse.Scene.BitmapTextNode Station_1value
			{
				get { return _station_1value; }
			}
		
			protected Pulse.Scene.Node _station_0;
			public Pulse.Scene.Node Station_0
			{
				get { return _station_0; }
			}
		
			protected Pulse.Scene.BitmapTextNode _station_0value;
			public Pulse.Scene.BitmapTextNode Station_0value
			{
				get { return _station_0value; }
			}
		
			/// <summary>
			/// Progress bars run from 0 to 10, eleven in all, and are typed as ProgressBarNode.
			/// Each has two companion Node children, one named particleProgression and one named
			/// progressAnticipation, which are exposed as separate properties.
			/// </summary>
			protected Pulse.Scene.ProgressBarNode _progress_0;
			public Pulse.Scene.ProgressBarNode Progress_0
			{
				get { return _progress_0; }
			}
		
			/// <summary>
			/// A plain Node, not a ProgressBarNode. It has no bar API, so anything done to it goes
			/// through the generic Node members.
			/// </summary>
			protected Pulse.Scene.Node _progress_0particleProgression;
			public Pulse.Scene.Node Progress_0particleProgression
			{
				get { return _progress_0particleProgression; }
			}
		
			/// <summary>
			/// Also a plain Node, kept apart from the bar itself. Code can therefore act on this
			/// node without touching the bar's own value.
			/// </summary>
			protected Pulse.Scene.Node _progress_0progressAnticipation;
			public Pulse.Scene.Node Progress_0progressAnticipation
			{
				get { return _progress_0progressAnticipation; }
			}
		
			/// <summary>
			/// Same three-node layout as bar 0, for index 1.
			/// </summary>
			protected Pulse.Scene.ProgressBarNode _progress_1;
			public Pulse.Scene.ProgressBarNode Progress_1
			{
				get { return _progress_1; }
			}
		
			protected Pulse.Scene.Node _progress_1particleProgression;
			public Pulse.Scene.Node Progress_1particleProgression
			{
				get { return _progress_1particleProgression; }
			}
		
			protected Pulse.Scene.Node _progress_1progressAnticipation;
			public Pulse.Scene.Node Progress_1progressAnticipation
			{
				get { return _progress_1progressAnticipation; }
			}
		
			protected Pulse.Scene.ProgressBarNode _progress_2;
			public Pulse.Scene.ProgressBarNode Progress_2
			{
				get { return _progress_2; }
			}
		
			protected Pulse.Scene.Node _progress_2particleProgression;
			public Pulse.Scene.Node Progress_2particleProgression
			{
				get { return _progress_2particleProgression; }
			}
		
			protected Pulse.Scene.Node _progress_2progressAnticipation;
			public Pulse.Scene.Node Progress_2progressAnticipation
			{
				get { return _progress_2progressAnticipation; }
			}
		
			protected Pulse.Scene.ProgressBarNode _progress_3;
			public Pulse.Scene.ProgressBarNode Progress_3
			{
				get { return _progress_3; }
			}
		
			protected Pulse.Scene.Node _progress_3particleProgression;
			public Pulse.Scene.Node Progress_3particleProgression
			{
				get { return _progress_3particleProgression; }
			}
		
			protected Pulse.Scene.Node _progress_3progressAnticipation;
			public Pulse.Scene.Node Progress_3progressAnticipation
			{
				get { return _progress_3progressAnticipation; }
			}
		
			protected Pulse.Scene.ProgressBarNode _progress_4;
			public Pulse.Scene.ProgressBarNode Progress_4
			{
				get { return _progress_4; }
			}
		
			protected Pulse.Scene.Node _progress_4particleProgression;
			public Pulse.Scene.Node Progress_4particleProgression
			{
				get { return _progress_4particleProgression; }
			}
		
			protected Pulse.Scene.Node _progress_4progressAnticipation;
			public Pulse.Scene.Node Progress_4progressAnticipation
			{
				get { return _progress_4progressAnticipation; }
			}
		
			protected Pulse.Scene.ProgressBarNode _progress_5;
			public Pulse.Scene.ProgressBarNode Progress_5
			{
				get { return _progress_5; }
			}
		
			protected Pulse.Scene.Node _progress_5particleProgression;
			public Pulse.Scene.Node Progress_5particleProgression
			{
				get { return _progress_5particleProgression; }
			}
		
			protected Pulse.Scene.Node _progress_5progressAnticipation;
			public Pulse.Scene.Node Progress_5progressAnticipation
			{
				get { return _progress_5progressAnticipation; }
			}
		
			protected Pulse.Scene.ProgressBarNode _progress_6;
			public Pulse.Scene.ProgressBarNode Progress_6
			{
				get { return _progress_6; }
			}
		
			protected Pulse.Scene.Node _progress_6particleProgression;
			public Pulse.Scene.Node Progress_6particleProgression
			{
				get { return _progress_6particleProgression; }
			}
		
			protected Pulse.Scene.Node _progress_6progressAnticipation;
			public Pulse.Scene.Node Progress_6progressAnticipation
			{
				get { return _progress_6progressAnticipation; }
			}
		
			protected Pulse.Scene.ProgressBarNode _progress_7;
			public Pulse.Scene.ProgressBarNode Progress_7
			{
				get { return _progress_7; }
			}
		
			protected Pulse.Scene.Node _progress_7particleProgression;
			public Pulse.Scene.Node Progress_7particleProgression
			{
				get { return _progress_7particleProgression; }
			}
		
			protected Pulse.Scene.Node _progress_7progressAnticipation;
			public Pulse.Scene.Node Progress_7progressAnticipation
			{
				get { return _progress_7progressAnticipation; }
			}
		
			protected Pulse.Scene.ProgressBarNode _progress_8;
			public Pulse.Scene.ProgressBarNode Progress_8
			{
				get { return _progress_8; }
			}
		
			protected Pulse.Scene.Node _progress_8particleProgression;
			public Pulse.Scene.Node Progress_8particleProgression
			{
				get { return _progress_8particleProgression; }
			}
		
			protected Pulse.Scene.Node _progress_8progressAnticipation;
			public Pulse.Scene.Node Progress_8progressAnticipation
			{
				get { return _progress_8progressAnticipation; }
			}
		
			protected Pulse.Scene.ProgressBarNode _progress_9;
			public Pulse.Scene.ProgressBarNode Progress_9
			{
				get { return _progress_9; }
			}
		
			protected Pulse.Scene.Node _progress_9particleProgression;
			public Pulse.Scene.Node Progress_9particleProgression
			{
				get { return _progress_9particleProgression; }
			}
		
			protected Pulse.Scene.Node _progress_9progressAnticipation;
			public Pulse.Scene.Node Progress_9progressAnticipation
			{
				get { return _progress_9progressAnticipation; }
			}
		
			/// <summary>
			/// Same three-node layout as bar 0, for index 10, the highest index and the last node
			/// group in this region.
			/// </summary>
			protected Pulse.Scene.ProgressBarNode _progress_10;
			public Pulse.Scene.ProgressBarNode Progress_10
			{
				get { return _progress_10; }
			}
		
			protected Pulse.Scene.Node _progress_10particleProgression;
			public Pulse.Scene.Node Progress_10particleProgression
			{
				get { return _progress_10particleProgression; }
			}
		
			protected Pulse.Scene.Node _progress_10progressAnticipation;
			public Pulse.Scene.Node Progress_10progressAnticipation
			{
				get { return _progress_10progressAnticipation; }
			}
		
		#endregion
		
		#region events
		
			/// <summary>
			/// Field-like events of type System.Action carry no arguments, so a handler learns
			/// which control was clicked only from the event it subscribed to. Each such event is
			/// null until a handler is added, so any code that raises it must check for null first.
			/// </summary>
			public event System.Action challengeChipAnimStatesClicked;
			
			/// <summary>
			/// There is one ghost-click event per pumpkin, in the same 4, 5, 6, 7, 3, 1, 2, 0 order
			/// as the node fields.
			/// </summary>
			public event System.Action pumpkin_4btnGhostClicked;
			
			public event System.Action pumpkin_5btnGhostClicked;
			
			public event System.Action pumpkin_6btnGhostClicked;
			
			public event System.Action pumpkin_7btnGhostClicked;
			
			public event System.Action pumpkin_3btnGhostClicked;
			
			public event System.Action pumpkin_1btnGhostClicked;
			
			public event System.Action pumpkin_2btnGhostClicked;
			
			/// <summary>
			/// Last of the eight pumpkin events. Together with challengeChipAnimStatesClicked, this
			/// makes nine click events, one for every ButtonNode property in the view.
			/// </summary>
			public event System.Action pumpkin_0btnGhostClicked;
		
		#endregion

		/// <summary>
		/// The game and content manager passed to the base constructor are taken from the root, so
		/// this view shares them with the scene it wraps.
		/// </summary>
		public HalloweenHlMapmap_0ViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
		{
			// Log is not declared in the code here; the trace marks when construction starts.
			Log.Trace("Constructor");
			// The bounds are copied before the root is attached, so this wrapper covers the same
			// area as the tree it contains.
			this.BoundingRect = root.BoundingRect;
			// The root is attached before InitializeComponent runs, so that method receives a root
			// that already has this view as its parent.
			base.AddChild(root);
			
			// Runs last, after the game, content manager, bounds and child link are all in place.
			InitializeComponent(root);
		}

		#region Node implementation

		/// <summary>
		/// Adds only a trace to Node's initialization step.
		/// </summary>
		protected override void OnInitialize()
		{
			Log.Trace("OnInitialize");
			// Keeping the base call matters: without it, whatever Node does when it initializes
			// would be skipped for this view.
			base.OnInitialize();
		}

		/// <summary>
		/// Mirrors OnInitialize: it traces, then passes deinitialization on to Node.
		/// </summary>
		protected override void OnDeinitialize()
		{
			Log.Trace("OnDeinitialize");
			// Removing this call would skip Node's own deinitialization for this view and the tree
			// attached under it.
			base.OnDeinitialize();
		}
		

		#endregion
	}
}
