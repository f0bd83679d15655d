/*
 * Wraps a loaded popup scene subtree in a node and finds its parts by name: a booster-time group
 * holding a duration text, a compensation text, and OK and close buttons. Construction fails if
 * any part is missing. Clicks on the two buttons are passed on through the OkBtnClicked and
 * CloseBtnClicked events, and Dispose removes those subscriptions. The other public methods send
 * named string events to the state machines of the BoosterTime node and the two buttons. They go
 * through ContextMarshaller with the Game, or, in the Sync variants with marshal set to false, are
 * sent directly by the caller.
 */
using Solrivex.BaseViews.Popups;
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Renderers;
using Pulse.Scene;
namespace Solrivex.BaseViews.Popups
{
    /// <summary>
    /// The scene root passed to the constructor becomes a child of this node. Once construction
    /// returns, every property below refers to a node that was found, since any missing one aborts
    /// the constructor.
    /// </summary>
    public class PopupsCompensationCompensationXPViewBase : Node
    {
        /// <summary>
        /// One logger is shared by all instances. Constructor, lifecycle and Dispose calls log at
        /// Trace level; sent events and button clicks log at Info.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<PopupsCompensationCompensationXPViewBase>();
        /// <summary>
        /// Корневой элемент сцены
        /// </summary>
        protected Node _root;
        /// <summary>
        /// Корневой элемент сцены
        /// </summary>
        public Node SceneRoot
        {
            get { return _root; }
        }
        /// <summary>
        /// Node
        /// </summary>
        protected Node                 _boosterTime;
        /// <summary>
        /// Node
        /// </summary>
        public    Node                 BoosterTime
        {
            get { return _boosterTime; }
        }
        /// <summary>
        /// BitmapTextNode
        /// </summary>
        protected BitmapTextNode       _xPBoosterDuration;
        /// <summary>
        /// BitmapTextNode
        /// </summary>
        public    BitmapTextNode       XPBoosterDuration
        {
            get { return _xPBoosterDuration; }
        }
        /// <summary>
        /// BitmapTextNode
        /// </summary>
        protected BitmapTextNode       _compensationText;
        /// <summary>
        /// BitmapTextNode
        /// </summary>
        public    BitmapTextNode       CompensationText
        {
            get { return _compensationText; }
        }
        /// <summary>
        /// ButtonNode
        /// </summary>
        protected ButtonNode           _okBtn;
        /// <summary>
        /// ButtonNode
        /// </summary>
        public    ButtonNode           OkBtn
        {
            get { return _okBtn; }
        }
        /// <summary>
        /// ButtonNode
        /// </summary>
        protected ButtonNode           _closeBtn;
        /// <summary>
        /// ButtonNode
        /// </summary>
        public    ButtonNode           CloseBtn
        {
            get { return _closeBtn; }
        }

        /// <summary>
        /// Событие. Обработчик события нажатия на кнопку
        /// </summary>
        public event System.Action OkBtnClicked;

        /// <summary>
        /// Событие. Обработчик события нажатия на кнопку
        /// </summary>
        public event System.Action CloseBtnClicked;

        /// <summary>
        /// root must not be null, because its Game and ContentManager are read for the base
        /// constructor before anything else runs.
        /// </summary>
        public PopupsCompensationCompensationXPViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            // Copies the root's bounds so this wrapper covers the same rectangle as the content it
            // hosts.
            BoundingRect = root.BoundingRect;

            // The root is attached before the lookups run. The lookups search from root, not from
            // this node.
            AddChild(root);

            // Any missing named child makes this throw ViewVerificationException, so construction
            // either yields all five references or does not complete.
            InitializeComponent(root);
        }

        /// <summary>
        /// Only adds a trace line; the work is left to the base Node.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");

            base.OnInitialize();
        }

        /// <summary>
        /// Only adds a trace line before the base Node deinitializes.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");

            base.OnDeinitialize();
        }

        /// <summary>
        /// Finds each named child with BfSearch and throws ViewVerificationException at the first
        /// one not found. XPBoosterDuration is searched inside BoosterTime, not the whole scene, so
        /// BoosterTime must be resolved first and the duration text must sit under it. The click
        /// handlers are attached only after every lookup has succeeded, so a failed construction
        /// leaves no subscriptions on the buttons.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;

            _boosterTime = _root.BfSearch<Node>("BoosterTime");
            if (_boosterTime == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _boosterTime");

            _xPBoosterDuration = _boosterTime.BfSearch<BitmapTextNode>("XPBoosterDuration");
            if (_xPBoosterDuration == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _xPBoosterDuration");

            _compensationText = _root.BfSearch<BitmapTextNode>("CompensationText");
            if (_compensationText == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _compensationText");

            _okBtn = _root.BfSearch<ButtonNode>("OkBtn");
            if (_okBtn == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _okBtn");

            _closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _closeBtn");

            _okBtn.Clicked += OnOkBtnClicked;
            _closeBtn.Clicked += OnCloseBtnClicked;

        }
        /// <summary>
        /// hours (Общее кол-во часов) -> BoosterTime hours event
        /// </summary>
        public void BoosterTime_hours()
        {
            // The log line is written at once. The event itself is sent by the lambda that
            // ContextMarshaller.MarshalAsync receives along with Game, not directly in this call.
            Log.Info("Sending event BoosterTime hours");
            ContextMarshaller.MarshalAsync(Game, () => _boosterTime.StateMachine.SendEvent(new ParamEvent<string>("hours")));
        }

        /// <summary>
        /// hours (Общее кол-во часов) -> BoosterTime hours event (Sync)
        /// </summary>
        public void BoosterTime_hours_Sync(bool marshal = true)
        {
            // With marshal true, the event is logged and routed through ContextMarshaller.Marshal.
            // With false, SendEvent is called directly in this call and nothing is logged.
            if (marshal)
            {
                Log.Info("Sending event BoosterTime hours");
                ContextMarshaller.Marshal(Game, () => _boosterTime.StateMachine.SendEvent(new ParamEvent<string>("hours")));
            }
            else
            {
                _boosterTime.StateMachine.SendEvent(new ParamEvent<string>("hours"));
            }
        }

        /// <summary>
        /// hour (остаток часов) -> BoosterTime hour event
        /// </summary>
        public void BoosterTime_hour()
        {
            Log.Info("Sending event BoosterTime hour");
            ContextMarshaller.MarshalAsync(Game, () => _boosterTime.StateMachine.SendEvent(new ParamEvent<string>("hour")));
        }

        /// <summary>
        /// hour (остаток часов) -> BoosterTime hour event (Sync)
        /// </summary>
        public void BoosterTime_hour_Sync(bool marshal = true)
        {
            // For example, BoosterTime_hour_Sync(false) makes one SendEvent call with "hour" and
            // writes nothing to the log. The default, true, logs first and wraps the same call in
            // Marshal.
            if (marshal)
            {
                Log.Info("Sending event BoosterTime hour");
                ContextMarshaller.Marshal(Game, () => _boosterTime.StateMachine.SendEvent(new ParamEvent<string>("hour")));
            }
            else
            {
                _boosterTime.StateMachine.SendEvent(new ParamEvent<string>("hour"));
            }
        }

        /// <summary>
        /// minutes (минуты) -> BoosterTime minutes event
        /// </summary>
        public void BoosterTime_minutes()
        {
            Log.Info("Sending event BoosterTime minutes");
            ContextMarshaller.MarshalAsync(Game, () => _boosterTime.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
        }

        /// <summary>
        /// minutes (минуты) -> BoosterTime minutes event (Sync)
        /// </summary>
        public void BoosterTime_minutes_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BoosterTime minutes");
                ContextMarshaller.Marshal(Game, () => _boosterTime.StateMachine.SendEvent(new ParamEvent<string>("minutes")));
            }
            else
            {
                _boosterTime.StateMachine.SendEvent(new ParamEvent<string>("minutes"));
            }
        }

        /// <summary>
        /// click_sound_play () -> OkBtn click_sound_play event
        /// </summary>
        public void OkBtn_click_sound_play()
        {
            Log.Info("Sending event OkBtn click_sound_play");
            // The string "click_sound_play" is the only link between this method and the OK
            // button's state machine. The event name used here and in the scene must match
            // exactly.
            ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        /// <summary>
        /// click_sound_play () -> OkBtn click_sound_play event (Sync)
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
                _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
            }
        }

        /// <summary>
        /// click_sound_default () -> OkBtn click_sound_default event
        /// </summary>
        public void OkBtn_click_sound_default()
        {
            Log.Info("Sending event OkBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        /// <summary>
        /// click_sound_default () -> OkBtn click_sound_default event (Sync)
        /// </summary>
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
        /// hide () -> CloseBtn hide event
        /// </summary>
        public void CloseBtn_hide()
        {
            Log.Info("Sending event CloseBtn hide");
            // Of the three targets, only the close button receives the hide and up events in this
            // class.
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        /// <summary>
        /// hide () -> CloseBtn hide event (Sync)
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
        /// up () -> CloseBtn up event
        /// </summary>
        public void CloseBtn_up()
        {
            Log.Info("Sending event CloseBtn up");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        /// <summary>
        /// up () -> CloseBtn up event (Sync)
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

        /// <summary>
        /// click_sound_play () -> CloseBtn click_sound_play event
        /// </summary>
        public void CloseBtn_click_sound_play()
        {
            Log.Info("Sending event CloseBtn click_sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
        }

        /// <summary>
        /// click_sound_play () -> CloseBtn click_sound_play event (Sync)
        /// </summary>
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

        /// <summary>
        /// click_sound_default () -> CloseBtn click_sound_default event
        /// </summary>
        public void CloseBtn_click_sound_default()
        {
            Log.Info("Sending event CloseBtn click_sound_default");
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
        }

        /// <summary>
        /// click_sound_default () -> CloseBtn click_sound_default event (Sync)
        /// </summary>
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
        /// Runs from the OK button's Clicked event. It logs, then raises OkBtnClicked if anyone has
        /// subscribed; with no subscribers a click produces only the log line. Because the method
        /// is virtual, an override that does not call base stops OkBtnClicked from firing.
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
        /// The same relay for the close button: Clicked on _closeBtn leads here, then to
        /// CloseBtnClicked.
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
        /// Removes the two click handlers before the base disposal, so the buttons' Clicked
        /// delegates no longer reference this instance.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            // The null checks let Dispose run even if a button field was never assigned.
            if (_okBtn != null) _okBtn.Clicked -= OnOkBtnClicked;
            if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;

            base.Dispose(disposing);
        }
    }
}
