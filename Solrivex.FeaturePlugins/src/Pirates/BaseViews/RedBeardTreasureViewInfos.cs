/*
 * Wraps a scene subtree in a typed Node view. Each constructor takes the subtree's root, takes on
 * its bounding rectangle, adds it as this view's child, and then looks up named descendants into
 * protected fields. A lookup that returns null throws ViewVerificationException, so a view that
 * finishes construction has every looked-up field non-null. Some views also expose method pairs
 * that send a string event to a looked-up node's StateMachine, either through ContextMarshaller
 * against the view's Game or directly on the calling thread.
 */
namespace Solrivex.FeaturePlugins.Pirates.BaseViews
{
    using Solrivex.Common.View;
    using Pulse;
    using Pulse.Events;
    using Pulse.Scene;

    /// <summary>
    /// The simplest shape here: it looks up no named descendants, so its only state beyond the Node
    /// base is the wrapped root.
    /// </summary>
    public class RedBeardTreasureItemspirates_hl_currency_endlessOfferViewBase : Node
    {
        /// <summary>
        /// Assigned in InitializeComponent, so it is still null while the base constructor runs and
        /// only holds the root once the constructor body reaches that call.
        /// </summary>
        protected Node _root;

        public Node SceneRoot => this._root;

        /// <summary>
        /// One logger per class, shared by all instances and named by this class's name string; the
        /// constructor and lifecycle overrides write to it at Trace level.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("RedBeardTreasureItemspirates_hl_currency_endlessOfferViewBase", null);

        /// <summary>
        /// root must not be null: root.Game and root.ContentManager are read for the
        /// base-constructor arguments, so a null root throws NullReferenceException before this
        /// body runs.
        /// </summary>
        public RedBeardTreasureItemspirates_hl_currency_endlessOfferViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor", null);

            // The bounding rectangle is read from root once, here, before root becomes a child.
            BoundingRect = root.BoundingRect;

            // root is added as a child before InitializeComponent, so this view is already root's
            // parent when the fields are looked up.
            AddChild(root);

            InitializeComponent(root);
        }

        /// <summary>
        /// Only traces and then defers to the base, so initialization behaviour is entirely the
        /// base Node's.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize", null);
            base.OnInitialize();
        }

        /// <summary>
        /// The trace comes before base.OnDeinitialize, so the log shows the call even if the base
        /// teardown throws.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize", null);
            base.OnDeinitialize();
        }

        /// <summary>
        /// Stores the root for SceneRoot. This view has no named descendants to check, so this step
        /// cannot throw.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            this._root = root;
        }
    }

    /// <summary>
    /// Adds one required text node to the basic shape: the descendant named "amount" is looked up
    /// at construction and exposed through Amount.
    /// </summary>
    public class RedBeardTreasureItemspirates_hl_currency_gWheels_itemViewBase : Node
    {
        protected Node _root;
        /// <summary>
        /// Non-null after a successful construction because InitializeComponent throws otherwise;
        /// because it is protected, a subclass could still reassign it.
        /// </summary>
        protected BitmapTextNode _amount;

        public Node SceneRoot => this._root;
        /// <summary>
        /// Returns the looked-up node itself; this class never writes to it.
        /// </summary>
        public BitmapTextNode Amount => this._amount;

        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("RedBeardTreasureItemspirates_hl_currency_gWheels_itemViewBase", null);

        public RedBeardTreasureItemspirates_hl_currency_gWheels_itemViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor", null);

            BoundingRect = root.BoundingRect;

            AddChild(root);

            InitializeComponent(root);
        }

        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize", null);
            base.OnInitialize();
        }

        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize", null);
            base.OnDeinitialize();
        }

        /// <summary>
        /// _root is assigned first because the lookup starts from it. If no BitmapTextNode named
        /// "amount" is found, ViewVerificationException escapes the constructor, after AddChild has
        /// already been called with root.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            this._root = root;

            _amount = this._root.BfSearch<BitmapTextNode>("amount");
            if (_amount == null)
            {
                throw new ViewVerificationException("Can not find field _amount");
            }
        }
    }

    /// <summary>
    /// Same structure as the gWheels_item view above: one required "amount" text node and no event
    /// methods.
    /// </summary>
    public class RedBeardTreasureItemspirates_hl_currency_hot_reelsViewBase : Node
    {
        protected Node _root;
        protected BitmapTextNode _amount;

        public Node SceneRoot => this._root;
        public BitmapTextNode Amount => this._amount;

        /// <summary>
        /// The logger name matches this class's name, so its trace lines can be told apart from
        /// those of the sibling views.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("RedBeardTreasureItemspirates_hl_currency_hot_reelsViewBase", null);

        /// <summary>
        /// The constructor's trace is written after the base constructor has run, because the
        /// base(...) call precedes the body.
        /// </summary>
        public RedBeardTreasureItemspirates_hl_currency_hot_reelsViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor", null);

            BoundingRect = root.BoundingRect;

            AddChild(root);

            InitializeComponent(root);
        }

        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize", null);
            base.OnInitialize();
        }

        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize", null);
            base.OnDeinitialize();
        }

        /// <summary>
        /// A layout without "amount" fails here, at construction, with a message naming the field,
        /// rather than later when Amount is used.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            this._root = root;

            _amount = this._root.BfSearch<BitmapTextNode>("amount");
            if (_amount == null)
            {
                throw new ViewVerificationException("Can not find field _amount");
            }
        }
    }

    /// <summary>
    /// Looks up two nodes that are both named "Modes": one is found from the root and the other
    /// from that first node. Three event pairs (hide, show, empty) drive the first node's
    /// StateMachine.
    /// </summary>
    public class RedBeardTreasureItemspirates_hl_currency_inbox_notificationViewBase : Node
    {
        protected Node _root;
        /// <summary>
        /// Every event method in this class sends to this node; _modesModes is only exposed and
        /// never sent events here.
        /// </summary>
        protected Node _rootModes;
        /// <summary>
        /// Found by a lookup that starts at _rootModes rather than at the root, so it can only be
        /// looked up after _rootModes has been.
        /// </summary>
        protected Node _modesModes;

        public Node SceneRoot => this._root;
        public Node RootModes => this._rootModes;
        public Node ModesModes => this._modesModes;

        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("RedBeardTreasureItemspirates_hl_currency_inbox_notificationViewBase", null);

        public RedBeardTreasureItemspirates_hl_currency_inbox_notificationViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor", null);

            BoundingRect = root.BoundingRect;

            AddChild(root);

            InitializeComponent(root);
        }

        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize", null);
            base.OnInitialize();
        }

        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize", null);
            base.OnDeinitialize();
        }

        /// <summary>
        /// The two lookups run in order. If the outer "Modes" is missing, the method throws before
        /// the inner lookup is attempted. Either failure throws ViewVerificationException naming
        /// the missing field.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            this._root = root;

            this._rootModes = this._root.BfSearch<Node>("Modes");
            if (this._rootModes == null)
            {
                throw new ViewVerificationException("Can not find field _rootModes");
            }

            this._modesModes = this._rootModes.BfSearch<Node>("Modes");
            if (this._modesModes == null)
            {
                throw new ViewVerificationException("Can not find field _modesModes");
            }
        }

        /// <summary>
        /// Logs, then hands a lambda to ContextMarshaller.MarshalAsync with this view's Game and
        /// returns nothing to wait on. The lambda reads _rootModes when it runs, not at call time,
        /// and builds a new ParamEvent&lt;string&gt; carrying "hide".
        /// </summary>
        public void RootModes_hide()
        {
            Log.Info("Sending event RootModes hide");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => {_rootModes.StateMachine.SendEvent(new ParamEvent<string>("hide")); } );
        }

        /// <summary>
        /// With marshal true, the default, the send goes through ContextMarshaller.Marshal instead
        /// of MarshalAsync. With marshal false the event is sent straight from the calling thread,
        /// bypassing the marshaller, and nothing is logged.
        /// </summary>
        public void RootModes_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event RootModes hide");
                Pulse.ContextMarshaller.Marshal(this.Game, () => {_rootModes.StateMachine.SendEvent(new ParamEvent<string>("hide")); } );
            }
            else
            {
                _rootModes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// Same pattern as RootModes_hide with the event string "show"; each call creates its own
        /// event object.
        /// </summary>
        public void RootModes_show()
        {
            Log.Info("Sending event RootModes show");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => {_rootModes.StateMachine.SendEvent(new ParamEvent<string>("show")); } );
        }

        /// <summary>
        /// The marshal flag only decides whether the marshaller and the Info log line are involved;
        /// the event sent is identical either way.
        /// </summary>
        public void RootModes_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event RootModes show");
                Pulse.ContextMarshaller.Marshal(this.Game, () => {_rootModes.StateMachine.SendEvent(new ParamEvent<string>("show")); } );
            }
            else
            {
                _rootModes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }

        /// <summary>
        /// Sends "empty". This method does no checking of its own; the effect of the event is up to
        /// the StateMachine of the "Modes" node.
        /// </summary>
        public void RootModes_empty()
        {
            Log.Info("Sending event RootModes empty");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => {_rootModes.StateMachine.SendEvent(new ParamEvent<string>("empty")); } );
        }

        /// <summary>
        /// As in the other _Sync methods, the log line is written only on the marshalled path.
        /// </summary>
        public void RootModes_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event RootModes empty");
                Pulse.ContextMarshaller.Marshal(this.Game, () => {_rootModes.StateMachine.SendEvent(new ParamEvent<string>("empty")); } );
            }
            else
            {
                _rootModes.StateMachine.SendEvent(new ParamEvent<string>("empty"));
            }
        }

    }

    /// <summary>
    /// Same "amount" shape as the hot_reels view: one required text node and only lifecycle tracing
    /// besides.
    /// </summary>
    public class RedBeardTreasureItemspirates_hl_currency_level_popupViewBase : Node
    {
        protected Node _root;
        /// <summary>
        /// Guaranteed non-null once construction returns, since a failed lookup throws in
        /// InitializeComponent.
        /// </summary>
        protected BitmapTextNode _amount;

        public Node SceneRoot => this._root;
        public BitmapTextNode Amount => this._amount;

        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("RedBeardTreasureItemspirates_hl_currency_level_popupViewBase", null);

        /// <summary>
        /// Building this view with a root whose subtree lacks "amount" throws
        /// ViewVerificationException instead of returning an instance.
        /// </summary>
        public RedBeardTreasureItemspirates_hl_currency_level_popupViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor", null);

            BoundingRect = root.BoundingRect;

            AddChild(root);

            InitializeComponent(root);
        }

        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize", null);
            base.OnInitialize();
        }

        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize", null);
            base.OnDeinitialize();
        }

        /// <summary>
        /// Lookup and null check follow the same order as the other amount views: root first, then
        /// "amount".
        /// </summary>
        private void InitializeComponent(Node root)
        {
            this._root = root;

            _amount = this._root.BfSearch<BitmapTextNode>("amount");
            if (_amount == null)
            {
                throw new ViewVerificationException("Can not find field _amount");
            }
        }
    }

    /// <summary>
    /// A plain wrapper with no looked-up descendants and no events; SceneRoot is its only accessor
    /// beyond the Node base.
    /// </summary>
    public class RedBeardTreasureItemspirates_hl_currency_logoViewBase : Node
    {
        protected Node _root;

        public Node SceneRoot => this._root;

        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("RedBeardTreasureItemspirates_hl_currency_logoViewBase", null);

        /// <summary>
        /// The view gets Game and ContentManager from root, so the wrapper and its child share
        /// both.
        /// </summary>
        public RedBeardTreasureItemspirates_hl_currency_logoViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor", null);

            BoundingRect = root.BoundingRect;

            AddChild(root);

            InitializeComponent(root);
        }

        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize", null);
            base.OnInitialize();
        }

        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize", null);
            base.OnDeinitialize();
        }

        /// <summary>
        /// Nothing can fail here; the view only keeps the root.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            this._root = root;
        }
    }

    /// <summary>
    /// Requires an "amount" BitmapTextNode like the level_popup view and exposes it through Amount.
    /// </summary>
    public class RedBeardTreasureItemspirates_hl_currency_piggyViewBase : Node
    {
        protected Node _root;
        protected BitmapTextNode _amount;

        public Node SceneRoot => this._root;
        public BitmapTextNode Amount => this._amount;

        /// <summary>
        /// Lines from this logger carry this class's name, which separates them from the
        /// piggy_bank_break_piggy view's lines below.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("RedBeardTreasureItemspirates_hl_currency_piggyViewBase", null);

        public RedBeardTreasureItemspirates_hl_currency_piggyViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor", null);

            BoundingRect = root.BoundingRect;

            AddChild(root);

            InitializeComponent(root);
        }

        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize", null);
            base.OnInitialize();
        }

        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize", null);
            base.OnDeinitialize();
        }

        /// <summary>
        /// Throws ViewVerificationException from the constructor when "amount" is absent, after
        /// root has already been passed to AddChild.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            this._root = root;

            _amount = this._root.BfSearch<BitmapTextNode>("amount");
            if (_amount == null)
            {
                throw new ViewVerificationException("Can not find field _amount");
            }
        }
    }

    /// <summary>
    /// Looks up one node named "itemTextStates" and offers hide_anim, hide and show event pairs for
    /// it. Unlike the inbox views, it does a single lookup and has no "empty" event.
    /// </summary>
    public class RedBeardTreasureItemspirates_hl_currency_piggy_bank_break_battle_passViewBase : Node
    {
        protected Node _root;
        /// <summary>
        /// Receives every event this class sends; it is non-null once the constructor returns.
        /// </summary>
        protected Node _itemTextStates;

        public Node SceneRoot => this._root;
        public Node ItemTextStates => this._itemTextStates;

        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("RedBeardTreasureItemspirates_hl_currency_piggy_bank_break_battle_passViewBase", null);

        public RedBeardTreasureItemspirates_hl_currency_piggy_bank_break_battle_passViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor", null);

            BoundingRect = root.BoundingRect;

            AddChild(root);

            InitializeComponent(root);
        }

        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize", null);
            base.OnInitialize();
        }

        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize", null);
            base.OnDeinitialize();
        }

        /// <summary>
        /// Only one lookup, so a missing "itemTextStates" is the only way construction can fail
        /// here.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            this._root = root;

            this._itemTextStates = this._root.BfSearch<Node>("itemTextStates");
            if (this._itemTextStates == null)
            {
                throw new ViewVerificationException("Can not find field _itemTextStates");
            }
        }

        /// <summary>
        /// The event string is "hide_anim", passed to the StateMachine unchanged; it is a separate
        /// event from the plain "hide" sent below.
        /// </summary>
        public void itemTextStates_hide_anim()
        {
            Log.Info("Sending event itemTextStates hide_anim");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => {_itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("hide_anim")); } );
        }

        /// <summary>
        /// Pass marshal false only to send "hide_anim" directly on the calling thread without the
        /// marshaller or the log line; the default goes through ContextMarshaller.Marshal.
        /// </summary>
        public void itemTextStates_hide_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event itemTextStates hide_anim");
                Pulse.ContextMarshaller.Marshal(this.Game, () => {_itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("hide_anim")); } );
            }
            else
            {
                _itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("hide_anim"));
            }
        }

        /// <summary>
        /// Queues "hide" through MarshalAsync. The lambda captures this view, not the node, so
        /// _itemTextStates is read only when the lambda runs.
        /// </summary>
        public void itemTextStates_hide()
        {
            Log.Info("Sending event itemTextStates hide");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => {_itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("hide")); } );
        }

        /// <summary>
        /// Same branching as itemTextStates_hide_anim_Sync, with the event string "hide".
        /// </summary>
        public void itemTextStates_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event itemTextStates hide");
                Pulse.ContextMarshaller.Marshal(this.Game, () => {_itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("hide")); } );
            }
            else
            {
                _itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// Queues "show" through MarshalAsync; calling it repeatedly queues one separate event per
        /// call.
        /// </summary>
        public void itemTextStates_show()
        {
            Log.Info("Sending event itemTextStates show");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => {_itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("show")); } );
        }

        /// <summary>
        /// The unmarshalled branch sends "show" immediately and writes no log line.
        /// </summary>
        public void itemTextStates_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event itemTextStates show");
                Pulse.ContextMarshaller.Marshal(this.Game, () => {_itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("show")); } );
            }
            else
            {
                _itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }

    }

    /// <summary>
    /// Plain wrapper: unlike the amount views, it looks up nothing, so SceneRoot is its only
    /// accessor.
    /// </summary>
    public class RedBeardTreasureItemspirates_hl_currency_piggy_bank_break_booster_pageViewBase : Node
    {
        protected Node _root;

        public Node SceneRoot => this._root;

        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("RedBeardTreasureItemspirates_hl_currency_piggy_bank_break_booster_pageViewBase", null);

        /// <summary>
        /// Construction only reads root's Game, ContentManager and BoundingRect and adds root as a
        /// child; no lookup can throw.
        /// </summary>
        public RedBeardTreasureItemspirates_hl_currency_piggy_bank_break_booster_pageViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor", null);

            BoundingRect = root.BoundingRect;

            AddChild(root);

            InitializeComponent(root);
        }

        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize", null);
            base.OnInitialize();
        }

        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize", null);
            base.OnDeinitialize();
        }

        private void InitializeComponent(Node root)
        {
            this._root = root;
        }
    }

    /// <summary>
    /// Another plain wrapper whose InitializeComponent only stores the root.
    /// </summary>
    public class RedBeardTreasureItemspirates_hl_currency_piggy_bank_break_compensation_itemViewBase : Node
    {
        protected Node _root;

        public Node SceneRoot => this._root;

        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("RedBeardTreasureItemspirates_hl_currency_piggy_bank_break_compensation_itemViewBase", null);

        /// <summary>
        /// root is required non-null for the base-constructor arguments; nothing else about the
        /// subtree is checked.
        /// </summary>
        public RedBeardTreasureItemspirates_hl_currency_piggy_bank_break_compensation_itemViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor", null);

            BoundingRect = root.BoundingRect;

            AddChild(root);

            InitializeComponent(root);
        }

        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize", null);
            base.OnInitialize();
        }

        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize", null);
            base.OnDeinitialize();
        }

        private void InitializeComponent(Node root)
        {
            this._root = root;
        }
    }

    /// <summary>
    /// Unlike the hl_currency_gWheels_item view earlier, this piggy_bank_break variant looks up no
    /// "amount" node, so it exposes only SceneRoot.
    /// </summary>
    public class RedBeardTreasureItemspirates_hl_currency_piggy_bank_break_gWheels_itemViewBase : Node
    {
        protected Node _root;

        public Node SceneRoot => this._root;

        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("RedBeardTreasureItemspirates_hl_currency_piggy_bank_break_gWheels_itemViewBase", null);

        public RedBeardTreasureItemspirates_hl_currency_piggy_bank_break_gWheels_itemViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor", null);

            BoundingRect = root.BoundingRect;

            AddChild(root);

            InitializeComponent(root);
        }

        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize", null);
            base.OnInitialize();
        }

        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize", null);
            base.OnDeinitialize();
        }

        /// <summary>
        /// No descendant lookup happens, so this view has no ViewVerificationException path.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            this._root = root;
        }
    }

    /// <summary>
    /// Like the piggy_bank_break gWheels_item view, this drops the "amount" lookup that the
    /// non-piggy hot_reels view performs.
    /// </summary>
    public class RedBeardTreasureItemspirates_hl_currency_piggy_bank_break_hot_reelsViewBase : Node
    {
        protected Node _root;

        public Node SceneRoot => this._root;

        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("RedBeardTreasureItemspirates_hl_currency_piggy_bank_break_hot_reelsViewBase", null);

        /// <summary>
        /// Same constructor sequence as the other views: take on the rectangle, add the child, then
        /// store the root.
        /// </summary>
        public RedBeardTreasureItemspirates_hl_currency_piggy_bank_break_hot_reelsViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor", null);

            BoundingRect = root.BoundingRect;

            AddChild(root);

            InitializeComponent(root);
        }

        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize", null);
            base.OnInitialize();
        }

        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize", null);
            base.OnDeinitialize();
        }

        private void InitializeComponent(Node root)
        {
            this._root = root;
        }
    }

    /// <summary>
    /// Same two "Modes" lookups and hide/show/empty event pairs as the earlier inbox_notification
    /// view, with its own logger name.
    /// </summary>
    public class RedBeardTreasureItemspirates_hl_currency_piggy_bank_break_inbox_notificationViewBase : Node
    {
        protected Node _root;
        /// <summary>
        /// Found from the root; all six event methods of this class send to this node's
        /// StateMachine.
        /// </summary>
        protected Node _rootModes;
        /// <summary>
        /// Looked up starting from _rootModes, so it depends on that field being assigned first.
        /// </summary>
        protected Node _modesModes;

        public Node SceneRoot => this._root;
        public Node RootModes => this._rootModes;
        public Node ModesModes => this._modesModes;

        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("RedBeardTreasureItemspirates_hl_currency_piggy_bank_break_inbox_notificationViewBase", null);

        public RedBeardTreasureItemspirates_hl_currency_piggy_bank_break_inbox_notificationViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor", null);

            BoundingRect = root.BoundingRect;

            AddChild(root);

            InitializeComponent(root);
        }

        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize", null);
            base.OnInitialize();
        }

        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize", null);
            base.OnDeinitialize();
        }

        /// <summary>
        /// If the outer "Modes" is missing, this throws for _rootModes before the inner lookup
        /// runs; if only the inner one is missing, it throws for _modesModes.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            this._root = root;

            this._rootModes = this._root.BfSearch<Node>("Modes");
            if (this._rootModes == null)
            {
                throw new ViewVerificationException("Can not find field _rootModes");
            }

            this._modesModes = this._rootModes.BfSearch<Node>("Modes");
            if (this._modesModes == null)
            {
                throw new ViewVerificationException("Can not find field _modesModes");
            }
        }

        /// <summary>
        /// Queues "hide" via MarshalAsync. Log.Info runs before queuing, so the log line can appear
        /// before the event is actually sent.
        /// </summary>
        public void RootModes_hide()
        {
            Log.Info("Sending event RootModes hide");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => {_rootModes.StateMachine.SendEvent(new ParamEvent<string>("hide")); } );
        }

        /// <summary>
        /// With marshal false the event goes straight to the StateMachine without the log line;
        /// otherwise it goes through ContextMarshaller.Marshal.
        /// </summary>
        public void RootModes_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event RootModes hide");
                Pulse.ContextMarshaller.Marshal(this.Game, () => {_rootModes.StateMachine.SendEvent(new ParamEvent<string>("hide")); } );
            }
            else
            {
                _rootModes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// Queues "show" via MarshalAsync; each call builds a fresh ParamEvent&lt;string&gt;.
        /// </summary>
        public void RootModes_show()
        {
            Log.Info("Sending event RootModes show");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => {_rootModes.StateMachine.SendEvent(new ParamEvent<string>("show")); } );
        }

        /// <summary>
        /// Same two branches as RootModes_hide_Sync, with "show".
        /// </summary>
        public void RootModes_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event RootModes show");
                Pulse.ContextMarshaller.Marshal(this.Game, () => {_rootModes.StateMachine.SendEvent(new ParamEvent<string>("show")); } );
            }
            else
            {
                _rootModes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }

        /// <summary>
        /// Queues "empty" via MarshalAsync to the outer "Modes" node; _modesModes is never
        /// targeted.
        /// </summary>
        public void RootModes_empty()
        {
            Log.Info("Sending event RootModes empty");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => {_rootModes.StateMachine.SendEvent(new ParamEvent<string>("empty")); } );
        }

        /// <summary>
        /// The unmarshalled branch sends "empty" directly on the calling thread and skips logging.
        /// </summary>
        public void RootModes_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event RootModes empty");
                Pulse.ContextMarshaller.Marshal(this.Game, () => {_rootModes.StateMachine.SendEvent(new ParamEvent<string>("empty")); } );
            }
            else
            {
                _rootModes.StateMachine.SendEvent(new ParamEvent<string>("empty"));
            }
        }

    }

    /// <summary>
    /// Plain wrapper: unlike the hl_currency_level_popup view, it looks up no "amount" node.
    /// </summary>
    public class RedBeardTreasureItemspirates_hl_currency_piggy_bank_break_level_popupViewBase : Node
    {
        protected Node _root;

        public Node SceneRoot => this._root;

        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("RedBeardTreasureItemspirates_hl_currency_piggy_bank_break_level_popupViewBase", null);

        public RedBeardTreasureItemspirates_hl_currency_piggy_bank_break_level_popupViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor", null);

            BoundingRect = root.BoundingRect;

            AddChild(root);

            InitializeComponent(root);
        }

        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize", null);
            base.OnInitialize();
        }

        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize", null);
            base.OnDeinitialize();
        }

        /// <summary>
        /// Only stores the root, so construction can fail only on a null root.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            this._root = root;
        }
    }

    /// <summary>
    /// Plain wrapper and the last view here: unlike the hl_currency_piggy view, it requires no
    /// "amount" node.
    /// </summary>
    public class RedBeardTreasureItemspirates_hl_currency_piggy_bank_break_piggyViewBase : Node
    {
        protected Node _root;

        public Node SceneRoot => this._root;

        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("RedBeardTreasureItemspirates_hl_currency_piggy_bank_break_piggyViewBase", null);

        public RedBeardTreasureItemspirates_hl_currency_piggy_bank_break_piggyViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor", null);

            BoundingRect = root.BoundingRect;

            AddChild(root);

            InitializeComponent(root);
        }

        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize", null);
            base.OnInitialize();
        }

        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize", null);
            base.OnDeinitialize();
        }

        /// <summary>
        /// Assigns SceneRoot's backing field; there is no lookup and no throw path.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            this._root = root;
        }
    }

}
