/*
 * Wraps a popup scene subtree as a view. The constructor adopts the given root node as a child,
 * copies its bounds, then finds four text lines, three buttons and one text node inside the OK
 * button by name, throwing if any is absent. Button clicks pass through protected virtual handlers
 * to public events. Each button action comes as a pair: one method hands a named string event to
 * the button's state machine via ContextMarshaller.MarshalAsync, while its _Sync twin uses
 * ContextMarshaller.Marshal or, when asked, sends directly. Dispose detaches the click handlers
 * before base disposal.
 */
namespace Solrivex.BaseViews.Popups
{
    using Pulse;
    using Pulse.Scene;

    /// <summary>
    /// Subclasses can override the three On...Clicked handlers to react before or instead of the
    /// public events being raised.
    /// </summary>
    public class PopupsPopupsTransactionIssueViewBase : Node
    {
        /// <summary>
        /// One logger per type, named by a fixed string, is shared by every instance; the
        /// event-sending methods fetch a separate logger by generic type on each call instead.
        /// </summary>
        private static readonly global::MetroLog.ILogger Log = global::MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("PopupsPopupsTransactionIssueViewBase", null);

        /// <summary>
        /// The subtree passed to the constructor; every lookup except _btnName starts its search
        /// from here.
        /// </summary>
        protected Node _root;

        protected BitmapTextNode _line4;

        protected BitmapTextNode _line3;

        protected BitmapTextNode _line2;

        protected BitmapTextNode _line1;

        protected ButtonNode _closeBtn;

        protected ButtonNode _askSupportBtn;

        protected ButtonNode _okBtn;

        /// <summary>
        /// Found by searching under _okBtn rather than _root, so the node named BtnName must sit
        /// beneath the OK button in the scene.
        /// </summary>
        protected BitmapTextNode _btnName;

        public Node SceneRoot => _root;
        
        public BitmapTextNode Line4 => _line4;
        
        public BitmapTextNode Line3 => _line3;
        
        public BitmapTextNode Line2 => _line2;
        
        public BitmapTextNode Line1 => _line1;
        
        public ButtonNode CloseBtn => _closeBtn;
        
        public ButtonNode AskSupportBtn => _askSupportBtn;
        
        public ButtonNode OkBtn => _okBtn;
        
        public BitmapTextNode BtnName => _btnName;
        
        /// <summary>
        /// Raised only from OnCloseBtnClicked; stays null when nobody subscribes, which the handler
        /// checks before invoking.
        /// </summary>
        public event System.Action CloseBtnClicked;

        public event System.Action AskSupportBtnClicked;

        public event System.Action OkBtnClicked;

        /// <summary>
        /// The base node takes Game and ContentManager from root. Bounds are copied and root is
        /// added as a child before the lookups run, so if a lookup throws, root has already been
        /// attached when the exception leaves the constructor.
        /// </summary>
        public PopupsPopupsTransactionIssueViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }
        
        /// <summary>
        /// Adds only a trace line; all initialization work is done by the base class.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }
        
        /// <summary>
        /// Mirrors OnInitialize: traces, then defers to the base class.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// Each BfSearch looks up a node by name and type, and a null result throws
        /// ViewVerificationException. _okBtn must be resolved before _btnName because the latter is
        /// searched inside it. Click handlers are attached only after every lookup succeeds, so a
        /// failed lookup leaves no handler attached.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _line4 = _root.BfSearch<BitmapTextNode>("Line4");
            if (_line4 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _line4");
            _line3 = _root.BfSearch<BitmapTextNode>("Line3");
            if (_line3 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _line3");
            _line2 = _root.BfSearch<BitmapTextNode>("Line2");
            if (_line2 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _line2");
            _line1 = _root.BfSearch<BitmapTextNode>("Line1");
            if (_line1 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _line1");
            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _closeBtn");
            _askSupportBtn = _root.BfSearch<ButtonNode>("AskSupportBtn");
            if (_askSupportBtn == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _askSupportBtn");
            _okBtn = _root.BfSearch<ButtonNode>("OkBtn");
            if (_okBtn == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _okBtn");
            _btnName = _okBtn.BfSearch<BitmapTextNode>("BtnName");
            if (_btnName == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _btnName");
            _closeBtn.Clicked += OnCloseBtnClicked;
            _askSupportBtn.Clicked += OnAskSupportBtnClicked;
            _okBtn.Clicked += OnOkBtnClicked;
        }

        /// <summary>
        /// Logs at Info level, then has ContextMarshaller.MarshalAsync run a send of the "hide"
        /// string event to the close button's state machine, with Game as the context. The lambda
        /// reads _closeBtn when it runs, not when it is queued.
        /// </summary>
        public void CloseBtn_hide()
        {
            global::MetroLog.ILogger log = global::MetroLog.LogManagerFactory.DefaultLogManager.GetLogger<PopupsPopupsTransactionIssueViewBase>();
            log.Info("Sending event CloseBtn hide");
			ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
        }
        
        /// <summary>
        /// With marshal true, logs and sends "hide" through ContextMarshaller.Marshal. With marshal
        /// false, sends on the current thread with no log line, so the caller must already be in
        /// the context the state machine expects.
        /// </summary>
        public void CloseBtn_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                global::MetroLog.ILogger log = global::MetroLog.LogManagerFactory.DefaultLogManager.GetLogger<PopupsPopupsTransactionIssueViewBase>();
                log.Info("Sending event CloseBtn hide");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));
            }
        }
    
        /// <summary>
        /// Same pattern as CloseBtn_hide, but sends the "up" string event to the close button's
        /// state machine.
        /// </summary>
        public void CloseBtn_up()
        {
            global::MetroLog.ILogger log = global::MetroLog.LogManagerFactory.DefaultLogManager.GetLogger<PopupsPopupsTransactionIssueViewBase>();
            log.Info("Sending event CloseBtn up");
			ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
        }
        
        /// <summary>
        /// Same choice as CloseBtn_hide_Sync: marshal true logs and goes through Marshal, false
        /// sends "up" directly with no log line.
        /// </summary>
        public void CloseBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                global::MetroLog.ILogger log = global::MetroLog.LogManagerFactory.DefaultLogManager.GetLogger<PopupsPopupsTransactionIssueViewBase>();
                log.Info("Sending event CloseBtn up");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
            }
        }
    
        /// <summary>
        /// Sends "click_sound_play" to the close button's state machine via MarshalAsync. The
        /// outcome depends on that state machine's handling of the string.
        /// </summary>
        public void CloseBtn_click_sound_play()
        {
            global::MetroLog.ILogger log = global::MetroLog.LogManagerFactory.DefaultLogManager.GetLogger<PopupsPopupsTransactionIssueViewBase>();
            log.Info("Sending event CloseBtn click_sound_play");
			ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
        }
        
        /// <summary>
        /// marshal false skips both the log line and the marshaller.
        /// </summary>
        public void CloseBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                global::MetroLog.ILogger log = global::MetroLog.LogManagerFactory.DefaultLogManager.GetLogger<PopupsPopupsTransactionIssueViewBase>();
                log.Info("Sending event CloseBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));
            }
        }
    
        /// <summary>
        /// Sends "click_sound_default" to the close button through MarshalAsync. Only the close
        /// button also has hide and up senders; the other buttons get the two sound events alone.
        /// </summary>
        public void CloseBtn_click_sound_default()
        {
            global::MetroLog.ILogger log = global::MetroLog.LogManagerFactory.DefaultLogManager.GetLogger<PopupsPopupsTransactionIssueViewBase>();
            log.Info("Sending event CloseBtn click_sound_default");
			ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
        }
        
        public void CloseBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                global::MetroLog.ILogger log = global::MetroLog.LogManagerFactory.DefaultLogManager.GetLogger<PopupsPopupsTransactionIssueViewBase>();
                log.Info("Sending event CloseBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));
            }
        }
    
        /// <summary>
        /// Targets _askSupportBtn; otherwise identical to CloseBtn_click_sound_play.
        /// </summary>
        public void AskSupportBtn_click_sound_play()
        {
            global::MetroLog.ILogger log = global::MetroLog.LogManagerFactory.DefaultLogManager.GetLogger<PopupsPopupsTransactionIssueViewBase>();
            log.Info("Sending event AskSupportBtn click_sound_play");
			ContextMarshaller.MarshalAsync(Game, () => _askSupportBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
        }
        
        /// <summary>
        /// marshal true logs and goes through Marshal; false sends directly without logging.
        /// </summary>
        public void AskSupportBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                global::MetroLog.ILogger log = global::MetroLog.LogManagerFactory.DefaultLogManager.GetLogger<PopupsPopupsTransactionIssueViewBase>();
                log.Info("Sending event AskSupportBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => _askSupportBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _askSupportBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));
            }
        }
    
        /// <summary>
        /// Sends "click_sound_default" to the ask-support button's state machine via MarshalAsync.
        /// </summary>
        public void AskSupportBtn_click_sound_default()
        {
            global::MetroLog.ILogger log = global::MetroLog.LogManagerFactory.DefaultLogManager.GetLogger<PopupsPopupsTransactionIssueViewBase>();
            log.Info("Sending event AskSupportBtn click_sound_default");
			ContextMarshaller.MarshalAsync(Game, () => _askSupportBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
        }
        
        /// <summary>
        /// Same marshal switch as the other _Sync methods, applied to _askSupportBtn.
        /// </summary>
        public void AskSupportBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                global::MetroLog.ILogger log = global::MetroLog.LogManagerFactory.DefaultLogManager.GetLogger<PopupsPopupsTransactionIssueViewBase>();
                log.Info("Sending event AskSupportBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => _askSupportBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _askSupportBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));
            }
        }
    
        /// <summary>
        /// Targets _okBtn; the event string and marshalling match the other click_sound_play
        /// senders.
        /// </summary>
        public void OkBtn_click_sound_play()
        {
            global::MetroLog.ILogger log = global::MetroLog.LogManagerFactory.DefaultLogManager.GetLogger<PopupsPopupsTransactionIssueViewBase>();
            log.Info("Sending event OkBtn click_sound_play");
			ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
        }
        
        /// <summary>
        /// marshal false sends directly on the calling thread without logging.
        /// </summary>
        public void OkBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                global::MetroLog.ILogger log = global::MetroLog.LogManagerFactory.DefaultLogManager.GetLogger<PopupsPopupsTransactionIssueViewBase>();
                log.Info("Sending event OkBtn click_sound_play");
                ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play")));
            }
            else
            {
                _okBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_play"));
            }
        }
    
        /// <summary>
        /// Sends "click_sound_default" to the OK button through MarshalAsync.
        /// </summary>
        public void OkBtn_click_sound_default()
        {
            global::MetroLog.ILogger log = global::MetroLog.LogManagerFactory.DefaultLogManager.GetLogger<PopupsPopupsTransactionIssueViewBase>();
            log.Info("Sending event OkBtn click_sound_default");
			ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
        }
        
        /// <summary>
        /// Final _Sync sender, with the same logging and marshalling rules as the rest.
        /// </summary>
        public void OkBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                global::MetroLog.ILogger log = global::MetroLog.LogManagerFactory.DefaultLogManager.GetLogger<PopupsPopupsTransactionIssueViewBase>();
                log.Info("Sending event OkBtn click_sound_default");
                ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default")));
            }
            else
            {
                _okBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("click_sound_default"));
            }
        }
    
        /// <summary>
        /// Attached to _closeBtn.Clicked in InitializeComponent. An override that skips the base
        /// call also stops CloseBtnClicked from being raised.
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
        /// Logs the click, then raises AskSupportBtnClicked only when a subscriber exists.
        /// </summary>
        protected virtual void OnAskSupportBtnClicked()
        {
            Log.Info("AskSupportBtnClicked");
            if (AskSupportBtnClicked != null)
            {
                AskSupportBtnClicked();
            }
        }
        
        /// <summary>
        /// Logs the click, then raises OkBtnClicked when subscribed. Overrides must call base to
        /// keep the event firing.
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
        /// The null checks cover a partly built view, where a lookup threw before every field was
        /// set. Handlers are removed before base.Dispose so the buttons no longer hold references
        /// to this view's handler methods.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;
            if (_askSupportBtn != null) _askSupportBtn.Clicked -= OnAskSupportBtnClicked;
            if (_okBtn != null) _okBtn.Clicked -= OnOkBtnClicked;
            base.Dispose(disposing);
        }
    }
}
