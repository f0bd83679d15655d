/*
 * Wraps an already loaded scene node as a view for a five-reel bonus screen. The constructor makes
 * the given root its child and then finds a fixed tree of named nodes by breadth-first search,
 * failing on the first name it cannot find. Each search is limited to the subtree of a node found
 * earlier. The tree is ReelsStates, then five Reel nodes, then seven ItemStates under each reel,
 * then one WinText label inside each ItemStates. Once wired, the clicks of three buttons are
 * forwarded through virtual handlers to public events. A set of methods sends fixed string events
 * to the state machines of the root, TotalWin, WinAnim and LabelStates nodes, and Dispose unhooks
 * the click handlers.
 */
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using System;

namespace Solrivex.BaseViews.Bonus {
    
    public class GReelsBonusViewBase : Node {
        
        /// <summary>
        /// One static logger is shared by every instance. Lifecycle steps log at Trace level, while
        /// sent events and button clicks log at Info level.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("GReelsBonusViewBase");
        
        /// <summary>
        /// Set to the constructor's argument. It is the starting point for the sounds and
        /// ReelsStates searches, and its state machine receives the "spin" event.
        /// </summary>
        protected Node _root;
        
        protected Node _sounds;
        
        /// <summary>
        /// Every search after the first two runs inside this node. That includes ButtonStates,
        /// listener, closeBtn, TotalWin, all five reels, WinAnim, LabelStates, StickStates and
        /// Rays.
        /// </summary>
        protected Node _reelsStates;
        
        /// <summary>
        /// Found inside ReelsStates. Both bonus texts and the spin and collect buttons are searched
        /// only within this node.
        /// </summary>
        protected Node _buttonStates;
        
        protected BitmapTextNode _gReelsBonusText;
        
        protected BitmapTextNode _tierBonusText;
        
        protected ButtonNode _spinBtn;
        
        protected ButtonNode _collectBtn;
        
        protected Node _listener;
        
        protected ButtonNode _closeBtn;
        
        /// <summary>
        /// Its state machine receives the events "no_win_up", "win_up" and "default". It is also
        /// the search scope for TotalwinText.
        /// </summary>
        protected Node _totalWin;
        
        protected BitmapTextNode _totalwinText;
        
        /// <summary>
        /// Each reel is searched inside ReelsStates. Each of its seven ItemStates nodes (indices 0
        /// to 6) is searched inside that reel only. This is why the same names can repeat across
        /// Reel_0 to Reel_4 without clashing.
        /// </summary>
        protected Node _reel_4;

        /// <summary>
        /// Fields are listed in the same mixed index order that InitializeComponent searches them.
        /// The name passed to each search decides which node a field holds, not the field's
        /// position.
        /// </summary>
        protected Node _reel_4ItemStates_0;

        protected BitmapTextNode _reel_4ItemStates_0WinText;

        protected Node _reel_4ItemStates_3;

        protected BitmapTextNode _reel_4ItemStates_3WinText;

        protected Node _reel_4ItemStates_2;

        protected BitmapTextNode _reel_4ItemStates_2WinText;

        protected Node _reel_4ItemStates_1;

        protected BitmapTextNode _reel_4ItemStates_1WinText;

        protected Node _reel_4ItemStates_4;

        protected BitmapTextNode _reel_4ItemStates_4WinText;

        protected Node _reel_4ItemStates_5;

        protected BitmapTextNode _reel_4ItemStates_5WinText;

        protected Node _reel_4ItemStates_6;

        protected BitmapTextNode _reel_4ItemStates_6WinText;
        
        protected Node _reel_3;

        protected Node _reel_3ItemStates_0;

        protected BitmapTextNode _reel_3ItemStates_0WinText;

        protected Node _reel_3ItemStates_1;

        protected BitmapTextNode _reel_3ItemStates_1WinText;

        protected Node _reel_3ItemStates_2;

        protected BitmapTextNode _reel_3ItemStates_2WinText;

        protected Node _reel_3ItemStates_4;

        protected BitmapTextNode _reel_3ItemStates_4WinText;

        protected Node _reel_3ItemStates_5;

        protected BitmapTextNode _reel_3ItemStates_5WinText;

        protected Node _reel_3ItemStates_3;

        protected BitmapTextNode _reel_3ItemStates_3WinText;

        protected Node _reel_3ItemStates_6;

        protected BitmapTextNode _reel_3ItemStates_6WinText;
        
        protected Node _reel_2;

        protected Node _reel_2ItemStates_0;

        protected BitmapTextNode _reel_2ItemStates_0WinText;

        protected Node _reel_2ItemStates_1;

        protected BitmapTextNode _reel_2ItemStates_1WinText;

        protected Node _reel_2ItemStates_2;

        protected BitmapTextNode _reel_2ItemStates_2WinText;

        protected Node _reel_2ItemStates_4;

        protected BitmapTextNode _reel_2ItemStates_4WinText;

        protected Node _reel_2ItemStates_5;

        protected BitmapTextNode _reel_2ItemStates_5WinText;

        protected Node _reel_2ItemStates_3;

        protected BitmapTextNode _reel_2ItemStates_3WinText;

        protected Node _reel_2ItemStates_6;

        protected BitmapTextNode _reel_2ItemStates_6WinText;
        
        protected Node _reel_1;

        protected Node _reel_1ItemStates_0;

        protected BitmapTextNode _reel_1ItemStates_0WinText;

        protected Node _reel_1ItemStates_1;

        protected BitmapTextNode _reel_1ItemStates_1WinText;

        protected Node _reel_1ItemStates_2;

        protected BitmapTextNode _reel_1ItemStates_2WinText;

        protected Node _reel_1ItemStates_4;

        protected BitmapTextNode _reel_1ItemStates_4WinText;

        protected Node _reel_1ItemStates_5;

        protected BitmapTextNode _reel_1ItemStates_5WinText;

        protected Node _reel_1ItemStates_3;

        protected BitmapTextNode _reel_1ItemStates_3WinText;

        protected Node _reel_1ItemStates_6;

        protected BitmapTextNode _reel_1ItemStates_6WinText;
        
        protected Node _reel_0;

        protected Node _reel_0ItemStates_0;

        protected BitmapTextNode _reel_0ItemStates_0WinText;

        protected Node _reel_0ItemStates_1;

        protected BitmapTextNode _reel_0ItemStates_1WinText;

        protected Node _reel_0ItemStates_2;

        protected BitmapTextNode _reel_0ItemStates_2WinText;

        protected Node _reel_0ItemStates_4;

        protected BitmapTextNode _reel_0ItemStates_4WinText;

        protected Node _reel_0ItemStates_5;

        protected BitmapTextNode _reel_0ItemStates_5WinText;

        protected Node _reel_0ItemStates_3;

        protected BitmapTextNode _reel_0ItemStates_3WinText;

        protected Node _reel_0ItemStates_6;

        protected BitmapTextNode _reel_0ItemStates_6WinText;
        
        /// <summary>
        /// Receives "anim" and "default" through WinAnim_anim and WinAnim_default, and both are
        /// always queued asynchronously.
        /// </summary>
        protected Node _winAnim;
        
        /// <summary>
        /// Serves as the search scope for PrizeMultiplierText and as the target of the label_Xpress
        /// and label_Xtra events.
        /// </summary>
        protected Node _labelStates;
        
        protected BitmapTextNode _prizeMultiplierText;
        
        /// <summary>
        /// Required to exist at construction, like Rays below. Neither field is read again in this
        /// class.
        /// </summary>
        protected Node _stickStates;
        
        protected Node _rays;

        /// <summary>
        /// Only these nodes are public. The per-reel slots, sounds, sticks and rays stay protected
        /// for subclasses.
        /// </summary>
        public Node ReelsStates {
            get {
                // Construction throws unless the lookup succeeds, so on any fully built view this
                // property returns a non-null node.
                return this._reelsStates;
            }
        }

        public BitmapTextNode GReelsBonusText {
            get {
                return this._gReelsBonusText;
            }
        }

        public BitmapTextNode TierBonusText {
            get {
                return this._tierBonusText;
            }
        }
        
        public ButtonNode CollectBtn {
            get {
                return this._collectBtn;
            }
        }

        /// <summary>
        /// Exposes the node named "listener", found inside ReelsStates.
        /// </summary>
        public Node Listener {
            get {
                return this._listener;
            }
        }

        public BitmapTextNode TotalwinText {
            get {
                return this._totalwinText;
            }
        }

        public BitmapTextNode PrizeMultiplierText {
            get {
                return this._prizeMultiplierText;
            }
        }

        /// <summary>
        /// Raised from OnSpinBtnClicked whenever the spin button's Clicked event fires, provided an
        /// override does not skip the base call.
        /// </summary>
        public event Action SpinBtnClicked;

        public event Action CollectBtnClicked;

        /// <summary>
        /// Lower-case name, unlike the other two events. Subscribers must use it as written.
        /// </summary>
        public event Action closeBtnClicked;
        
        /// <summary>
        /// Takes over the root's bounding rect and adds the root as its only child before any
        /// lookup. Construction throws ViewVerificationException if any named node is missing, so
        /// no view is ever built half-wired.
        /// </summary>
        public GReelsBonusViewBase(Node root) : 
                base(root.Game, root.ContentManager) {
            // The base constructor call has already read root.Game and root.ContentManager, so a
            // null root fails before this line runs.
            Log.Trace("Constructor");
            // The wrapper copies the root's bounds, so this node covers the same area as the scene
            // it wraps.
            this.BoundingRect = root.BoundingRect;
            base.AddChild(root);
            // If this call throws, the root has already been added as a child of this node.
            this.InitializeComponent(root);
        }
        
        protected override void OnInitialize() {
            // Adds only a trace message and then defers to the base class.
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        protected override void OnDeinitialize() {
            // Adds only a trace message and then defers to the base class.
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }
        
        /// <summary>
        /// Order matters. Each search runs inside a node found earlier, for example ButtonStates
        /// inside ReelsStates and each WinText inside its own ItemStates node. The same name
        /// "WinText" therefore resolves to a different label per reel slot. Click handlers are
        /// attached only after every lookup has passed, so a failed lookup leaves no subscriptions
        /// behind.
        /// </summary>
        private void InitializeComponent(Node root) {
            this._root = root;
            this._sounds = this._root.BfSearch<Node>("sounds");
            if ((this._sounds == null)) {
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _sounds");
            }
            this._reelsStates = this._root.BfSearch<Node>("ReelsStates");
            if ((this._reelsStates == null)) {
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _reelsStates");
            }
            this._buttonStates = this._reelsStates.BfSearch<Node>("ButtonStates");
            if ((this._buttonStates == null)) {
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _buttonStates");
            }
            this._gReelsBonusText = this._buttonStates.BfSearch<BitmapTextNode>("GReelsBonusText");
            if ((this._gReelsBonusText == null)) {
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _gReelsBonusText");
            }
            this._tierBonusText = this._buttonStates.BfSearch<BitmapTextNode>("TierBonusText");
            if ((this._tierBonusText == null)) {
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _tierBonusText");
            }
            this._spinBtn = this._buttonStates.BfSearch<ButtonNode>("SpinBtn");
            if ((this._spinBtn == null)) {
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _spinBtn");
            }
            this._collectBtn = this._buttonStates.BfSearch<ButtonNode>("CollectBtn");
            if ((this._collectBtn == null)) {
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _collectBtn");
            }
            this._listener = this._reelsStates.BfSearch<Node>("listener");
            if ((this._listener == null)) {
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _listener");
            }
            this._closeBtn = this._reelsStates.BfSearch<ButtonNode>("closeBtn");
            if ((this._closeBtn == null)) {
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _closeBtn");
            }
            this._totalWin = this._reelsStates.BfSearch<Node>("TotalWin");
            if ((this._totalWin == null)) {
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _totalWin");
            }
            this._totalwinText = this._totalWin.BfSearch<BitmapTextNode>("TotalwinText");
            if ((this._totalwinText == null)) {
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _totalwinText");
            }
            this._reel_4 = this._reelsStates.BfSearch<Node>("Reel_4");
            if ((this._reel_4 == null)) {
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _reel_4");
            }
            this._reel_4ItemStates_0 = this._reel_4.BfSearch<Node>("ItemStates_0");
            if ((this._reel_4ItemStates_0 == null)) {
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _reel_4ItemStates_0");
            }
            this._reel_4ItemStates_0WinText = this._reel_4ItemStates_0.BfSearch<BitmapTextNode>("WinText");
            if ((this._reel_4ItemStates_0WinText == null)) {
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _reel_4ItemStates_0WinText");
            }
            this._reel_4ItemStates_3 = this._reel_4.BfSearch<Node>("ItemStates_3");
            if ((this._reel_4ItemStates_3 == null)) {
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _reel_4ItemStates_3");
            }
            this._reel_4ItemStates_3WinText = this._reel_4ItemStates_3.BfSearch<BitmapTextNode>("WinText");
            if ((this._reel_4ItemStates_3WinText == null)) {
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _reel_4ItemStates_3WinText");
            }
            this._reel_4ItemStates_2 = this._reel_4.BfSearch<Node>("ItemStates_2");
            if ((this._reel_4ItemStates_2 == null)) {
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _reel_4ItemStates_2");
            }
            this._reel_4ItemStates_2WinText = this._reel_4ItemStates_2.BfSearch<BitmapTextNode>("WinText");
            if ((this._reel_4ItemStates_2WinText == null)) {
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _reel_4ItemStates_2WinText");
            }
            this._reel_4ItemStates_1 = this._reel_4.BfSearch<Node>("ItemStates_1");
            if ((this._reel_4ItemStates_1 == null)) {
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _reel_4ItemStates_1");
            }
            this._reel_4ItemStates_1WinText = this._reel_4ItemStates_1.BfSearch<BitmapTextNode>("WinText");
            if ((this._reel_4ItemStates_1WinText == null)) {
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _reel_4ItemStates_1WinText");
            }
            this._reel_4ItemStates_4 = this._reel_4.BfSearch<Node>("ItemStates_4");
            if ((this._reel_4ItemStates_4 == null)) {
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _reel_4ItemStates_4");
            }
            this._reel_4ItemStates_4WinText = this._reel_4ItemStates_4.BfSearch<BitmapTextNode>("WinText");
            if ((this._reel_4ItemStates_4WinText == null)) {
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _reel_4ItemStates_4WinText");
            }
            this._reel_4ItemStates_5 = this._reel_4.BfSearch<Node>("ItemStates_5");
            if ((this._reel_4ItemStates_5 == null)) {
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _reel_4ItemStates_5");
            }
            this._reel_4ItemStates_5WinText = this._reel_4ItemStates_5.BfSearch<BitmapTextNode>("WinText");
            if ((this._reel_4ItemStates_5WinText == null)) {
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _reel_4ItemStates_5WinText");
            }
            this._reel_4ItemStates_6 = this._reel_4.BfSearch<Node>("ItemStates_6");
            if ((this._reel_4ItemStates_6 == null)) {
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _reel_4ItemStates_6");
            }
            this._reel_4ItemStates_6WinText = this._reel_4ItemStates_6.BfSearch<BitmapTextNode>("WinText");
            if ((this._reel_4ItemStates_6WinText == null)) {
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _reel_4ItemStates_6WinText");
            }
            this._reel_3 = this._reelsStates.BfSearch<Node>("Reel_3");
            if ((this._reel_3 == null)) {
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _reel_3");
            }
            this._reel_3ItemStates_0 = this._reel_3.BfSearch<Node>("ItemStates_0");
            if ((this._reel_3ItemStates_0 == null)) {
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _reel_3ItemStates_0");
            }
            this._reel_3ItemStates_0WinText = this._reel_3ItemStates_0.BfSearch<BitmapTextNode>("WinText");
            if ((this._reel_3ItemStates_0WinText == null)) {
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _reel_3ItemStates_0WinText");
            }
            this._reel_3ItemStates_1 = this._reel_3.BfSearch<Node>("ItemStates_1");
            if ((this._reel_3ItemStates_1 == null)) {
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _reel_3ItemStates_1");
            }
            this._reel_3ItemStates_1WinText = this._reel_3ItemStates_1.BfSearch<BitmapTextNode>("WinText");
            if ((this._reel_3ItemStates_1WinText == null)) {
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _reel_3ItemStates_1WinText");
            }
            this._reel_3ItemStates_2 = this._reel_3.BfSearch<Node>("ItemStates_2");
            if ((this._reel_3ItemStates_2 == null)) {
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _reel_3ItemStates_2");
            }
            this._reel_3ItemStates_2WinText = this._reel_3ItemStates_2.BfSearch<BitmapTextNode>("WinText");
            if ((this._reel_3ItemStates_2WinText == null)) {
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _reel_3ItemStates_2WinText");
            }
            this._reel_3ItemStates_4 = this._reel_3.BfSearch<Node>("ItemStates_4");
            if ((this._reel_3ItemStates_4 == null)) {
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _reel_3ItemStates_4");
            }
            this._reel_3ItemStates_4WinText = this._reel_3ItemStates_4.BfSearch<BitmapTextNode>("WinText");
            if ((this._reel_3ItemStates_4WinText == null)) {
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _reel_3ItemStates_4WinText");
            }
            this._reel_3ItemStates_5 = this._reel_3.BfSearch<Node>("ItemStates_5");
            if ((this._reel_3ItemStates_5 == null)) {
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _reel_3ItemStates_5");
            }
            this._reel_3ItemStates_5WinText = this._reel_3ItemStates_5.BfSearch<BitmapTextNode>("WinText");
            if ((this._reel_3ItemStates_5WinText == null)) {
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _reel_3ItemStates_5WinText");
            }
            this._reel_3ItemStates_3 = this._reel_3.BfSearch<Node>("ItemStates_3");
            if ((this._reel_3ItemStates_3 == null)) {
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _reel_3ItemStates_3");
            }
            this._reel_3ItemStates_3WinText = this._reel_3ItemStates_3.BfSearch<BitmapTextNode>("WinText");
            if ((this._reel_3ItemStates_3WinText == null)) {
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _reel_3ItemStates_3WinText");
            }
            this._reel_3ItemStates_6 = this._reel_3.BfSearch<Node>("ItemStates_6");
            if ((this._reel_3ItemStates_6 == null)) {
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _reel_3ItemStates_6");
            }
            this._reel_3ItemStates_6WinText = this._reel_3ItemStates_6.BfSearch<BitmapTextNode>("WinText");
            if ((this._reel_3ItemStates_6WinText == null)) {
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _reel_3ItemStates_6WinText");
            }
            this._reel_2 = this._reelsStates.BfSearch<Node>("Reel_2");
            if ((this._reel_2 == null)) {
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _reel_2");
            }
            this._reel_2ItemStates_0 = this._reel_2.BfSearch<Node>("ItemStates_0");
            if ((this._reel_2ItemStates_0 == null)) {
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _reel_2ItemStates_0");
            }
            this._reel_2ItemStates_0WinText = this._reel_2ItemStates_0.BfSearch<BitmapTextNode>("WinText");
            if ((this._reel_2ItemStates_0WinText == null)) {
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _reel_2ItemStates_0WinText");
            }
            this._reel_2ItemStates_1 = this._reel_2.BfSearch<Node>("ItemStates_1");
            if ((this._reel_2ItemStates_1 == null)) {
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _reel_2ItemStates_1");
            }
            this._reel_2ItemStates_1WinText = this._reel_2ItemStates_1.BfSearch<BitmapTextNode>("WinText");
            if ((this._reel_2ItemStates_1WinText == null)) {
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _reel_2ItemStates_1WinText");
            }
            this._reel_2ItemStates_2 = this._reel_2.BfSearch<Node>("ItemStates_2");
            if ((this._reel_2ItemStates_2 == null)) {
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _reel_2ItemStates_2");
            }
            this._reel_2ItemStates_2WinText = this._reel_2ItemStates_2.BfSearch<BitmapTextNode>("WinText");
            if ((this._reel_2ItemStates_2WinText == null)) {
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _reel_2ItemStates_2WinText");
            }
            this._reel_2ItemStates_4 = this._reel_2.BfSearch<Node>("ItemStates_4");
            if ((this._reel_2ItemStates_4 == null)) {
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _reel_2ItemStates_4");
            }
            this._reel_2ItemStates_4WinText = this._reel_2ItemStates_4.BfSearch<BitmapTextNode>("WinText");
            if ((this._reel_2ItemStates_4WinText == null)) {
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _reel_2ItemStates_4WinText");
            }
            this._reel_2ItemStates_5 = this._reel_2.BfSearch<Node>("ItemStates_5");
            if ((this._reel_2ItemStates_5 == null)) {
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _reel_2ItemStates_5");
            }
            this._reel_2ItemStates_5WinText = this._reel_2ItemStates_5.BfSearch<BitmapTextNode>("WinText");
            if ((this._reel_2ItemStates_5WinText == null)) {
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _reel_2ItemStates_5WinText");
            }
            this._reel_2ItemStates_3 = this._reel_2.BfSearch<Node>("ItemStates_3");
            if ((this._reel_2ItemStates_3 == null)) {
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _reel_2ItemStates_3");
            }
            this._reel_2ItemStates_3WinText = this._reel_2ItemStates_3.BfSearch<BitmapTextNode>("WinText");
            if ((this._reel_2ItemStates_3WinText == null)) {
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _reel_2ItemStates_3WinText");
            }
            this._reel_2ItemStates_6 = this._reel_2.BfSearch<Node>("ItemStates_6");
            if ((this._reel_2ItemStates_6 == null)) {
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _reel_2ItemStates_6");
            }
            this._reel_2ItemStates_6WinText = this._reel_2ItemStates_6.BfSearch<BitmapTextNode>("WinText");
            if ((this._reel_2ItemStates_6WinText == null)) {
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _reel_2ItemStates_6WinText");
            }
            this._reel_1 = this._reelsStates.BfSearch<Node>("Reel_1");
            if ((this._reel_1 == null)) {
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _reel_1");
            }
            this._reel_1ItemStates_0 = this._reel_1.BfSearch<Node>("ItemStates_0");
            if ((this._reel_1ItemStates_0 == null)) {
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _reel_1ItemStates_0");
            }
            this._reel_1ItemStates_0WinText = this._reel_1ItemStates_0.BfSearch<BitmapTextNode>("WinText");
            if ((this._reel_1ItemStates_0WinText == null)) {
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _reel_1ItemStates_0WinText");
            }
            this._reel_1ItemStates_1 = this._reel_1.BfSearch<Node>("ItemStates_1");
            if ((this._reel_1ItemStates_1 == null)) {
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _reel_1ItemStates_1");
            }
            this._reel_1ItemStates_1WinText = this._reel_1ItemStates_1.BfSearch<BitmapTextNode>("WinText");
            if ((this._reel_1ItemStates_1WinText == null)) {
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _reel_1ItemStates_1WinText");
            }
            this._reel_1ItemStates_2 = this._reel_1.BfSearch<Node>("ItemStates_2");
            if ((this._reel_1ItemStates_2 == null)) {
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _reel_1ItemStates_2");
            }
            this._reel_1ItemStates_2WinText = this._reel_1ItemStates_2.BfSearch<BitmapTextNode>("WinText");
            if ((this._reel_1ItemStates_2WinText == null)) {
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _reel_1ItemStates_2WinText");
            }
            this._reel_1ItemStates_4 = this._reel_1.BfSearch<Node>("ItemStates_4");
            if ((this._reel_1ItemStates_4 == null)) {
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _reel_1ItemStates_4");
            }
            this._reel_1ItemStates_4WinText = this._reel_1ItemStates_4.BfSearch<BitmapTextNode>("WinText");
            if ((this._reel_1ItemStates_4WinText == null)) {
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _reel_1ItemStates_4WinText");
            }
            this._reel_1ItemStates_5 = this._reel_1.BfSearch<Node>("ItemStates_5");
            if ((this._reel_1ItemStates_5 == null)) {
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _reel_1ItemStates_5");
            }
            this._reel_1ItemStates_5WinText = this._reel_1ItemStates_5.BfSearch<BitmapTextNode>("WinText");
            if ((this._reel_1ItemStates_5WinText == null)) {
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _reel_1ItemStates_5WinText");
            }
            this._reel_1ItemStates_3 = this._reel_1.BfSearch<Node>("ItemStates_3");
            if ((this._reel_1ItemStates_3 == null)) {
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _reel_1ItemStates_3");
            }
            this._reel_1ItemStates_3WinText = this._reel_1ItemStates_3.BfSearch<BitmapTextNode>("WinText");
            if ((this._reel_1ItemStates_3WinText == null)) {
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _reel_1ItemStates_3WinText");
            }
            this._reel_1ItemStates_6 = this._reel_1.BfSearch<Node>("ItemStates_6");
            if ((this._reel_1ItemStates_6 == null)) {
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _reel_1ItemStates_6");
            }
            this._reel_1ItemStates_6WinText = this._reel_1ItemStates_6.BfSearch<BitmapTextNode>("WinText");
            if ((this._reel_1ItemStates_6WinText == null)) {
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _reel_1ItemStates_6WinText");
            }
            this._reel_0 = this._reelsStates.BfSearch<Node>("Reel_0");
            if ((this._reel_0 == null)) {
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _reel_0");
            }
            this._reel_0ItemStates_0 = this._reel_0.BfSearch<Node>("ItemStates_0");
            if ((this._reel_0ItemStates_0 == null)) {
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _reel_0ItemStates_0");
            }
            this._reel_0ItemStates_0WinText = this._reel_0ItemStates_0.BfSearch<BitmapTextNode>("WinText");
            if ((this._reel_0ItemStates_0WinText == null)) {
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _reel_0ItemStates_0WinText");
            }
            this._reel_0ItemStates_1 = this._reel_0.BfSearch<Node>("ItemStates_1");
            if ((this._reel_0ItemStates_1 == null)) {
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _reel_0ItemStates_1");
            }
            this._reel_0ItemStates_1WinText = this._reel_0ItemStates_1.BfSearch<BitmapTextNode>("WinText");
            if ((this._reel_0ItemStates_1WinText == null)) {
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _reel_0ItemStates_1WinText");
            }
            this._reel_0ItemStates_2 = this._reel_0.BfSearch<Node>("ItemStates_2");
            if ((this._reel_0ItemStates_2 == null)) {
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _reel_0ItemStates_2");
            }
            this._reel_0ItemStates_2WinText = this._reel_0ItemStates_2.BfSearch<BitmapTextNode>("WinText");
            if ((this._reel_0ItemStates_2WinText == null)) {
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _reel_0ItemStates_2WinText");
            }
            this._reel_0ItemStates_4 = this._reel_0.BfSearch<Node>("ItemStates_4");
            if ((this._reel_0ItemStates_4 == null)) {
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _reel_0ItemStates_4");
            }
            this._reel_0ItemStates_4WinText = this._reel_0ItemStates_4.BfSearch<BitmapTextNode>("WinText");
            if ((this._reel_0ItemStates_4WinText == null)) {
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _reel_0ItemStates_4WinText");
            }
            this._reel_0ItemStates_5 = this._reel_0.BfSearch<Node>("ItemStates_5");
            if ((this._reel_0ItemStates_5 == null)) {
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _reel_0ItemStates_5");
            }
            this._reel_0ItemStates_5WinText = this._reel_0ItemStates_5.BfSearch<BitmapTextNode>("WinText");
            if ((this._reel_0ItemStates_5WinText == null)) {
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _reel_0ItemStates_5WinText");
            }
            this._reel_0ItemStates_3 = this._reel_0.BfSearch<Node>("ItemStates_3");
            if ((this._reel_0ItemStates_3 == null)) {
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _reel_0ItemStates_3");
            }
            this._reel_0ItemStates_3WinText = this._reel_0ItemStates_3.BfSearch<BitmapTextNode>("WinText");
            if ((this._reel_0ItemStates_3WinText == null)) {
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _reel_0ItemStates_3WinText");
            }
            this._reel_0ItemStates_6 = this._reel_0.BfSearch<Node>("ItemStates_6");
            if ((this._reel_0ItemStates_6 == null)) {
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _reel_0ItemStates_6");
            }
            this._reel_0ItemStates_6WinText = this._reel_0ItemStates_6.BfSearch<BitmapTextNode>("WinText");
            if ((this._reel_0ItemStates_6WinText == null)) {
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _reel_0ItemStates_6WinText");
            }
            this._winAnim = this._reelsStates.BfSearch<Node>("WinAnim");
            if ((this._winAnim == null)) {
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _winAnim");
            }
            this._labelStates = this._reelsStates.BfSearch<Node>("LabelStates");
            if ((this._labelStates == null)) {
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _labelStates");
            }
            this._prizeMultiplierText = this._labelStates.BfSearch<BitmapTextNode>("PrizeMultiplierText");
            if ((this._prizeMultiplierText == null)) {
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _prizeMultiplierText");
            }
            this._stickStates = this._reelsStates.BfSearch<Node>("StickStates");
            if ((this._stickStates == null)) {
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _stickStates");
            }
            this._rays = this._reelsStates.BfSearch<Node>("Rays");
            if ((this._rays == null)) {
                throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _rays");
            }
            this._spinBtn.Clicked += new System.Action(this.OnSpinBtnClicked);
            this._collectBtn.Clicked += new System.Action(this.OnCollectBtnClicked);
            this._closeBtn.Clicked += new System.Action(this.OncloseBtnClicked);
        }

        /// <summary>
        /// With marshal true, the event is sent through ContextMarshaller.Marshal on the game's
        /// context. With false, it is sent directly on the calling thread, so the caller must
        /// already be on that context. Only the marshalled path logs.
        /// </summary>
        public void Root_spin_Sync(bool marshal = true) {
            // The parameter defaults to true, so calling the method with no argument takes the
            // marshalled branch.
            if ((marshal == true) ){
                Log.Info("Sending event Root spin");
                // The lambda reads _root when it runs, not when it is handed over. It also builds
                // a new ParamEvent each time it runs.
                ContextMarshaller.Marshal(Game, () => 
                        this._root.StateMachine.SendEvent(new ParamEvent<string>("spin")));
                // This early return stops the same event from also being sent directly below.
                return;
            }
            // Reached only with marshal false. The event goes straight to the state machine, with
            // no log entry.
            this._root.StateMachine.SendEvent(new ParamEvent<string>("spin"));
        }

        /// <summary>
        /// This one has no unmarshalled form. It always goes through MarshalAsync, so the caller
        /// cannot rely on the state change having happened when this returns.
        /// </summary>
        public void TotalWin_no_win_up() {
            // The log entry is written on the calling thread, before the queued send actually
            // runs.
            Log.Info("Sending event TotalWin no_win_up");
            ContextMarshaller.MarshalAsync(Game, () => 
                    this._totalWin.StateMachine.SendEvent(new ParamEvent<string>("no_win_up")));
        }

        /// <summary>
        /// Same pattern as Root_spin_Sync, aimed at the TotalWin node's state machine.
        /// </summary>
        public void TotalWin_win_up_Sync(bool marshal = true) {
            if ((marshal == true) ){
                Log.Info("Sending event TotalWin win_up");
                ContextMarshaller.Marshal(Game, () => 
                        this._totalWin.StateMachine.SendEvent(new ParamEvent<string>("win_up")));
                return;
            }
            this._totalWin.StateMachine.SendEvent(new ParamEvent<string>("win_up"));
        }

        /// <summary>
        /// Sends "default" to TotalWin's state machine in the same two ways as
        /// TotalWin_win_up_Sync. This is the same string WinAnim_default sends, but each node has
        /// its own state machine, so the two do not affect each other.
        /// </summary>
        public void TotalWin_default_Sync(bool marshal = true) {
            if ((marshal == true) ){
                Log.Info("Sending event TotalWin default");
                ContextMarshaller.Marshal(Game, () => 
                        this._totalWin.StateMachine.SendEvent(new ParamEvent<string>("default")));
                return;
            }
            // Direct send on the calling thread, with no log entry.
            this._totalWin.StateMachine.SendEvent(new ParamEvent<string>("default"));
        }

        /// <summary>
        /// Like TotalWin_no_win_up, this is always queued through MarshalAsync.
        /// </summary>
        public void WinAnim_anim() {
            Log.Info("Sending event WinAnim anim");
            ContextMarshaller.MarshalAsync(Game, () => 
                    this._winAnim.StateMachine.SendEvent(new ParamEvent<string>("anim")));
        }

        /// <summary>
        /// Queues "default" for WinAnim through MarshalAsync, so the change is not guaranteed to
        /// have happened when this method returns.
        /// </summary>
        public void WinAnim_default() {
            Log.Info("Sending event WinAnim default");
            ContextMarshaller.MarshalAsync(Game, () => 
                    this._winAnim.StateMachine.SendEvent(new ParamEvent<string>("default")));
        }

        /// <summary>
        /// The event string must match a state transition defined on the LabelStates node in the
        /// scene. A name the scene does not define is not checked here.
        /// </summary>
        public void LabelStates_label_Xpress_Sync(bool marshal = true) {
            if ((marshal == true) ){
                Log.Info("Sending event LabelStates label_Xpress");
                ContextMarshaller.Marshal(Game, () => 
                        this._labelStates.StateMachine.SendEvent(new ParamEvent<string>("label_Xpress")));
                return;
            }
            this._labelStates.StateMachine.SendEvent(new ParamEvent<string>("label_Xpress"));
        }

        /// <summary>
        /// Follows the same two-path pattern as LabelStates_label_Xpress_Sync, but sends
        /// "label_Xtra".
        /// </summary>
        public void LabelStates_label_Xtra_Sync(bool marshal = true) {
            if ((marshal == true) ){
                Log.Info("Sending event LabelStates label_Xtra");
                ContextMarshaller.Marshal(Game, () => 
                        this._labelStates.StateMachine.SendEvent(new ParamEvent<string>("label_Xtra")));
                return;
            }
            this._labelStates.StateMachine.SendEvent(new ParamEvent<string>("label_Xtra"));
        }
        
        /// <summary>
        /// Overrides that do not call this base method stop SpinBtnClicked from being raised. With
        /// no subscribers, the click is only logged.
        /// </summary>
        protected virtual void OnSpinBtnClicked() {
            Log.Info("SpinBtnClicked");
            if ((this.SpinBtnClicked != null)) {
                // Calls every subscriber in the order they were added. An exception thrown by one
                // subscriber stops the rest from being called.
                this.SpinBtnClicked();
            }
        }
        
        /// <summary>
        /// Same contract as OnSpinBtnClicked, for the collect button.
        /// </summary>
        protected virtual void OnCollectBtnClicked() {
            Log.Info("CollectBtnClicked");
            // The null check means a click with no collect subscribers only produces the log
            // entry.
            if ((this.CollectBtnClicked != null)) {
                this.CollectBtnClicked();
            }
        }
        
        /// <summary>
        /// Same contract as OnSpinBtnClicked, for the close button.
        /// </summary>
        protected virtual void OncloseBtnClicked() {
            Log.Info("closeBtnClicked");
            // The event name is lower-case, while the handler name uses "On" with a lower-case
            // "close", so a search for either must match exactly.
            if ((this.closeBtnClicked != null)) {
                this.closeBtnClicked();
            }
        }
        
        /// <summary>
        /// Removing a freshly created delegate works because delegates compare equal by target and
        /// method. The null checks let Dispose run even when the buttons were never found.
        /// </summary>
        protected override void Dispose(bool disposing) {
            Log.Trace("Dispose");
            if ((this._spinBtn != null)) {
                // These removals need the same handler methods that InitializeComponent attached.
                // Renaming a handler in only one of the two places would leave that subscription
                // in place.
                this._spinBtn.Clicked -= new System.Action(this.OnSpinBtnClicked);
            }
            if ((this._collectBtn != null)) {
                this._collectBtn.Clicked -= new System.Action(this.OnCollectBtnClicked);
            }
            if ((this._closeBtn != null)) {
                this._closeBtn.Clicked -= new System.Action(this.OncloseBtnClicked);
            }
            // Handlers are detached before base disposal, so the buttons no longer hold references
            // back to this view through Clicked.
            base.Dispose(disposing);
        }
    }
}
