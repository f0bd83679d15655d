/*
 * Wraps an already-built scene node as the board game view. The constructor takes the game and
 * content manager from the given root node, copies its bounding rectangle, attaches it as a child
 * and then hands it to InitializeComponent. Everything else is read-only access: each property
 * returns a backing field holding one road prize node, one of its two BitmapTextNode labels, or
 * one of the twenty-five map nodes numbered 0 to 24. Four parameterless Action events named after
 * buttons are declared for subscribers. Initialization and deinitialization only trace and defer
 * to the Node base.
 */
using System;

using Pulse.Scene;

using MetroLog;
using Pulse.Input;

namespace Solrivex.FeaturePlugins.GoldAdventureGame.BaseViews
{
    public partial class BoardGameBoardGameViewBase : Node
    {

        /// <summary>
        /// Road prizes run from 7 down to 0, and each has a container node plus a wildTxt and an
        /// fsTxt BitmapTextNode. A getter returns whatever its backing field holds, so it yields
        /// null if it is read before that field is assigned.
        /// </summary>
        public Node RoadPrize_7
        {
            get { return _roadPrize_7; }
        }

        public BitmapTextNode RoadPrize_7wildTxt
        {
            get { return _roadPrize_7wildTxt; }
        }

        public BitmapTextNode RoadPrize_7fsTxt
        {
            get { return _roadPrize_7fsTxt; }
        }

        public Node RoadPrize_6
        {
            get { return _roadPrize_6; }
        }

        public BitmapTextNode RoadPrize_6wildTxt
        {
            get { return _roadPrize_6wildTxt; }
        }

        public BitmapTextNode RoadPrize_6fsTxt
        {
            get { return _roadPrize_6fsTxt; }
        }

        public Node RoadPrize_5
        {
            get { return _roadPrize_5; }
        }

        public BitmapTextNode RoadPrize_5wildTxt
        {
            get { return _roadPrize_5wildTxt; }
        }

        public BitmapTextNode RoadPrize_5fsTxt
        {
            get { return _roadPrize_5fsTxt; }
        }

        public Node RoadPrize_4
        {
            get { return _roadPrize_4; }
        }

        public BitmapTextNode RoadPrize_4wildTxt
        {
            get { return _roadPrize_4wildTxt; }
        }

        public BitmapTextNode RoadPrize_4fsTxt
        {
            get { return _roadPrize_4fsTxt; }
        }

        public Node RoadPrize_3
        {
            get { return _roadPrize_3; }
        }

        public BitmapTextNode RoadPrize_3wildTxt
        {
            get { return _roadPrize_3wildTxt; }
        }

        public BitmapTextNode RoadPrize_3fsTxt
        {
            get { return _roadPrize_3fsTxt; }
        }

        public Node RoadPrize_2
        {
            get { return _roadPrize_2; }
        }

        public BitmapTextNode RoadPrize_2wildTxt
        {
            get { return _roadPrize_2wildTxt; }
        }

        public BitmapTextNode RoadPrize_2fsTxt
        {
            get { return _roadPrize_2fsTxt; }
        }

        public Node RoadPrize_1
        {
            get { return _roadPrize_1; }
        }

        public BitmapTextNode RoadPrize_1wildTxt
        {
            get { return _roadPrize_1wildTxt; }
        }

        public BitmapTextNode RoadPrize_1fsTxt
        {
            get { return _roadPrize_1fsTxt; }
        }

        public Node RoadPrize_0
        {
            get { return _roadPrize_0; }
        }

        public BitmapTextNode RoadPrize_0wildTxt
        {
            get { return _roadPrize_0wildTxt; }
        }

        public BitmapTextNode RoadPrize_0fsTxt
        {
            get { return _roadPrize_0fsTxt; }
        }

        /// <summary>
        /// Map numbers cover 0 to 24 with no gaps, but they are declared out of order: 13 down to
        /// 5, then 0 to 4, then 14 upward, with 22 and 16 last. Go by the number in the name, not
        /// by position in this list.
        /// </summary>
        public Node Map_13
        {
            get { return _map_13; }
        }

        public Node Map_12
        {
            get { return _map_12; }
        }

        public Node Map_11
        {
            get { return _map_11; }
        }

        public Node Map_10
        {
            get { return _map_10; }
        }

        public Node Map_9
        {
            get { return _map_9; }
        }

        public Node Map_8
        {
            get { return _map_8; }
        }

        public Node Map_7
        {
            get { return _map_7; }
        }

        public Node Map_6
        {
            get { return _map_6; }
        }

        public Node Map_5
        {
            get { return _map_5; }
        }

        public Node Map_0
        {
            get { return _map_0; }
        }

        public Node Map_1
        {
            get { return _map_1; }
        }

        public Node Map_2
        {
            get { return _map_2; }
        }

        public Node Map_3
        {
            get { return _map_3; }
        }

        public Node Map_4
        {
            get { return _map_4; }
        }

        public Node Map_14
        {
            get { return _map_14; }
        }

        public Node Map_15
        {
            get { return _map_15; }
        }

        public Node Map_17
        {
            get { return _map_17; }
        }

        public Node Map_18
        {
            get { return _map_18; }
        }

        public Node Map_19
        {
            get { return _map_19; }
        }

        public Node Map_20
        {
            get { return _map_20; }
        }

        public Node Map_21
        {
            get { return _map_21; }
        }

        public Node Map_23
        {
            get { return _map_23; }
        }

        public Node Map_24
        {
            get { return _map_24; }
        }

        public Node Map_22
        {
            get { return _map_22; }
        }

        public Node Map_16
        {
            get { return _map_16; }
        }
        /// <summary>
        /// These are field-like events with no arguments. While an event has no subscribers its
        /// delegate is null, so any code that raises it must guard against null, for example with
        /// ?.Invoke().
        /// </summary>
        public event Action fakeBtnClicked;
        public event Action spinBtnClicked;
        public event Action closeBtnClicked;
        public event Action infoBtnClicked;

        /// <summary>
        /// root.Game and root.ContentManager are read while building the base constructor call. A
        /// null root therefore throws NullReferenceException before any of this body runs.
        /// </summary>
        public BoardGameBoardGameViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            // The bounds are copied before root is attached, so the view's extent already matches
            // the wrapped content when the child is added.
            BoundingRect = root.BoundingRect;

            AddChild(root);

            // This runs last, after root sits under this view, so InitializeComponent works on an
            // attached root.
            InitializeComponent(root);
        }

        protected override void OnInitialize()
        {
            // Tracing before base.OnInitialize records the call even if base initialization
            // throws.
            Log.Trace("OnInitialize");

            base.OnInitialize();
        }

        protected override void OnDeinitialize()
        {
            // Teardown uses the same order: trace first, then let Node deinitialize.
            Log.Trace("OnDeinitialize");

            base.OnDeinitialize();
        }
    }
}
