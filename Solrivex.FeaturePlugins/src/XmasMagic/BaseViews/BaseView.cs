using Pulse;
using Pulse.Scene;
using MetroLog;

namespace Solrivex.FeaturePlugins.XmasMagic.BaseViews
{
    /****************************** ChristmasMagicFeaturesItemsgiftBox_11ViewBase ******************************/
    public class ChristmasMagicFeaturesItemsgiftBox_11ViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// View over one gift-box scene node. It adopts the given node as a child and exposes four
        /// events of that node's state machine (challemge, challemge_show, challemge_hide,
        /// default), each as a queued call and as a _Sync call. The logger name is a string
        /// literal, so renaming the class does not rename its log source.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ChristmasMagicFeaturesItemsgiftBox_11ViewBase");

        /* store the root node for this node */
        protected Node _root;

        /// <summary>
        /// Returns the node passed to the constructor; it is null only while the constructor is
        /// still running.
        /// </summary>
        public Pulse.Scene.Node SceneRoot
        {
            get { return _root; }
        }

        /// <summary>
        /// root must not be null: the base call reads root.Game and root.ContentManager before the
        /// body runs, so a null root throws before the constructor's trace line is written. The
        /// view shares the root's game and content manager rather than taking its own.
        /// </summary>
        public ChristmasMagicFeaturesItemsgiftBox_11ViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
        {
            // The order of the steps below matters. _root is assigned only at the end, in
            // InitializeComponent, so SceneRoot and the trigger methods see null until
            // construction finishes. BoundingRect is read from root once, here, and nothing in
            // this class refreshes it if the root's bounds change later.
            Log.Trace("Constructor");

            /* Set the same bounding rectangle as the root node */
            BoundingRect = root.BoundingRect;

            /* Add the root node as a child node, so it gets rendered too */
            AddChild(root);

            /* Initialize the view */
            InitializeComponent(root);
        }

        /// <summary>
        /// Adds a trace entry only; the base call must stay, since an override that drops it skips
        /// the node's own initialization.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        /// <summary>
        /// Adds a trace entry only; the base call must stay so the node's own teardown still runs.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        #region Component Initializer
        /// <summary>
        /// Required method for view - Don't modify with code editor
        /// </summary>
        /// <remarks>
        /// This method is always called in the constructor of the class.
        /// This is a perfect place to place event handling lambda expressions. <para > </para>
        /// 
        /// Example: <para > </para>
        /// <code>
        /// MyNode.OnMouseEnter = () =>
        /// {
        ///  // Execute when the mouse enters the node
        /// }
        /// 
        /// MyNode.OnAnimationComplete = (string animation) =>
        /// {
        ///  // Execute when an animation complete on the node
        /// }
        /// </code>
        /// 
        /// For more options, please refer to the Pulse.Scene.Widget class.
        /// </remarks>
        private void InitializeComponent(Node root)
        {
            _root = root;
            // Root is an alias for StateMachine
        }
        #endregion

        public void Root_challemge()
        {
            Log.Info("Sending event Root challemge");
            // The Info entry is written on the calling thread at call time, while the send is
            // handed to MarshalAsync to run on the game's context, so the log line can come before
            // the event is actually sent. The lambda captures this, so _root is read when the send
            // runs, not when it is queued. Each call builds a new ParamEvent and queues its own
            // send, so two calls send the event twice. The string must match the state machine's
            // event name letter for letter, spelling included.
            ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("challemge")));
        }

        public void Root_challemge_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Root challemge");
                // On this path the only difference from Root_challemge is
                // ContextMarshaller.Marshal in place of MarshalAsync; the log line and event
                // string are the same.
                ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("challemge")));
            }
            else
            {
            // With marshal false there is no log entry and no hop to the game's context: the event
            // is sent on whichever thread called, so use this only from code already running on
            // that context. These sends do not show up in the log.
            _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("challemge"));
            }
        }

        public void Root_challemge_show()
        {
            Log.Info("Sending event Root challemge_show");
            // Same pattern as Root_challemge with the challemge_show event. This view keeps no
            // state, so nothing here stops hide being sent before show or the same event being
            // sent twice; whether an event fits the current state is left to the state machine.
            ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("challemge_show")));
        }

        public void Root_challemge_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Root challemge_show");
                ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("challemge_show")));
            }
            else
            {
            _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("challemge_show"));
            }
        }

        public void Root_challemge_hide()
        {
            Log.Info("Sending event Root challemge_hide");
            ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("challemge_hide")));
        }

        public void Root_challemge_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Root challemge_hide");
                ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("challemge_hide")));
            }
            else
            {
            _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("challemge_hide"));
            }
        }

        public void Root_default()
        {
            Log.Info("Sending event Root default");
            // default is sent as a plain event string like the others; it is not a C# keyword here
            // and not a fallback taken when another event is rejected.
            ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default")));
        }

        public void Root_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Root default");
                ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default")));
            }
            else
            {
            _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default"));
            }
        }
    }

    /****************************** ChristmasMagicFeaturesItemsgiftBox_12ViewBase ******************************/
    public class ChristmasMagicFeaturesItemsgiftBox_12ViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// Same as ChristmasMagicFeaturesItemsgiftBox_11ViewBase except for the class and logger
        /// name; the comments there apply here too. Keep changes in step across all seven copies.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ChristmasMagicFeaturesItemsgiftBox_12ViewBase");

        /* store the root node for this node */
        protected Node _root;

        public Pulse.Scene.Node SceneRoot
        {
            get { return _root; }
        }

        /// <summary>
        /// root must not be null, since the base call reads it first; _root is set only at the end
        /// of the constructor.
        /// </summary>
        public ChristmasMagicFeaturesItemsgiftBox_12ViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            /* Set the same bounding rectangle as the root node */
            BoundingRect = root.BoundingRect;

            /* Add the root node as a child node, so it gets rendered too */
            AddChild(root);

            /* Initialize the view */
            InitializeComponent(root);
        }

        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        #region Component Initializer
        /// <summary>
        /// Required method for view - Don't modify with code editor
        /// </summary>
        /// <remarks>
        /// This method is always called in the constructor of the class.
        /// This is a perfect place to place event handling lambda expressions. <para > </para>
        /// 
        /// Example: <para > </para>
        /// <code>
        /// MyNode.OnMouseEnter = () =>
        /// {
        ///  // Execute when the mouse enters the node
        /// }
        /// 
        /// MyNode.OnAnimationComplete = (string animation) =>
        /// {
        ///  // Execute when an animation complete on the node
        /// }
        /// </code>
        /// 
        /// For more options, please refer to the Pulse.Scene.Widget class.
        /// </remarks>
        private void InitializeComponent(Node root)
        {
            _root = root;
            // Root is an alias for StateMachine
        }
        #endregion

        public void Root_challemge()
        {
            Log.Info("Sending event Root challemge");
            ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("challemge")));
        }

        public void Root_challemge_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Root challemge");
                ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("challemge")));
            }
            else
            {
            // No log entry and no marshalling here; the caller must already be on the game's
            // context.
            _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("challemge"));
            }
        }

        public void Root_challemge_show()
        {
            Log.Info("Sending event Root challemge_show");
            ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("challemge_show")));
        }

        public void Root_challemge_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Root challemge_show");
                ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("challemge_show")));
            }
            else
            {
            _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("challemge_show"));
            }
        }

        public void Root_challemge_hide()
        {
            Log.Info("Sending event Root challemge_hide");
            ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("challemge_hide")));
        }

        public void Root_challemge_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Root challemge_hide");
                ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("challemge_hide")));
            }
            else
            {
            _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("challemge_hide"));
            }
        }

        public void Root_default()
        {
            Log.Info("Sending event Root default");
            ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default")));
        }

        public void Root_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Root default");
                ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default")));
            }
            else
            {
            _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default"));
            }
        }
    }

    /****************************** ChristmasMagicFeaturesItemsgiftBox_13ViewBase ******************************/
    public class ChristmasMagicFeaturesItemsgiftBox_13ViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// Same as ChristmasMagicFeaturesItemsgiftBox_11ViewBase except for the class and logger
        /// name; the comments there apply here too. Keep changes in step across all seven copies.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ChristmasMagicFeaturesItemsgiftBox_13ViewBase");

        /* store the root node for this node */
        protected Node _root;

        public Pulse.Scene.Node SceneRoot
        {
            get { return _root; }
        }

        /// <summary>
        /// root must not be null, since the base call reads it first; _root is set only at the end
        /// of the constructor.
        /// </summary>
        public ChristmasMagicFeaturesItemsgiftBox_13ViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            /* Set the same bounding rectangle as the root node */
            BoundingRect = root.BoundingRect;

            /* Add the root node as a child node, so it gets rendered too */
            AddChild(root);

            /* Initialize the view */
            InitializeComponent(root);
        }

        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        #region Component Initializer
        /// <summary>
        /// Required method for view - Don't modify with code editor
        /// </summary>
        /// <remarks>
        /// This method is always called in the constructor of the class.
        /// This is a perfect place to place event handling lambda expressions. <para > </para>
        /// 
        /// Example: <para > </para>
        /// <code>
        /// MyNode.OnMouseEnter = () =>
        /// {
        ///  // Execute when the mouse enters the node
        /// }
        /// 
        /// MyNode.OnAnimationComplete = (string animation) =>
        /// {
        ///  // Execute when an animation complete on the node
        /// }
        /// </code>
        /// 
        /// For more options, please refer to the Pulse.Scene.Widget class.
        /// </remarks>
        private void InitializeComponent(Node root)
        {
            _root = root;
            // Root is an alias for StateMachine
        }
        #endregion

        public void Root_challemge()
        {
            Log.Info("Sending event Root challemge");
            ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("challemge")));
        }

        public void Root_challemge_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Root challemge");
                ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("challemge")));
            }
            else
            {
            // No log entry and no marshalling here; the caller must already be on the game's
            // context.
            _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("challemge"));
            }
        }

        public void Root_challemge_show()
        {
            Log.Info("Sending event Root challemge_show");
            ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("challemge_show")));
        }

        public void Root_challemge_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Root challemge_show");
                ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("challemge_show")));
            }
            else
            {
            _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("challemge_show"));
            }
        }

        public void Root_challemge_hide()
        {
            Log.Info("Sending event Root challemge_hide");
            ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("challemge_hide")));
        }

        public void Root_challemge_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Root challemge_hide");
                ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("challemge_hide")));
            }
            else
            {
            _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("challemge_hide"));
            }
        }

        public void Root_default()
        {
            Log.Info("Sending event Root default");
            ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default")));
        }

        public void Root_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Root default");
                ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default")));
            }
            else
            {
            _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default"));
            }
        }
    }

    /****************************** ChristmasMagicFeaturesItemsgiftBox_14ViewBase ******************************/
    public class ChristmasMagicFeaturesItemsgiftBox_14ViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// Same as ChristmasMagicFeaturesItemsgiftBox_11ViewBase except for the class and logger
        /// name; the comments there apply here too. Keep changes in step across all seven copies.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ChristmasMagicFeaturesItemsgiftBox_14ViewBase");

        /* store the root node for this node */
        protected Node _root;

        public Pulse.Scene.Node SceneRoot
        {
            get { return _root; }
        }

        /// <summary>
        /// root must not be null, since the base call reads it first; _root is set only at the end
        /// of the constructor.
        /// </summary>
        public ChristmasMagicFeaturesItemsgiftBox_14ViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            /* Set the same bounding rectangle as the root node */
            BoundingRect = root.BoundingRect;

            /* Add the root node as a child node, so it gets rendered too */
            AddChild(root);

            /* Initialize the view */
            InitializeComponent(root);
        }

        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        #region Component Initializer
        /// <summary>
        /// Required method for view - Don't modify with code editor
        /// </summary>
        /// <remarks>
        /// This method is always called in the constructor of the class.
        /// This is a perfect place to place event handling lambda expressions. <para > </para>
        /// 
        /// Example: <para > </para>
        /// <code>
        /// MyNode.OnMouseEnter = () =>
        /// {
        ///  // Execute when the mouse enters the node
        /// }
        /// 
        /// MyNode.OnAnimationComplete = (string animation) =>
        /// {
        ///  // Execute when an animation complete on the node
        /// }
        /// </code>
        /// 
        /// For more options, please refer to the Pulse.Scene.Widget class.
        /// </remarks>
        private void InitializeComponent(Node root)
        {
            _root = root;
            // Root is an alias for StateMachine
        }
        #endregion

        public void Root_challemge()
        {
            Log.Info("Sending event Root challemge");
            ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("challemge")));
        }

        public void Root_challemge_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Root challemge");
                ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("challemge")));
            }
            else
            {
            // No log entry and no marshalling here; the caller must already be on the game's
            // context.
            _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("challemge"));
            }
        }

        public void Root_challemge_show()
        {
            Log.Info("Sending event Root challemge_show");
            ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("challemge_show")));
        }

        public void Root_challemge_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Root challemge_show");
                ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("challemge_show")));
            }
            else
            {
            _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("challemge_show"));
            }
        }

        public void Root_challemge_hide()
        {
            Log.Info("Sending event Root challemge_hide");
            ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("challemge_hide")));
        }

        public void Root_challemge_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Root challemge_hide");
                ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("challemge_hide")));
            }
            else
            {
            _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("challemge_hide"));
            }
        }

        public void Root_default()
        {
            Log.Info("Sending event Root default");
            ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default")));
        }

        public void Root_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Root default");
                ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default")));
            }
            else
            {
            _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default"));
            }
        }
    }

    /****************************** ChristmasMagicFeaturesItemsgiftBox_15ViewBase ******************************/
    public class ChristmasMagicFeaturesItemsgiftBox_15ViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// Same as ChristmasMagicFeaturesItemsgiftBox_11ViewBase except for the class and logger
        /// name; the comments there apply here too. Keep changes in step across all seven copies.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ChristmasMagicFeaturesItemsgiftBox_15ViewBase");

        /* store the root node for this node */
        protected Node _root;

        public Pulse.Scene.Node SceneRoot
        {
            get { return _root; }
        }

        /// <summary>
        /// root must not be null, since the base call reads it first; _root is set only at the end
        /// of the constructor.
        /// </summary>
        public ChristmasMagicFeaturesItemsgiftBox_15ViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            /* Set the same bounding rectangle as the root node */
            BoundingRect = root.BoundingRect;

            /* Add the root node as a child node, so it gets rendered too */
            AddChild(root);

            /* Initialize the view */
            InitializeComponent(root);
        }

        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        #region Component Initializer
        /// <summary>
        /// Required method for view - Don't modify with code editor
        /// </summary>
        /// <remarks>
        /// This method is always called in the constructor of the class.
        /// This is a perfect place to place event handling lambda expressions. <para > </para>
        /// 
        /// Example: <para > </para>
        /// <code>
        /// MyNode.OnMouseEnter = () =>
        /// {
        ///  // Execute when the mouse enters the node
        /// }
        /// 
        /// MyNode.OnAnimationComplete = (string animation) =>
        /// {
        ///  // Execute when an animation complete on the node
        /// }
        /// </code>
        /// 
        /// For more options, please refer to the Pulse.Scene.Widget class.
        /// </remarks>
        private void InitializeComponent(Node root)
        {
            _root = root;
            // Root is an alias for StateMachine
        }
        #endregion

        public void Root_challemge()
        {
            Log.Info("Sending event Root challemge");
            ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("challemge")));
        }

        public void Root_challemge_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Root challemge");
                ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("challemge")));
            }
            else
            {
            // No log entry and no marshalling here; the caller must already be on the game's
            // context.
            _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("challemge"));
            }
        }

        public void Root_challemge_show()
        {
            Log.Info("Sending event Root challemge_show");
            ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("challemge_show")));
        }

        public void Root_challemge_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Root challemge_show");
                ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("challemge_show")));
            }
            else
            {
            _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("challemge_show"));
            }
        }

        public void Root_challemge_hide()
        {
            Log.Info("Sending event Root challemge_hide");
            ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("challemge_hide")));
        }

        public void Root_challemge_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Root challemge_hide");
                ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("challemge_hide")));
            }
            else
            {
            _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("challemge_hide"));
            }
        }

        public void Root_default()
        {
            Log.Info("Sending event Root default");
            ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default")));
        }

        public void Root_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Root default");
                ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default")));
            }
            else
            {
            _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default"));
            }
        }
    }

    /****************************** ChristmasMagicFeaturesItemsgiftBox_16ViewBase ******************************/
    public class ChristmasMagicFeaturesItemsgiftBox_16ViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// Same as ChristmasMagicFeaturesItemsgiftBox_11ViewBase except for the class and logger
        /// name; the comments there apply here too. Keep changes in step across all seven copies.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ChristmasMagicFeaturesItemsgiftBox_16ViewBase");

        /* store the root node for this node */
        protected Node _root;

        public Pulse.Scene.Node SceneRoot
        {
            get { return _root; }
        }

        /// <summary>
        /// root must not be null, since the base call reads it first; _root is set only at the end
        /// of the constructor.
        /// </summary>
        public ChristmasMagicFeaturesItemsgiftBox_16ViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            /* Set the same bounding rectangle as the root node */
            BoundingRect = root.BoundingRect;

            /* Add the root node as a child node, so it gets rendered too */
            AddChild(root);

            /* Initialize the view */
            InitializeComponent(root);
        }

        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        #region Component Initializer
        /// <summary>
        /// Required method for view - Don't modify with code editor
        /// </summary>
        /// <remarks>
        /// This method is always called in the constructor of the class.
        /// This is a perfect place to place event handling lambda expressions. <para > </para>
        /// 
        /// Example: <para > </para>
        /// <code>
        /// MyNode.OnMouseEnter = () =>
        /// {
        ///  // Execute when the mouse enters the node
        /// }
        /// 
        /// MyNode.OnAnimationComplete = (string animation) =>
        /// {
        ///  // Execute when an animation complete on the node
        /// }
        /// </code>
        /// 
        /// For more options, please refer to the Pulse.Scene.Widget class.
        /// </remarks>
        private void InitializeComponent(Node root)
        {
            _root = root;
            // Root is an alias for StateMachine
        }
        #endregion

        public void Root_challemge()
        {
            Log.Info("Sending event Root challemge");
            ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("challemge")));
        }

        public void Root_challemge_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Root challemge");
                ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("challemge")));
            }
            else
            {
            // No log entry and no marshalling here; the caller must already be on the game's
            // context.
            _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("challemge"));
            }
        }

        public void Root_challemge_show()
        {
            Log.Info("Sending event Root challemge_show");
            ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("challemge_show")));
        }

        public void Root_challemge_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Root challemge_show");
                ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("challemge_show")));
            }
            else
            {
            _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("challemge_show"));
            }
        }

        public void Root_challemge_hide()
        {
            Log.Info("Sending event Root challemge_hide");
            ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("challemge_hide")));
        }

        public void Root_challemge_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Root challemge_hide");
                ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("challemge_hide")));
            }
            else
            {
            _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("challemge_hide"));
            }
        }

        public void Root_default()
        {
            Log.Info("Sending event Root default");
            ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default")));
        }

        public void Root_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Root default");
                ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default")));
            }
            else
            {
            _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default"));
            }
        }
    }

    /****************************** ChristmasMagicFeaturesItemsgiftBox_17ViewBase ******************************/
    public class ChristmasMagicFeaturesItemsgiftBox_17ViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// Same as ChristmasMagicFeaturesItemsgiftBox_11ViewBase except for the class and logger
        /// name; the comments there apply here too. Keep changes in step across all seven copies.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ChristmasMagicFeaturesItemsgiftBox_17ViewBase");

        /* store the root node for this node */
        protected Node _root;

        public Pulse.Scene.Node SceneRoot
        {
            get { return _root; }
        }

        /// <summary>
        /// root must not be null, since the base call reads it first; _root is set only at the end
        /// of the constructor.
        /// </summary>
        public ChristmasMagicFeaturesItemsgiftBox_17ViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            /* Set the same bounding rectangle as the root node */
            BoundingRect = root.BoundingRect;

            /* Add the root node as a child node, so it gets rendered too */
            AddChild(root);

            /* Initialize the view */
            InitializeComponent(root);
        }

        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        #region Component Initializer
        /// <summary>
        /// Required method for view - Don't modify with code editor
        /// </summary>
        /// <remarks>
        /// This method is always called in the constructor of the class.
        /// This is a perfect place to place event handling lambda expressions. <para > </para>
        /// 
        /// Example: <para > </para>
        /// <code>
        /// MyNode.OnMouseEnter = () =>
        /// {
        ///  // Execute when the mouse enters the node
        /// }
        /// 
        /// MyNode.OnAnimationComplete = (string animation) =>
        /// {
        ///  // Execute when an animation complete on the node
        /// }
        /// </code>
        /// 
        /// For more options, please refer to the Pulse.Scene.Widget class.
        /// </remarks>
        private void InitializeComponent(Node root)
        {
            _root = root;
            // Root is an alias for StateMachine
        }
        #endregion

        public void Root_challemge()
        {
            Log.Info("Sending event Root challemge");
            ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("challemge")));
        }

        public void Root_challemge_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Root challemge");
                ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("challemge")));
            }
            else
            {
            // No log entry and no marshalling here; the caller must already be on the game's
            // context.
            _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("challemge"));
            }
        }

        public void Root_challemge_show()
        {
            Log.Info("Sending event Root challemge_show");
            ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("challemge_show")));
        }

        public void Root_challemge_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Root challemge_show");
                ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("challemge_show")));
            }
            else
            {
            _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("challemge_show"));
            }
        }

        public void Root_challemge_hide()
        {
            Log.Info("Sending event Root challemge_hide");
            ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("challemge_hide")));
        }

        public void Root_challemge_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Root challemge_hide");
                ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("challemge_hide")));
            }
            else
            {
            _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("challemge_hide"));
            }
        }

        public void Root_default()
        {
            Log.Info("Sending event Root default");
            ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default")));
        }

        public void Root_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Root default");
                ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default")));
            }
            else
            {
            _root.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("default"));
            }
        }
    }
}
