/*
 * Exposes a view's scene nodes through read-only properties, declares six parameterless button
 * events, and builds the view around a supplied root node. The constructor takes the root's Game
 * and ContentManager for the base Node, copies the root's bounding rectangle, attaches the root as
 * a child and then passes it to InitializeComponent. The lifecycle overrides add trace logging and
 * otherwise keep the base Node behavior.
 */
using Pulse.Scene;

using System;

namespace Solrivex.FeaturePlugins.WheelOfWins.BaseViews
{
    public partial class WheelOfWinsViewBase : Node
    {
        #region properties
        /// <summary>
        /// Each property is a getter-only wrapper over a private field, so callers can read the
        /// node but cannot replace it; only code inside this partial class can reassign the field.
        /// The properties come in groups of three for each Seg and sector pair: the sector Node,
        /// its sectroController Node, and a BitmapTextNode named sectorValue.
        /// </summary>
        public Node Seg_20_sector_5 { get => _seg_20_sector_5; }
        public Node Seg_20_sector_5sectroController { get => _seg_20_sector_5sectroController; }
        public BitmapTextNode Seg_20_sector_5sectroControllersectorValue { get => _seg_20_sector_5sectroControllersectorValue; }
        public Node Seg_8_sector_4 { get => _seg_8_sector_4; }
        public Node Seg_8_sector_4sectroController { get => _seg_8_sector_4sectroController; }
        public BitmapTextNode Seg_8_sector_4sectroControllersectorValue { get => _seg_8_sector_4sectroControllersectorValue; }
        public Node Seg_12_sector_4 { get => _seg_12_sector_4; }
        public Node Seg_12_sector_4sectroController { get => _seg_12_sector_4sectroController; }
        public BitmapTextNode Seg_12_sector_4sectroControllersectorValue { get => _seg_12_sector_4sectroControllersectorValue; }
        public Node Seg_16_sector_4 { get => _seg_16_sector_4; }
        public Node Seg_16_sector_4sectroController { get => _seg_16_sector_4sectroController; }
        public BitmapTextNode Seg_16_sector_4sectroControllersectorValue { get => _seg_16_sector_4sectroControllersectorValue; }
        public Node Seg_20_sector_4 { get => _seg_20_sector_4; }
        public Node Seg_20_sector_4sectroController { get => _seg_20_sector_4sectroController; }
        public BitmapTextNode Seg_20_sector_4sectroControllersectorValue { get => _seg_20_sector_4sectroControllersectorValue; }
        /// <summary>
        /// The Seg_8, Seg_12 and Seg_16 groups run from sector_4 down to sector_0, giving five
        /// groups each. Seg_20 also has sector_5, giving it six groups, so there are 21 groups and
        /// 63 properties in all.
        /// </summary>
        public Node Seg_8_sector_3 { get => _seg_8_sector_3; }
        public Node Seg_8_sector_3sectroController { get => _seg_8_sector_3sectroController; }
        public BitmapTextNode Seg_8_sector_3sectroControllersectorValue { get => _seg_8_sector_3sectroControllersectorValue; }
        public Node Seg_12_sector_3 { get => _seg_12_sector_3; }
        public Node Seg_12_sector_3sectroController { get => _seg_12_sector_3sectroController; }
        public BitmapTextNode Seg_12_sector_3sectroControllersectorValue { get => _seg_12_sector_3sectroControllersectorValue; }
        public Node Seg_16_sector_3 { get => _seg_16_sector_3; }
        public Node Seg_16_sector_3sectroController { get => _seg_16_sector_3sectroController; }
        public BitmapTextNode Seg_16_sector_3sectroControllersectorValue { get => _seg_16_sector_3sectroControllersectorValue; }
        public Node Seg_20_sector_3 { get => _seg_20_sector_3; }
        public Node Seg_20_sector_3sectroController { get => _seg_20_sector_3sectroController; }
        public BitmapTextNode Seg_20_sector_3sectroControllersectorValue { get => _seg_20_sector_3sectroControllersectorValue; }
        public Node Seg_8_sector_2 { get => _seg_8_sector_2; }
        public Node Seg_8_sector_2sectroController { get => _seg_8_sector_2sectroController; }
        public BitmapTextNode Seg_8_sector_2sectroControllersectorValue { get => _seg_8_sector_2sectroControllersectorValue; }
        public Node Seg_12_sector_2 { get => _seg_12_sector_2; }
        public Node Seg_12_sector_2sectroController { get => _seg_12_sector_2sectroController; }
        public BitmapTextNode Seg_12_sector_2sectroControllersectorValue { get => _seg_12_sector_2sectroControllersectorValue; }
        public Node Seg_16_sector_2 { get => _seg_16_sector_2; }
        public Node Seg_16_sector_2sectroController { get => _seg_16_sector_2sectroController; }
        public BitmapTextNode Seg_16_sector_2sectroControllersectorValue { get => _seg_16_sector_2sectroControllersectorValue; }
        public Node Seg_20_sector_2 { get => _seg_20_sector_2; }
        public Node Seg_20_sector_2sectroController { get => _seg_20_sector_2sectroController; }
        public BitmapTextNode Seg_20_sector_2sectroControllersectorValue { get => _seg_20_sector_2sectroControllersectorValue; }
        public Node Seg_8_sector_1 { get => _seg_8_sector_1; }
        public Node Seg_8_sector_1sectroController { get => _seg_8_sector_1sectroController; }
        public BitmapTextNode Seg_8_sector_1sectroControllersectorValue { get => _seg_8_sector_1sectroControllersectorValue; }
        public Node Seg_12_sector_1 { get => _seg_12_sector_1; }
        public Node Seg_12_sector_1sectroController { get => _seg_12_sector_1sectroController; }
        public BitmapTextNode Seg_12_sector_1sectroControllersectorValue { get => _seg_12_sector_1sectroControllersectorValue; }
        public Node Seg_16_sector_1 { get => _seg_16_sector_1; }
        public Node Seg_16_sector_1sectroController { get => _seg_16_sector_1sectroController; }
        public BitmapTextNode Seg_16_sector_1sectroControllersectorValue { get => _seg_16_sector_1sectroControllersectorValue; }
        public Node Seg_20_sector_1 { get => _seg_20_sector_1; }
        public Node Seg_20_sector_1sectroController { get => _seg_20_sector_1sectroController; }
        public BitmapTextNode Seg_20_sector_1sectroControllersectorValue { get => _seg_20_sector_1sectroControllersectorValue; }
        public Node Seg_8_sector_0 { get => _seg_8_sector_0; }
        public Node Seg_8_sector_0sectroController { get => _seg_8_sector_0sectroController; }
        public BitmapTextNode Seg_8_sector_0sectroControllersectorValue { get => _seg_8_sector_0sectroControllersectorValue; }
        public Node Seg_12_sector_0 { get => _seg_12_sector_0; }
        public Node Seg_12_sector_0sectroController { get => _seg_12_sector_0sectroController; }
        public BitmapTextNode Seg_12_sector_0sectroControllersectorValue { get => _seg_12_sector_0sectroControllersectorValue; }
        public Node Seg_16_sector_0 { get => _seg_16_sector_0; }
        public Node Seg_16_sector_0sectroController { get => _seg_16_sector_0sectroController; }
        public BitmapTextNode Seg_16_sector_0sectroControllersectorValue { get => _seg_16_sector_0sectroControllersectorValue; }
        /// <summary>
        /// This is the last group. Any code that walks these sectors by index must treat Seg_20 as
        /// having one more sector than the other Seg values.
        /// </summary>
        public Node Seg_20_sector_0 { get => _seg_20_sector_0; }
        public Node Seg_20_sector_0sectroController { get => _seg_20_sector_0sectroController; }
        public BitmapTextNode Seg_20_sector_0sectroControllersectorValue { get => _seg_20_sector_0sectroControllersectorValue; }
        #endregion
        #region events

        /// <summary>
        /// The events are declared without explicit add or remove accessors. Outside code can
        /// therefore only subscribe and unsubscribe, and only this class can raise them. An event
        /// with no subscribers is null, so invoking it directly would throw.
        /// </summary>
        public event Action infoBtnClicked;

        public event Action infoPaidBtnClicked;

        public event Action closeBtnClicked;

        public event Action closePaidBtnClicked;

        public event Action spinBtnClicked;

        public event Action returnBtnClicked;

        #endregion
        /// <summary>
        /// Arguments to the base constructor are evaluated first, so a null root throws a
        /// NullReferenceException on root.Game before any of this constructor's body runs.
        /// </summary>
        public WheelOfWinsViewBase( Node root ) : base( root.Game, root.ContentManager )
        {
            Log.Trace("Constructor");
        
            // The view takes the root's rectangle, so it covers the same area as the content it
            // wraps. This is a one-time copy and does not follow later changes to
            // root.BoundingRect.
            this.BoundingRect = root.BoundingRect;
        
            // The root is attached before InitializeComponent runs. This means the root is already
            // in this node's tree when InitializeComponent receives it.
            AddChild( root );
            InitializeComponent(root);
        }
        
        /// <summary>
        /// Calling base.OnInitialize is required so that Node's own initialization still happens;
        /// the trace line is the only behaviour this override adds.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        /// <summary>
        /// This mirrors OnInitialize: it logs first and then defers to base.OnDeinitialize.
        /// Skipping the base call would bypass Node's own teardown.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }
    }
}
