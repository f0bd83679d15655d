/*
 * Wraps prebuilt scene subtrees as view nodes for the ruby rush popups, inbox entries and items.
 * Each constructor adopts the given root as a child, copies its bounds, then looks up named
 * descendants and stores them in protected fields; if any lookup returns null, a
 * ViewVerificationException is thrown and construction fails. Views with buttons subscribe to each
 * button's Clicked event, re-raise it as a parameterless Action event, and unsubscribe in Dispose.
 * Methods named after a node and an event send that event name as a ParamEvent<string> to the
 * node's StateMachine, either through ContextMarshaller or directly on the caller's thread.
 */
using MetroLog;
using Pulse.Scene;
using System;
using Pulse.Events;
using Pulse;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.RubyRush.BaseViews
{
    /// <summary>
    /// View over a compensation popup holding an OK button, a close button and an amount text node.
    /// OkBtn has send methods for the two click_sound events only, while CloseBtn also has hide and
    /// up.
    /// </summary>
    public class RubyRushItemsruby_rush_rubies_compensationViewBase : Node
    {
        /// <summary>
        /// One logger per class, named after the class. Lifecycle steps log at Trace, while event
        /// sends and clicks log at Info.
        /// </summary>
        static private readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(RubyRushItemsruby_rush_rubies_compensationViewBase));

        /// <summary>
        /// The root passed to the constructor. Every lookup in InitializeComponent starts from it,
        /// and SceneRoot exposes it.
        /// </summary>
        protected Node _root;
        protected ButtonNode _okBtn;
        protected BitmapTextNode _amount;
        protected ButtonNode _closeBtn;

        /// <summary>
        /// Raised only from OnOkBtnClicked, which runs on each Clicked of the OK button found as
        /// "OkBtn". With no subscribers, a click is only logged.
        /// </summary>
        public event Action OkBtnClicked;
        public event Action CloseBtnClicked;

        public Node SceneRoot => _root;
        public ButtonNode OkBtn => _okBtn;
        public BitmapTextNode Amount => _amount;
        public ButtonNode CloseBtn => _closeBtn;

        /// <summary>
        /// Base Node is built from the root's Game and ContentManager, so the wrapper shares both.
        /// Copying BoundingRect gives the wrapper the same bounds as the scene it holds. AddChild
        /// comes before InitializeComponent, so the root is already attached when lookups run.
        /// </summary>
        public RubyRushItemsruby_rush_rubies_compensationViewBase(Node root) : base(root.Game, root.ContentManager) 
        {
            Log.Trace("Constructor");
            
            BoundingRect = root.BoundingRect;            
            AddChild(root);
            InitializeComponent(root);
        }

        /// <summary>
        /// Adds only a trace line. The base call keeps Node's own initialization in place.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");

            base.OnInitialize();
        }

        /// <summary>
        /// Adds only a trace line before the base deinitialization.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");

            base.OnDeinitialize();
        }

        /// <summary>
        /// Lookups run in the order written, so when several nodes are missing, the exception names
        /// the first one: here OkBtn, then amount, then CloseBtn. Handlers are attached only after
        /// all three lookups succeed.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _okBtn = _root.BfSearch<ButtonNode>("OkBtn") ?? throw new ViewVerificationException("Can not find field _okBtn");
            _amount = _root.BfSearch<BitmapTextNode>("amount") ?? throw new ViewVerificationException("Can not find field _amount");
            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn") ?? throw new ViewVerificationException("Can not find field _closeBtn");

            _okBtn.Clicked += OnOkBtnClicked;
            _closeBtn.Clicked += OnCloseBtnClicked;
        }

        /// <summary>
        /// Fire-and-forget variant. The send is wrapped in a lambda and handed to
        /// ContextMarshaller.MarshalAsync with Game, and any value that call returns is discarded
        /// here. The caller therefore cannot observe from this method when the event reaches the
        /// state machine.
        /// </summary>
        public void OkBtn_click_sound_play()
        {
            Log.Info("Sending event OkBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        /// <summary>
        /// With marshal left at its default of true, the send is logged and routed through
        /// ContextMarshaller.Marshal. With false, the event goes straight to the state machine on
        /// the calling thread and nothing is logged. For example,
        /// OkBtn_click_sound_play_Sync(false) sends "click_sound_play" directly and writes no log
        /// line.
        /// </summary>
        public void OkBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event OkBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                // Direct path: no marshalling and no log entry, so the caller must already be on
                // whatever context the state machine expects.
                _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        public void OkBtn_click_sound_default()
        {
            Log.Info("Sending event OkBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        public void OkBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event OkBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// Sends "hide" to the close button's state machine. Whether the button actually hides
        /// depends on the state machine defined in the scene.
        /// </summary>
        public void CloseBtn_hide()
        {
            Log.Info("Sending event CloseBtn hide");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        /// <summary>
        /// The same two paths as the OkBtn _Sync methods. Only the marshalled path writes the Info
        /// line.
        /// </summary>
        public void CloseBtn_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn hide");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// Sends "up" to the close button's state machine through MarshalAsync.
        /// </summary>
        public void CloseBtn_up()
        {
            Log.Info("Sending event CloseBtn up");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void CloseBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn up");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        public void CloseBtn_click_sound_play()
        {
            Log.Info("Sending event CloseBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        public void CloseBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        public void CloseBtn_click_sound_default()
        {
            Log.Info("Sending event CloseBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        public void CloseBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// Virtual, so a subclass can change what a click does. An override that skips the base
        /// call stops OkBtnClicked from being raised. The null check means a click with no
        /// subscribers only logs.
        /// </summary>
        protected virtual void OnOkBtnClicked()
        {
            Log.Info("OkBtnClicked");
            if (OkBtnClicked != null)
            {
                OkBtnClicked();
            }
        }

        /// <summary>
        /// Forwards each close-button click to CloseBtnClicked subscribers after logging it.
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");
            if (CloseBtnClicked != null)
            {
                CloseBtnClicked();
            }
        }

        /// <summary>
        /// Detaches the click handlers attached in InitializeComponent, so the buttons no longer
        /// call into this view. The null guards cover fields that were never assigned. The base
        /// Dispose runs last.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            if (_okBtn != null)
                _okBtn.Clicked -= OnOkBtnClicked;

            if (_closeBtn != null)
                _closeBtn.Clicked -= OnCloseBtnClicked;


            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// Inbox version of the compensation view. It adds an info button that raises InfoBtnClicked
    /// but has no send methods. The close button has the same four event senders as in the popup,
    /// and the OK button has none here.
    /// </summary>
    public class RubyRushItemsruby_rush_rubies_compensation_inboxViewBase : Node
    {
        static private readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(RubyRushItemsruby_rush_rubies_compensation_inboxViewBase));

        /// <summary>
        /// Fields are declared in a different order from the popup class. Only the lookup order in
        /// InitializeComponent affects behaviour.
        /// </summary>
        protected Node _root;
        protected ButtonNode _closeBtn;
        protected BitmapTextNode _amount;
        protected ButtonNode _okBtn;
        protected ButtonNode _infoBtn;

        /// <summary>
        /// Each of the three events is raised from its matching protected virtual handler when the
        /// corresponding button is clicked.
        /// </summary>
        public event Action CloseBtnClicked;
        public event Action OkBtnClicked;
        public event Action InfoBtnClicked;

        public Node SceneRoot => _root;
        public ButtonNode CloseBtn => _closeBtn;
        public BitmapTextNode Amount => _amount;
        public ButtonNode OkBtn => _okBtn;
        public ButtonNode InfoBtn => _infoBtn;

        /// <summary>
        /// Same steps as the popup constructor: share Game and ContentManager, copy the bounds,
        /// adopt the root, then look up the nodes.
        /// </summary>
        public RubyRushItemsruby_rush_rubies_compensation_inboxViewBase(Node root) : base(root.Game, root.ContentManager) 
        {
            Log.Trace("Constructor");
            
            BoundingRect = root.BoundingRect;            
            AddChild(root);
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

        /// <summary>
        /// Lookups check CloseBtn first, then amount, OkBtn and InfoBtn. Subscriptions happen only
        /// once all four are found.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn") ?? throw new ViewVerificationException("Can not find field _closeBtn");
            _amount = _root.BfSearch<BitmapTextNode>("amount") ?? throw new ViewVerificationException("Can not find field _amount");
            _okBtn = _root.BfSearch<ButtonNode>("OkBtn") ?? throw new ViewVerificationException("Can not find field _okBtn");
            _infoBtn = _root.BfSearch<ButtonNode>("InfoBtn") ?? throw new ViewVerificationException("Can not find field _infoBtn");

            _closeBtn.Clicked += OnCloseBtnClicked;
            _okBtn.Clicked += OnOkBtnClicked;
            _infoBtn.Clicked += OnInfoBtnClicked;
        }

        /// <summary>
        /// Sends "hide" to the close button through MarshalAsync. The result of that call, if any,
        /// is discarded.
        /// </summary>
        public void CloseBtn_hide()
        {
            Log.Info("Sending event CloseBtn hide");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        /// <summary>
        /// Passing marshal false bypasses ContextMarshaller and the log entry.
        /// </summary>
        public void CloseBtn_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn hide");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        public void CloseBtn_up()
        {
            Log.Info("Sending event CloseBtn up");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        /// <summary>
        /// Example: CloseBtn_up_Sync() logs "Sending event CloseBtn up" and marshals the send,
        /// while CloseBtn_up_Sync(false) sends "up" directly with no log line.
        /// </summary>
        public void CloseBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn up");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        public void CloseBtn_click_sound_play()
        {
            Log.Info("Sending event CloseBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        public void CloseBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        public void CloseBtn_click_sound_default()
        {
            Log.Info("Sending event CloseBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        public void CloseBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }

        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");
            if (CloseBtnClicked != null)
            {
                CloseBtnClicked();
            }
        }

        protected virtual void OnOkBtnClicked()
        {
            Log.Info("OkBtnClicked");
            if (OkBtnClicked != null)
            {
                OkBtnClicked();
            }
        }

        /// <summary>
        /// Forwards info-button clicks to InfoBtnClicked. This is the only view in this namespace
        /// with that event.
        /// </summary>
        protected virtual void OnInfoBtnClicked()
        {
            Log.Info("InfoBtnClicked");
            if (InfoBtnClicked != null)
            {
                InfoBtnClicked();
            }
        }

        /// <summary>
        /// Unsubscribes all three buttons, each guarded against a null field, before the base
        /// Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            if (_closeBtn != null)
                _closeBtn.Clicked -= OnCloseBtnClicked;

            if (_okBtn != null)
                _okBtn.Clicked -= OnOkBtnClicked;

            if (_infoBtn != null)
                _infoBtn.Clicked -= OnInfoBtnClicked;


            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// Item view with a single amount text node. It has no buttons, events or send methods, so it
    /// needs no Dispose override.
    /// </summary>
    public class RubyRushItemsruby_rush_rubies_compensation_itemViewBase : Node
    {
        static private readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(RubyRushItemsruby_rush_rubies_compensation_itemViewBase));

        protected Node _root;
        protected BitmapTextNode _amount;

        public Node SceneRoot => _root;
        public BitmapTextNode Amount => _amount;

        /// <summary>
        /// The constructor throws ViewVerificationException when no "amount" node is found under
        /// the root.
        /// </summary>
        public RubyRushItemsruby_rush_rubies_compensation_itemViewBase(Node root) : base(root.Game, root.ContentManager) 
        {
            Log.Trace("Constructor");
            
            BoundingRect = root.BoundingRect;            
            AddChild(root);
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

        private void InitializeComponent(Node root)
        {
            _root = root;
            _amount = _root.BfSearch<BitmapTextNode>("amount") ?? throw new ViewVerificationException("Can not find field _amount");
        }
    }

    /// <summary>
    /// Wraps the root without any lookups, so the constructor performs no verification and never
    /// throws ViewVerificationException itself.
    /// </summary>
    public class RubyRushItemsruby_rush_rubies_endlessOfferViewBase : Node
    {
        static private readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(RubyRushItemsruby_rush_rubies_endlessOfferViewBase));

        protected Node _root;

        public Node SceneRoot => _root;

        public RubyRushItemsruby_rush_rubies_endlessOfferViewBase(Node root) : base(root.Game, root.ContentManager) 
        {
            Log.Trace("Constructor");
            
            BoundingRect = root.BoundingRect;            
            AddChild(root);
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

        /// <summary>
        /// Only stores the root, which SceneRoot exposes.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
        }
    }

    /// <summary>
    /// Same shape as the compensation item view: it wraps the root and requires an "amount" text
    /// node.
    /// </summary>
    public class RubyRushItemsruby_rush_rubies_gWheels_itemViewBase : Node
    {
        static private readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(RubyRushItemsruby_rush_rubies_gWheels_itemViewBase));

        protected Node _root;
        protected BitmapTextNode _amount;

        public Node SceneRoot => _root;
        public BitmapTextNode Amount => _amount;

        public RubyRushItemsruby_rush_rubies_gWheels_itemViewBase(Node root) : base(root.Game, root.ContentManager) 
        {
            Log.Trace("Constructor");
            
            BoundingRect = root.BoundingRect;            
            AddChild(root);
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

        /// <summary>
        /// Fails construction when "amount" is missing under the root.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _amount = _root.BfSearch<BitmapTextNode>("amount") ?? throw new ViewVerificationException("Can not find field _amount");
        }
    }

    /// <summary>
    /// Requires an "amount" text node, like the other item views, and adds nothing else.
    /// </summary>
    public class RubyRushItemsruby_rush_rubies_hot_reelsViewBase : Node
    {
        static private readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(RubyRushItemsruby_rush_rubies_hot_reelsViewBase));

        protected Node _root;
        protected BitmapTextNode _amount;

        public Node SceneRoot => _root;
        public BitmapTextNode Amount => _amount;

        public RubyRushItemsruby_rush_rubies_hot_reelsViewBase(Node root) : base(root.Game, root.ContentManager) 
        {
            Log.Trace("Constructor");
            
            BoundingRect = root.BoundingRect;            
            AddChild(root);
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

        private void InitializeComponent(Node root)
        {
            _root = root;
            _amount = _root.BfSearch<BitmapTextNode>("amount") ?? throw new ViewVerificationException("Can not find field _amount");
        }
    }

    /// <summary>
    /// Inbox notification view with two nodes both named "Modes", one nested in the other. Send
    /// methods target only the outer node, with the events hide, show and empty. The inner node is
    /// exposed through ModesModes with no send methods.
    /// </summary>
    public class RubyRushItemsruby_rush_rubies_inbox_notificationViewBase : Node
    {
        static private readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(RubyRushItemsruby_rush_rubies_inbox_notificationViewBase));

        protected Node _root;
        /// <summary>
        /// Found by searching the root for "Modes".
        /// </summary>
        protected Node _rootModes;
        /// <summary>
        /// Found by searching from _rootModes, not from the root, for "Modes" again.
        /// </summary>
        protected Node _modesModes;

        public Node SceneRoot => _root;
        public Node RootModes => _rootModes;
        public Node ModesModes => _modesModes;

        public RubyRushItemsruby_rush_rubies_inbox_notificationViewBase(Node root) : base(root.Game, root.ContentManager) 
        {
            Log.Trace("Constructor");
            
            BoundingRect = root.BoundingRect;            
            AddChild(root);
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

        /// <summary>
        /// The second lookup depends on the first having succeeded, because it searches from
        /// _rootModes. Reordering these two lines would run the search on a null field.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _rootModes = _root.BfSearch<Node>("Modes") ?? throw new ViewVerificationException("Can not find field _rootModes");
            _modesModes = _rootModes.BfSearch<Node>("Modes") ?? throw new ViewVerificationException("Can not find field _modesModes");
        }

        /// <summary>
        /// Sends "hide" to the outer Modes node through MarshalAsync, with no way to await it here.
        /// </summary>
        public void RootModes_hide()
        {
            Log.Info("Sending event RootModes hide");
            ContextMarshaller.MarshalAsync(Game, () => _rootModes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        public void RootModes_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event RootModes hide");
                ContextMarshaller.Marshal(Game, () => _rootModes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _rootModes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// Sends "show" to the outer Modes node's state machine through MarshalAsync.
        /// </summary>
        public void RootModes_show()
        {
            Log.Info("Sending event RootModes show");
            ContextMarshaller.MarshalAsync(Game, () => _rootModes.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }

        /// <summary>
        /// Only the default marshalled path writes the Info line. Passing false sends "show"
        /// directly on the calling thread.
        /// </summary>
        public void RootModes_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event RootModes show");
                ContextMarshaller.Marshal(Game, () => _rootModes.StateMachine.SendEvent(new ParamEvent<string>("show")));
            }
            else
            {
                _rootModes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }

        /// <summary>
        /// Sends "empty" to the outer Modes node. The resulting state comes from the scene's state
        /// machine, not from this class.
        /// </summary>
        public void RootModes_empty()
        {
            Log.Info("Sending event RootModes empty");
            ContextMarshaller.MarshalAsync(Game, () => _rootModes.StateMachine.SendEvent(new ParamEvent<string>("empty")));
        }

        public void RootModes_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event RootModes empty");
                ContextMarshaller.Marshal(Game, () => _rootModes.StateMachine.SendEvent(new ParamEvent<string>("empty")));
            }
            else
            {
                _rootModes.StateMachine.SendEvent(new ParamEvent<string>("empty"));
            }
        }
    }

    /// <summary>
    /// Popup view that only requires an "amount" text node. It offers no buttons or events.
    /// </summary>
    public class RubyRushItemsruby_rush_rubies_level_popupViewBase : Node
    {
        static private readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(RubyRushItemsruby_rush_rubies_level_popupViewBase));

        protected Node _root;
        protected BitmapTextNode _amount;

        public Node SceneRoot => _root;
        public BitmapTextNode Amount => _amount;

        public RubyRushItemsruby_rush_rubies_level_popupViewBase(Node root) : base(root.Game, root.ContentManager) 
        {
            Log.Trace("Constructor");
            
            BoundingRect = root.BoundingRect;            
            AddChild(root);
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

        /// <summary>
        /// Throws ViewVerificationException, which aborts the constructor, when "amount" is not
        /// found.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _amount = _root.BfSearch<BitmapTextNode>("amount") ?? throw new ViewVerificationException("Can not find field _amount");
        }
    }
}
