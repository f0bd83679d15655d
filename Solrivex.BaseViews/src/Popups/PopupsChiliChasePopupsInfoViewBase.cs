/*
 * Wraps an already built scene tree as a view: the constructor attaches the given root node, then
 * resolves named descendants by name and type into protected fields, throwing
 * ViewVerificationException at the first one it cannot find. The fields are exposed through
 * getter-only properties. Paired methods send fixed string events to individual nodes'
 * StateMachine, either through Pulse.ContextMarshaller with this node's Game, or directly on the
 * calling thread when a Sync method gets marshal false. The Clicked events of the two buttons are
 * relayed as CloseBtnClicked and ChangePageBtnClicked and detached in Dispose. Every event method
 * dereferences a field, so all of them rely on construction having completed.
 */
namespace Solrivex.BaseViews.Popups
{
    using System;




    using Pulse.Scene;

    using Pulse.Components;

    using Pulse;

    using Solrivex.Common.View;

    using MetroLog;

    /// <summary>
    /// Derives from Pulse.Scene.Node, so an instance is itself a node that holds the supplied root
    /// as a child. Subclasses reach the resolved nodes through the protected fields and can
    /// override the two virtual click hooks.
    /// </summary>
    public class PopupsChiliChasePopupsInfoViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// Holds the constructor argument and is assigned before any lookup. Every other field is
        /// reached from it, through _modes. SceneRoot exposes it.
        /// </summary>
        protected Pulse.Scene.Node _root;

        /// <summary>
        /// Searched directly under _root by the name "Modes". Every field except _root is resolved
        /// beneath it, so if it is missing the constructor throws before anything else is resolved.
        /// Its state machine receives page_0 and page_1.
        /// </summary>
        protected Pulse.Scene.Node _modes;

        /// <summary>
        /// Resolved under _modes as "CloseBtn". Its Clicked event is hooked after every lookup has
        /// succeeded and unhooked in Dispose. Its state machine receives hover, hide, up, play and
        /// stop.
        /// </summary>
        protected Pulse.Scene.ButtonNode _closeBtn;

        /// <summary>
        /// Resolved under _modes as "ChangePageBtn" and hooked and unhooked the same way as
        /// _closeBtn. Its state machine receives upBack and up.
        /// </summary>
        protected Pulse.Scene.ButtonNode _changePageBtn;

        /// <summary>
        /// Searched by the lowercase name "logo", which differs in case from the Logo property. It
        /// takes the medium, hot and mild events.
        /// </summary>
        protected Pulse.Scene.Node _logo;

        /// <summary>
        /// Searched under _modes by the lowercase name "indicator". It takes the same three event
        /// names as logo, sent through its own methods.
        /// </summary>
        protected Pulse.Scene.Node _indicator;

        /// <summary>
        /// Parent under which all nine progress groups are searched, so a group placed outside
        /// ChiliStates in the scene makes construction throw. It receives medium, hot and mild
        /// itself.
        /// </summary>
        protected Pulse.Scene.Node _chiliStates;

        /// <summary>
        /// Group container found under _chiliStates as "mildProgress_0". The group's child fields
        /// that follow are searched starting from this node, which is how the child names shared by
        /// all nine groups resolve to different nodes.
        /// </summary>
        protected Pulse.Scene.Node _mildProgress_0;

        /// <summary>
        /// Searched under _mildProgress_0 with the name "roundNumberTxt", which every group reuses.
        /// Only the node the search starts from tells the groups apart.
        /// </summary>
        protected Pulse.Scene.BitmapTextNode _mildProgress_0roundNumberTxt;

        /// <summary>
        /// Found under _mildProgress_0. It is itself the starting node for boosterCount,
        /// boosterHolder and MildWinTxt, so it has to be assigned before those three. It also
        /// receives one_booster and regular.
        /// </summary>
        protected Pulse.Scene.Node _mildProgress_0winController;

        /// <summary>
        /// BitmapTextNode named "boosterCount", searched under the win controller rather than
        /// directly under the group node.
        /// </summary>
        protected Pulse.Scene.BitmapTextNode _mildProgress_0winControllerboosterCount;

        /// <summary>
        /// A plain Node named "boosterHolder", also searched under the win controller, so the scene
        /// must keep it nested there.
        /// </summary>
        protected Pulse.Scene.Node _mildProgress_0winControllerboosterHolder;

        /// <summary>
        /// Looked up as "MildWinTxt". The medium and hot groups use that same lookup name, so every
        /// one of the nine win controllers in the scene needs a child with exactly this name.
        /// </summary>
        protected Pulse.Scene.BitmapTextNode _mildProgress_0winControllerMildWinTxt;

        /// <summary>
        /// ProgressBarNode searched under the group node by the level-specific name "mildProgress".
        /// The medium and hot groups search for "mediumProgress" and "hotProgress" instead.
        /// </summary>
        protected Pulse.Scene.ProgressBarNode _mildProgress_0mildProgress;

        /// <summary>
        /// Found under _chiliStates as "mediumProgress_0". Its six children use the same names as
        /// in the mild group, except that the bar is named "mediumProgress".
        /// </summary>
        protected Pulse.Scene.Node _mediumProgress_0;

        protected Pulse.Scene.BitmapTextNode _mediumProgress_0roundNumberTxt;

        protected Pulse.Scene.Node _mediumProgress_0winController;

        protected Pulse.Scene.BitmapTextNode _mediumProgress_0winControllerboosterCount;

        protected Pulse.Scene.Node _mediumProgress_0winControllerboosterHolder;

        protected Pulse.Scene.BitmapTextNode _mediumProgress_0winControllerMildWinTxt;

        /// <summary>
        /// Bar for the medium group at index 0, searched under _mediumProgress_0 as
        /// "mediumProgress". A mismatched name throws rather than silently falling back to another
        /// bar.
        /// </summary>
        protected Pulse.Scene.ProgressBarNode _mediumProgress_0mediumProgress;

        /// <summary>
        /// Found under _chiliStates as "hotProgress_0". Its bar child is named "hotProgress", and
        /// its win text is still looked up as "MildWinTxt".
        /// </summary>
        protected Pulse.Scene.Node _hotProgress_0;

        protected Pulse.Scene.BitmapTextNode _hotProgress_0roundNumberTxt;

        protected Pulse.Scene.Node _hotProgress_0winController;

        protected Pulse.Scene.BitmapTextNode _hotProgress_0winControllerboosterCount;

        protected Pulse.Scene.Node _hotProgress_0winControllerboosterHolder;

        protected Pulse.Scene.BitmapTextNode _hotProgress_0winControllerMildWinTxt;

        /// <summary>
        /// Bar searched as "hotProgress" inside _hotProgress_0. No method in this class sends
        /// events to or reads any ProgressBarNode; they are only exposed through properties.
        /// </summary>
        protected Pulse.Scene.ProgressBarNode _hotProgress_0hotProgress;

        /// <summary>
        /// First group with index 1, found under _chiliStates as "mildProgress_1". The index is
        /// part of the container's name only; its children carry the same unindexed names as in
        /// index 0.
        /// </summary>
        protected Pulse.Scene.Node _mildProgress_1;

        protected Pulse.Scene.BitmapTextNode _mildProgress_1roundNumberTxt;

        protected Pulse.Scene.Node _mildProgress_1winController;

        protected Pulse.Scene.BitmapTextNode _mildProgress_1winControllerboosterCount;

        protected Pulse.Scene.Node _mildProgress_1winControllerboosterHolder;

        protected Pulse.Scene.BitmapTextNode _mildProgress_1winControllerMildWinTxt;

        /// <summary>
        /// Bar resolved as "mildProgress" under _mildProgress_1. It is a different node from
        /// _mildProgress_0mildProgress only because the search starts at a different container.
        /// </summary>
        protected Pulse.Scene.ProgressBarNode _mildProgress_1mildProgress;

        /// <summary>
        /// Container "mediumProgress_1" under _chiliStates, resolved after all of _mildProgress_1's
        /// children.
        /// </summary>
        protected Pulse.Scene.Node _mediumProgress_1;

        protected Pulse.Scene.BitmapTextNode _mediumProgress_1roundNumberTxt;

        protected Pulse.Scene.Node _mediumProgress_1winController;

        protected Pulse.Scene.BitmapTextNode _mediumProgress_1winControllerboosterCount;

        protected Pulse.Scene.Node _mediumProgress_1winControllerboosterHolder;

        protected Pulse.Scene.BitmapTextNode _mediumProgress_1winControllerMildWinTxt;

        protected Pulse.Scene.ProgressBarNode _mediumProgress_1mediumProgress;

        /// <summary>
        /// Container "hotProgress_1". With it, every level has been resolved for indices 0 and 1.
        /// </summary>
        protected Pulse.Scene.Node _hotProgress_1;

        protected Pulse.Scene.BitmapTextNode _hotProgress_1roundNumberTxt;

        protected Pulse.Scene.Node _hotProgress_1winController;

        protected Pulse.Scene.BitmapTextNode _hotProgress_1winControllerboosterCount;

        protected Pulse.Scene.Node _hotProgress_1winControllerboosterHolder;

        protected Pulse.Scene.BitmapTextNode _hotProgress_1winControllerMildWinTxt;

        protected Pulse.Scene.ProgressBarNode _hotProgress_1hotProgress;

        /// <summary>
        /// Container "mildProgress_2", the first of the index 2 groups. The lookups for index 2
        /// repeat the index 0 pattern exactly.
        /// </summary>
        protected Pulse.Scene.Node _mildProgress_2;

        protected Pulse.Scene.BitmapTextNode _mildProgress_2roundNumberTxt;

        protected Pulse.Scene.Node _mildProgress_2winController;

        protected Pulse.Scene.BitmapTextNode _mildProgress_2winControllerboosterCount;

        protected Pulse.Scene.Node _mildProgress_2winControllerboosterHolder;

        protected Pulse.Scene.BitmapTextNode _mildProgress_2winControllerMildWinTxt;

        protected Pulse.Scene.ProgressBarNode _mildProgress_2mildProgress;

        /// <summary>
        /// Container "mediumProgress_2", searched under _chiliStates like the others.
        /// </summary>
        protected Pulse.Scene.Node _mediumProgress_2;

        protected Pulse.Scene.BitmapTextNode _mediumProgress_2roundNumberTxt;

        protected Pulse.Scene.Node _mediumProgress_2winController;

        protected Pulse.Scene.BitmapTextNode _mediumProgress_2winControllerboosterCount;

        protected Pulse.Scene.Node _mediumProgress_2winControllerboosterHolder;

        protected Pulse.Scene.BitmapTextNode _mediumProgress_2winControllerMildWinTxt;

        protected Pulse.Scene.ProgressBarNode _mediumProgress_2mediumProgress;

        /// <summary>
        /// Container "hotProgress_2", the last of the nine groups. Its children are the last nodes
        /// resolved before _pepper.
        /// </summary>
        protected Pulse.Scene.Node _hotProgress_2;

        protected Pulse.Scene.BitmapTextNode _hotProgress_2roundNumberTxt;

        protected Pulse.Scene.Node _hotProgress_2winController;

        protected Pulse.Scene.BitmapTextNode _hotProgress_2winControllerboosterCount;

        protected Pulse.Scene.Node _hotProgress_2winControllerboosterHolder;

        protected Pulse.Scene.BitmapTextNode _hotProgress_2winControllerMildWinTxt;

        protected Pulse.Scene.ProgressBarNode _hotProgress_2hotProgress;

        /// <summary>
        /// Searched under _modes as "Pepper" after all nine groups. It receives medium, hot and
        /// mild.
        /// </summary>
        protected Pulse.Scene.Node _pepper;

        /// <summary>
        /// Static, so one MetroLog logger named after the class serves every instance; it is
        /// obtained with a null second argument. Trace is used for the constructor, lifecycle and
        /// Dispose calls, and Info for state events and clicks.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("PopupsChiliChasePopupsInfoViewBase", null);

        /// <summary>
        /// Returns the node passed to the constructor, which sits as a child of this wrapper and is
        /// not the wrapper itself.
        /// </summary>
        public Pulse.Scene.Node SceneRoot => _root;

        /// <summary>
        /// This and the following properties are getter-only and return the field as it currently
        /// stands. Within this class only InitializeComponent assigns these fields, so after
        /// construction they yield the nodes found then.
        /// </summary>
        public Pulse.Scene.Node Modes => _modes;

        public Pulse.Scene.ButtonNode CloseBtn => _closeBtn;

        public Pulse.Scene.ButtonNode ChangePageBtn => _changePageBtn;

        public Pulse.Scene.Node Logo => _logo;

        public Pulse.Scene.Node Indicator => _indicator;

        public Pulse.Scene.Node ChiliStates => _chiliStates;

        /// <summary>
        /// Group properties keep the field naming: the group prefix, then the child path. For
        /// example, MildProgress_0winControllerboosterCount is the boosterCount inside that group's
        /// winController.
        /// </summary>
        public Pulse.Scene.Node MildProgress_0 => _mildProgress_0;

        public Pulse.Scene.BitmapTextNode MildProgress_0roundNumberTxt => _mildProgress_0roundNumberTxt;

        public Pulse.Scene.Node MildProgress_0winController => _mildProgress_0winController;

        public Pulse.Scene.BitmapTextNode MildProgress_0winControllerboosterCount => _mildProgress_0winControllerboosterCount;

        public Pulse.Scene.Node MildProgress_0winControllerboosterHolder => _mildProgress_0winControllerboosterHolder;

        public Pulse.Scene.BitmapTextNode MildProgress_0winControllerMildWinTxt => _mildProgress_0winControllerMildWinTxt;

        /// <summary>
        /// Gives callers the bar itself. Since no method here changes bar values, any progress
        /// display has to be driven through this reference.
        /// </summary>
        public Pulse.Scene.ProgressBarNode MildProgress_0mildProgress => _mildProgress_0mildProgress;

        public Pulse.Scene.Node MediumProgress_0 => _mediumProgress_0;

        public Pulse.Scene.BitmapTextNode MediumProgress_0roundNumberTxt => _mediumProgress_0roundNumberTxt;

        public Pulse.Scene.Node MediumProgress_0winController => _mediumProgress_0winController;

        public Pulse.Scene.BitmapTextNode MediumProgress_0winControllerboosterCount => _mediumProgress_0winControllerboosterCount;

        public Pulse.Scene.Node MediumProgress_0winControllerboosterHolder => _mediumProgress_0winControllerboosterHolder;

        public Pulse.Scene.BitmapTextNode MediumProgress_0winControllerMildWinTxt => _mediumProgress_0winControllerMildWinTxt;

        public Pulse.Scene.ProgressBarNode MediumProgress_0mediumProgress => _mediumProgress_0mediumProgress;

        public Pulse.Scene.Node HotProgress_0 => _hotProgress_0;

        public Pulse.Scene.BitmapTextNode HotProgress_0roundNumberTxt => _hotProgress_0roundNumberTxt;

        public Pulse.Scene.Node HotProgress_0winController => _hotProgress_0winController;

        public Pulse.Scene.BitmapTextNode HotProgress_0winControllerboosterCount => _hotProgress_0winControllerboosterCount;

        public Pulse.Scene.Node HotProgress_0winControllerboosterHolder => _hotProgress_0winControllerboosterHolder;

        public Pulse.Scene.BitmapTextNode HotProgress_0winControllerMildWinTxt => _hotProgress_0winControllerMildWinTxt;

        /// <summary>
        /// The hot group's bar at index 0, found by the name "hotProgress", unlike the mild and
        /// medium bars.
        /// </summary>
        public Pulse.Scene.ProgressBarNode HotProgress_0hotProgress => _hotProgress_0hotProgress;

        public Pulse.Scene.Node MildProgress_1 => _mildProgress_1;

        public Pulse.Scene.BitmapTextNode MildProgress_1roundNumberTxt => _mildProgress_1roundNumberTxt;

        public Pulse.Scene.Node MildProgress_1winController => _mildProgress_1winController;

        public Pulse.Scene.BitmapTextNode MildProgress_1winControllerboosterCount => _mildProgress_1winControllerboosterCount;

        public Pulse.Scene.Node MildProgress_1winControllerboosterHolder => _mildProgress_1winControllerboosterHolder;

        public Pulse.Scene.BitmapTextNode MildProgress_1winControllerMildWinTxt => _mildProgress_1winControllerMildWinTxt;

        public Pulse.Scene.ProgressBarNode MildProgress_1mildProgress => _mildProgress_1mildProgress;

        public Pulse.Scene.Node MediumProgress_1 => _mediumProgress_1;

        public Pulse.Scene.BitmapTextNode MediumProgress_1roundNumberTxt => _mediumProgress_1roundNumberTxt;

        public Pulse.Scene.Node MediumProgress_1winController => _mediumProgress_1winController;

        public Pulse.Scene.BitmapTextNode MediumProgress_1winControllerboosterCount => _mediumProgress_1winControllerboosterCount;

        public Pulse.Scene.Node MediumProgress_1winControllerboosterHolder => _mediumProgress_1winControllerboosterHolder;

        public Pulse.Scene.BitmapTextNode MediumProgress_1winControllerMildWinTxt => _mediumProgress_1winControllerMildWinTxt;

        public Pulse.Scene.ProgressBarNode MediumProgress_1mediumProgress => _mediumProgress_1mediumProgress;

        public Pulse.Scene.Node HotProgress_1 => _hotProgress_1;

        public Pulse.Scene.BitmapTextNode HotProgress_1roundNumberTxt => _hotProgress_1roundNumberTxt;

        public Pulse.Scene.Node HotProgress_1winController => _hotProgress_1winController;

        public Pulse.Scene.BitmapTextNode HotProgress_1winControllerboosterCount => _hotProgress_1winControllerboosterCount;

        public Pulse.Scene.Node HotProgress_1winControllerboosterHolder => _hotProgress_1winControllerboosterHolder;

        public Pulse.Scene.BitmapTextNode HotProgress_1winControllerMildWinTxt => _hotProgress_1winControllerMildWinTxt;

        /// <summary>
        /// Bar of the hot group at index 1, reached through _hotProgress_1 only.
        /// </summary>
        public Pulse.Scene.ProgressBarNode HotProgress_1hotProgress => _hotProgress_1hotProgress;

        public Pulse.Scene.Node MildProgress_2 => _mildProgress_2;

        public Pulse.Scene.BitmapTextNode MildProgress_2roundNumberTxt => _mildProgress_2roundNumberTxt;

        public Pulse.Scene.Node MildProgress_2winController => _mildProgress_2winController;

        public Pulse.Scene.BitmapTextNode MildProgress_2winControllerboosterCount => _mildProgress_2winControllerboosterCount;

        public Pulse.Scene.Node MildProgress_2winControllerboosterHolder => _mildProgress_2winControllerboosterHolder;

        public Pulse.Scene.BitmapTextNode MildProgress_2winControllerMildWinTxt => _mildProgress_2winControllerMildWinTxt;

        public Pulse.Scene.ProgressBarNode MildProgress_2mildProgress => _mildProgress_2mildProgress;

        public Pulse.Scene.Node MediumProgress_2 => _mediumProgress_2;

        public Pulse.Scene.BitmapTextNode MediumProgress_2roundNumberTxt => _mediumProgress_2roundNumberTxt;

        public Pulse.Scene.Node MediumProgress_2winController => _mediumProgress_2winController;

        public Pulse.Scene.BitmapTextNode MediumProgress_2winControllerboosterCount => _mediumProgress_2winControllerboosterCount;

        public Pulse.Scene.Node MediumProgress_2winControllerboosterHolder => _mediumProgress_2winControllerboosterHolder;

        public Pulse.Scene.BitmapTextNode MediumProgress_2winControllerMildWinTxt => _mediumProgress_2winControllerMildWinTxt;

        public Pulse.Scene.ProgressBarNode MediumProgress_2mediumProgress => _mediumProgress_2mediumProgress;

        public Pulse.Scene.Node HotProgress_2 => _hotProgress_2;

        public Pulse.Scene.BitmapTextNode HotProgress_2roundNumberTxt => _hotProgress_2roundNumberTxt;

        public Pulse.Scene.Node HotProgress_2winController => _hotProgress_2winController;

        public Pulse.Scene.BitmapTextNode HotProgress_2winControllerboosterCount => _hotProgress_2winControllerboosterCount;

        public Pulse.Scene.Node HotProgress_2winControllerboosterHolder => _hotProgress_2winControllerboosterHolder;

        public Pulse.Scene.BitmapTextNode HotProgress_2winControllerMildWinTxt => _hotProgress_2winControllerMildWinTxt;

        /// <summary>
        /// The last of the nine bar properties, for the hot group at index 2.
        /// </summary>
        public Pulse.Scene.ProgressBarNode HotProgress_2hotProgress => _hotProgress_2hotProgress;

        /// <summary>
        /// Exposes the node that Pepper_medium, Pepper_hot and Pepper_mild drive, so callers can
        /// also inspect it directly.
        /// </summary>
        public Pulse.Scene.Node Pepper => _pepper;

        /// <summary>
        /// Raised by OnCloseBtnClicked every time _closeBtn reports Clicked, after a log line.
        /// Handlers take no arguments, so they receive no reference to the view that raised it.
        /// </summary>
        public event System.Action CloseBtnClicked;

        /// <summary>
        /// Raised by OnChangePageBtnClicked. This class does not itself send page_0 or page_1 in
        /// response; switching pages is left to whoever handles it.
        /// </summary>
        public event System.Action ChangePageBtnClicked;

        /// <summary>
        /// root must be non-null, because its Game and ContentManager are read for the base
        /// constructor before the body runs. The Game read here is the one later passed to
        /// ContextMarshaller.
        /// </summary>
        public PopupsChiliChasePopupsInfoViewBase(Pulse.Scene.Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            // Assigned from root's BoundingRect once, at construction, so the wrapper starts with
            // the root's bounds.
            BoundingRect = root.BoundingRect;
            // root is attached before any lookups. The lookups start from root itself, not from
            // this wrapper node.
            AddChild(root);
            // Resolves every field and hooks both buttons. Any missing node throws
            // ViewVerificationException out of the constructor.
            InitializeComponent(root);
        }

        /// <summary>
        /// Adds only a trace line around the base initialization; no field is touched here.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        /// <summary>
        /// Mirrors OnInitialize with a trace line. Click handlers are not detached here; that
        /// happens only in Dispose.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// Resolves fields strictly top-down: _root, then _modes, then the buttons, logo, indicator
        /// and _chiliStates under _modes. Next come, for each index 0, 1, 2 and each level mild,
        /// medium, hot, the group container under _chiliStates, then roundNumberTxt and
        /// winController under it, then the three win controller children, then the bar, and
        /// finally _pepper. Each BfSearch result is checked right away, and a null throws
        /// ViewVerificationException naming the field. Button handlers are attached last, so a
        /// throwing lookup never leaves them hooked.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Pulse.Scene.Node>("Modes");
            if(_modes == null)
                throw new ViewVerificationException("Can not find field _modes");
            _closeBtn = _modes.BfSearch<Pulse.Scene.ButtonNode>("CloseBtn");
            if(_closeBtn == null)
                throw new ViewVerificationException("Can not find field _closeBtn");
            _changePageBtn = _modes.BfSearch<Pulse.Scene.ButtonNode>("ChangePageBtn");
            if(_changePageBtn == null)
                throw new ViewVerificationException("Can not find field _changePageBtn");
            _logo = _modes.BfSearch<Pulse.Scene.Node>("logo");
            if(_logo == null)
                throw new ViewVerificationException("Can not find field _logo");
            _indicator = _modes.BfSearch<Pulse.Scene.Node>("indicator");
            if(_indicator == null)
                throw new ViewVerificationException("Can not find field _indicator");
            _chiliStates = _modes.BfSearch<Pulse.Scene.Node>("ChiliStates");
            if(_chiliStates == null)
                throw new ViewVerificationException("Can not find field _chiliStates");
            _mildProgress_0 = _chiliStates.BfSearch<Pulse.Scene.Node>("mildProgress_0");
            if(_mildProgress_0 == null)
                throw new ViewVerificationException("Can not find field _mildProgress_0");
            _mildProgress_0roundNumberTxt = _mildProgress_0.BfSearch<Pulse.Scene.BitmapTextNode>("roundNumberTxt");
            if(_mildProgress_0roundNumberTxt == null)
                throw new ViewVerificationException("Can not find field _mildProgress_0roundNumberTxt");
            _mildProgress_0winController = _mildProgress_0.BfSearch<Pulse.Scene.Node>("winController");
            if(_mildProgress_0winController == null)
                throw new ViewVerificationException("Can not find field _mildProgress_0winController");
            _mildProgress_0winControllerboosterCount = _mildProgress_0winController.BfSearch<Pulse.Scene.BitmapTextNode>("boosterCount");
            if(_mildProgress_0winControllerboosterCount == null)
                throw new ViewVerificationException("Can not find field _mildProgress_0winControllerboosterCount");
            _mildProgress_0winControllerboosterHolder = _mildProgress_0winController.BfSearch<Pulse.Scene.Node>("boosterHolder");
            if(_mildProgress_0winControllerboosterHolder == null)
                throw new ViewVerificationException("Can not find field _mildProgress_0winControllerboosterHolder");
            _mildProgress_0winControllerMildWinTxt = _mildProgress_0winController.BfSearch<Pulse.Scene.BitmapTextNode>("MildWinTxt");
            if(_mildProgress_0winControllerMildWinTxt == null)
                throw new ViewVerificationException("Can not find field _mildProgress_0winControllerMildWinTxt");
            _mildProgress_0mildProgress = _mildProgress_0.BfSearch<Pulse.Scene.ProgressBarNode>("mildProgress");
            if(_mildProgress_0mildProgress == null)
                throw new ViewVerificationException("Can not find field _mildProgress_0mildProgress");
            _mediumProgress_0 = _chiliStates.BfSearch<Pulse.Scene.Node>("mediumProgress_0");
            if(_mediumProgress_0 == null)
                throw new ViewVerificationException("Can not find field _mediumProgress_0");
            _mediumProgress_0roundNumberTxt = _mediumProgress_0.BfSearch<Pulse.Scene.BitmapTextNode>("roundNumberTxt");
            if(_mediumProgress_0roundNumberTxt == null)
                throw new ViewVerificationException("Can not find field _mediumProgress_0roundNumberTxt");
            _mediumProgress_0winController = _mediumProgress_0.BfSearch<Pulse.Scene.Node>("winController");
            if(_mediumProgress_0winController == null)
                throw new ViewVerificationException("Can not find field _mediumProgress_0winController");
            _mediumProgress_0winControllerboosterCount = _mediumProgress_0winController.BfSearch<Pulse.Scene.BitmapTextNode>("boosterCount");
            if(_mediumProgress_0winControllerboosterCount == null)
                throw new ViewVerificationException("Can not find field _mediumProgress_0winControllerboosterCount");
            _mediumProgress_0winControllerboosterHolder = _mediumProgress_0winController.BfSearch<Pulse.Scene.Node>("boosterHolder");
            if(_mediumProgress_0winControllerboosterHolder == null)
                throw new ViewVerificationException("Can not find field _mediumProgress_0winControllerboosterHolder");
            _mediumProgress_0winControllerMildWinTxt = _mediumProgress_0winController.BfSearch<Pulse.Scene.BitmapTextNode>("MildWinTxt");
            if(_mediumProgress_0winControllerMildWinTxt == null)
                throw new ViewVerificationException("Can not find field _mediumProgress_0winControllerMildWinTxt");
            _mediumProgress_0mediumProgress = _mediumProgress_0.BfSearch<Pulse.Scene.ProgressBarNode>("mediumProgress");
            if(_mediumProgress_0mediumProgress == null)
                throw new ViewVerificationException("Can not find field _mediumProgress_0mediumProgress");
            _hotProgress_0 = _chiliStates.BfSearch<Pulse.Scene.Node>("hotProgress_0");
            if(_hotProgress_0 == null)
                throw new ViewVerificationException("Can not find field _hotProgress_0");
            _hotProgress_0roundNumberTxt = _hotProgress_0.BfSearch<Pulse.Scene.BitmapTextNode>("roundNumberTxt");
            if(_hotProgress_0roundNumberTxt == null)
                throw new ViewVerificationException("Can not find field _hotProgress_0roundNumberTxt");
            _hotProgress_0winController = _hotProgress_0.BfSearch<Pulse.Scene.Node>("winController");
            if(_hotProgress_0winController == null)
                throw new ViewVerificationException("Can not find field _hotProgress_0winController");
            _hotProgress_0winControllerboosterCount = _hotProgress_0winController.BfSearch<Pulse.Scene.BitmapTextNode>("boosterCount");
            if(_hotProgress_0winControllerboosterCount == null)
                throw new ViewVerificationException("Can not find field _hotProgress_0winControllerboosterCount");
            _hotProgress_0winControllerboosterHolder = _hotProgress_0winController.BfSearch<Pulse.Scene.Node>("boosterHolder");
            if(_hotProgress_0winControllerboosterHolder == null)
                throw new ViewVerificationException("Can not find field _hotProgress_0winControllerboosterHolder");
            _hotProgress_0winControllerMildWinTxt = _hotProgress_0winController.BfSearch<Pulse.Scene.BitmapTextNode>("MildWinTxt");
            if(_hotProgress_0winControllerMildWinTxt == null)
                throw new ViewVerificationException("Can not find field _hotProgress_0winControllerMildWinTxt");
            _hotProgress_0hotProgress = _hotProgress_0.BfSearch<Pulse.Scene.ProgressBarNode>("hotProgress");
            if(_hotProgress_0hotProgress == null)
                throw new ViewVerificationException("Can not find field _hotProgress_0hotProgress");
            _mildProgress_1 = _chiliStates.BfSearch<Pulse.Scene.Node>("mildProgress_1");
            if(_mildProgress_1 == null)
                throw new ViewVerificationException("Can not find field _mildProgress_1");
            _mildProgress_1roundNumberTxt = _mildProgress_1.BfSearch<Pulse.Scene.BitmapTextNode>("roundNumberTxt");
            if(_mildProgress_1roundNumberTxt == null)
                throw new ViewVerificationException("Can not find field _mildProgress_1roundNumberTxt");
            _mildProgress_1winController = _mildProgress_1.BfSearch<Pulse.Scene.Node>("winController");
            if(_mildProgress_1winController == null)
                throw new ViewVerificationException("Can not find field _mildProgress_1winController");
            _mildProgress_1winControllerboosterCount = _mildProgress_1winController.BfSearch<Pulse.Scene.BitmapTextNode>("boosterCount");
            if(_mildProgress_1winControllerboosterCount == null)
                throw new ViewVerificationException("Can not find field _mildProgress_1winControllerboosterCount");
            _mildProgress_1winControllerboosterHolder = _mildProgress_1winController.BfSearch<Pulse.Scene.Node>("boosterHolder");
            if(_mildProgress_1winControllerboosterHolder == null)
                throw new ViewVerificationException("Can not find field _mildProgress_1winControllerboosterHolder");
            _mildProgress_1winControllerMildWinTxt = _mildProgress_1winController.BfSearch<Pulse.Scene.BitmapTextNode>("MildWinTxt");
            if(_mildProgress_1winControllerMildWinTxt == null)
                throw new ViewVerificationException("Can not find field _mildProgress_1winControllerMildWinTxt");
            _mildProgress_1mildProgress = _mildProgress_1.BfSearch<Pulse.Scene.ProgressBarNode>("mildProgress");
            if(_mildProgress_1mildProgress == null)
                throw new ViewVerificationException("Can not find field _mildProgress_1mildProgress");
            _mediumProgress_1 = _chiliStates.BfSearch<Pulse.Scene.Node>("mediumProgress_1");
            if(_mediumProgress_1 == null)
                throw new ViewVerificationException("Can not find field _mediumProgress_1");
            _mediumProgress_1roundNumberTxt = _mediumProgress_1.BfSearch<Pulse.Scene.BitmapTextNode>("roundNumberTxt");
            if(_mediumProgress_1roundNumberTxt == null)
                throw new ViewVerificationException("Can not find field _mediumProgress_1roundNumberTxt");
            _mediumProgress_1winController = _mediumProgress_1.BfSearch<Pulse.Scene.Node>("winController");
            if(_mediumProgress_1winController == null)
                throw new ViewVerificationException("Can not find field _mediumProgress_1winController");
            _mediumProgress_1winControllerboosterCount = _mediumProgress_1winController.BfSearch<Pulse.Scene.BitmapTextNode>("boosterCount");
            if(_mediumProgress_1winControllerboosterCount == null)
                throw new ViewVerificationException("Can not find field _mediumProgress_1winControllerboosterCount");
            _mediumProgress_1winControllerboosterHolder = _mediumProgress_1winController.BfSearch<Pulse.Scene.Node>("boosterHolder");
            if(_mediumProgress_1winControllerboosterHolder == null)
                throw new ViewVerificationException("Can not find field _mediumProgress_1winControllerboosterHolder");
            _mediumProgress_1winControllerMildWinTxt = _mediumProgress_1winController.BfSearch<Pulse.Scene.BitmapTextNode>("MildWinTxt");
            if(_mediumProgress_1winControllerMildWinTxt == null)
                throw new ViewVerificationException("Can not find field _mediumProgress_1winControllerMildWinTxt");
            _mediumProgress_1mediumProgress = _mediumProgress_1.BfSearch<Pulse.Scene.ProgressBarNode>("mediumProgress");
            if(_mediumProgress_1mediumProgress == null)
                throw new ViewVerificationException("Can not find field _mediumProgress_1mediumProgress");
            _hotProgress_1 = _chiliStates.BfSearch<Pulse.Scene.Node>("hotProgress_1");
            if(_hotProgress_1 == null)
                throw new ViewVerificationException("Can not find field _hotProgress_1");
            _hotProgress_1roundNumberTxt = _hotProgress_1.BfSearch<Pulse.Scene.BitmapTextNode>("roundNumberTxt");
            if(_hotProgress_1roundNumberTxt == null)
                throw new ViewVerificationException("Can not find field _hotProgress_1roundNumberTxt");
            _hotProgress_1winController = _hotProgress_1.BfSearch<Pulse.Scene.Node>("winController");
            if(_hotProgress_1winController == null)
                throw new ViewVerificationException("Can not find field _hotProgress_1winController");
            _hotProgress_1winControllerboosterCount = _hotProgress_1winController.BfSearch<Pulse.Scene.BitmapTextNode>("boosterCount");
            if(_hotProgress_1winControllerboosterCount == null)
                throw new ViewVerificationException("Can not find field _hotProgress_1winControllerboosterCount");
            _hotProgress_1winControllerboosterHolder = _hotProgress_1winController.BfSearch<Pulse.Scene.Node>("boosterHolder");
            if(_hotProgress_1winControllerboosterHolder == null)
                throw new ViewVerificationException("Can not find field _hotProgress_1winControllerboosterHolder");
            _hotProgress_1winControllerMildWinTxt = _hotProgress_1winController.BfSearch<Pulse.Scene.BitmapTextNode>("MildWinTxt");
            if(_hotProgress_1winControllerMildWinTxt == null)
                throw new ViewVerificationException("Can not find field _hotProgress_1winControllerMildWinTxt");
            _hotProgress_1hotProgress = _hotProgress_1.BfSearch<Pulse.Scene.ProgressBarNode>("hotProgress");
            if(_hotProgress_1hotProgress == null)
                throw new ViewVerificationException("Can not find field _hotProgress_1hotProgress");
            _mildProgress_2 = _chiliStates.BfSearch<Pulse.Scene.Node>("mildProgress_2");
            if(_mildProgress_2 == null)
                throw new ViewVerificationException("Can not find field _mildProgress_2");
            _mildProgress_2roundNumberTxt = _mildProgress_2.BfSearch<Pulse.Scene.BitmapTextNode>("roundNumberTxt");
            if(_mildProgress_2roundNumberTxt == null)
                throw new ViewVerificationException("Can not find field _mildProgress_2roundNumberTxt");
            _mildProgress_2winController = _mildProgress_2.BfSearch<Pulse.Scene.Node>("winController");
            if(_mildProgress_2winController == null)
                throw new ViewVerificationException("Can not find field _mildProgress_2winController");
            _mildProgress_2winControllerboosterCount = _mildProgress_2winController.BfSearch<Pulse.Scene.BitmapTextNode>("boosterCount");
            if(_mildProgress_2winControllerboosterCount == null)
                throw new ViewVerificationException("Can not find field _mildProgress_2winControllerboosterCount");
            _mildProgress_2winControllerboosterHolder = _mildProgress_2winController.BfSearch<Pulse.Scene.Node>("boosterHolder");
            if(_mildProgress_2winControllerboosterHolder == null)
                throw new ViewVerificationException("Can not find field _mildProgress_2winControllerboosterHolder");
            _mildProgress_2winControllerMildWinTxt = _mildProgress_2winController.BfSearch<Pulse.Scene.BitmapTextNode>("MildWinTxt");
            if(_mildProgress_2winControllerMildWinTxt == null)
                throw new ViewVerificationException("Can not find field _mildProgress_2winControllerMildWinTxt");
            _mildProgress_2mildProgress = _mildProgress_2.BfSearch<Pulse.Scene.ProgressBarNode>("mildProgress");
            if(_mildProgress_2mildProgress == null)
                throw new ViewVerificationException("Can not find field _mildProgress_2mildProgress");
            _mediumProgress_2 = _chiliStates.BfSearch<Pulse.Scene.Node>("mediumProgress_2");
            if(_mediumProgress_2 == null)
                throw new ViewVerificationException("Can not find field _mediumProgress_2");
            _mediumProgress_2roundNumberTxt = _mediumProgress_2.BfSearch<Pulse.Scene.BitmapTextNode>("roundNumberTxt");
            if(_mediumProgress_2roundNumberTxt == null)
                throw new ViewVerificationException("Can not find field _mediumProgress_2roundNumberTxt");
            _mediumProgress_2winController = _mediumProgress_2.BfSearch<Pulse.Scene.Node>("winController");
            if(_mediumProgress_2winController == null)
                throw new ViewVerificationException("Can not find field _mediumProgress_2winController");
            _mediumProgress_2winControllerboosterCount = _mediumProgress_2winController.BfSearch<Pulse.Scene.BitmapTextNode>("boosterCount");
            if(_mediumProgress_2winControllerboosterCount == null)
                throw new ViewVerificationException("Can not find field _mediumProgress_2winControllerboosterCount");
            _mediumProgress_2winControllerboosterHolder = _mediumProgress_2winController.BfSearch<Pulse.Scene.Node>("boosterHolder");
            if(_mediumProgress_2winControllerboosterHolder == null)
                throw new ViewVerificationException("Can not find field _mediumProgress_2winControllerboosterHolder");
            _mediumProgress_2winControllerMildWinTxt = _mediumProgress_2winController.BfSearch<Pulse.Scene.BitmapTextNode>("MildWinTxt");
            if(_mediumProgress_2winControllerMildWinTxt == null)
                throw new ViewVerificationException("Can not find field _mediumProgress_2winControllerMildWinTxt");
            _mediumProgress_2mediumProgress = _mediumProgress_2.BfSearch<Pulse.Scene.ProgressBarNode>("mediumProgress");
            if(_mediumProgress_2mediumProgress == null)
                throw new ViewVerificationException("Can not find field _mediumProgress_2mediumProgress");
            _hotProgress_2 = _chiliStates.BfSearch<Pulse.Scene.Node>("hotProgress_2");
            if(_hotProgress_2 == null)
                throw new ViewVerificationException("Can not find field _hotProgress_2");
            _hotProgress_2roundNumberTxt = _hotProgress_2.BfSearch<Pulse.Scene.BitmapTextNode>("roundNumberTxt");
            if(_hotProgress_2roundNumberTxt == null)
                throw new ViewVerificationException("Can not find field _hotProgress_2roundNumberTxt");
            _hotProgress_2winController = _hotProgress_2.BfSearch<Pulse.Scene.Node>("winController");
            if(_hotProgress_2winController == null)
                throw new ViewVerificationException("Can not find field _hotProgress_2winController");
            _hotProgress_2winControllerboosterCount = _hotProgress_2winController.BfSearch<Pulse.Scene.BitmapTextNode>("boosterCount");
            if(_hotProgress_2winControllerboosterCount == null)
                throw new ViewVerificationException("Can not find field _hotProgress_2winControllerboosterCount");
            _hotProgress_2winControllerboosterHolder = _hotProgress_2winController.BfSearch<Pulse.Scene.Node>("boosterHolder");
            if(_hotProgress_2winControllerboosterHolder == null)
                throw new ViewVerificationException("Can not find field _hotProgress_2winControllerboosterHolder");
            _hotProgress_2winControllerMildWinTxt = _hotProgress_2winController.BfSearch<Pulse.Scene.BitmapTextNode>("MildWinTxt");
            if(_hotProgress_2winControllerMildWinTxt == null)
                throw new ViewVerificationException("Can not find field _hotProgress_2winControllerMildWinTxt");
            _hotProgress_2hotProgress = _hotProgress_2.BfSearch<Pulse.Scene.ProgressBarNode>("hotProgress");
            if(_hotProgress_2hotProgress == null)
                throw new ViewVerificationException("Can not find field _hotProgress_2hotProgress");
            _pepper = _modes.BfSearch<Pulse.Scene.Node>("Pepper");
            if(_pepper == null)
                throw new ViewVerificationException("Can not find field _pepper");
            _closeBtn.Clicked += OnCloseBtnClicked;
            _changePageBtn.Clicked += OnChangePageBtnClicked;
        }

        /// <summary>
        /// Hands MarshalAsync a lambda, with the inherited Game, and does not wait on it. The
        /// ParamEvent "page_1" is created only when the lambda runs, and _modes is read at that
        /// moment as well.
        /// </summary>
        public void Modes_page_1()
        {
            // Written before the marshaller is called, so the log records the request rather than
            // its delivery.
            Log.Info("Sending event Modes page_1");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("page_1")));
        }

        /// <summary>
        /// marshal defaults to true, which uses ContextMarshaller.Marshal in place of MarshalAsync.
        /// Passing false bypasses the marshaller entirely, so the caller must already be where
        /// sending to the state machine is allowed.
        /// </summary>
        public void Modes_page_1_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event Modes page_1");
                // The blocking-named Marshal variant, with the same Game and lambda shape as the
                // asynchronous method.
                Pulse.ContextMarshaller.Marshal(Game, () =>
                    _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("page_1")));
            }
            else
            {
                // Called inline on the caller's thread. This branch writes no log line, so events
                // sent unmarshalled leave no Info trace.
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("page_1"));
            }
        }

        /// <summary>
        /// Sends "page_0" to the same _modes node as Modes_page_1. Which page then shows depends on
        /// that node's state machine, not on code here.
        /// </summary>
        public void Modes_page_0()
        {
            Log.Info("Sending event Modes page_0");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("page_0")));
        }

        /// <summary>
        /// Sync form of page_0. With marshal false, the event reaches _modes before this method
        /// returns.
        /// </summary>
        public void Modes_page_0_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event Modes page_0");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                    _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("page_0")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("page_0"));
            }
        }

        /// <summary>
        /// Sends "hover" to the close button's state machine. This only drives its states; relaying
        /// clicks is set up separately when the button is hooked.
        /// </summary>
        public void CloseBtn_hover()
        {
            Log.Info("Sending event CloseBtn hover");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
                _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hover")));
        }

        /// <summary>
        /// Same "hover" event. With marshal true it goes through Marshal rather than MarshalAsync.
        /// </summary>
        public void CloseBtn_hover_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event CloseBtn hover");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                    _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hover")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hover"));
            }
        }

        /// <summary>
        /// Passes MarshalAsync a lambda that sends "hide" to _closeBtn.
        /// </summary>
        public void CloseBtn_hide()
        {
            Log.Info("Sending event CloseBtn hide");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
                _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
        }

        /// <summary>
        /// With marshal false, "hide" is sent inline, so it is processed before any later call from
        /// the same thread.
        /// </summary>
        public void CloseBtn_hide_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event CloseBtn hide");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                    _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// Sends "up" to _closeBtn. ChangePageBtn_up uses the same event name, but each goes only
        /// to its own button.
        /// </summary>
        public void CloseBtn_up()
        {
            Log.Info("Sending event CloseBtn up");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
                _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
        }

        /// <summary>
        /// Sync "up" for the close button. The log text is identical to the asynchronous form, so
        /// logs do not show which path was used.
        /// </summary>
        public void CloseBtn_up_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event CloseBtn up");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                    _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// Sends "play" to _closeBtn's state machine through MarshalAsync.
        /// </summary>
        public void CloseBtn_play()
        {
            Log.Info("Sending event CloseBtn play");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
                _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play")));
        }

        /// <summary>
        /// Sync "play". Only the marshalled branch logs.
        /// </summary>
        public void CloseBtn_play_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event CloseBtn play");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                    _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play"));
            }
        }

        /// <summary>
        /// Sends "stop" to _closeBtn. Nothing here pairs it with an earlier play, so order is up to
        /// the caller.
        /// </summary>
        public void CloseBtn_stop()
        {
            Log.Info("Sending event CloseBtn stop");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
                _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("stop")));
        }

        /// <summary>
        /// Sync "stop", with the same marshal switch as the other Sync methods.
        /// </summary>
        public void CloseBtn_stop_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event CloseBtn stop");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                    _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("stop")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("stop"));
            }
        }

        /// <summary>
        /// Sends "upBack" to the page button, an event name used only by this button.
        /// </summary>
        public void ChangePageBtn_upBack()
        {
            Log.Info("Sending event ChangePageBtn upBack");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
                _changePageBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("upBack")));
        }

        /// <summary>
        /// Sync "upBack". With marshal false it is sent inline without a log line.
        /// </summary>
        public void ChangePageBtn_upBack_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event ChangePageBtn upBack");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                    _changePageBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("upBack")));
            }
            else
            {
                _changePageBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("upBack"));
            }
        }

        /// <summary>
        /// Sends "up" to _changePageBtn, leaving the close button untouched.
        /// </summary>
        public void ChangePageBtn_up()
        {
            Log.Info("Sending event ChangePageBtn up");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
                _changePageBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
        }

        /// <summary>
        /// Sync "up" for the page button.
        /// </summary>
        public void ChangePageBtn_up_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event ChangePageBtn up");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                    _changePageBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
            }
            else
            {
                _changePageBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// Method names keep the lowercase scene name "logo", unlike the Logo property. Sends
        /// "medium" to that node.
        /// </summary>
        public void logo_medium()
        {
            Log.Info("Sending event logo medium");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
                _logo.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("medium")));
        }

        /// <summary>
        /// Sync "medium" for logo. With marshal false it is applied inline.
        /// </summary>
        public void logo_medium_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event logo medium");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                    _logo.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("medium")));
            }
            else
            {
                _logo.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("medium"));
            }
        }

        /// <summary>
        /// Sends "hot" to logo only. The indicator, ChiliStates and Pepper nodes each need their
        /// own call to show the same level.
        /// </summary>
        public void logo_hot()
        {
            Log.Info("Sending event logo hot");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
                _logo.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hot")));
        }

        /// <summary>
        /// Sync "hot" for logo.
        /// </summary>
        public void logo_hot_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event logo hot");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                    _logo.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hot")));
            }
            else
            {
                _logo.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hot"));
            }
        }

        /// <summary>
        /// Sends "mild" to logo, the third of its three level events.
        /// </summary>
        public void logo_mild()
        {
            Log.Info("Sending event logo mild");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
                _logo.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mild")));
        }

        /// <summary>
        /// Sync "mild" for logo.
        /// </summary>
        public void logo_mild_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event logo mild");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                    _logo.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mild")));
            }
            else
            {
                _logo.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mild"));
            }
        }

        /// <summary>
        /// Sends "medium" to _indicator. Nothing in this class keeps it in step with logo, so
        /// callers must send both.
        /// </summary>
        public void indicator_medium()
        {
            Log.Info("Sending event indicator medium");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
                _indicator.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("medium")));
        }

        /// <summary>
        /// Sync "medium" for the indicator.
        /// </summary>
        public void indicator_medium_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event indicator medium");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                    _indicator.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("medium")));
            }
            else
            {
                _indicator.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("medium"));
            }
        }

        /// <summary>
        /// Sends "hot" to _indicator through MarshalAsync.
        /// </summary>
        public void indicator_hot()
        {
            Log.Info("Sending event indicator hot");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
                _indicator.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hot")));
        }

        /// <summary>
        /// Sync "hot" for the indicator.
        /// </summary>
        public void indicator_hot_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event indicator hot");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                    _indicator.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hot")));
            }
            else
            {
                _indicator.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hot"));
            }
        }

        /// <summary>
        /// Sends "mild" to _indicator.
        /// </summary>
        public void indicator_mild()
        {
            Log.Info("Sending event indicator mild");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
                _indicator.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mild")));
        }

        /// <summary>
        /// Sync "mild" for the indicator. Only the marshal branch logs.
        /// </summary>
        public void indicator_mild_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event indicator mild");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                    _indicator.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mild")));
            }
            else
            {
                _indicator.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mild"));
            }
        }

        /// <summary>
        /// Targets the parent of all nine groups, not any single group. The groups' own
        /// in_progress, un_done and done events are sent through separate methods.
        /// </summary>
        public void ChiliStates_medium()
        {
            Log.Info("Sending event ChiliStates medium");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
                _chiliStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("medium")));
        }

        /// <summary>
        /// Sync "medium" for ChiliStates.
        /// </summary>
        public void ChiliStates_medium_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event ChiliStates medium");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                    _chiliStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("medium")));
            }
            else
            {
                _chiliStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("medium"));
            }
        }

        /// <summary>
        /// Sends "hot" to _chiliStates. It does not by itself change the hot group containers'
        /// states.
        /// </summary>
        public void ChiliStates_hot()
        {
            Log.Info("Sending event ChiliStates hot");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
                _chiliStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hot")));
        }

        /// <summary>
        /// Sync "hot" for ChiliStates.
        /// </summary>
        public void ChiliStates_hot_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event ChiliStates hot");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                    _chiliStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hot")));
            }
            else
            {
                _chiliStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hot"));
            }
        }

        /// <summary>
        /// Sends "mild" to _chiliStates.
        /// </summary>
        public void ChiliStates_mild()
        {
            Log.Info("Sending event ChiliStates mild");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
                _chiliStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mild")));
        }

        /// <summary>
        /// Sync "mild" for ChiliStates.
        /// </summary>
        public void ChiliStates_mild_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event ChiliStates mild");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                    _chiliStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mild")));
            }
            else
            {
                _chiliStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mild"));
            }
        }

        /// <summary>
        /// Goes to the group container _mildProgress_0, not to its ProgressBarNode. Each group
        /// container accepts in_progress, un_done and done.
        /// </summary>
        public void mildProgress_0_in_progress()
        {
            Log.Info("Sending event mildProgress_0 in_progress");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
                _mildProgress_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("in_progress")));
        }

        /// <summary>
        /// Sync "in_progress" for the mild group at index 0.
        /// </summary>
        public void mildProgress_0_in_progress_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event mildProgress_0 in_progress");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                    _mildProgress_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("in_progress")));
            }
            else
            {
                _mildProgress_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("in_progress"));
            }
        }

        /// <summary>
        /// Sends "un_done" to _mildProgress_0. No check here stops it from following "done".
        /// </summary>
        public void mildProgress_0_un_done()
        {
            Log.Info("Sending event mildProgress_0 un_done");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
                _mildProgress_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("un_done")));
        }

        /// <summary>
        /// Sync "un_done" for the mild group at index 0.
        /// </summary>
        public void mildProgress_0_un_done_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event mildProgress_0 un_done");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                    _mildProgress_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("un_done")));
            }
            else
            {
                _mildProgress_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("un_done"));
            }
        }

        /// <summary>
        /// Sends "done" to _mildProgress_0. Its win controller is not changed; that needs its own
        /// methods.
        /// </summary>
        public void mildProgress_0_done()
        {
            Log.Info("Sending event mildProgress_0 done");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
                _mildProgress_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("done")));
        }

        /// <summary>
        /// Sync "done" for the mild group at index 0.
        /// </summary>
        public void mildProgress_0_done_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event mildProgress_0 done");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                    _mildProgress_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("done")));
            }
            else
            {
                _mildProgress_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("done"));
            }
        }

        /// <summary>
        /// Targets the winController nested in the mild group at index 0, which was resolved under
        /// that group. The group container's own state machine is not involved.
        /// </summary>
        public void mildProgress_0winController_one_booster()
        {
            Log.Info("Sending event mildProgress_0winController one_booster");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
                _mildProgress_0winController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("one_booster")));
        }

        /// <summary>
        /// Sync "one_booster" for that win controller.
        /// </summary>
        public void mildProgress_0winController_one_booster_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event mildProgress_0winController one_booster");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                    _mildProgress_0winController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("one_booster")));
            }
            else
            {
                _mildProgress_0winController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("one_booster"));
            }
        }

        /// <summary>
        /// Sends "regular", the other of the two events the win controllers receive here.
        /// </summary>
        public void mildProgress_0winController_regular()
        {
            Log.Info("Sending event mildProgress_0winController regular");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
                _mildProgress_0winController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("regular")));
        }

        /// <summary>
        /// Sync "regular" for the mild index 0 win controller.
        /// </summary>
        public void mildProgress_0winController_regular_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event mildProgress_0winController regular");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                    _mildProgress_0winController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("regular")));
            }
            else
            {
                _mildProgress_0winController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("regular"));
            }
        }

        /// <summary>
        /// Same pattern for the medium group at index 0: "in_progress" goes to _mediumProgress_0.
        /// </summary>
        public void mediumProgress_0_in_progress()
        {
            Log.Info("Sending event mediumProgress_0 in_progress");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
                _mediumProgress_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("in_progress")));
        }

        /// <summary>
        /// Sync "in_progress" for _mediumProgress_0.
        /// </summary>
        public void mediumProgress_0_in_progress_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event mediumProgress_0 in_progress");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                    _mediumProgress_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("in_progress")));
            }
            else
            {
                _mediumProgress_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("in_progress"));
            }
        }

        /// <summary>
        /// Sends "un_done" to _mediumProgress_0.
        /// </summary>
        public void mediumProgress_0_un_done()
        {
            Log.Info("Sending event mediumProgress_0 un_done");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
                _mediumProgress_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("un_done")));
        }

        /// <summary>
        /// Sync "un_done" for the medium group at index 0.
        /// </summary>
        public void mediumProgress_0_un_done_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event mediumProgress_0 un_done");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                    _mediumProgress_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("un_done")));
            }
            else
            {
                _mediumProgress_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("un_done"));
            }
        }

        /// <summary>
        /// Sends "done" to _mediumProgress_0.
        /// </summary>
        public void mediumProgress_0_done()
        {
            Log.Info("Sending event mediumProgress_0 done");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
                _mediumProgress_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("done")));
        }

        /// <summary>
        /// Sync "done" for the medium group at index 0.
        /// </summary>
        public void mediumProgress_0_done_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event mediumProgress_0 done");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                    _mediumProgress_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("done")));
            }
            else
            {
                _mediumProgress_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("done"));
            }
        }

        /// <summary>
        /// Sends "one_booster" to the medium index 0 win controller, whose text child is still the
        /// one found as "MildWinTxt".
        /// </summary>
        public void mediumProgress_0winController_one_booster()
        {
            Log.Info("Sending event mediumProgress_0winController one_booster");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
                _mediumProgress_0winController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("one_booster")));
        }

        /// <summary>
        /// Sync "one_booster" for that controller.
        /// </summary>
        public void mediumProgress_0winController_one_booster_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event mediumProgress_0winController one_booster");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                    _mediumProgress_0winController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("one_booster")));
            }
            else
            {
                _mediumProgress_0winController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("one_booster"));
            }
        }

        /// <summary>
        /// Sends "regular" to _mediumProgress_0winController.
        /// </summary>
        public void mediumProgress_0winController_regular()
        {
            Log.Info("Sending event mediumProgress_0winController regular");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
                _mediumProgress_0winController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("regular")));
        }

        /// <summary>
        /// Sync "regular" for that controller.
        /// </summary>
        public void mediumProgress_0winController_regular_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event mediumProgress_0winController regular");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                    _mediumProgress_0winController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("regular")));
            }
            else
            {
                _mediumProgress_0winController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("regular"));
            }
        }

        /// <summary>
        /// Sends "in_progress" to the hot group container at index 0.
        /// </summary>
        public void hotProgress_0_in_progress()
        {
            Log.Info("Sending event hotProgress_0 in_progress");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
                _hotProgress_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("in_progress")));
        }

        /// <summary>
        /// Sync "in_progress" for _hotProgress_0.
        /// </summary>
        public void hotProgress_0_in_progress_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event hotProgress_0 in_progress");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                    _hotProgress_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("in_progress")));
            }
            else
            {
                _hotProgress_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("in_progress"));
            }
        }

        /// <summary>
        /// Sends "un_done" to _hotProgress_0.
        /// </summary>
        public void hotProgress_0_un_done()
        {
            Log.Info("Sending event hotProgress_0 un_done");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
                _hotProgress_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("un_done")));
        }

        /// <summary>
        /// Sync "un_done" for the hot group at index 0.
        /// </summary>
        public void hotProgress_0_un_done_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event hotProgress_0 un_done");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                    _hotProgress_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("un_done")));
            }
            else
            {
                _hotProgress_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("un_done"));
            }
        }

        /// <summary>
        /// Sends "done" to _hotProgress_0.
        /// </summary>
        public void hotProgress_0_done()
        {
            Log.Info("Sending event hotProgress_0 done");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
                _hotProgress_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("done")));
        }

        /// <summary>
        /// Sync "done" for the hot group at index 0.
        /// </summary>
        public void hotProgress_0_done_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event hotProgress_0 done");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                    _hotProgress_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("done")));
            }
            else
            {
                _hotProgress_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("done"));
            }
        }

        /// <summary>
        /// Sends "one_booster" to the hot index 0 win controller.
        /// </summary>
        public void hotProgress_0winController_one_booster()
        {
            Log.Info("Sending event hotProgress_0winController one_booster");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
                _hotProgress_0winController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("one_booster")));
        }

        /// <summary>
        /// Sync "one_booster" for that controller.
        /// </summary>
        public void hotProgress_0winController_one_booster_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event hotProgress_0winController one_booster");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                    _hotProgress_0winController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("one_booster")));
            }
            else
            {
                _hotProgress_0winController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("one_booster"));
            }
        }

        /// <summary>
        /// Sends "regular" to _hotProgress_0winController.
        /// </summary>
        public void hotProgress_0winController_regular()
        {
            Log.Info("Sending event hotProgress_0winController regular");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
                _hotProgress_0winController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("regular")));
        }

        /// <summary>
        /// Sync "regular" for that controller.
        /// </summary>
        public void hotProgress_0winController_regular_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event hotProgress_0winController regular");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                    _hotProgress_0winController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("regular")));
            }
            else
            {
                _hotProgress_0winController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("regular"));
            }
        }

        /// <summary>
        /// Index 1 methods mirror index 0 and differ only in the field they read. This one sends
        /// "in_progress" to _mildProgress_1.
        /// </summary>
        public void mildProgress_1_in_progress()
        {
            Log.Info("Sending event mildProgress_1 in_progress");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
                _mildProgress_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("in_progress")));
        }

        /// <summary>
        /// Sync "in_progress" for the mild group at index 1.
        /// </summary>
        public void mildProgress_1_in_progress_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event mildProgress_1 in_progress");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                    _mildProgress_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("in_progress")));
            }
            else
            {
                _mildProgress_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("in_progress"));
            }
        }

        /// <summary>
        /// Sends "un_done" to _mildProgress_1.
        /// </summary>
        public void mildProgress_1_un_done()
        {
            Log.Info("Sending event mildProgress_1 un_done");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
                _mildProgress_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("un_done")));
        }

        /// <summary>
        /// Sync "un_done" for _mildProgress_1.
        /// </summary>
        public void mildProgress_1_un_done_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event mildProgress_1 un_done");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                    _mildProgress_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("un_done")));
            }
            else
            {
                _mildProgress_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("un_done"));
            }
        }

        /// <summary>
        /// Sends "done" to _mildProgress_1.
        /// </summary>
        public void mildProgress_1_done()
        {
            Log.Info("Sending event mildProgress_1 done");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
                _mildProgress_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("done")));
        }

        /// <summary>
        /// Sync "done" for the mild group at index 1.
        /// </summary>
        public void mildProgress_1_done_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event mildProgress_1 done");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                    _mildProgress_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("done")));
            }
            else
            {
                _mildProgress_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("done"));
            }
        }

        /// <summary>
        /// Sends "one_booster" to the mild index 1 win controller.
        /// </summary>
        public void mildProgress_1winController_one_booster()
        {
            Log.Info("Sending event mildProgress_1winController one_booster");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
                _mildProgress_1winController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("one_booster")));
        }

        /// <summary>
        /// Sync "one_booster" for that controller.
        /// </summary>
        public void mildProgress_1winController_one_booster_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event mildProgress_1winController one_booster");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                    _mildProgress_1winController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("one_booster")));
            }
            else
            {
                _mildProgress_1winController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("one_booster"));
            }
        }

        /// <summary>
        /// Sends "regular" to _mildProgress_1winController.
        /// </summary>
        public void mildProgress_1winController_regular()
        {
            Log.Info("Sending event mildProgress_1winController regular");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
                _mildProgress_1winController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("regular")));
        }

        /// <summary>
        /// Sync "regular" for that controller.
        /// </summary>
        public void mildProgress_1winController_regular_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event mildProgress_1winController regular");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                    _mildProgress_1winController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("regular")));
            }
            else
            {
                _mildProgress_1winController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("regular"));
            }
        }

        /// <summary>
        /// Sends "in_progress" to _mediumProgress_1.
        /// </summary>
        public void mediumProgress_1_in_progress()
        {
            Log.Info("Sending event mediumProgress_1 in_progress");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
                _mediumProgress_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("in_progress")));
        }

        /// <summary>
        /// Sync "in_progress" for the medium group at index 1.
        /// </summary>
        public void mediumProgress_1_in_progress_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event mediumProgress_1 in_progress");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                    _mediumProgress_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("in_progress")));
            }
            else
            {
                _mediumProgress_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("in_progress"));
            }
        }

        /// <summary>
        /// Sends "un_done" to _mediumProgress_1.
        /// </summary>
        public void mediumProgress_1_un_done()
        {
            Log.Info("Sending event mediumProgress_1 un_done");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
                _mediumProgress_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("un_done")));
        }

        /// <summary>
        /// Sync "un_done" for _mediumProgress_1.
        /// </summary>
        public void mediumProgress_1_un_done_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event mediumProgress_1 un_done");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                    _mediumProgress_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("un_done")));
            }
            else
            {
                _mediumProgress_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("un_done"));
            }
        }

        /// <summary>
        /// Sends "done" to _mediumProgress_1.
        /// </summary>
        public void mediumProgress_1_done()
        {
            Log.Info("Sending event mediumProgress_1 done");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
                _mediumProgress_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("done")));
        }

        /// <summary>
        /// Sync "done" for the medium group at index 1.
        /// </summary>
        public void mediumProgress_1_done_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event mediumProgress_1 done");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                    _mediumProgress_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("done")));
            }
            else
            {
                _mediumProgress_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("done"));
            }
        }

        /// <summary>
        /// Sends "one_booster" to the medium index 1 win controller.
        /// </summary>
        public void mediumProgress_1winController_one_booster()
        {
            Log.Info("Sending event mediumProgress_1winController one_booster");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
                _mediumProgress_1winController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("one_booster")));
        }

        /// <summary>
        /// Sync "one_booster" for that controller.
        /// </summary>
        public void mediumProgress_1winController_one_booster_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event mediumProgress_1winController one_booster");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                    _mediumProgress_1winController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("one_booster")));
            }
            else
            {
                _mediumProgress_1winController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("one_booster"));
            }
        }

        /// <summary>
        /// Sends "regular" to _mediumProgress_1winController.
        /// </summary>
        public void mediumProgress_1winController_regular()
        {
            Log.Info("Sending event mediumProgress_1winController regular");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
                _mediumProgress_1winController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("regular")));
        }

        /// <summary>
        /// Sync "regular" for that controller.
        /// </summary>
        public void mediumProgress_1winController_regular_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event mediumProgress_1winController regular");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                    _mediumProgress_1winController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("regular")));
            }
            else
            {
                _mediumProgress_1winController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("regular"));
            }
        }

        /// <summary>
        /// Sends "in_progress" to _hotProgress_1.
        /// </summary>
        public void hotProgress_1_in_progress()
        {
            Log.Info("Sending event hotProgress_1 in_progress");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
                _hotProgress_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("in_progress")));
        }

        /// <summary>
        /// Sync "in_progress" for the hot group at index 1.
        /// </summary>
        public void hotProgress_1_in_progress_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event hotProgress_1 in_progress");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                    _hotProgress_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("in_progress")));
            }
            else
            {
                _hotProgress_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("in_progress"));
            }
        }

        /// <summary>
        /// Sends "un_done" to _hotProgress_1.
        /// </summary>
        public void hotProgress_1_un_done()
        {
            Log.Info("Sending event hotProgress_1 un_done");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
                _hotProgress_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("un_done")));
        }

        /// <summary>
        /// Sync "un_done" for _hotProgress_1.
        /// </summary>
        public void hotProgress_1_un_done_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event hotProgress_1 un_done");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                    _hotProgress_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("un_done")));
            }
            else
            {
                _hotProgress_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("un_done"));
            }
        }

        /// <summary>
        /// Sends "done" to _hotProgress_1.
        /// </summary>
        public void hotProgress_1_done()
        {
            Log.Info("Sending event hotProgress_1 done");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
                _hotProgress_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("done")));
        }

        /// <summary>
        /// Sync "done" for the hot group at index 1.
        /// </summary>
        public void hotProgress_1_done_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event hotProgress_1 done");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                    _hotProgress_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("done")));
            }
            else
            {
                _hotProgress_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("done"));
            }
        }

        /// <summary>
        /// Sends "one_booster" to the hot index 1 win controller.
        /// </summary>
        public void hotProgress_1winController_one_booster()
        {
            Log.Info("Sending event hotProgress_1winController one_booster");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
                _hotProgress_1winController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("one_booster")));
        }

        /// <summary>
        /// Sync "one_booster" for that controller.
        /// </summary>
        public void hotProgress_1winController_one_booster_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event hotProgress_1winController one_booster");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                    _hotProgress_1winController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("one_booster")));
            }
            else
            {
                _hotProgress_1winController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("one_booster"));
            }
        }

        /// <summary>
        /// Sends "regular" to _hotProgress_1winController.
        /// </summary>
        public void hotProgress_1winController_regular()
        {
            Log.Info("Sending event hotProgress_1winController regular");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
                _hotProgress_1winController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("regular")));
        }

        /// <summary>
        /// Sync "regular" for that controller.
        /// </summary>
        public void hotProgress_1winController_regular_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event hotProgress_1winController regular");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                    _hotProgress_1winController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("regular")));
            }
            else
            {
                _hotProgress_1winController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("regular"));
            }
        }

        /// <summary>
        /// Index 2 methods begin here. This one sends "in_progress" to _mildProgress_2.
        /// </summary>
        public void mildProgress_2_in_progress()
        {
            Log.Info("Sending event mildProgress_2 in_progress");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
                _mildProgress_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("in_progress")));
        }

        /// <summary>
        /// Sync "in_progress" for the mild group at index 2.
        /// </summary>
        public void mildProgress_2_in_progress_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event mildProgress_2 in_progress");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                    _mildProgress_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("in_progress")));
            }
            else
            {
                _mildProgress_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("in_progress"));
            }
        }

        /// <summary>
        /// Sends "un_done" to _mildProgress_2.
        /// </summary>
        public void mildProgress_2_un_done()
        {
            Log.Info("Sending event mildProgress_2 un_done");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
                _mildProgress_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("un_done")));
        }

        /// <summary>
        /// Sync "un_done" for _mildProgress_2.
        /// </summary>
        public void mildProgress_2_un_done_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event mildProgress_2 un_done");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                    _mildProgress_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("un_done")));
            }
            else
            {
                _mildProgress_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("un_done"));
            }
        }

        /// <summary>
        /// Sends "done" to _mildProgress_2.
        /// </summary>
        public void mildProgress_2_done()
        {
            Log.Info("Sending event mildProgress_2 done");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
                _mildProgress_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("done")));
        }

        /// <summary>
        /// Sync "done" for the mild group at index 2.
        /// </summary>
        public void mildProgress_2_done_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event mildProgress_2 done");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                    _mildProgress_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("done")));
            }
            else
            {
                _mildProgress_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("done"));
            }
        }

        /// <summary>
        /// Sends "one_booster" to the mild index 2 win controller.
        /// </summary>
        public void mildProgress_2winController_one_booster()
        {
            Log.Info("Sending event mildProgress_2winController one_booster");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
                _mildProgress_2winController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("one_booster")));
        }

        /// <summary>
        /// Sync "one_booster" for that controller.
        /// </summary>
        public void mildProgress_2winController_one_booster_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event mildProgress_2winController one_booster");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                    _mildProgress_2winController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("one_booster")));
            }
            else
            {
                _mildProgress_2winController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("one_booster"));
            }
        }

        /// <summary>
        /// Sends "regular" to _mildProgress_2winController.
        /// </summary>
        public void mildProgress_2winController_regular()
        {
            Log.Info("Sending event mildProgress_2winController regular");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
                _mildProgress_2winController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("regular")));
        }

        /// <summary>
        /// Sync "regular" for that controller.
        /// </summary>
        public void mildProgress_2winController_regular_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event mildProgress_2winController regular");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                    _mildProgress_2winController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("regular")));
            }
            else
            {
                _mildProgress_2winController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("regular"));
            }
        }

        /// <summary>
        /// Sends "in_progress" to _mediumProgress_2.
        /// </summary>
        public void mediumProgress_2_in_progress()
        {
            Log.Info("Sending event mediumProgress_2 in_progress");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
                _mediumProgress_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("in_progress")));
        }

        /// <summary>
        /// Sync "in_progress" for the medium group at index 2.
        /// </summary>
        public void mediumProgress_2_in_progress_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event mediumProgress_2 in_progress");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                    _mediumProgress_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("in_progress")));
            }
            else
            {
                _mediumProgress_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("in_progress"));
            }
        }

        /// <summary>
        /// Sends "un_done" to _mediumProgress_2.
        /// </summary>
        public void mediumProgress_2_un_done()
        {
            Log.Info("Sending event mediumProgress_2 un_done");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
                _mediumProgress_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("un_done")));
        }

        /// <summary>
        /// Sync "un_done" for _mediumProgress_2.
        /// </summary>
        public void mediumProgress_2_un_done_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event mediumProgress_2 un_done");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                    _mediumProgress_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("un_done")));
            }
            else
            {
                _mediumProgress_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("un_done"));
            }
        }

        /// <summary>
        /// Sends "done" to _mediumProgress_2.
        /// </summary>
        public void mediumProgress_2_done()
        {
            Log.Info("Sending event mediumProgress_2 done");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
                _mediumProgress_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("done")));
        }

        /// <summary>
        /// Sync "done" for the medium group at index 2.
        /// </summary>
        public void mediumProgress_2_done_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event mediumProgress_2 done");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                    _mediumProgress_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("done")));
            }
            else
            {
                _mediumProgress_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("done"));
            }
        }

        /// <summary>
        /// Sends "one_booster" to the medium index 2 win controller.
        /// </summary>
        public void mediumProgress_2winController_one_booster()
        {
            Log.Info("Sending event mediumProgress_2winController one_booster");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
                _mediumProgress_2winController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("one_booster")));
        }

        /// <summary>
        /// Sync "one_booster" for that controller.
        /// </summary>
        public void mediumProgress_2winController_one_booster_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event mediumProgress_2winController one_booster");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                    _mediumProgress_2winController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("one_booster")));
            }
            else
            {
                _mediumProgress_2winController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("one_booster"));
            }
        }

        /// <summary>
        /// Sends "regular" to _mediumProgress_2winController.
        /// </summary>
        public void mediumProgress_2winController_regular()
        {
            Log.Info("Sending event mediumProgress_2winController regular");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
                _mediumProgress_2winController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("regular")));
        }

        /// <summary>
        /// Sync "regular" for that controller.
        /// </summary>
        public void mediumProgress_2winController_regular_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event mediumProgress_2winController regular");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                    _mediumProgress_2winController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("regular")));
            }
            else
            {
                _mediumProgress_2winController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("regular"));
            }
        }

        /// <summary>
        /// Sends "in_progress" to _hotProgress_2, the last group container.
        /// </summary>
        public void hotProgress_2_in_progress()
        {
            Log.Info("Sending event hotProgress_2 in_progress");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
                _hotProgress_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("in_progress")));
        }

        /// <summary>
        /// Sync "in_progress" for the hot group at index 2.
        /// </summary>
        public void hotProgress_2_in_progress_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event hotProgress_2 in_progress");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                    _hotProgress_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("in_progress")));
            }
            else
            {
                _hotProgress_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("in_progress"));
            }
        }

        /// <summary>
        /// Sends "un_done" to _hotProgress_2.
        /// </summary>
        public void hotProgress_2_un_done()
        {
            Log.Info("Sending event hotProgress_2 un_done");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
                _hotProgress_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("un_done")));
        }

        /// <summary>
        /// Sync "un_done" for _hotProgress_2.
        /// </summary>
        public void hotProgress_2_un_done_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event hotProgress_2 un_done");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                    _hotProgress_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("un_done")));
            }
            else
            {
                _hotProgress_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("un_done"));
            }
        }

        /// <summary>
        /// Sends "done" to _hotProgress_2.
        /// </summary>
        public void hotProgress_2_done()
        {
            Log.Info("Sending event hotProgress_2 done");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
                _hotProgress_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("done")));
        }

        /// <summary>
        /// Sync "done" for the hot group at index 2.
        /// </summary>
        public void hotProgress_2_done_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event hotProgress_2 done");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                    _hotProgress_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("done")));
            }
            else
            {
                _hotProgress_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("done"));
            }
        }

        /// <summary>
        /// Sends "one_booster" to the hot index 2 win controller, the last of the nine.
        /// </summary>
        public void hotProgress_2winController_one_booster()
        {
            Log.Info("Sending event hotProgress_2winController one_booster");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
                _hotProgress_2winController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("one_booster")));
        }

        /// <summary>
        /// Sync "one_booster" for that controller.
        /// </summary>
        public void hotProgress_2winController_one_booster_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event hotProgress_2winController one_booster");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                    _hotProgress_2winController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("one_booster")));
            }
            else
            {
                _hotProgress_2winController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("one_booster"));
            }
        }

        /// <summary>
        /// Sends "regular" to _hotProgress_2winController.
        /// </summary>
        public void hotProgress_2winController_regular()
        {
            Log.Info("Sending event hotProgress_2winController regular");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
                _hotProgress_2winController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("regular")));
        }

        /// <summary>
        /// Sync "regular" for that controller.
        /// </summary>
        public void hotProgress_2winController_regular_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event hotProgress_2winController regular");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                    _hotProgress_2winController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("regular")));
            }
            else
            {
                _hotProgress_2winController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("regular"));
            }
        }

        /// <summary>
        /// Sends "medium" to _pepper, which is driven independently of logo, indicator and
        /// ChiliStates.
        /// </summary>
        public void Pepper_medium()
        {
            Log.Info("Sending event Pepper medium");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
                _pepper.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("medium")));
        }

        /// <summary>
        /// Sync "medium" for Pepper.
        /// </summary>
        public void Pepper_medium_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event Pepper medium");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                    _pepper.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("medium")));
            }
            else
            {
                _pepper.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("medium"));
            }
        }

        /// <summary>
        /// Sends "hot" to _pepper through MarshalAsync.
        /// </summary>
        public void Pepper_hot()
        {
            Log.Info("Sending event Pepper hot");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
                _pepper.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hot")));
        }

        /// <summary>
        /// Sync "hot" for Pepper.
        /// </summary>
        public void Pepper_hot_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event Pepper hot");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                    _pepper.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hot")));
            }
            else
            {
                _pepper.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hot"));
            }
        }

        /// <summary>
        /// Sends "mild" to _pepper.
        /// </summary>
        public void Pepper_mild()
        {
            Log.Info("Sending event Pepper mild");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
                _pepper.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mild")));
        }

        /// <summary>
        /// Sync "mild" for Pepper. With marshal false it is sent inline and not logged.
        /// </summary>
        public void Pepper_mild_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event Pepper mild");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                    _pepper.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mild")));
            }
            else
            {
                _pepper.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("mild"));
            }
        }

        /// <summary>
        /// Attached to _closeBtn.Clicked. It logs, then invokes CloseBtnClicked only when there are
        /// subscribers, since invoking a null delegate throws NullReferenceException. An override
        /// that skips the base call drops both the log line and the public event.
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");
            if(CloseBtnClicked != null)
            {
                CloseBtnClicked();
            }
        }

        /// <summary>
        /// Attached to _changePageBtn.Clicked and built the same way. With no subscribers only the
        /// log line results.
        /// </summary>
        protected virtual void OnChangePageBtnClicked()
        {
            Log.Info("ChangePageBtnClicked");
            if(ChangePageBtnClicked != null)
            {
                ChangePageBtnClicked();
            }
        }

        /// <summary>
        /// Detaches both click hooks before base disposal so the buttons stop calling into this
        /// instance. The null checks let it run even when a button field was never assigned.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if(_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;
            if(_changePageBtn != null) _changePageBtn.Clicked -= OnChangePageBtnClicked;
            // Base disposal runs last, after the handlers have been removed.
            base.Dispose(disposing);
        }
    }
}
