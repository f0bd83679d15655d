/*
 * Wraps a loaded popup scene graph. The constructor attaches the given root as a child, copies its
 * bounding rect, and looks up two ButtonNode and three BitmapTextNode children by name, throwing
 * ViewVerificationException if any is missing. Button clicks pass through protected virtual
 * handlers to the public closeBtnClicked and OkBtnClicked events. The other public methods send
 * fixed string events to the state machine of the root or of a button, through ContextMarshaller
 * with Game or, in the _Sync variants with marshal false, directly. Dispose detaches the click
 * handlers before base disposal.
 */
using System;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using Solrivex.Common.View;

namespace Solrivex.BaseViews.Bonus
{
    public class BonusGReelsBonushourlyWinPopupViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// One logger is shared by all instances under a literal tag. Lifecycle steps log at Trace,
        /// while sent events and clicks log at Info.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("BonusGReelsBonushourlyWinPopupViewBase");
        
        /// <summary>
        /// These fields are set only in InitializeComponent. The getters below return them
        /// unchecked, so after a constructor that returns normally each one is non-null.
        /// </summary>
        protected Node _root;
        protected ButtonNode _closeBtn;
        protected ButtonNode _okBtn;
        protected BitmapTextNode _priceTxt;
        protected BitmapTextNode _coinsTxt;
        protected BitmapTextNode _moreTxt;
        
        public Node SceneRoot
        {
            get
            {
                return _root;
            }
        }
        public ButtonNode CloseBtn
        {
            get
            {
                return _closeBtn;
            }
        }
        public ButtonNode OkBtn
        {
            get
            {
                return _okBtn;
            }
        }
        public BitmapTextNode PriceTxt
        {
            get
            {
                return _priceTxt;
            }
        }
        public BitmapTextNode CoinsTxt
        {
            get
            {
                return _coinsTxt;
            }
        }
        public BitmapTextNode MoreTxt
        {
            get
            {
                return _moreTxt;
            }
        }
        /// <summary>
        /// This event is raised with no arguments from OncloseBtnClicked. If nothing is subscribed,
        /// a click is only logged.
        /// </summary>
        public event Action closeBtnClicked;
        public event Action OkBtnClicked;
        /// <summary>
        /// root must be non-null, because root.Game is read in the base call before any logging.
        /// BoundingRect and AddChild run before the lookups, so a missing node throws from the
        /// constructor after root has already been added as a child.
        /// </summary>
        public BonusGReelsBonushourlyWinPopupViewBase(Node root) : base(root.Game, root.ContentManager)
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
        /// Each lookup uses BfSearch on root with an exact name string. The checks run in field
        /// order, so the first missing node is the one reported. Click handlers are subscribed only
        /// after all five nodes are found.
        /// </summary>
        void InitializeComponent(Node root)
        {
            _root = root;
            _closeBtn = _root.BfSearch<ButtonNode>("closeBtn");
            if(_closeBtn == null)
                throw new ViewVerificationException("Can not find field _closeBtn");
            
            _okBtn = _root.BfSearch<ButtonNode>("OkBtn");
            if(_okBtn == null)
                throw new ViewVerificationException("Can not find field _okBtn");
            
            _priceTxt = _root.BfSearch<BitmapTextNode>("PriceTxt");
            if(_priceTxt == null)
                throw new ViewVerificationException("Can not find field _priceTxt");
            
            _coinsTxt = _root.BfSearch<BitmapTextNode>("CoinsTxt");
            if(_coinsTxt == null)
                throw new ViewVerificationException("Can not find field _coinsTxt");
            
            _moreTxt = _root.BfSearch<BitmapTextNode>("MoreTxt");
            if(_moreTxt == null)
                throw new ViewVerificationException("Can not find field _moreTxt");
            
            _closeBtn.Clicked += OncloseBtnClicked;
            _okBtn.Clicked += OnOkBtnClicked;
        }
        /// <summary>
        /// Hands the "show" send to ContextMarshaller.MarshalAsync with Game. The log line is
        /// written before that call, so it can appear before the event reaches the root state
        /// machine.
        /// </summary>
        public void Root_show()
        {
            Log.Info("Sending event Root show");
            ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }
        /// <summary>
        /// With marshal true (the default), the send goes through ContextMarshaller.Marshal instead
        /// of MarshalAsync. With false, SendEvent runs directly on the caller's thread and nothing
        /// is logged.
        /// </summary>
        public void Root_show_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event Root show");
                ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("show")));
            }
            else
            {
               _root.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }
        /// <summary>
        /// Same pattern as Root_show, but with "default". Every method pair below follows this
        /// pattern and differs only in the target node and the event string.
        /// </summary>
        public void Root_default()
        {
            Log.Info("Sending event Root default");
            ContextMarshaller.MarshalAsync(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("default")));
        }
        public void Root_default_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event Root default");
                ContextMarshaller.Marshal(Game, () => _root.StateMachine.SendEvent(new ParamEvent<string>("default")));
            }
            else
            {
               _root.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }
        /// <summary>
        /// These events go to _closeBtn's own state machine, not to the root's.
        /// </summary>
        public void closeBtn_click_sound_play()
        {
            Log.Info("Sending event closeBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }
        public void closeBtn_click_sound_play_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event closeBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
               _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }
        public void closeBtn_click_sound_default()
        {
            Log.Info("Sending event closeBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }
        public void closeBtn_click_sound_default_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event closeBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
            }
            else
            {
               _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }
        /// <summary>
        /// The OkBtn counterparts target _okBtn's state machine with the same two event strings
        /// used for closeBtn.
        /// </summary>
        public void OkBtn_click_sound_play()
        {
            Log.Info("Sending event OkBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }
        public void OkBtn_click_sound_play_Sync(bool marshal=true)
        {
            if(marshal)
            {
                Log.Info("Sending event OkBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
            }
            else
            {
               _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }
        public void OkBtn_click_sound_default()
        {
            Log.Info("Sending event OkBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }
        public void OkBtn_click_sound_default_Sync(bool marshal=true)
        {
            if(marshal)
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
        /// Subscribed to _closeBtn.Clicked in InitializeComponent. An override that does not call
        /// base keeps closeBtnClicked from being raised.
        /// </summary>
        protected virtual void OncloseBtnClicked()
        {
            Log.Info("closeBtnClicked");
            if(closeBtnClicked != null)
            {
                closeBtnClicked();
            }
        }
        /// <summary>
        /// Subscribed to _okBtn.Clicked. It raises OkBtnClicked only when a subscriber exists, and
        /// otherwise just logs.
        /// </summary>
        protected virtual void OnOkBtnClicked()
        {
            Log.Info("OkBtnClicked");
            if(OkBtnClicked != null)
            {
                OkBtnClicked();
            }
        }
        
        /// <summary>
        /// The null checks cover a construction that stopped at a missing node and left later
        /// fields unset. Unsubscribing removes the buttons' delegates to this view before base
        /// disposal runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if(_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;
            if(_okBtn != null) _okBtn.Clicked -= OnOkBtnClicked;
            base.Dispose(disposing);
        }
    }
}
