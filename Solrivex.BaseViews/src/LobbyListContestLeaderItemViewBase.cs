using System;
using System.Linq;
using Pulse;
using Pulse.Components;
using Pulse.Media;
using Pulse.Scene;
using Pulse.Utils;
using MetroLog;
using Pulse.Events;
using Solrivex.Common.View;

namespace Solrivex.BaseViews
{
    /// <summary>
    /// Class that encapsulates UI manipulations with UI element 'Root'
    /// Generated from BaseView template
    /// </summary>
    public class LobbyListContestLeaderItemViewBase : Node
    {
        /// <summary>
        /// One logger is shared by every instance of this class and is named after the class, so
        /// trace lines from all leaderboard rows appear under this one name.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("LobbyListContestLeaderItemViewBase");

        #region private properties
        protected Node _root;
        /// <summary>
        /// Value of user data object context property DataContext.NameTextGold
        /// </summary>
        protected BitmapTextNode _nameTextGold;
        /// <summary>
        /// Value of user data object context property DataContext.NameText
        /// </summary>
        protected TtfTextNode _nameText;
        /// <summary>
        /// Value of user data object context property DataContext.PrizeTxt
        /// </summary>
        protected BitmapTextNode _prizeTxt;
        /// <summary>
        /// Value of user data object context property DataContext.InfoText
        /// </summary>
        protected TtfTextNode _infoText;
        /// <summary>
        /// Value of user data object context property DataContext.PlaceText
        /// </summary>
        protected TtfTextNode _placeText;
        /// <summary>
        /// Element rt
        /// </summary>
        protected RenderTargetOutputNode _rt;
        /// <summary>
        /// Element UserAva
        /// </summary>
        protected Node _userAva;
        /// <summary>
        /// Element strokeController
        /// </summary>
        protected Node _strokeController;
        #endregion

        #region public properties
        /// <summary>
        /// Root UI element accessor
        /// </summary>
        public Node SceneRoot
        {
            get { return _root; }
        }

        /// <summary>
        /// Value þf user data object context property DataContext.NameTextGold
        /// </summary>
        public BitmapTextNode NameTextGold
        {
            get { return _nameTextGold; }
        }

        /// <summary>
        /// Value þf user data object context property DataContext.NameText
        /// </summary>
        public TtfTextNode NameText
        {
            get { return _nameText; }
        }

        /// <summary>
        /// Value þf user data object context property DataContext.PrizeTxt
        /// </summary>
        public BitmapTextNode PrizeTxt
        {
            get { return _prizeTxt; }
        }

        /// <summary>
        /// Value þf user data object context property DataContext.InfoText
        /// </summary>
        public TtfTextNode InfoText
        {
            get { return _infoText; }
        }

        /// <summary>
        /// Value þf user data object context property DataContext.PlaceText
        /// </summary>
        public TtfTextNode PlaceText
        {
            get { return _placeText; }
        }

        /// <summary>
        /// Element rt accessor
        /// </summary>
        public RenderTargetOutputNode Rt
        {
            get { return _rt; }
        }

        /// <summary>
        /// Element UserAva accessor
        /// </summary>
        public Node UserAva
        {
            get { return _userAva; }
        }

        /// <summary>
        /// Element strokeController accessor
        /// </summary>
        public Node StrokeController
        {
            get { return _strokeController; }
        }
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="root">Root UI element</param>
        public LobbyListContestLeaderItemViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            // The wrapper takes the root's bounds before the root becomes its child, so layout
            // sees the wrapper at the same size as the scene element it wraps.
            BoundingRect = root.BoundingRect;

            //Set game scene context
            AddChild(root);
            // Lookups run only after the root is attached. Any missing element throws
            // ViewVerificationException, so construction fails instead of leaving a view with null
            // fields. The root is already a child at that point.
            InitializeComponent(root);
        }

        /// <summary>
        /// Initialize resources on view creation
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        /// <summary>
        /// Release resources on view release
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// Initialize UI view elements
        /// </summary>
        /// <param name="root">Root UI element</param>
        private void InitializeComponent(Node root)
        {
            _root = root;
            //Bind user elements
            // Getting {_nameTextGold}
            _nameTextGold = _root.BfSearch<BitmapTextNode>("NameTextGold");
            if (_nameTextGold == null)
                throw new ViewVerificationException("Can not find field _nameTextGold");

            // Getting {_nameText}
            _nameText = _root.BfSearch<TtfTextNode>("NameText");
            if (_nameText == null)
                throw new ViewVerificationException("Can not find field _nameText");

            // Getting {_prizeTxt}
            _prizeTxt = _root.BfSearch<BitmapTextNode>("PrizeTxt");
            if (_prizeTxt == null)
                throw new ViewVerificationException("Can not find field _prizeTxt");

            // Getting {_infoText}
            _infoText = _root.BfSearch<TtfTextNode>("InfoText");
            if (_infoText == null)
                throw new ViewVerificationException("Can not find field _infoText");

            // Getting {_placeText}
            _placeText = _root.BfSearch<TtfTextNode>("PlaceText");
            if (_placeText == null)
                throw new ViewVerificationException("Can not find field _placeText");

            #region User elements
            // Getting {_rt}
            _rt = _root.BfSearch<RenderTargetOutputNode>("rt");
            if (_rt == null)
                throw new ViewVerificationException("Can not find field _rt");

            // Getting {_userAva}
            _userAva = _rt.BfSearch<Node>("UserAva");
            if (_userAva == null)
                throw new ViewVerificationException("Can not find field _userAva");

            // Getting {_strokeController}
            _strokeController = _root.BfSearch<Node>("strokeController");
            if (_strokeController == null)
                throw new ViewVerificationException("Can not find field _strokeController");


            #endregion
        }

        /// <summary>
        /// Sending event 'HRR' in 'Root' view state machine
        /// </summary>
        public void Root_HRR()
        {
            Log.Info("Sending event Root HRR");
            // The event is queued on the game thread and this method returns at once, so the state
            // change may not have happened yet when the caller goes on. The string must match an
            // event name in the root's state machine.
            ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("HRR")));
        }

        /// <summary>
        /// Sending event 'HRR' in 'Root' view state machine
        /// direct call
        /// </summary>
        /// <param name="marshal">If true (default) event handling will happen in the game thread. 
        /// If set to false - handling will happen in the current thread</param>
        public void Root_HRR_Sync(bool marshal = true)
        {
            // The default true blocks until the game thread has handled the event. Passing false
            // runs SendEvent right here, so the caller must already be on the game thread. That
            // path writes no log line.
            if (marshal)
            {
                Log.Info("Sending event Root HRR");
                ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("HRR")));
            }
            else
            {
                _root.StateMachine.SendEvent(new ParamEvent<string>("HRR"));
            }
        }

        /// <summary>
        /// Sending event 'regular' in 'Root' view state machine
        /// </summary>
        public void Root_regular()
        {
            Log.Info("Sending event Root regular");
            ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("regular")));
        }

        /// <summary>
        /// Sending event 'regular' in 'Root' view state machine
        /// direct call
        /// </summary>
        /// <param name="marshal">If true (default) event handling will happen in the game thread. 
        /// If set to false - handling will happen in the current thread</param>
        public void Root_regular_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Root regular");
                ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("regular")));
            }
            else
            {
                _root.StateMachine.SendEvent(new ParamEvent<string>("regular"));
            }
        }

        /// <summary>
        /// Sending event 'strokeController_show' in 'strokeController' view state machine
        /// </summary>
        public void strokeController_strokeController_show()
        {
            Log.Info("Sending event strokeController strokeController_show");
            // The target is the strokeController node's own state machine, not the root's. Events
            // sent here do not reach Root, and Root events do not reach this node.
            ContextMarshaller.MarshalAsync(Game, () => _strokeController.StateMachine.SendEvent(new ParamEvent<string>("strokeController_show")));
        }

        /// <summary>
        /// Sending event 'strokeController_show' in 'strokeController' view state machine
        /// direct call
        /// </summary>
        /// <param name="marshal">If true (default) event handling will happen in the game thread. 
        /// If set to false - handling will happen in the current thread</param>
        public void strokeController_strokeController_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event strokeController strokeController_show");
                // This waits for the game thread, so calling it from the game thread itself
                // depends on ContextMarshaller handling re-entry.
                ContextMarshaller.Marshal(Game, () => _strokeController.StateMachine.SendEvent(new ParamEvent<string>("strokeController_show")));
            }
            else
            {
                _strokeController.StateMachine.SendEvent(new ParamEvent<string>("strokeController_show"));
            }
        }

        /// <summary>
        /// Sending event 'strokeController_hide' in 'strokeController' view state machine
        /// </summary>
        public void strokeController_strokeController_hide()
        {
            Log.Info("Sending event strokeController strokeController_hide");
            ContextMarshaller.MarshalAsync(Game, () => _strokeController.StateMachine.SendEvent(new ParamEvent<string>("strokeController_hide")));
        }

        /// <summary>
        /// Sending event 'strokeController_hide' in 'strokeController' view state machine
        /// direct call
        /// </summary>
        /// <param name="marshal">If true (default) event handling will happen in the game thread. 
        /// If set to false - handling will happen in the current thread</param>
        public void strokeController_strokeController_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event strokeController strokeController_hide");
                ContextMarshaller.Marshal(Game, () => _strokeController.StateMachine.SendEvent(new ParamEvent<string>("strokeController_hide")));
            }
            else
            {
                _strokeController.StateMachine.SendEvent(new ParamEvent<string>("strokeController_hide"));
            }
        }
    }

    /// <summary>
    /// Class that encapsulates UI manipulations with UI element 'Root'
    /// Generated from BaseView template
    /// </summary>
    public class LobbyListLeaderItemLPViewBase : Node
    {
        /// <summary>
        /// One logger is shared by all LP leader rows and is named after this class.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("LobbyListLeaderItemLPViewBase");

        #region private properties
        protected Node _root;
        /// <summary>
        /// Value of user data object context property DataContext.NameText
        /// </summary>
        protected TtfTextNode _nameText;
        /// <summary>
        /// Value of user data object context property DataContext.InfoText
        /// </summary>
        protected TtfTextNode _infoText;
        /// <summary>
        /// Value of user data object context property DataContext.PlaceText
        /// </summary>
        protected TtfTextNode _placeText;
        /// <summary>
        /// Element UserAva
        /// </summary>
        protected Node _userAva;
        #endregion

        #region public properties
        /// <summary>
        /// Root UI element accessor
        /// </summary>
        public Node SceneRoot
        {
            get { return _root; }
        }

        /// <summary>
        /// Value þf user data object context property DataContext.NameText
        /// </summary>
        public TtfTextNode NameText
        {
            get { return _nameText; }
        }

        /// <summary>
        /// Value þf user data object context property DataContext.InfoText
        /// </summary>
        public TtfTextNode InfoText
        {
            get { return _infoText; }
        }

        /// <summary>
        /// Value þf user data object context property DataContext.PlaceText
        /// </summary>
        public TtfTextNode PlaceText
        {
            get { return _placeText; }
        }

        /// <summary>
        /// Element UserAva accessor
        /// </summary>
        public Node UserAva
        {
            get { return _userAva; }
        }
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="root">Root UI element</param>
        public LobbyListLeaderItemLPViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            // The bounds are copied before AddChild, as in the other views, so the wrapper matches
            // the scene element's size.
            BoundingRect = root.BoundingRect;

            //Set game scene context
            AddChild(root);
            // A missing NameText, InfoText, PlaceText or UserAva throws during construction. Every
            // element is searched from the root, unlike the contest row, which looks for UserAva
            // only under rt.
            InitializeComponent(root);
        }

        /// <summary>
        /// Initialize resources on view creation
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        /// <summary>
        /// Release resources on view release
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// Initialize UI view elements
        /// </summary>
        /// <param name="root">Root UI element</param>
        private void InitializeComponent(Node root)
        {
            _root = root;
            //Bind user elements
            // Getting {_nameText}
            _nameText = _root.BfSearch<TtfTextNode>("NameText");
            if (_nameText == null)
                throw new ViewVerificationException("Can not find field _nameText");

            // Getting {_infoText}
            _infoText = _root.BfSearch<TtfTextNode>("InfoText");
            if (_infoText == null)
                throw new ViewVerificationException("Can not find field _infoText");

            // Getting {_placeText}
            _placeText = _root.BfSearch<TtfTextNode>("PlaceText");
            if (_placeText == null)
                throw new ViewVerificationException("Can not find field _placeText");

            #region User elements
            // Getting {_userAva}
            _userAva = _root.BfSearch<Node>("UserAva");
            if (_userAva == null)
                throw new ViewVerificationException("Can not find field _userAva");


            #endregion
        }
    }

    /// <summary>
    /// Class that encapsulates UI manipulations with UI element 'Root'
    /// Generated from BaseView template
    /// </summary>
    public class LobbyListLeaderItemViewBase : Node
    {
        /// <summary>
        /// One logger is shared by all leader rows and is named after this class.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("LobbyListLeaderItemViewBase");

        #region private properties
        protected Node _root;
        /// <summary>
        /// Value of user data object context property DataContext.NameText
        /// </summary>
        protected TtfTextNode _nameText;
        /// <summary>
        /// Value of user data object context property DataContext.InfoText
        /// </summary>
        protected TtfTextNode _infoText;
        /// <summary>
        /// Value of user data object context property DataContext.PlaceText
        /// </summary>
        protected TtfTextNode _placeText;
        /// <summary>
        /// Element UserAva
        /// </summary>
        protected Node _userAva;
        #endregion

        #region public properties
        /// <summary>
        /// Root UI element accessor
        /// </summary>
        public Node SceneRoot
        {
            get { return _root; }
        }

        /// <summary>
        /// Value þf user data object context property DataContext.NameText
        /// </summary>
        public TtfTextNode NameText
        {
            get { return _nameText; }
        }

        /// <summary>
        /// Value þf user data object context property DataContext.InfoText
        /// </summary>
        public TtfTextNode InfoText
        {
            get { return _infoText; }
        }

        /// <summary>
        /// Value þf user data object context property DataContext.PlaceText
        /// </summary>
        public TtfTextNode PlaceText
        {
            get { return _placeText; }
        }

        /// <summary>
        /// Element UserAva accessor
        /// </summary>
        public Node UserAva
        {
            get { return _userAva; }
        }
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="root">Root UI element</param>
        public LobbyListLeaderItemViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            // The bounds are copied before the root is attached, so the wrapper has the scene
            // element's size.
            BoundingRect = root.BoundingRect;

            //Set game scene context
            AddChild(root);
            // The root is attached first. A missing element then throws ViewVerificationException
            // out of the constructor.
            InitializeComponent(root);
        }

        /// <summary>
        /// Initialize resources on view creation
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        /// <summary>
        /// Release resources on view release
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// Initialize UI view elements
        /// </summary>
        /// <param name="root">Root UI element</param>
        private void InitializeComponent(Node root)
        {
            _root = root;
            //Bind user elements
            // Getting {_nameText}
            _nameText = _root.BfSearch<TtfTextNode>("NameText");
            if (_nameText == null)
                throw new ViewVerificationException("Can not find field _nameText");

            // Getting {_infoText}
            _infoText = _root.BfSearch<TtfTextNode>("InfoText");
            if (_infoText == null)
                throw new ViewVerificationException("Can not find field _infoText");

            // Getting {_placeText}
            _placeText = _root.BfSearch<TtfTextNode>("PlaceText");
            if (_placeText == null)
                throw new ViewVerificationException("Can not find field _placeText");

            #region User elements
            // Getting {_userAva}
            _userAva = _root.BfSearch<Node>("UserAva");
            if (_userAva == null)
                throw new ViewVerificationException("Can not find field _userAva");


            #endregion
        }
    }

    /// <summary>
    /// Class that encapsulates UI manipulations with UI element 'Root'
    /// Generated from BaseView template
    /// </summary>
    public class LobbyMessageViewBase : Node
    {
        /// <summary>
        /// One logger is shared by every message view and is named after this class.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("LobbyMessageViewBase");




        #region private properties
        protected Node _root;
        /// <summary>
        /// Element Message
        /// </summary>
        protected Node _message;
        /// <summary>
        /// Element SupportBtn
        /// </summary>
        protected ButtonNode _supportBtn;
        /// <summary>
        /// Element RetryBtn
        /// </summary>
        protected ButtonNode _retryBtn;
        #endregion

        #region public properties
        /// <summary>
        /// Root UI element accessor
        /// </summary>
        public Node SceneRoot
        {
            get { return _root; }
        }

        /// <summary>
        /// Element Message accessor
        /// </summary>
        public Node Message
        {
            get { return _message; }
        }

        /// <summary>
        /// Element SupportBtn accessor
        /// </summary>
        public ButtonNode SupportBtn
        {
            get { return _supportBtn; }
        }

        /// <summary>
        /// Element RetryBtn accessor
        /// </summary>
        public ButtonNode RetryBtn
        {
            get { return _retryBtn; }
        }
        #endregion

        #region public events
        /// <summary>
        /// Event {SupportBtn_clicked} of ViewButton {SupportBtn} raised when user clicked the button
        /// </summary>
        public event Action SupportBtnClicked;

        /// <summary>
        /// Event {RetryBtn_clicked} of ViewButton {RetryBtn} raised when user clicked the button
        /// </summary>
        public event Action RetryBtnClicked;
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="root">Root UI element</param>
        public LobbyMessageViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;

            //Set game scene context
            AddChild(root);
            // InitializeComponent also subscribes to button clicks, and only after all three
            // lookups succeed. A failed lookup therefore leaves no handler attached to either
            // button.
            InitializeComponent(root);
        }

        /// <summary>
        /// Initialize resources on view creation
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        /// <summary>
        /// Release resources on view release
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// Initialize UI view elements
        /// </summary>
        /// <param name="root">Root UI element</param>
        private void InitializeComponent(Node root)
        {
            _root = root;
            //User elements
            // Getting {_message}
            _message = _root.BfSearch<Node>("Message");
            if (_message == null)
                throw new ViewVerificationException("Can not find field _message");

            // Getting {_supportBtn}
            _supportBtn = _message.BfSearch<ButtonNode>("SupportBtn");
            if (_supportBtn == null)
                throw new ViewVerificationException("Can not find field _supportBtn");

            // Getting {_retryBtn}
            _retryBtn = _message.BfSearch<ButtonNode>("RetryBtn");
            if (_retryBtn == null)
                throw new ViewVerificationException("Can not find field _retryBtn");


            _supportBtn.Clicked += OnSupportBtnClicked;
            _retryBtn.Clicked += OnRetryBtnClicked;
        }






        /// <summary>
        /// Sending event 'dis' in 'SupportBtn' view state machine
        /// </summary>
        public void SupportBtn_dis()
        {
            Log.Info("Sending event SupportBtn dis");
            // The 'dis' event is queued for the game thread on the support button's own state
            // machine. The button's state may not have changed yet when this returns.
            ContextMarshaller.MarshalAsync(Game, () => _supportBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }

        /// <summary>
        /// Sending event 'dis' in 'SupportBtn' view state machine
        /// direct call
        /// </summary>
        /// <param name="marshal">If true (default) event handling will happen in the game thread. 
        /// If set to false - handling will happen in the current thread</param>
        public void SupportBtn_dis_Sync(bool marshal = true)
        {
            // The default true waits for the game thread. With false the event is sent on the
            // current thread without logging, so the caller must already be on the game thread.
            if (marshal)
            {
                Log.Info("Sending event SupportBtn dis");
                ContextMarshaller.Marshal(Game, () => _supportBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                _supportBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }

        /// <summary>
        /// Sending event 'up' in 'SupportBtn' view state machine
        /// </summary>
        public void SupportBtn_up()
        {
            Log.Info("Sending event SupportBtn up");
            // The event is queued asynchronously. If 'dis' was queued earlier, the two events
            // reach the state machine in the order the marshaller runs them.
            ContextMarshaller.MarshalAsync(Game, () => _supportBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        /// <summary>
        /// Sending event 'up' in 'SupportBtn' view state machine
        /// direct call
        /// </summary>
        /// <param name="marshal">If true (default) event handling will happen in the game thread. 
        /// If set to false - handling will happen in the current thread</param>
        public void SupportBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event SupportBtn up");
                ContextMarshaller.Marshal(Game, () => _supportBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _supportBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// Sending event 'click_sound_play' in 'SupportBtn' view state machine
        /// </summary>
        public void SupportBtn_click_sound_play()
        {
            Log.Info("Sending event SupportBtn click_sound_play");
            // Only a state machine event is sent here. Whether a sound plays depends on what the
            // button's state machine does with 'click_sound_play'.
            ContextMarshaller.MarshalAsync(Game, () => _supportBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        /// <summary>
        /// Sending event 'click_sound_play' in 'SupportBtn' view state machine
        /// direct call
        /// </summary>
        /// <param name="marshal">If true (default) event handling will happen in the game thread. 
        /// If set to false - handling will happen in the current thread</param>
        public void SupportBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event SupportBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => _supportBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _supportBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        /// <summary>
        /// Sending event 'click_sound_default' in 'SupportBtn' view state machine
        /// </summary>
        public void SupportBtn_click_sound_default()
        {
            Log.Info("Sending event SupportBtn click_sound_default");
            // The event is queued without waiting. The string must match an event defined on the
            // support button's state machine.
            ContextMarshaller.MarshalAsync(Game, () => _supportBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        /// <summary>
        /// Sending event 'click_sound_default' in 'SupportBtn' view state machine
        /// direct call
        /// </summary>
        /// <param name="marshal">If true (default) event handling will happen in the game thread. 
        /// If set to false - handling will happen in the current thread</param>
        public void SupportBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event SupportBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => _supportBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _supportBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// Sending event 'dis' in 'RetryBtn' view state machine
        /// </summary>
        public void RetryBtn_dis()
        {
            Log.Info("Sending event RetryBtn dis");
            // The event goes to the retry button's state machine only. The support button is not
            // affected.
            ContextMarshaller.MarshalAsync(Game, () => _retryBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }

        /// <summary>
        /// Sending event 'dis' in 'RetryBtn' view state machine
        /// direct call
        /// </summary>
        /// <param name="marshal">If true (default) event handling will happen in the game thread. 
        /// If set to false - handling will happen in the current thread</param>
        public void RetryBtn_dis_Sync(bool marshal = true)
        {
            // True blocks until the game thread has handled the event. False sends it directly and
            // writes no log line.
            if (marshal)
            {
                Log.Info("Sending event RetryBtn dis");
                ContextMarshaller.Marshal(Game, () => _retryBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                _retryBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }

        /// <summary>
        /// Sending event 'up' in 'RetryBtn' view state machine
        /// </summary>
        public void RetryBtn_up()
        {
            Log.Info("Sending event RetryBtn up");
            // The event is queued for the game thread and the method returns before it has been
            // handled.
            ContextMarshaller.MarshalAsync(Game, () => _retryBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        /// <summary>
        /// Sending event 'up' in 'RetryBtn' view state machine
        /// direct call
        /// </summary>
        /// <param name="marshal">If true (default) event handling will happen in the game thread. 
        /// If set to false - handling will happen in the current thread</param>
        public void RetryBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event RetryBtn up");
                ContextMarshaller.Marshal(Game, () => _retryBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _retryBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }

        /// <summary>
        /// Sending event 'click_sound_play' in 'RetryBtn' view state machine
        /// </summary>
        public void RetryBtn_click_sound_play()
        {
            Log.Info("Sending event RetryBtn click_sound_play");
            // Only the event is sent. Any sound comes from the retry button's state machine
            // handling 'click_sound_play'.
            ContextMarshaller.MarshalAsync(Game, () => _retryBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        /// <summary>
        /// Sending event 'click_sound_play' in 'RetryBtn' view state machine
        /// direct call
        /// </summary>
        /// <param name="marshal">If true (default) event handling will happen in the game thread. 
        /// If set to false - handling will happen in the current thread</param>
        public void RetryBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event RetryBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => _retryBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _retryBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        /// <summary>
        /// Sending event 'click_sound_default' in 'RetryBtn' view state machine
        /// </summary>
        public void RetryBtn_click_sound_default()
        {
            Log.Info("Sending event RetryBtn click_sound_default");
            // The event is queued asynchronously. The name must exist in the retry button's state
            // machine.
            ContextMarshaller.MarshalAsync(Game, () => _retryBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        /// <summary>
        /// Sending event 'click_sound_default' in 'RetryBtn' view state machine
        /// direct call
        /// </summary>
        /// <param name="marshal">If true (default) event handling will happen in the game thread. 
        /// If set to false - handling will happen in the current thread</param>
        public void RetryBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event RetryBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => _retryBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _retryBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }

        /// <summary>
        /// Method that raises a view event {SupportBtnClicked}
        /// </summary>
        protected virtual void OnSupportBtnClicked()
        {
            // This runs from the button's Clicked event. A subclass override that does not call
            // base stops SupportBtnClicked from being raised.
            Log.Info("SupportBtnClicked");

            // With no subscribers a click is only logged. Raising a null delegate would throw.
            if (SupportBtnClicked != null)
            {
                SupportBtnClicked();
            }
        }

        /// <summary>
        /// Method that raises a view event {RetryBtnClicked}
        /// </summary>
        protected virtual void OnRetryBtnClicked()
        {
            // This runs from the retry button's Clicked event. An override that skips base stops
            // RetryBtnClicked from being raised.
            Log.Info("RetryBtnClicked");

            // With no subscribers a click is only logged and nothing else happens.
            if (RetryBtnClicked != null)
            {
                RetryBtnClicked();
            }
        }

        /// <summary>
        /// Release resources on view release
        /// </summary>
        /// <param name="disposing">In true than release resources</param>
        protected override void Dispose(bool disposing)
        {
            // Handlers are removed before base disposal so the buttons no longer call into this
            // view once it is released.
            Log.Trace("Dispose");

            // The null checks cover a view whose lookups stopped partway, where a button field was
            // never assigned.
            if (_supportBtn != null) _supportBtn.Clicked -= OnSupportBtnClicked;
            if (_retryBtn != null) _retryBtn.Clicked -= OnRetryBtnClicked;


            // Base disposal runs last, after both subscriptions have been removed.
            base.Dispose(disposing);
        }
    }
}
