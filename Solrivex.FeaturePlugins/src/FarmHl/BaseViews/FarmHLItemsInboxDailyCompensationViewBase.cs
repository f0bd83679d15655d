/*
 * Wraps a loaded scene subtree as a node that exposes its close, OK and info buttons and its
 * compensation text, and relays button clicks as plain Action events. The constructor copies the
 * root's bounds, attaches the root as a child, and then looks up each named child. If any child is
 * missing, it throws ViewVerificationException. The paired methods push named string events into
 * the close button's state machine, either through ContextMarshaller or directly. Dispose detaches
 * the click handlers that InitializeComponent attached.
 */
using System;
using Solrivex.Common;
using Solrivex.Common.View;
using Pulse.Events;
using Pulse.Scene;
using Pulse;
using MetroLog;
using Solrivex.Features;
using Autofac;
using Solrivex.BaseViews;
namespace Solrivex.FeaturePlugins.FarmHl.BaseViews
{
    /// <summary>
    /// Subclasses can override the On...Clicked methods to react to clicks; an override that skips
    /// the base call stops the matching public event from firing.
    /// </summary>
    public class FarmHLItemsInboxDailyCompensationViewBase : Node
    {
        /// <summary>
        /// _root holds the subtree passed to the constructor; the other four fields are found
        /// inside it and are all non-null once construction succeeds.
        /// </summary>
        protected Pulse.Scene.Node _root;
        protected Pulse.Scene.ButtonNode _closeBtn;
        protected Pulse.Scene.BitmapTextNode _compensationTxt;
        protected Pulse.Scene.ButtonNode _okBtn;
        protected Pulse.Scene.ButtonNode _infoBtn;
        public Pulse.Scene.Node SceneRoot
        {
            get => _root;
        }
        public Pulse.Scene.ButtonNode CloseBtn
        {
            get => _closeBtn;
        }
        public Pulse.Scene.BitmapTextNode CompensationTxt
        {
            get => _compensationTxt;
        }
        public Pulse.Scene.ButtonNode OkBtn
        {
            get => _okBtn;
        }
        public Pulse.Scene.ButtonNode InfoBtn
        {
            get => _infoBtn;
        }
        public event Action CloseBtnClicked;
        public event Action OkBtnClicked;
        public event Action InfoBtnClicked;
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager
            .GetLogger(nameof(FarmHLItemsInboxDailyCompensationViewBase));
        /// <summary>
        /// The root's Game and ContentManager go to the base, so this wrapper uses the same game
        /// and content as the subtree it adopts.
        /// </summary>
        public FarmHLItemsInboxDailyCompensationViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            // The bounds are copied before the root is added, so the wrapper reports the same
            // rectangle as the root.
            BoundingRect = root.BoundingRect;
            this.AddChild(root);
            // Runs after AddChild, so if a lookup throws, the root is already a child of this
            // half-built node.
            InitializeComponent(root);
            }
        protected override void OnInitialize()
        {
            Log.Trace(nameof(OnInitialize));
            base.OnInitialize();
        }
        protected override void OnDeinitialize()
        {
            Log.Trace(nameof(OnDeinitialize));
            base.OnDeinitialize();
        }
        /// <summary>
        /// Every lookup is checked before any handler is attached, so a missing name throws with no
        /// Clicked subscriptions made. The message names the field, for example _okBtn when no
        /// "OkBtn" node is found.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root) {
            this._root = root;
            _closeBtn = _root.BfSearch<Pulse.Scene.ButtonNode>("CloseBtn");
            if (_closeBtn == null)
                throw new ViewVerificationException($"Can not find field {nameof(_closeBtn)}");
            _compensationTxt = _root.BfSearch<Pulse.Scene.BitmapTextNode>("CompensationTxt");
            if (_compensationTxt == null)
                throw new ViewVerificationException($"Can not find field {nameof(_compensationTxt)}");
            _okBtn = _root.BfSearch<Pulse.Scene.ButtonNode>("OkBtn");
            if (_okBtn == null)
                throw new ViewVerificationException($"Can not find field {nameof(_okBtn)}");
            _infoBtn = _root.BfSearch<Pulse.Scene.ButtonNode>("InfoBtn");
            if (_infoBtn == null)
                throw new ViewVerificationException($"Can not find field {nameof(_infoBtn)}");
            _closeBtn.Clicked += OnCloseBtnClicked;
            _okBtn.Clicked += OnOkBtnClicked;
            _infoBtn.Clicked += OnInfoBtnClicked;
        }
        /// <summary>
        /// Each CloseBtn_* pair sends the same string event to _closeBtn's state machine; the plain
        /// form goes through ContextMarshaller.MarshalAsync and the _Sync form through
        /// ContextMarshaller.Marshal.
        /// </summary>
        public void CloseBtn_hover() {
            Log.Info("Sending event CloseBtn hover"); ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hover")));
		}
		
        /// <summary>
        /// With marshal set to false, the event is sent directly on the calling thread, skipping
        /// both ContextMarshaller and the log line.
        /// </summary>
        public void CloseBtn_hover_Sync(bool marshal = true) {
            if (marshal) { Log.Info("Sending event CloseBtn hover"); ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hover"))); }
            else _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hover"));
		}
		
        public void CloseBtn_hide() {
            Log.Info("Sending event CloseBtn hide"); ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
		}
		
        public void CloseBtn_hide_Sync(bool marshal = true) {
            if (marshal) { Log.Info("Sending event CloseBtn hide"); ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"))); }
            else _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));
		}
		
        public void CloseBtn_up() {
            Log.Info("Sending event CloseBtn up"); ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
		}
		
        public void CloseBtn_up_Sync(bool marshal = true) {
            if (marshal) { Log.Info("Sending event CloseBtn up"); ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"))); }
            else _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
		}
		
        public void CloseBtn_play() {
            Log.Info("Sending event CloseBtn play"); ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play")));
		}
		
        public void CloseBtn_play_Sync(bool marshal = true) {
            if (marshal) { Log.Info("Sending event CloseBtn play"); ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play"))); }
            else _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play"));
		}
		
        public void CloseBtn_stop() {
            Log.Info("Sending event CloseBtn stop"); ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("stop")));
		}
		
        public void CloseBtn_stop_Sync(bool marshal = true) {
            if (marshal) { Log.Info("Sending event CloseBtn stop"); ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("stop"))); }
            else _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("stop"));
		}
		/// <summary>
		/// Logs every click, then invokes CloseBtnClicked only when a subscriber is attached, so a
		/// click with no listeners is only logged.
		/// </summary>
		protected virtual void OnCloseBtnClicked()
        {
            Log.Info(nameof(CloseBtnClicked));
            if (CloseBtnClicked != null)
            {
                CloseBtnClicked();
            }
        }
        protected virtual void OnOkBtnClicked()
        {
            Log.Info(nameof(OkBtnClicked));
            if (OkBtnClicked != null)
            {
                OkBtnClicked();
            }
        }
        protected virtual void OnInfoBtnClicked()
        {
            Log.Info(nameof(InfoBtnClicked));
            if (InfoBtnClicked != null)
            {
                InfoBtnClicked();
            }
        }
        /// <summary>
        /// Handlers are removed before base.Dispose runs; the null checks let this run even when a
        /// field was never assigned.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace(nameof(Dispose));
            if(_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;
            if(_okBtn != null) _okBtn.Clicked -= OnOkBtnClicked;
            if(_infoBtn != null) _infoBtn.Clicked -= OnInfoBtnClicked;
            base.Dispose(disposing);
        }
    }
}
