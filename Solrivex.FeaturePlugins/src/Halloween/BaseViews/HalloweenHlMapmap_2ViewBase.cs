/*
 * Wraps an already loaded scene tree in a view node and gives typed, read-only access to named
 * parts of it: a challenge chip area, three stations, eight pumpkins with ghost buttons and
 * timers, and a run of progress bars. The constructor takes the game and content manager from the
 * root, takes over its bounding rectangle, attaches the root as a child and then passes it to
 * InitializeComponent, in that order. Each part sits in a protected field that derived classes can
 * use directly, while outside code reads it through a getter-only property. Button clicks are
 * surfaced as parameterless events, one per button, and the lifecycle overrides only trace before
 * deferring to Node.
 */
using System;
using Pulse.Scene;
using Pulse.Components;

namespace Solrivex.FeaturePlugins.Halloween.BaseViews
{
    public partial class HalloweenHlMapmap_2ViewBase : Node
    {
        /// <summary>
        /// Backs SceneRoot, which returns it unchanged. The constructor passes root on to AddChild
        /// and InitializeComponent rather than writing this field itself.
        /// </summary>
        protected Node _root;
        /// <summary>
        /// Like every field below, this one is protected, so derived views can reach the node
        /// without going through the public getter. The declared type decides which members are
        /// available without a cast, and Node is the most general type used here.
        /// </summary>
        protected Node _challengePositionStates;
        /// <summary>
        /// Chip holders run from 7 down to 1, and there is no holder 0. Code that maps a zero-based
        /// index onto these fields needs an offset of one: index 0 goes to _chipHolder_1 and index
        /// 6 goes to _chipHolder_7.
        /// </summary>
        protected Node _chipHolder_7;
        protected Node _chipHolder_6;
        protected Node _chipHolder_5;
        protected Node _chipHolder_4;
        protected Node _chipHolder_3;
        protected Node _chipHolder_2;
        protected Node _chipHolder_1;
        /// <summary>
        /// Despite the States suffix, this field is typed as ButtonNode. It is the only
        /// chip-related field with a matching click event, challengeChipAnimStatesClicked, so keep
        /// the button type in mind when changing it, since the two are paired.
        /// </summary>
        protected ButtonNode _challengeChipAnimStates;
        protected Node _challengeTimerStates;
        /// <summary>
        /// The challenge timer is split into a container-typed node and a BitmapTextNode for its
        /// text. The container and the digits are therefore reached through two different fields.
        /// </summary>
        protected BitmapTextNode _chipChallengeTimer;
        protected Node _indicatorChallenge;
        /// <summary>
        /// The indicator value text follows the naming pattern used throughout: a parent field,
        /// plus a child field whose name is the parent's name with a suffix appended, here "value".
        /// </summary>
        protected BitmapTextNode _indicatorChallengevalue;
        /// <summary>
        /// Chip_type is the only ColorCorrectionNode in the view, so colour correction for the chip
        /// is reached through this field rather than through a plain Node reference.
        /// </summary>
        protected ColorCorrectionNode _chip_type;
        /// <summary>
        /// Stations are numbered 0 to 2. Each is a Node paired with a BitmapTextNode whose name
        /// ends in "value", giving three pairs declared in descending order.
        /// </summary>
        protected Node _station_2;
        protected BitmapTextNode _station_2value;
        protected Node _station_1;
        protected BitmapTextNode _station_1value;
        protected Node _station_0;
        protected BitmapTextNode _station_0value;
        /// <summary>
        /// Each of the eight pumpkins, numbered 0 to 7, has the same six fields: the pumpkin node,
        /// a tooltip holder, a ghost timer container, its timer text, a ghost button and a ghost
        /// light node. Only the button field has a click event, and only the timer text is a
        /// BitmapTextNode.
        /// </summary>
        protected Node _pumpkin_4;
        protected Node _pumpkin_4tooltipHolder;
        protected Node _pumpkin_4ghostTimerStates;
        protected BitmapTextNode _pumpkin_4ghostTimerStatestimerGhost;
        protected ButtonNode _pumpkin_4btnGhost;
        protected Node _pumpkin_4ghostLightStates;
        /// <summary>
        /// Pumpkins are declared in the order 4, 7, 2, 1, 0, 6, 5, 3, and the properties and events
        /// repeat that order. Declaration position therefore says nothing about the pumpkin's
        /// number, so look fields up by name, not by position.
        /// </summary>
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
        protected Node _pumpkin_1;
        protected Node _pumpkin_1tooltipHolder;
        protected Node _pumpkin_1ghostTimerStates;
        protected BitmapTextNode _pumpkin_1ghostTimerStatestimerGhost;
        protected ButtonNode _pumpkin_1btnGhost;
        protected Node _pumpkin_1ghostLightStates;
        protected Node _pumpkin_0;
        protected Node _pumpkin_0tooltipHolder;
        protected Node _pumpkin_0ghostTimerStates;
        protected BitmapTextNode _pumpkin_0ghostTimerStatestimerGhost;
        protected ButtonNode _pumpkin_0btnGhost;
        protected Node _pumpkin_0ghostLightStates;
        protected Node _pumpkin_6;
        protected Node _pumpkin_6tooltipHolder;
        protected Node _pumpkin_6ghostTimerStates;
        protected BitmapTextNode _pumpkin_6ghostTimerStatestimerGhost;
        protected ButtonNode _pumpkin_6btnGhost;
        protected Node _pumpkin_6ghostLightStates;
        protected Node _pumpkin_5;
        protected Node _pumpkin_5tooltipHolder;
        protected Node _pumpkin_5ghostTimerStates;
        protected BitmapTextNode _pumpkin_5ghostTimerStatestimerGhost;
        protected ButtonNode _pumpkin_5btnGhost;
        protected Node _pumpkin_5ghostLightStates;
        protected Node _pumpkin_3;
        protected Node _pumpkin_3tooltipHolder;
        protected Node _pumpkin_3ghostTimerStates;
        protected BitmapTextNode _pumpkin_3ghostTimerStatestimerGhost;
        protected ButtonNode _pumpkin_3btnGhost;
        protected Node _pumpkin_3ghostLightStates;
        /// <summary>
        /// Progress bars are numbered 10 down to 0, eleven in total. Each ProgressBarNode has two
        /// companion nodes, particleProgression and progressAnticipation, kept in separate fields
        /// rather than reached through the bar.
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
        /// <summary>
        /// Progress_0 is the last ProgressBarNode. The three fields after it reuse its prefix but
        /// form a separate group.
        /// </summary>
        protected ProgressBarNode _progress_0;
        protected Node _progress_0particleProgression;
        protected Node _progress_0progressAnticipation;
        /// <summary>
        /// _progress_0_fill has the same two companions as a bar but is typed Node, not
        /// ProgressBarNode, so bar-specific members are not available through this field without a
        /// cast. A loop that treats every progress field as a bar has to stop at _progress_0.
        /// </summary>
        protected Node _progress_0_fill;
        protected Node _progress_0_fillparticleProgression;
        protected Node _progress_0_fillprogressAnticipation;
        /// <summary>
        /// SceneRoot, like every property here, has only a getter. Callers outside the class
        /// hierarchy can read the node references but cannot swap them out, while derived classes
        /// can still write the protected fields directly.
        /// </summary>
        public Node SceneRoot
        {
            get { return _root; }
        }
        public Node ChallengePositionStates
        {
            get { return _challengePositionStates; }
        }
        public Node ChipHolder_7
        {
            get { return _chipHolder_7; }
        }
        public Node ChipHolder_6
        {
            get { return _chipHolder_6; }
        }
        public Node ChipHolder_5
        {
            get { return _chipHolder_5; }
        }
        public Node ChipHolder_4
        {
            get { return _chipHolder_4; }
        }
        public Node ChipHolder_3
        {
            get { return _chipHolder_3; }
        }
        public Node ChipHolder_2
        {
            get { return _chipHolder_2; }
        }
        public Node ChipHolder_1
        {
            get { return _chipHolder_1; }
        }
        /// <summary>
        /// Callers get this node typed as ButtonNode rather than as a plain Node, matching its
        /// field.
        /// </summary>
        public ButtonNode ChallengeChipAnimStates
        {
            get { return _challengeChipAnimStates; }
        }
        public Node ChallengeTimerStates
        {
            get { return _challengeTimerStates; }
        }
        public BitmapTextNode ChipChallengeTimer
        {
            get { return _chipChallengeTimer; }
        }
        public Node IndicatorChallenge
        {
            get { return _indicatorChallenge; }
        }
        public BitmapTextNode IndicatorChallengevalue
        {
            get { return _indicatorChallengevalue; }
        }
        public ColorCorrectionNode Chip_type
        {
            get { return _chip_type; }
        }
        public Node Station_2
        {
            get { return _station_2; }
        }
        public BitmapTextNode Station_2value
        {
            get { return _station_2value; }
        }
        public Node Station_1
        {
            get { return _station_1; }
        }
        public BitmapTextNode Station_1value
        {
            get { return _station_1value; }
        }
        public Node Station_0
        {
            get { return _station_0; }
        }
        public BitmapTextNode Station_0value
        {
            get { return _station_0value; }
        }
        /// <summary>
        /// Each pumpkin exposes six properties in the same fixed order as its fields, starting here
        /// with pumpkin 4.
        /// </summary>
        public Node Pumpkin_4
        {
            get { return _pumpkin_4; }
        }
        public Node Pumpkin_4tooltipHolder
        {
            get { return _pumpkin_4tooltipHolder; }
        }
        public Node Pumpkin_4ghostTimerStates
        {
            get { return _pumpkin_4ghostTimerStates; }
        }
        public BitmapTextNode Pumpkin_4ghostTimerStatestimerGhost
        {
            get { return _pumpkin_4ghostTimerStatestimerGhost; }
        }
        public ButtonNode Pumpkin_4btnGhost
        {
            get { return _pumpkin_4btnGhost; }
        }
        public Node Pumpkin_4ghostLightStates
        {
            get { return _pumpkin_4ghostLightStates; }
        }
        public Node Pumpkin_7
        {
            get { return _pumpkin_7; }
        }
        public Node Pumpkin_7tooltipHolder
        {
            get { return _pumpkin_7tooltipHolder; }
        }
        public Node Pumpkin_7ghostTimerStates
        {
            get { return _pumpkin_7ghostTimerStates; }
        }
        public BitmapTextNode Pumpkin_7ghostTimerStatestimerGhost
        {
            get { return _pumpkin_7ghostTimerStatestimerGhost; }
        }
        public ButtonNode Pumpkin_7btnGhost
        {
            get { return _pumpkin_7btnGhost; }
        }
        public Node Pumpkin_7ghostLightStates
        {
            get { return _pumpkin_7ghostLightStates; }
        }
        public Node Pumpkin_2
        {
            get { return _pumpkin_2; }
        }
        public Node Pumpkin_2tooltipHolder
        {
            get { return _pumpkin_2tooltipHolder; }
        }
        public Node Pumpkin_2ghostTimerStates
        {
            get { return _pumpkin_2ghostTimerStates; }
        }
        public BitmapTextNode Pumpkin_2ghostTimerStatestimerGhost
        {
            get { return _pumpkin_2ghostTimerStatestimerGhost; }
        }
        public ButtonNode Pumpkin_2btnGhost
        {
            get { return _pumpkin_2btnGhost; }
        }
        public Node Pumpkin_2ghostLightStates
        {
            get { return _pumpkin_2ghostLightStates; }
        }
        public Node Pumpkin_1
        {
            get { return _pumpkin_1; }
        }
        public Node Pumpkin_1tooltipHolder
        {
            get { return _pumpkin_1tooltipHolder; }
        }
        public Node Pumpkin_1ghostTimerStates
        {
            get { return _pumpkin_1ghostTimerStates; }
        }
        public BitmapTextNode Pumpkin_1ghostTimerStatestimerGhost
        {
            get { return _pumpkin_1ghostTimerStatestimerGhost; }
        }
        public ButtonNode Pumpkin_1btnGhost
        {
            get { return _pumpkin_1btnGhost; }
        }
        public Node Pumpkin_1ghostLightStates
        {
            get { return _pumpkin_1ghostLightStates; }
        }
        public Node Pumpkin_0
        {
            get { return _pumpkin_0; }
        }
        public Node Pumpkin_0tooltipHolder
        {
            get { return _pumpkin_0tooltipHolder; }
        }
        public Node Pumpkin_0ghostTimerStates
        {
            get { return _pumpkin_0ghostTimerStates; }
        }
        public BitmapTextNode Pumpkin_0ghostTimerStatestimerGhost
        {
            get { return _pumpkin_0ghostTimerStatestimerGhost; }
        }
        public ButtonNode Pumpkin_0btnGhost
        {
            get { return _pumpkin_0btnGhost; }
        }
        public Node Pumpkin_0ghostLightStates
        {
            get { return _pumpkin_0ghostLightStates; }
        }
        public Node Pumpkin_6
        {
            get { return _pumpkin_6; }
        }
        public Node Pumpkin_6tooltipHolder
        {
            get { return _pumpkin_6tooltipHolder; }
        }
        public Node Pumpkin_6ghostTimerStates
        {
            get { return _pumpkin_6ghostTimerStates; }
        }
        public BitmapTextNode Pumpkin_6ghostTimerStatestimerGhost
        {
            get { return _pumpkin_6ghostTimerStatestimerGhost; }
        }
        public ButtonNode Pumpkin_6btnGhost
        {
            get { return _pumpkin_6btnGhost; }
        }
        public Node Pumpkin_6ghostLightStates
        {
            get { return _pumpkin_6ghostLightStates; }
        }
        public Node Pumpkin_5
        {
            get { return _pumpkin_5; }
        }
        public Node Pumpkin_5tooltipHolder
        {
            get { return _pumpkin_5tooltipHolder; }
        }
        public Node Pumpkin_5ghostTimerStates
        {
            get { return _pumpkin_5ghostTimerStates; }
        }
        public BitmapTextNode Pumpkin_5ghostTimerStatestimerGhost
        {
            get { return _pumpkin_5ghostTimerStatestimerGhost; }
        }
        public ButtonNode Pumpkin_5btnGhost
        {
            get { return _pumpkin_5btnGhost; }
        }
        public Node Pumpkin_5ghostLightStates
        {
            get { return _pumpkin_5ghostLightStates; }
        }
        public Node Pumpkin_3
        {
            get { return _pumpkin_3; }
        }
        public Node Pumpkin_3tooltipHolder
        {
            get { return _pumpkin_3tooltipHolder; }
        }
        public Node Pumpkin_3ghostTimerStates
        {
            get { return _pumpkin_3ghostTimerStates; }
        }
        public BitmapTextNode Pumpkin_3ghostTimerStatestimerGhost
        {
            get { return _pumpkin_3ghostTimerStatestimerGhost; }
        }
        public ButtonNode Pumpkin_3btnGhost
        {
            get { return _pumpkin_3btnGhost; }
        }
        public Node Pumpkin_3ghostLightStates
        {
            get { return _pumpkin_3ghostLightStates; }
        }
        /// <summary>
        /// Progress properties mirror the fields: eleven ProgressBarNode getters from 10 down to 0,
        /// each followed by two Node getters for its companions.
        /// </summary>
        public ProgressBarNode Progress_10
        {
            get { return _progress_10; }
        }
        public Node Progress_10particleProgression
        {
            get { return _progress_10particleProgression; }
        }
        public Node Progress_10progressAnticipation
        {
            get { return _progress_10progressAnticipation; }
        }
        public ProgressBarNode Progress_9
        {
            get { return _progress_9; }
        }
        public Node Progress_9particleProgression
        {
            get { return _progress_9particleProgression; }
        }
        public Node Progress_9progressAnticipation
        {
            get { return _progress_9progressAnticipation; }
        }
        public ProgressBarNode Progress_8
        {
            get { return _progress_8; }
        }
        public Node Progress_8particleProgression
        {
            get { return _progress_8particleProgression; }
        }
        public Node Progress_8progressAnticipation
        {
            get { return _progress_8progressAnticipation; }
        }
        public ProgressBarNode Progress_7
        {
            get { return _progress_7; }
        }
        public Node Progress_7particleProgression
        {
            get { return _progress_7particleProgression; }
        }
        public Node Progress_7progressAnticipation
        {
            get { return _progress_7progressAnticipation; }
        }
        public ProgressBarNode Progress_6
        {
            get { return _progress_6; }
        }
        public Node Progress_6particleProgression
        {
            get { return _progress_6particleProgression; }
        }
        public Node Progress_6progressAnticipation
        {
            get { return _progress_6progressAnticipation; }
        }
        public ProgressBarNode Progress_5
        {
            get { return _progress_5; }
        }
        public Node Progress_5particleProgression
        {
            get { return _progress_5particleProgression; }
        }
        public Node Progress_5progressAnticipation
        {
            get { return _progress_5progressAnticipation; }
        }
        public ProgressBarNode Progress_4
        {
            get { return _progress_4; }
        }
        public Node Progress_4particleProgression
        {
            get { return _progress_4particleProgression; }
        }
        public Node Progress_4progressAnticipation
        {
            get { return _progress_4progressAnticipation; }
        }
        public ProgressBarNode Progress_3
        {
            get { return _progress_3; }
        }
        public Node Progress_3particleProgression
        {
            get { return _progress_3particleProgression; }
        }
        public Node Progress_3progressAnticipation
        {
            get { return _progress_3progressAnticipation; }
        }
        public ProgressBarNode Progress_2
        {
            get { return _progress_2; }
        }
        public Node Progress_2particleProgression
        {
            get { return _progress_2particleProgression; }
        }
        public Node Progress_2progressAnticipation
        {
            get { return _progress_2progressAnticipation; }
        }
        public ProgressBarNode Progress_1
        {
            get { return _progress_1; }
        }
        public Node Progress_1particleProgression
        {
            get { return _progress_1particleProgression; }
        }
        public Node Progress_1progressAnticipation
        {
            get { return _progress_1progressAnticipation; }
        }
        public ProgressBarNode Progress_0
        {
            get { return _progress_0; }
        }
        public Node Progress_0particleProgression
        {
            get { return _progress_0particleProgression; }
        }
        public Node Progress_0progressAnticipation
        {
            get { return _progress_0progressAnticipation; }
        }
        /// <summary>
        /// Progress_0_fill returns a plain Node, unlike the other Progress_ getters whose base
        /// names return ProgressBarNode.
        /// </summary>
        public Node Progress_0_fill
        {
            get { return _progress_0_fill; }
        }
        public Node Progress_0_fillparticleProgression
        {
            get { return _progress_0_fillparticleProgression; }
        }
        public Node Progress_0_fillprogressAnticipation
        {
            get { return _progress_0_fillprogressAnticipation; }
        }

        /// <summary>
        /// These events carry no arguments, so a handler can tell which button it belongs to only
        /// by which event it was attached to. Nine events are declared: one for the chip button and
        /// one for each pumpkin ghost button.
        /// </summary>
        public event Action challengeChipAnimStatesClicked;
        /// <summary>
        /// Because there are no arguments, sharing one handler across the eight pumpkin events
        /// needs a wrapper per subscription. For example, a lambda can pass 4 when attached to this
        /// event and 7 when attached to the next one.
        /// </summary>
        public event Action pumpkin_4btnGhostClicked;
        public event Action pumpkin_7btnGhostClicked;
        public event Action pumpkin_2btnGhostClicked;
        public event Action pumpkin_1btnGhostClicked;
        public event Action pumpkin_0btnGhostClicked;
        public event Action pumpkin_6btnGhostClicked;
        public event Action pumpkin_5btnGhostClicked;
        public event Action pumpkin_3btnGhostClicked;
        
        /// <summary>
        /// Builds the view around an already loaded scene root. A null root throws
        /// NullReferenceException when Game is read, in the base constructor call, before anything
        /// is logged or attached.
        /// </summary>
        public HalloweenHlMapmap_2ViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            // The trace goes out before the root is touched beyond the base call. A missing entry
            // points to a failure in the base constructor.
            Log.Trace("Constructor", null);
            // The view takes the root's bounding rectangle once, at construction. This assignment
            // is not repeated, so bounds the root gets later are not carried over by this line.
            BoundingRect = root.BoundingRect;
            
            // Attaching root puts the loaded tree under this view. This happens after BoundingRect
            // is set, so the bounds are already in place when the child is added.
            AddChild(root);
            
            // InitializeComponent runs last and receives root already attached as a child, so any
            // work it does against root sees the parent link in place. Moving this call above
            // AddChild would hand it a root that this constructor has not yet attached.
            InitializeComponent(root);
        }
        /// <summary>
        /// OnInitialize adds a trace and keeps the base behaviour. A derived class that overrides
        /// it should call base as well, or the Node initialization reached through this call is
        /// skipped.
        /// </summary>
        protected override void OnInitialize()
        {
            // Tracing before the base call means the entry appears even if base.OnInitialize
            // throws.
            Log.Trace("OnInitialize", null);
            base.OnInitialize();
        }
        
        /// <summary>
        /// OnDeinitialize mirrors OnInitialize: it adds only a trace, so a derived override must
        /// still call base to keep Node's deinitialization.
        /// </summary>
        protected override void OnDeinitialize()
        {
            // The trace is written before base deinitialization runs, so a failure there still
            // leaves this entry in the log.
            Log.Trace("OnDeinitialize", null);
            base.OnDeinitialize();
        }
        
    }
}
