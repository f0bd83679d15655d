/*
 * Wraps a scene subtree in a view node and exposes the subtree's parts as protected typed fields
 * with public read-only properties. It also declares one parameterless event per button. The
 * constructor builds the base node from the root's Game and ContentManager, takes the root's
 * BoundingRect, attaches the root as a child and then passes the root to InitializeComponent.
 * Derived view classes can read or replace the protected fields, while outside code reaches the
 * same references only through the getters. The initialize and deinitialize overrides only trace
 * and then defer to the base node.
 */
using Autofac;

using MetroLog;

using Solrivex.Features.Common;

namespace Solrivex.FeaturePlugins.GiftsCalendar.BaseViews
{
    public partial class DailyBonusCalendarViewBase : Pulse.Scene.Node
    {
        #region Fields

        /// <summary>
        /// Returned by SceneRoot. Like every field here, it starts null and stays null until
        /// something assigns it, so reading its property before then yields null rather than
        /// throwing.
        /// </summary>
        protected Pulse.Scene.Node 
            _root;


        /// <summary>
        /// _modes, _soundsStates, _popupStates and _popupItemHoldersStates are plain Node fields
        /// with no paired event. Outside code reaches them only through the read-only properties of
        /// the same names.
        /// </summary>
        protected	Pulse.Scene.Node 
            _modes;


        protected	Pulse.Scene.Node 
            _soundsStates;


        protected	Pulse.Scene.Node 
            _popupStates;


        protected	Pulse.Scene.Node 
            _popupItemHoldersStates;


        /// <summary>
        /// There are four BitmapTextNode amount fields numbered 0 to 3 and four popup item holders
        /// with the same numbers. The declarations run from 3 down and mix the two kinds (amount_3,
        /// 2, 1, holder_3, 2, amount_0, holder_1, 0), so pair an amount with its holder by suffix,
        /// not by position in the list.
        /// </summary>
        protected	Pulse.Scene.BitmapTextNode 
            _amount_3;


        protected	Pulse.Scene.BitmapTextNode 
            _amount_2;


        protected	Pulse.Scene.BitmapTextNode 
            _amount_1;


        protected	Pulse.Scene.Node 
            _popupItemHolder_3;


        protected	Pulse.Scene.Node 
            _popupItemHolder_2;


        protected	Pulse.Scene.BitmapTextNode 
            _amount_0;


        protected	Pulse.Scene.Node 
            _popupItemHolder_1;


        protected	Pulse.Scene.Node 
            _popupItemHolder_0;


        /// <summary>
        /// This is the one ButtonNode outside the seven item buttons. Its name pairs with the
        /// btnCollectClicked event.
        /// </summary>
        protected	Pulse.Scene.ButtonNode 
            _btnCollect;


        protected	Pulse.Scene.Node 
            _weeklyBoxStates;


        /// <summary>
        /// The marks are numbered 1 to 4, while the bars, amounts and holders are numbered from 0.
        /// Code that maps a zero-based index onto a mark must add one: index 2 maps to _mark3.
        /// </summary>
        protected	Pulse.Scene.Node 
            _mark1;


        protected	Pulse.Scene.Node 
            _mark2;


        protected	Pulse.Scene.Node 
            _mark3;


        protected	Pulse.Scene.Node 
            _mark4;


        /// <summary>
        /// Declared as a plain Node, so any animation or state behaviour must be reached through
        /// Node members or a cast.
        /// </summary>
        protected	Pulse.Scene.Node 
            _dailyBarLightAnim;


        /// <summary>
        /// There are four ProgressBarNode fields, numbered 3 down to 0. Each is followed by a Node
        /// whose name is the bar's name plus lightProgressStates, so _pBar_3 pairs with
        /// _pBar_3lightProgressStates.
        /// </summary>
        protected	Pulse.Scene.ProgressBarNode 
            _pBar_3;


        protected	Pulse.Scene.Node 
            _pBar_3lightProgressStates;


        protected	Pulse.Scene.ProgressBarNode 
            _pBar_2;


        protected	Pulse.Scene.Node 
            _pBar_2lightProgressStates;


        protected	Pulse.Scene.ProgressBarNode 
            _pBar_1;


        protected	Pulse.Scene.Node 
            _pBar_1lightProgressStates;


        protected	Pulse.Scene.ProgressBarNode 
            _pBar_0;


        protected	Pulse.Scene.Node 
            _pBar_0lightProgressStates;


        /// <summary>
        /// Declared as a plain Node with no matching event, exposed only through BlackoutBar.
        /// </summary>
        protected	Pulse.Scene.Node 
            _blackoutBar;


        protected	Pulse.Scene.Node 
            _gabyHolder;


        /// <summary>
        /// There are seven item buttons, numbered 6 down to 0. Each has seven more fields whose
        /// names extend the button's name: boxStates, boxStatesbadgeStates,
        /// boxStatesitemHoldersStates and four itemHolder nodes numbered 3 down to 0. Adding an
        /// item means adding eight fields, eight properties and one event together.
        /// </summary>
        protected	Pulse.Scene.ButtonNode 
            _item_6;


        /// <summary>
        /// Every nested state, badge and holder field is typed as plain Node, so behaviour beyond
        /// Node's members needs a cast. The long names only join segments, such as item_6 +
        /// boxStates + itemHoldersStates + itemHolder_3.
        /// </summary>
        protected	Pulse.Scene.Node 
            _item_6boxStates;


        protected	Pulse.Scene.Node 
            _item_6boxStatesbadgeStates;


        protected	Pulse.Scene.Node 
            _item_6boxStatesitemHoldersStates;


        protected	Pulse.Scene.Node 
            _item_6boxStatesitemHoldersStatesitemHolder_3;


        protected	Pulse.Scene.Node 
            _item_6boxStatesitemHoldersStatesitemHolder_2;


        protected	Pulse.Scene.Node 
            _item_6boxStatesitemHoldersStatesitemHolder_1;


        protected	Pulse.Scene.Node 
            _item_6boxStatesitemHoldersStatesitemHolder_0;


        /// <summary>
        /// Same eight-field layout as item_6, with suffix 5.
        /// </summary>
        protected	Pulse.Scene.ButtonNode 
            _item_5;


        protected	Pulse.Scene.Node 
            _item_5boxStates;


        protected	Pulse.Scene.Node 
            _item_5boxStatesbadgeStates;


        protected	Pulse.Scene.Node 
            _item_5boxStatesitemHoldersStates;


        protected	Pulse.Scene.Node 
            _item_5boxStatesitemHoldersStatesitemHolder_3;


        protected	Pulse.Scene.Node 
            _item_5boxStatesitemHoldersStatesitemHolder_2;


        protected	Pulse.Scene.Node 
            _item_5boxStatesitemHoldersStatesitemHolder_1;


        protected	Pulse.Scene.Node 
            _item_5boxStatesitemHoldersStatesitemHolder_0;


        protected	Pulse.Scene.ButtonNode 
            _item_4;


        protected	Pulse.Scene.Node 
            _item_4boxStates;


        protected	Pulse.Scene.Node 
            _item_4boxStatesbadgeStates;


        protected	Pulse.Scene.Node 
            _item_4boxStatesitemHoldersStates;


        protected	Pulse.Scene.Node 
            _item_4boxStatesitemHoldersStatesitemHolder_3;


        protected	Pulse.Scene.Node 
            _item_4boxStatesitemHoldersStatesitemHolder_2;


        protected	Pulse.Scene.Node 
            _item_4boxStatesitemHoldersStatesitemHolder_1;


        protected	Pulse.Scene.Node 
            _item_4boxStatesitemHoldersStatesitemHolder_0;


        /// <summary>
        /// Same eight-field layout as the other items, with suffix 3.
        /// </summary>
        protected	Pulse.Scene.ButtonNode 
            _item_3;


        protected	Pulse.Scene.Node 
            _item_3boxStates;


        protected	Pulse.Scene.Node 
            _item_3boxStatesbadgeStates;


        protected	Pulse.Scene.Node 
            _item_3boxStatesitemHoldersStates;


        protected	Pulse.Scene.Node 
            _item_3boxStatesitemHoldersStatesitemHolder_3;


        protected	Pulse.Scene.Node 
            _item_3boxStatesitemHoldersStatesitemHolder_2;


        protected	Pulse.Scene.Node 
            _item_3boxStatesitemHoldersStatesitemHolder_1;


        protected	Pulse.Scene.Node 
            _item_3boxStatesitemHoldersStatesitemHolder_0;


        protected	Pulse.Scene.ButtonNode 
            _item_2;


        protected	Pulse.Scene.Node 
            _item_2boxStates;


        protected	Pulse.Scene.Node 
            _item_2boxStatesbadgeStates;


        protected	Pulse.Scene.Node 
            _item_2boxStatesitemHoldersStates;


        protected	Pulse.Scene.Node 
            _item_2boxStatesitemHoldersStatesitemHolder_3;


        protected	Pulse.Scene.Node 
            _item_2boxStatesitemHoldersStatesitemHolder_2;


        protected	Pulse.Scene.Node 
            _item_2boxStatesitemHoldersStatesitemHolder_1;


        protected	Pulse.Scene.Node 
            _item_2boxStatesitemHoldersStatesitemHolder_0;


        protected	Pulse.Scene.ButtonNode 
            _item_1;


        protected	Pulse.Scene.Node 
            _item_1boxStates;


        protected	Pulse.Scene.Node 
            _item_1boxStatesbadgeStates;


        protected	Pulse.Scene.Node 
            _item_1boxStatesitemHoldersStates;


        protected	Pulse.Scene.Node 
            _item_1boxStatesitemHoldersStatesitemHolder_3;


        protected	Pulse.Scene.Node 
            _item_1boxStatesitemHoldersStatesitemHolder_2;


        protected	Pulse.Scene.Node 
            _item_1boxStatesitemHoldersStatesitemHolder_1;


        protected	Pulse.Scene.Node 
            _item_1boxStatesitemHoldersStatesitemHolder_0;


        /// <summary>
        /// The last of the seven item groups. Index 0 is declared last because the items run from 6
        /// down to 0.
        /// </summary>
        protected	Pulse.Scene.ButtonNode 
            _item_0;


        protected	Pulse.Scene.Node 
            _item_0boxStates;


        protected	Pulse.Scene.Node 
            _item_0boxStatesbadgeStates;


        protected	Pulse.Scene.Node 
            _item_0boxStatesitemHoldersStates;


        protected	Pulse.Scene.Node 
            _item_0boxStatesitemHoldersStatesitemHolder_3;


        protected	Pulse.Scene.Node 
            _item_0boxStatesitemHoldersStatesitemHolder_2;


        protected	Pulse.Scene.Node 
            _item_0boxStatesitemHoldersStatesitemHolder_1;


        protected	Pulse.Scene.Node 
            _item_0boxStatesitemHoldersStatesitemHolder_0;

        #endregion

        #region Properties

        /// <summary>
        /// Returns the reference held in _root on each call, with no copy and no null check. If a
        /// derived class reassigns _root, this property returns the new value from then on.
        /// </summary>
        public Pulse.Scene.Node SceneRoot
        {
            get { return _root; }
        }

        /// <summary>
        /// Like every property in this region, it has a getter only, so outside code cannot replace
        /// the node. Derived classes can still change it through the protected field.
        /// </summary>
        public Pulse.Scene.Node Modes
        {
            get { return _modes; }
        }

        public Pulse.Scene.Node SoundsStates
        {
            get { return _soundsStates; }
        }

        public Pulse.Scene.Node PopupStates
        {
            get { return _popupStates; }
        }

        public Pulse.Scene.Node PopupItemHoldersStates
        {
            get { return _popupItemHoldersStates; }
        }

        /// <summary>
        /// The amount properties are typed BitmapTextNode rather than Node, so callers can use text
        /// members without a cast.
        /// </summary>
        public Pulse.Scene.BitmapTextNode Amount_3
        {
            get { return _amount_3; }
        }

        public Pulse.Scene.BitmapTextNode Amount_2
        {
            get { return _amount_2; }
        }

        public Pulse.Scene.BitmapTextNode Amount_1
        {
            get { return _amount_1; }
        }

        public Pulse.Scene.Node PopupItemHolder_3
        {
            get { return _popupItemHolder_3; }
        }

        public Pulse.Scene.Node PopupItemHolder_2
        {
            get { return _popupItemHolder_2; }
        }

        public Pulse.Scene.BitmapTextNode Amount_0
        {
            get { return _amount_0; }
        }

        public Pulse.Scene.Node PopupItemHolder_1
        {
            get { return _popupItemHolder_1; }
        }

        public Pulse.Scene.Node PopupItemHolder_0
        {
            get { return _popupItemHolder_0; }
        }

        /// <summary>
        /// Typed as ButtonNode, so callers get button members directly, alongside the
        /// btnCollectClicked event.
        /// </summary>
        public Pulse.Scene.ButtonNode BtnCollect
        {
            get { return _btnCollect; }
        }

        public Pulse.Scene.Node WeeklyBoxStates
        {
            get { return _weeklyBoxStates; }
        }

        /// <summary>
        /// Mark1 through Mark4 keep the one-based numbering of their fields.
        /// </summary>
        public Pulse.Scene.Node Mark1
        {
            get { return _mark1; }
        }

        public Pulse.Scene.Node Mark2
        {
            get { return _mark2; }
        }

        public Pulse.Scene.Node Mark3
        {
            get { return _mark3; }
        }

        public Pulse.Scene.Node Mark4
        {
            get { return _mark4; }
        }

        public Pulse.Scene.Node DailyBarLightAnim
        {
            get { return _dailyBarLightAnim; }
        }

        /// <summary>
        /// The bar properties return ProgressBarNode. The lightProgressStates properties that
        /// follow each bar return plain Node.
        /// </summary>
        public Pulse.Scene.ProgressBarNode PBar_3
        {
            get { return _pBar_3; }
        }

        public Pulse.Scene.Node PBar_3lightProgressStates
        {
            get { return _pBar_3lightProgressStates; }
        }

        public Pulse.Scene.ProgressBarNode PBar_2
        {
            get { return _pBar_2; }
        }

        public Pulse.Scene.Node PBar_2lightProgressStates
        {
            get { return _pBar_2lightProgressStates; }
        }

        public Pulse.Scene.ProgressBarNode PBar_1
        {
            get { return _pBar_1; }
        }

        public Pulse.Scene.Node PBar_1lightProgressStates
        {
            get { return _pBar_1lightProgressStates; }
        }

        public Pulse.Scene.ProgressBarNode PBar_0
        {
            get { return _pBar_0; }
        }

        public Pulse.Scene.Node PBar_0lightProgressStates
        {
            get { return _pBar_0lightProgressStates; }
        }

        public Pulse.Scene.Node BlackoutBar
        {
            get { return _blackoutBar; }
        }

        /// <summary>
        /// Returns _gabyHolder as a plain Node.
        /// </summary>
        public Pulse.Scene.Node GabyHolder
        {
            get { return _gabyHolder; }
        }

        /// <summary>
        /// Item properties keep the field suffixes exactly, so Item_6 pairs with item_6Clicked and
        /// with the seven Item_6box properties below it.
        /// </summary>
        public Pulse.Scene.ButtonNode Item_6
        {
            get { return _item_6; }
        }

        public Pulse.Scene.Node Item_6boxStates
        {
            get { return _item_6boxStates; }
        }

        public Pulse.Scene.Node Item_6boxStatesbadgeStates
        {
            get { return _item_6boxStatesbadgeStates; }
        }

        public Pulse.Scene.Node Item_6boxStatesitemHoldersStates
        {
            get { return _item_6boxStatesitemHoldersStates; }
        }

        /// <summary>
        /// The holder properties for each item run 3 down to 0, matching the field order.
        /// </summary>
        public Pulse.Scene.Node Item_6boxStatesitemHoldersStatesitemHolder_3
        {
            get { return _item_6boxStatesitemHoldersStatesitemHolder_3; }
        }

        public Pulse.Scene.Node Item_6boxStatesitemHoldersStatesitemHolder_2
        {
            get { return _item_6boxStatesitemHoldersStatesitemHolder_2; }
        }

        public Pulse.Scene.Node Item_6boxStatesitemHoldersStatesitemHolder_1
        {
            get { return _item_6boxStatesitemHoldersStatesitemHolder_1; }
        }

        public Pulse.Scene.Node Item_6boxStatesitemHoldersStatesitemHolder_0
        {
            get { return _item_6boxStatesitemHoldersStatesitemHolder_0; }
        }

        public Pulse.Scene.ButtonNode Item_5
        {
            get { return _item_5; }
        }

        public Pulse.Scene.Node Item_5boxStates
        {
            get { return _item_5boxStates; }
        }

        public Pulse.Scene.Node Item_5boxStatesbadgeStates
        {
            get { return _item_5boxStatesbadgeStates; }
        }

        public Pulse.Scene.Node Item_5boxStatesitemHoldersStates
        {
            get { return _item_5boxStatesitemHoldersStates; }
        }

        public Pulse.Scene.Node Item_5boxStatesitemHoldersStatesitemHolder_3
        {
            get { return _item_5boxStatesitemHoldersStatesitemHolder_3; }
        }

        public Pulse.Scene.Node Item_5boxStatesitemHoldersStatesitemHolder_2
        {
            get { return _item_5boxStatesitemHoldersStatesitemHolder_2; }
        }

        public Pulse.Scene.Node Item_5boxStatesitemHoldersStatesitemHolder_1
        {
            get { return _item_5boxStatesitemHoldersStatesitemHolder_1; }
        }

        public Pulse.Scene.Node Item_5boxStatesitemHoldersStatesitemHolder_0
        {
            get { return _item_5boxStatesitemHoldersStatesitemHolder_0; }
        }

        public Pulse.Scene.ButtonNode Item_4
        {
            get { return _item_4; }
        }

        public Pulse.Scene.Node Item_4boxStates
        {
            get { return _item_4boxStates; }
        }

        public Pulse.Scene.Node Item_4boxStatesbadgeStates
        {
            get { return _item_4boxStatesbadgeStates; }
        }

        public Pulse.Scene.Node Item_4boxStatesitemHoldersStates
        {
            get { return _item_4boxStatesitemHoldersStates; }
        }

        public Pulse.Scene.Node Item_4boxStatesitemHoldersStatesitemHolder_3
        {
            get { return _item_4boxStatesitemHoldersStatesitemHolder_3; }
        }

        public Pulse.Scene.Node Item_4boxStatesitemHoldersStatesitemHolder_2
        {
            get { return _item_4boxStatesitemHoldersStatesitemHolder_2; }
        }

        public Pulse.Scene.Node Item_4boxStatesitemHoldersStatesitemHolder_1
        {
            get { return _item_4boxStatesitemHoldersStatesitemHolder_1; }
        }

        public Pulse.Scene.Node Item_4boxStatesitemHoldersStatesitemHolder_0
        {
            get { return _item_4boxStatesitemHoldersStatesitemHolder_0; }
        }

        public Pulse.Scene.ButtonNode Item_3
        {
            get { return _item_3; }
        }

        public Pulse.Scene.Node Item_3boxStates
        {
            get { return _item_3boxStates; }
        }

        public Pulse.Scene.Node Item_3boxStatesbadgeStates
        {
            get { return _item_3boxStatesbadgeStates; }
        }

        public Pulse.Scene.Node Item_3boxStatesitemHoldersStates
        {
            get { return _item_3boxStatesitemHoldersStates; }
        }

        public Pulse.Scene.Node Item_3boxStatesitemHoldersStatesitemHolder_3
        {
            get { return _item_3boxStatesitemHoldersStatesitemHolder_3; }
        }

        public Pulse.Scene.Node Item_3boxStatesitemHoldersStatesitemHolder_2
        {
            get { return _item_3boxStatesitemHoldersStatesitemHolder_2; }
        }

        public Pulse.Scene.Node Item_3boxStatesitemHoldersStatesitemHolder_1
        {
            get { return _item_3boxStatesitemHoldersStatesitemHolder_1; }
        }

        public Pulse.Scene.Node Item_3boxStatesitemHoldersStatesitemHolder_0
        {
            get { return _item_3boxStatesitemHoldersStatesitemHolder_0; }
        }

        public Pulse.Scene.ButtonNode Item_2
        {
            get { return _item_2; }
        }

        public Pulse.Scene.Node Item_2boxStates
        {
            get { return _item_2boxStates; }
        }

        public Pulse.Scene.Node Item_2boxStatesbadgeStates
        {
            get { return _item_2boxStatesbadgeStates; }
        }

        public Pulse.Scene.Node Item_2boxStatesitemHoldersStates
        {
            get { return _item_2boxStatesitemHoldersStates; }
        }

        public Pulse.Scene.Node Item_2boxStatesitemHoldersStatesitemHolder_3
        {
            get { return _item_2boxStatesitemHoldersStatesitemHolder_3; }
        }

        public Pulse.Scene.Node Item_2boxStatesitemHoldersStatesitemHolder_2
        {
            get { return _item_2boxStatesitemHoldersStatesitemHolder_2; }
        }

        public Pulse.Scene.Node Item_2boxStatesitemHoldersStatesitemHolder_1
        {
            get { return _item_2boxStatesitemHoldersStatesitemHolder_1; }
        }

        public Pulse.Scene.Node Item_2boxStatesitemHoldersStatesitemHolder_0
        {
            get { return _item_2boxStatesitemHoldersStatesitemHolder_0; }
        }

        public Pulse.Scene.ButtonNode Item_1
        {
            get { return _item_1; }
        }

        public Pulse.Scene.Node Item_1boxStates
        {
            get { return _item_1boxStates; }
        }

        public Pulse.Scene.Node Item_1boxStatesbadgeStates
        {
            get { return _item_1boxStatesbadgeStates; }
        }

        public Pulse.Scene.Node Item_1boxStatesitemHoldersStates
        {
            get { return _item_1boxStatesitemHoldersStates; }
        }

        public Pulse.Scene.Node Item_1boxStatesitemHoldersStatesitemHolder_3
        {
            get { return _item_1boxStatesitemHoldersStatesitemHolder_3; }
        }

        public Pulse.Scene.Node Item_1boxStatesitemHoldersStatesitemHolder_2
        {
            get { return _item_1boxStatesitemHoldersStatesitemHolder_2; }
        }

        public Pulse.Scene.Node Item_1boxStatesitemHoldersStatesitemHolder_1
        {
            get { return _item_1boxStatesitemHoldersStatesitemHolder_1; }
        }

        public Pulse.Scene.Node Item_1boxStatesitemHoldersStatesitemHolder_0
        {
            get { return _item_1boxStatesitemHoldersStatesitemHolder_0; }
        }

        /// <summary>
        /// The last item group, with the same eight properties as the others.
        /// </summary>
        public Pulse.Scene.ButtonNode Item_0
        {
            get { return _item_0; }
        }

        public Pulse.Scene.Node Item_0boxStates
        {
            get { return _item_0boxStates; }
        }

        public Pulse.Scene.Node Item_0boxStatesbadgeStates
        {
            get { return _item_0boxStatesbadgeStates; }
        }

        public Pulse.Scene.Node Item_0boxStatesitemHoldersStates
        {
            get { return _item_0boxStatesitemHoldersStates; }
        }

        public Pulse.Scene.Node Item_0boxStatesitemHoldersStatesitemHolder_3
        {
            get { return _item_0boxStatesitemHoldersStatesitemHolder_3; }
        }

        public Pulse.Scene.Node Item_0boxStatesitemHoldersStatesitemHolder_2
        {
            get { return _item_0boxStatesitemHoldersStatesitemHolder_2; }
        }

        public Pulse.Scene.Node Item_0boxStatesitemHoldersStatesitemHolder_1
        {
            get { return _item_0boxStatesitemHoldersStatesitemHolder_1; }
        }

        public Pulse.Scene.Node Item_0boxStatesitemHoldersStatesitemHolder_0
        {
            get { return _item_0boxStatesitemHoldersStatesitemHolder_0; }
        }

        #endregion

        #region Public Events

        /// <summary>
        /// Each event is a parameterless System.Action, so a handler can tell which control fired
        /// only by which event it subscribed to; that is why there is one event per button. Because
        /// these are field-like events, only code inside this class can raise them. Derived classes
        /// can subscribe but cannot invoke them directly, and the backing delegate is null while no
        /// handler is attached.
        /// </summary>
        public event System.Action 
            btnCollectClicked;

        /// <summary>
        /// The seven item events, 6 down to 0, pair one to one with the seven item ButtonNode
        /// fields by suffix.
        /// </summary>
        public event System.Action 
            item_6Clicked;

        public event System.Action 
            item_5Clicked;

        public event System.Action 
            item_4Clicked;

        public event System.Action 
            item_3Clicked;

        public event System.Action 
            item_2Clicked;

        public event System.Action 
            item_1Clicked;

        /// <summary>
        /// The last of the seven item events, pairing with _item_0 and Item_0.
        /// </summary>
        public event System.Action 
            item_0Clicked;

        #endregion

        #region Constructor

        /// <summary>
        /// root must not be null. Its Game and ContentManager are read in the base constructor
        /// call, so a null root throws before the constructor body runs.
        /// </summary>
        public DailyBonusCalendarViewBase(
            Pulse.Scene.Node root)
            :
            base(
                root.Game,
                root.ContentManager)
        {
            // This trace runs only after the base constructor has returned.
            Log.Trace("Constructor");

            // The view takes the root's bounds before the root becomes its child, so the view
            // reports the same bounding rect as the subtree it wraps.
            BoundingRect =
                root.BoundingRect;

            // AddChild runs before InitializeComponent, so whatever InitializeComponent does with
            // root happens while root is already in this node's tree. Swapping the two calls would
            // change that.
            AddChild(root);
            InitializeComponent(root);
        }

        #endregion

        #region View Events

        /// <summary>
        /// Logs first and then calls the base hook. Keeping the base call lets the base node's own
        /// initialization still run for this view.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");

            base.OnInitialize();
        }

        /// <summary>
        /// Follows the same order as OnInitialize: trace, then the base teardown. The trace
        /// therefore appears before any base deinitialization work.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");

            base.OnDeinitialize();
        }

        #endregion
    }
}
