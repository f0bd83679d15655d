using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using System;
using System.CodeDom.Compiler;

namespace Solrivex.BaseViews.Popups {
    /// <summary>
    /// View class generated from prefab Popups/PopupsFiendsCelebration/FriendsCelebratingInbox.prefab
    /// </summary>
    [GeneratedCode("Pulse.Components.MarkupExtensionGenerator", "3.40.0.52484")]
    public class PopupsFiendsCelebrationFriendsCelebratingInboxViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsFiendsCelebrationFriendsCelebratingInboxViewBase");

        protected Node _root;

        protected Node _modes;

        protected BitmapTextNode _friendsHeadlineTxt;

        protected BitmapTextNode _friendJackpotNameTxt;

        protected BitmapTextNode _friendHeadlineTxt;

        protected BitmapTextNode _friendLevelTxt;

        protected BitmapTextNode _playerHeadlineTxt;

        protected BitmapTextNode _playerLevelTxt;

        protected BitmapTextNode _friendsJackpotCountTxt;

        protected BitmapTextNode _friendsLevelCountTxt;
  
        protected BitmapTextNode _friendsHeadlineCountTxt;

        protected BitmapTextNode _friendHeadlineNameTxt;

        protected BitmapTextNode _friendLevelNameTxt;

        protected ButtonNode _coolBtn;

        protected BitmapTextNode _mfix;

        protected ButtonNode _collectBtn;

        /// <summary>
        /// The node in which the prefab root was instantiated.
        /// </summary>
        public Node SceneRoot { get { return _root; } }

        public Node Modes { get { return _modes; } }

        public BitmapTextNode FriendsHeadlineTxt { get { return _friendsHeadlineTxt; } }

        public BitmapTextNode FriendJackpotNameTxt { get { return _friendJackpotNameTxt; } }

        public BitmapTextNode FriendHeadlineTxt { get { return _friendHeadlineTxt; } }

        public BitmapTextNode FriendLevelTxt { get { return _friendLevelTxt; } }

        public BitmapTextNode PlayerHeadlineTxt { get { return _playerHeadlineTxt; } }

        public BitmapTextNode PlayerLevelTxt { get { return _playerLevelTxt; } }

        public BitmapTextNode FriendsJackpotCountTxt { get { return _friendsJackpotCountTxt; } }

        public BitmapTextNode FriendsLevelCountTxt { get { return _friendsLevelCountTxt; } }

        public BitmapTextNode FriendsHeadlineCountTxt { get { return _friendsHeadlineCountTxt; } }

        public BitmapTextNode FriendHeadlineNameTxt { get { return _friendHeadlineNameTxt; } }

        public BitmapTextNode FriendLevelNameTxt { get { return _friendLevelNameTxt; } }

        public ButtonNode CoolBtn { get { return _coolBtn; } }

        public BitmapTextNode Mfix { get { return _mfix; } }

        public ButtonNode CollectBtn { get { return _collectBtn; } }

        /// <summary>
        /// Raised when the cool button is clicked.
        /// </summary>
        public event Action coolBtnClicked;

        /// <summary>
        /// Raised when the collect button is clicked.
        /// </summary>
        public event Action collectBtnClicked;

        /// <summary>
        /// Initializes a new instance of the class and specifies the root node. Use if the
        /// prefab instantiated already has a root node.
        /// </summary>
        /// <param name="root">The root prefab node.</param>
        public PopupsFiendsCelebrationFriendsCelebratingInboxViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            this.BoundingRect = root.BoundingRect;
            base.AddChild(root);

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

        _modes = _root.BfSearch<Node>("Modes");
        if (_modes == null) { throw new ViewVerificationException("Can not find field _modes"); }

        _friendsHeadlineTxt = _modes.BfSearch<BitmapTextNode>("friendsHeadlineTxt");
        if (_friendsHeadlineTxt == null) { throw new ViewVerificationException("Can not find field _friendsHeadlineTxt"); }

        _friendJackpotNameTxt = _modes.BfSearch<BitmapTextNode>("friendJackpotNameTxt");
        if (_friendJackpotNameTxt == null) { throw new ViewVerificationException("Can not find field _friendJackpotNameTxt"); }

        _friendHeadlineTxt = _modes.BfSearch<BitmapTextNode>("friendHeadlineTxt");
        if (_friendHeadlineTxt == null) { throw new ViewVerificationException("Can not find field _friendHeadlineTxt"); }

        _friendLevelTxt = _modes.BfSearch<BitmapTextNode>("friendLevelTxt");
        if (_friendLevelTxt == null) { throw new ViewVerificationException("Can not find field _friendLevelTxt"); }

        _playerHeadlineTxt = _modes.BfSearch<BitmapTextNode>("playerHeadlineTxt");
        if (_playerHeadlineTxt == null) { throw new ViewVerificationException("Can not find field _playerHeadlineTxt"); }

        _playerLevelTxt = _modes.BfSearch<BitmapTextNode>("playerLevelTxt");
        if (_playerLevelTxt == null) { throw new ViewVerificationException("Can not find field _playerLevelTxt"); }

        _friendsJackpotCountTxt = _modes.BfSearch<BitmapTextNode>("friendsJackpotCountTxt");
        if (_friendsJackpotCountTxt == null) { throw new ViewVerificationException("Can not find field _friendsJackpotCountTxt"); }

        _friendsLevelCountTxt = _modes.BfSearch<BitmapTextNode>("friendsLevelCountTxt");
        if (_friendsLevelCountTxt == null) { throw new ViewVerificationException("Can not find field _friendsLevelCountTxt"); }

        _friendsHeadlineCountTxt = _modes.BfSearch<BitmapTextNode>("friendsHeadlineCountTxt");
        if (_friendsHeadlineCountTxt == null) { throw new ViewVerificationException("Can not find field _friendsHeadlineCountTxt"); }

        _friendHeadlineNameTxt = _modes.BfSearch<BitmapTextNode>("friendHeadlineNameTxt");
        if (_friendHeadlineNameTxt == null) { throw new ViewVerificationException("Can not find field _friendHeadlineNameTxt"); }

        _friendLevelNameTxt = _modes.BfSearch<BitmapTextNode>("friendLevelNameTxt");
        if (_friendLevelNameTxt == null) { throw new ViewVerificationException("Can not find field _friendLevelNameTxt"); }

        _coolBtn = _modes.BfSearch<ButtonNode>("coolBtn");
        if (_coolBtn == null) { throw new ViewVerificationException("Can not find field _coolBtn"); }

        _mfix = _modes.BfSearch<BitmapTextNode>("mfix");
        if (_mfix == null) { throw new ViewVerificationException("Can not find field _mfix"); }

        _collectBtn = _modes.BfSearch<ButtonNode>("collectBtn");
        if (_collectBtn == null) { throw new ViewVerificationException("Can not find field _collectBtn"); }

        _coolBtn.Clicked += OncoolBtnClicked;
        _collectBtn.Clicked += OncollectBtnClicked;
        }
        
        /// <summary>
        /// Sends the Modes event friendsHeadline
        /// </summary>
        public void Modes_friendsHeadline()
        {
            Log.Info("Sending event Modes friendsHeadline");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("friendsHeadline")));
        }

        /// <summary>
        /// Sends the Modes event friendsHeadline synchronously
        /// </summary>
        public void Modes_friendsHeadline_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes friendsHeadline");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("friendsHeadline")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("friendsHeadline"));
            }
        }

        /// <summary>
        /// Sends the Modes event playerSpecialLevel
        /// </summary>
        public void Modes_playerSpecialLevel()
        {
            Log.Info("Sending event Modes playerSpecialLevel");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("playerSpecialLevel")));
        }

        /// <summary>
        /// Sends the Modes event playerSpecialLevel synchronously
        /// </summary>
        public void Modes_playerSpecialLevel_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes playerSpecialLevel");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("playerSpecialLevel")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("playerSpecialLevel"));
            }
        }

        /// <summary>
        /// Sends the Modes event friendsPowerJackpot
        /// </summary>
        public void Modes_friendsPowerJackpot()
        {
            Log.Info("Sending event Modes friendsPowerJackpot");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("friendsPowerJackpot")));
        }

        /// <summary>
        /// Sends the Modes event friendsPowerJackpot synchronously
        /// </summary>
        public void Modes_friendsPowerJackpot_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes friendsPowerJackpot");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("friendsPowerJackpot")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("friendsPowerJackpot"));
            }
        }

        /// <summary>
        /// Sends the Modes event friendsSpecialLevel
        /// </summary>
        public void Modes_friendsSpecialLevel()
        {
            Log.Info("Sending event Modes friendsSpecialLevel");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("friendsSpecialLevel")));
        }

        /// <summary>
        /// Sends the Modes event friendsSpecialLevel synchronously
        /// </summary>
        public void Modes_friendsSpecialLevel_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes friendsSpecialLevel");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("friendsSpecialLevel")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("friendsSpecialLevel"));
            }
        }

        /// <summary>
        /// Sends the Modes event playerPowerJackpot
        /// </summary>
        public void Modes_playerPowerJackpot()
        {
            Log.Info("Sending event Modes playerPowerJackpot");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("playerPowerJackpot")));
        }

        /// <summary>
        /// Sends the Modes event playerPowerJackpot synchronously
        /// </summary>
        public void Modes_playerPowerJackpot_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes playerPowerJackpot");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("playerPowerJackpot")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("playerPowerJackpot"));
            }
        }

        /// <summary>
        /// Sends the Modes event playerWheelJackpot
        /// </summary>
        public void Modes_playerWheelJackpot()
        {
            Log.Info("Sending event Modes playerWheelJackpot");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("playerWheelJackpot")));
        }

        /// <summary>
        /// Sends the Modes event playerWheelJackpot synchronously
        /// </summary>
        public void Modes_playerWheelJackpot_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes playerWheelJackpot");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("playerWheelJackpot")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("playerWheelJackpot"));
            }
        }

        /// <summary>
        /// Sends the Modes event friendPowerJackpot
        /// </summary>
        public void Modes_friendPowerJackpot()
        {
            Log.Info("Sending event Modes friendPowerJackpot");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("friendPowerJackpot")));
        }

        /// <summary>
        /// Sends the Modes event friendPowerJackpot synchronously
        /// </summary>
        public void Modes_friendPowerJackpot_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes friendPowerJackpot");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("friendPowerJackpot")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("friendPowerJackpot"));
            }
        }

        /// <summary>
        /// Sends the Modes event friendSpecialLevel
        /// </summary>
        public void Modes_friendSpecialLevel()
        {
            Log.Info("Sending event Modes friendSpecialLevel");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("friendSpecialLevel")));
        }

        /// <summary>
        /// Sends the Modes event friendSpecialLevel synchronously
        /// </summary>
        public void Modes_friendSpecialLevel_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes friendSpecialLevel");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("friendSpecialLevel")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("friendSpecialLevel"));
            }
        }

        /// <summary>
        /// Sends the Modes event friendsWheelJackpot
        /// </summary>
        public void Modes_friendsWheelJackpot()
        {
            Log.Info("Sending event Modes friendsWheelJackpot");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("friendsWheelJackpot")));
        }

        /// <summary>
        /// Sends the Modes event friendsWheelJackpot synchronously
        /// </summary>
        public void Modes_friendsWheelJackpot_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes friendsWheelJackpot");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("friendsWheelJackpot")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("friendsWheelJackpot"));
            }
        }

        /// <summary>
        /// Sends the Modes event friendHeadline
        /// </summary>
        public void Modes_friendHeadline()
        {
            Log.Info("Sending event Modes friendHeadline");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("friendHeadline")));
        }

        /// <summary>
        /// Sends the Modes event friendHeadline synchronously
        /// </summary>
        public void Modes_friendHeadline_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes friendHeadline");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("friendHeadline")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("friendHeadline"));
            }
        }

        /// <summary>
        /// Sends the Modes event friendWheelJackpot
        /// </summary>
        public void Modes_friendWheelJackpot()
        {
            Log.Info("Sending event Modes friendWheelJackpot");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("friendWheelJackpot")));
        }

        /// <summary>
        /// Sends the Modes event friendWheelJackpot synchronously
        /// </summary>
        public void Modes_friendWheelJackpot_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes friendWheelJackpot");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("friendWheelJackpot")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("friendWheelJackpot"));
            }
        }

        /// <summary>
        /// Sends the Modes event playerHeadline
        /// </summary>
        public void Modes_playerHeadline()
        {
            Log.Info("Sending event Modes playerHeadline");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("playerHeadline")));
        }

        /// <summary>
        /// Sends the Modes event playerHeadline synchronously
        /// </summary>
        public void Modes_playerHeadline_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes playerHeadline");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("playerHeadline")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("playerHeadline"));
            }
        }

        /// <summary>
        /// Sends the Modes event default
        /// </summary>
        public void Modes_default()
        {
            Log.Info("Sending event Modes default");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
        }

        /// <summary>
        /// Sends the Modes event default synchronously
        /// </summary>
        public void Modes_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes default");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }

        [GeneratedCode("Pulse.Components.MarkupExtensionGenerator", "3.40.0.52484")]
        protected virtual void OncoolBtnClicked()
        {
            Log.Info("coolBtnClicked");
            if (coolBtnClicked != null) { coolBtnClicked(); }
        }

        [GeneratedCode("Pulse.Components.MarkupExtensionGenerator", "3.40.0.52484")]
        protected virtual void OncollectBtnClicked()
        {
            Log.Info("collectBtnClicked");
            if (collectBtnClicked != null) { collectBtnClicked(); }
        }

        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");            

            if (this._coolBtn != null) this._coolBtn.Clicked -= OncoolBtnClicked;
            if (this._collectBtn != null) this._collectBtn.Clicked -= OncollectBtnClicked;

            base.Dispose(disposing);
        }
    }
}
