/*
 * Wraps a loaded scene node as a dialog view with close, OK and info buttons and an amount text.
 * The constructor adopts the given root as a child, then looks up the four named nodes beneath it
 * and stops at the first one that is missing. Each button click flows from the button's Clicked
 * event, through an overridable handler, into a public event. Paired methods push named string
 * events into the close button's state machine, either queued through Game.MarshalAsync or through
 * Game.Marshal or sent directly. Dispose detaches the click handlers.
 */
using System;
using Pulse;
using Pulse.Components;
using Pulse.Content;
using Pulse.Events;
using Pulse.Graphics;
using Pulse.Scene;
using MetroLog;
using Solrivex.Common.View;
namespace Solrivex.FeaturePlugins.CandylandMagic.BaseViews
{
    public class CandylandMagicItemInboxDailyCompensationViewBase : Node
    {
        static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("CandylandMagicItemInboxDailyCompensationViewBase");
        /// <summary>
        /// Set once in InitializeComponent; every other node field is found beneath it.
        /// </summary>
        protected Node _root;
        protected ButtonNode _closeBtn;
        protected ButtonNode _okBtn;
        protected BitmapTextNode _amount;
        protected ButtonNode _infoBtn;
        public Node SceneRoot
        {
            get { return _root; }
        }

        public ButtonNode CloseBtn
        {
            get { return _closeBtn; }
        }

        public ButtonNode OkBtn
        {
            get { return _okBtn; }
        }

        public BitmapTextNode Amount
        {
            get { return _amount; }
        }

        public ButtonNode InfoBtn
        {
            get { return _infoBtn; }
        }


        /// <summary>
        /// Raised by the On...Clicked handlers below; with no subscriber, a click only writes a log
        /// line.
        /// </summary>
        public event Action CloseBtnClicked;
        public event Action OkBtnClicked;
        public event Action InfoBtnClicked;

        /// <summary>
        /// The base call reads root.Game and root.ContentManager, so root must be non-null. Root is
        /// added as a child before the named nodes are resolved, so a missing node throws
        /// ViewVerificationException out of the constructor.
        /// </summary>
        public CandylandMagicItemInboxDailyCompensationViewBase(Node root)
            : base(root.Game, root.ContentManager)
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
        /// Each lookup is checked right after it runs, and the first missing node throws, leaving
        /// the later fields null. The Clicked handlers are attached only after all four nodes are
        /// found.
        /// </summary>
        void InitializeComponent(Node root)
        {
_root = root;
_closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
if(_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
_okBtn = _root.BfSearch<ButtonNode>("OkBtn");
if(_okBtn == null) throw new ViewVerificationException("Can not find field _okBtn");
_amount = _root.BfSearch<BitmapTextNode>("amount");
if(_amount == null) throw new ViewVerificationException("Can not find field _amount");
_infoBtn = _root.BfSearch<ButtonNode>("InfoBtn");
if(_infoBtn == null) throw new ViewVerificationException("Can not find field _infoBtn");
_closeBtn.Clicked += OnCloseBtnClicked;
_okBtn.Clicked += OnOkBtnClicked;
_infoBtn.Clicked += OnInfoBtnClicked;
        }
        /// <summary>
        /// Returns without waiting for the send. The delegate handed to Game.MarshalAsync reads
        /// _closeBtn when it runs, not when this method is called.
        /// </summary>
        public void CloseBtn_hide()
        {
            Log.Info("Sending event CloseBtn hide");
            Game.MarshalAsync(delegate { _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")); });
        }

        /// <summary>
        /// With marshal false, the event goes straight to the state machine on the calling thread
        /// and no log line is written.
        /// </summary>
        public void CloseBtn_hide_Sync(bool marshal = true)
        {
            if(marshal) {
                Log.Info("Sending event CloseBtn hide");
                Game.Marshal(delegate { _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")); });
            }
            else {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }
        public void CloseBtn_up()
        {
            Log.Info("Sending event CloseBtn up");
            Game.MarshalAsync(delegate { _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")); });
        }

        public void CloseBtn_up_Sync(bool marshal = true)
        {
            if(marshal) {
                Log.Info("Sending event CloseBtn up");
                Game.Marshal(delegate { _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")); });
            }
            else {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }
        public void CloseBtn_click_sound_play()
        {
            Log.Info("Sending event CloseBtn click_sound_play");
            Game.MarshalAsync(delegate { _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")); });
        }

        public void CloseBtn_click_sound_play_Sync(bool marshal = true)
        {
            if(marshal) {
                Log.Info("Sending event CloseBtn click_sound_play");
                Game.Marshal(delegate { _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")); });
            }
            else {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }
        public void CloseBtn_click_sound_default()
        {
            Log.Info("Sending event CloseBtn click_sound_default");
            Game.MarshalAsync(delegate { _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")); });
        }

        public void CloseBtn_click_sound_default_Sync(bool marshal = true)
        {
            if(marshal) {
                Log.Info("Sending event CloseBtn click_sound_default");
                Game.Marshal(delegate { _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")); });
            }
            else {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
            }
        }
        /// <summary>
        /// Clicked was subscribed with this virtual method, so an override receives the button's
        /// clicks and decides whether CloseBtnClicked is raised.
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");
            if(CloseBtnClicked != null) {
                CloseBtnClicked();
            }
        }
        protected virtual void OnOkBtnClicked()
        {
            Log.Info("OkBtnClicked");
            if(OkBtnClicked != null) {
                OkBtnClicked();
            }
        }
        protected virtual void OnInfoBtnClicked()
        {
            Log.Info("InfoBtnClicked");
            if(InfoBtnClicked != null) {
                InfoBtnClicked();
            }
        }
        /// <summary>
        /// The null checks let disposal go ahead when a button field was never assigned. The
        /// handlers are detached before base.Dispose runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if(_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;
            if(_okBtn != null) _okBtn.Clicked -= OnOkBtnClicked;
            if(_infoBtn != null) _infoBtn.Clicked -= OnInfoBtnClicked;
            base.Dispose(disposing);
        }
    }
}
