/*
 * Wraps a prebuilt scene subtree as a wheel view and exposes its named parts and button events to
 * other code. Read-only properties hand out the wheel's pieces, grouped by the Seg_8, Seg_12,
 * Seg_16 and Seg_20 prefixes and sectors numbered 0 to 6. The constructor takes a root node and
 * shares its game and content manager. It copies the root's bounds, attaches the root as its only
 * child added here, and then passes it to InitializeComponent. Lifecycle overrides only trace and
 * defer to Node, and six parameterless events let listeners react to the wheel's buttons.
 */
using MetroLog;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.WheelOfWinsHRR.BaseViews
{
	public partial class WheelOfWinsViewBase : Node
	{
        /// <summary>
        /// Each accessor is an expression-bodied getter over a private backing field, so callers
        /// can read the node but never replace it; the value is whatever the field holds at the
        /// time of the call.
        /// </summary>
        public Node Seg_12_sector_6sectroController => _seg_12_sector_6sectroController;
        /// <summary>
        /// The sectorValue members are typed BitmapTextNode rather than plain Node, so callers can
        /// work with them as text nodes without casting.
        /// </summary>
        public BitmapTextNode Seg_12_sector_6sectroControllersectorValue => _seg_12_sector_6sectroControllersectorValue;
	    /// <summary>
	    /// Most sector entries come as a triplet: the sector node, its sectroController node and
	    /// that controller's sectorValue text node, each name built by appending to the previous
	    /// one.
	    /// </summary>
	    public Node Seg_16_sector_6 => _seg_16_sector_6;
        public Node Seg_16_sector_6sectroController => _seg_16_sector_6sectroController;
        public BitmapTextNode Seg_16_sector_6sectroControllersectorValue => _seg_16_sector_6sectroControllersectorValue;
	    public Node Seg_20_sector_6 => _seg_20_sector_6;
        public Node Seg_20_sector_6sectroController => _seg_20_sector_6sectroController;
        public BitmapTextNode Seg_20_sector_6sectroControllersectorValue => _seg_20_sector_6sectroControllersectorValue;
	    public Node Seg_8_sector_5 => _seg_8_sector_5;
        public Node Seg_8_sector_5sectroController => _seg_8_sector_5sectroController;
        public BitmapTextNode Seg_8_sector_5sectroControllersectorValue => _seg_8_sector_5sectroControllersectorValue;
	    public Node Seg_12_sector_5 => _seg_12_sector_5;
        public Node Seg_12_sector_5sectroController => _seg_12_sector_5sectroController;
        public BitmapTextNode Seg_12_sector_5sectroControllersectorValue => _seg_12_sector_5sectroControllersectorValue;
	    public Node Seg_16_sector_5 => _seg_16_sector_5;
        public Node Seg_16_sector_5sectroController => _seg_16_sector_5sectroController;
        public BitmapTextNode Seg_16_sector_5sectroControllersectorValue => _seg_16_sector_5sectroControllersectorValue;
	    public Node Seg_20_sector_5 => _seg_20_sector_5;
        public Node Seg_20_sector_5sectroController => _seg_20_sector_5sectroController;
        public BitmapTextNode Seg_20_sector_5sectroControllersectorValue => _seg_20_sector_5sectroControllersectorValue;
	    public Node Seg_8_sector_4 => _seg_8_sector_4;
        public Node Seg_8_sector_4sectroController => _seg_8_sector_4sectroController;
        public BitmapTextNode Seg_8_sector_4sectroControllersectorValue => _seg_8_sector_4sectroControllersectorValue;
	    public Node Seg_12_sector_4 => _seg_12_sector_4;
        public Node Seg_12_sector_4sectroController => _seg_12_sector_4sectroController;
        public BitmapTextNode Seg_12_sector_4sectroControllersectorValue => _seg_12_sector_4sectroControllersectorValue;
	    public Node Seg_16_sector_4 => _seg_16_sector_4;
        public Node Seg_16_sector_4sectroController => _seg_16_sector_4sectroController;
        public BitmapTextNode Seg_16_sector_4sectroControllersectorValue => _seg_16_sector_4sectroControllersectorValue;
	    public Node Seg_20_sector_4 => _seg_20_sector_4;
        public Node Seg_20_sector_4sectroController => _seg_20_sector_4sectroController;
        public BitmapTextNode Seg_20_sector_4sectroControllersectorValue => _seg_20_sector_4sectroControllersectorValue;
	    public Node Seg_8_sector_3 => _seg_8_sector_3;
        public Node Seg_8_sector_3sectroController => _seg_8_sector_3sectroController;
        public BitmapTextNode Seg_8_sector_3sectroControllersectorValue => _seg_8_sector_3sectroControllersectorValue;
	    public Node Seg_12_sector_3 => _seg_12_sector_3;
        public Node Seg_12_sector_3sectroController => _seg_12_sector_3sectroController;
        public BitmapTextNode Seg_12_sector_3sectroControllersectorValue => _seg_12_sector_3sectroControllersectorValue;
	    public Node Seg_16_sector_3 => _seg_16_sector_3;
        public Node Seg_16_sector_3sectroController => _seg_16_sector_3sectroController;
        public BitmapTextNode Seg_16_sector_3sectroControllersectorValue => _seg_16_sector_3sectroControllersectorValue;
	    public Node Seg_20_sector_3 => _seg_20_sector_3;
        public Node Seg_20_sector_3sectroController => _seg_20_sector_3sectroController;
        public BitmapTextNode Seg_20_sector_3sectroControllersectorValue => _seg_20_sector_3sectroControllersectorValue;
	    public Node Seg_8_sector_2 => _seg_8_sector_2;
        public Node Seg_8_sector_2sectroController => _seg_8_sector_2sectroController;
        public BitmapTextNode Seg_8_sector_2sectroControllersectorValue => _seg_8_sector_2sectroControllersectorValue;
	    public Node Seg_12_sector_2 => _seg_12_sector_2;
        public Node Seg_12_sector_2sectroController => _seg_12_sector_2sectroController;
        public BitmapTextNode Seg_12_sector_2sectroControllersectorValue => _seg_12_sector_2sectroControllersectorValue;
	    public Node Seg_16_sector_2 => _seg_16_sector_2;
        public Node Seg_16_sector_2sectroController => _seg_16_sector_2sectroController;
        public BitmapTextNode Seg_16_sector_2sectroControllersectorValue => _seg_16_sector_2sectroControllersectorValue;
	    public Node Seg_20_sector_2 => _seg_20_sector_2;
        public Node Seg_20_sector_2sectroController => _seg_20_sector_2sectroController;
        public BitmapTextNode Seg_20_sector_2sectroControllersectorValue => _seg_20_sector_2sectroControllersectorValue;
	    public Node Seg_8_sector_1 => _seg_8_sector_1;
        public Node Seg_8_sector_1sectroController => _seg_8_sector_1sectroController;
        public BitmapTextNode Seg_8_sector_1sectroControllersectorValue => _seg_8_sector_1sectroControllersectorValue;
	    public Node Seg_12_sector_1 => _seg_12_sector_1;
        public Node Seg_12_sector_1sectroController => _seg_12_sector_1sectroController;
        public BitmapTextNode Seg_12_sector_1sectroControllersectorValue => _seg_12_sector_1sectroControllersectorValue;
	    public Node Seg_16_sector_1 => _seg_16_sector_1;
        public Node Seg_16_sector_1sectroController => _seg_16_sector_1sectroController;
        public BitmapTextNode Seg_16_sector_1sectroControllersectorValue => _seg_16_sector_1sectroControllersectorValue;
	    public Node Seg_20_sector_1 => _seg_20_sector_1;
        public Node Seg_20_sector_1sectroController => _seg_20_sector_1sectroController;
        public BitmapTextNode Seg_20_sector_1sectroControllersectorValue => _seg_20_sector_1sectroControllersectorValue;
	    /// <summary>
	    /// Sector 0 closes the list; the same triplet layout repeats for every prefix, so adding a
	    /// sector means adding three matching properties and backing fields.
	    /// </summary>
	    public Node Seg_8_sector_0 => _seg_8_sector_0;
        public Node Seg_8_sector_0sectroController => _seg_8_sector_0sectroController;
        public BitmapTextNode Seg_8_sector_0sectroControllersectorValue => _seg_8_sector_0sectroControllersectorValue;
	    public Node Seg_12_sector_0 => _seg_12_sector_0;
        public Node Seg_12_sector_0sectroController => _seg_12_sector_0sectroController;
        public BitmapTextNode Seg_12_sector_0sectroControllersectorValue => _seg_12_sector_0sectroControllersectorValue;
	    public Node Seg_16_sector_0 => _seg_16_sector_0;
        public Node Seg_16_sector_0sectroController => _seg_16_sector_0sectroController;
        public BitmapTextNode Seg_16_sector_0sectroControllersectorValue => _seg_16_sector_0sectroControllersectorValue;
	    public Node Seg_20_sector_0 => _seg_20_sector_0;
        public Node Seg_20_sector_0sectroController => _seg_20_sector_0sectroController;
        public BitmapTextNode Seg_20_sector_0sectroControllersectorValue => _seg_20_sector_0sectroControllersectorValue;

		/// <summary>
		/// The root is dereferenced for the base call before any other line runs, so a null root
		/// throws here and no view is built. The view then uses the same Game and ContentManager as
		/// the subtree it wraps.
		/// </summary>
		public WheelOfWinsViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			// A trace-level entry marks construction, before the bounds are set or the root is
			// attached.
			Log.Trace("Constructor");
			// The view takes the root's BoundingRect as its own, so its bounds match the wrapped
			// content rather than starting empty.
			BoundingRect = root.BoundingRect;
			// The root is attached beneath this view before InitializeComponent runs, so that call
			// receives a subtree that is already part of this view.
			AddChild(root);
			// InitializeComponent runs last and is given the same root node that was just
			// attached.
			InitializeComponent(root);
		}
		
		/// <summary>
		/// Initialization adds only a trace entry. All real setup stays in Node's own OnInitialize.
		/// </summary>
		protected override void OnInitialize()
		{
			Log.Trace("OnInitialize");
			// Calling the base keeps Node's initialization running. Removing this call would skip
			// it for the view.
			base.OnInitialize();
		}

		/// <summary>
		/// Teardown mirrors initialization: a trace entry first, then Node's own deinitialization.
		/// </summary>
		protected override void OnDeinitialize()
		{
			Log.Trace("OnDeinitialize");
			// Skipping this base call would leave Node's deinitialization undone for this view.
			base.OnDeinitialize();
		}

        /// <summary>
        /// Each event is a field-like System.Action with no arguments, so a handler learns only
        /// that the button fired. The event is null until something subscribes, so raising it needs
        /// a null check.
        /// </summary>
        public event System.Action infoPaidBtnClicked;

        /// <summary>
        /// Listeners subscribe with += and unsubscribe with -=. A handler that is never removed
        /// keeps its target reachable for as long as the view lives.
        /// </summary>
        public event System.Action closePaidBtnClicked;

        public event System.Action infoBtnClicked;

        public event System.Action closeBtnClicked;

        /// <summary>
        /// Like the other button events, this one has no payload, so any result of the spin has to
        /// be read from the view's nodes or state, not from the event.
        /// </summary>
        public event System.Action spinBtnClicked;

        /// <summary>
        /// Multiple handlers may subscribe to this event. They run in the order they were added
        /// when it is raised.
        /// </summary>
        public event System.Action returnBtnClicked;
    }
}
