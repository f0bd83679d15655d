/*
 * Wraps a loaded popup scene node for choosing a Chili Chase mode, and exposes its parts to game
 * code. The constructor adopts the given root as a child, then looks up Modes under the root and
 * both buttons under Modes, failing with ViewVerificationException if any is absent. Button clicks
 * are relayed to the public CloseBtnClicked and OkBtnClicked events. The remaining methods push
 * named string events into the state machines of Modes or CloseBtn, either through
 * ContextMarshaller or, for the _Sync variants with marshal false, directly. Dispose detaches the
 * click handlers attached during initialization.
 */
using System;
using Metrolog = MetroLog.LogManagerFactory;
using MetroLog;
using Solrivex.Common.View;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
namespace Solrivex.BaseViews.Popups
{
    /// <summary>  
    ///  Базовое представление попапа выбора режима Chili Chase
    /// </summary>  
    public class PopupsChooseChiliChaseCRMViewBase : Node
    {
        /// <summary>
        /// One static logger is shared by every instance; lifecycle steps log at Trace level, while
        /// sent events and clicks log at Info level.
        /// </summary>
        private static readonly ILogger Log = Metrolog.DefaultLogManager.GetLogger("PopupsChooseChiliChaseCRMViewBase");
        
        // Фields
        protected Node _root;
        /// <summary>
        /// Found under the root by name; it is also the subtree in which both buttons are searched,
        /// so they must sit beneath Modes rather than elsewhere under the root.
        /// </summary>
        protected Node _modes;
        /// <summary>
        /// Its Clicked event is wired to OnCloseBtnClicked, and it is the target of every
        /// CloseBtn_* send method.
        /// </summary>
        protected ButtonNode _closeBtn;
        /// <summary>
        /// Only its click is relayed; no method sends state events to it.
        /// </summary>
        protected ButtonNode _okBtn;
        /// <summary>  
        ///  Аксессор к корневому узлу попапа
        /// </summary>  
        public Node SceneRoot { get { return _root; } }
            /// <summary>  
        /// Имеет состояния: default/show
        /// </summary>  
        public Node Modes { get { return _modes; } }
            /// <summary>  
        /// Закрыть
        /// </summary>  
        public ButtonNode CloseBtn { get { return _closeBtn; } }
            /// <summary>  
        /// Начать игру
        /// </summary>  
        public ButtonNode OkBtn { get { return _okBtn; } }
        // Events
        public event Action CloseBtnClicked;
        /// <summary>
        /// Raised from OnOkBtnClicked, so a subclass overriding that method without calling base
        /// stops this event.
        /// </summary>
        public event Action OkBtnClicked;
        // Constructors
        public PopupsChooseChiliChaseCRMViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            // The wrapper takes the same bounds as the root it adds.
            BoundingRect = root.BoundingRect;
            AddChild(root);
            // Runs after AddChild, so the lookups happen with the root already attached; a missing
            // node throws out of the constructor.
            InitializeComponent(root);
        }
        /// <summary>
        /// Adds only trace logging around the base behaviour.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");
            // The base call keeps the node's normal initialization intact.
            base.OnInitialize();
        }
        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            // The base call keeps the node's normal deinitialization intact.
            base.OnDeinitialize();
        }
        // Install
        private void InitializeComponent(Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null) { throw new ViewVerificationException("Can not find field _modes"); }
            _closeBtn = _modes.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null) { throw new ViewVerificationException("Can not find field _closeBtn"); }
            _okBtn = _modes.BfSearch<ButtonNode>("OkBtn");
            if (_okBtn == null) { throw new ViewVerificationException("Can not find field _okBtn"); }
            _closeBtn.Clicked += OnCloseBtnClicked;
            _okBtn.Clicked += OnOkBtnClicked;
        }
        // SendEvents
        /// <summary>  
        ///  Отправляет событие show в Modes
        /// </summary>  
        public void Modes_show()
        {
            Log.Info("Sending event Modes show");
            // The string "show" must match an event the Modes state machine handles; the send is
            // handed to MarshalAsync with Game, unlike the _Sync variant, which uses Marshal or a
            // direct call.
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }
        /// <summary>  
        ///  Отправляет событие show в Modes синхронно
        /// </summary>  
        public void Modes_show_Sync(bool marshal = true)
        {
            // With the default marshal true this behaves like Modes_show but through
            // ContextMarshaller.Marshal instead of MarshalAsync.
            if (marshal)
            {
                Log.Info("Sending event Modes show");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
            }
            else
            {
                // This branch skips both the marshaller and the log entry and sends on the
                // caller's own thread.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }
        /// <summary>  
        ///  Отправляет событие default в Modes
        /// </summary>  
        public void Modes_default()
        {
            Log.Info("Sending event Modes default");
            // Same pattern as Modes_show, with the event name "default".
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
        }
        /// <summary>  
        ///  Отправляет событие default в Modes синхронно
        /// </summary>  
        public void Modes_default_Sync(bool marshal = true)
        {
            // Mirrors Modes_show_Sync; marshal false sends directly and unlogged.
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
        /// <summary>  
        ///  Отправляет событие hover в CloseBtn
        /// </summary>  
        public void CloseBtn_hover()
        {
            Log.Info("Sending event CloseBtn hover");
            // CloseBtn accepts five such events here: hover, hide, up, play and stop, each with an
            // async and a _Sync method.
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hover")));
        }
        /// <summary>  
        ///  Отправляет событие hover в CloseBtn синхронно
        /// </summary>  
        public void CloseBtn_hover_Sync(bool marshal = true)
        {
            // As with the Modes methods, false bypasses ContextMarshaller and logging.
            if (marshal)
            {
                Log.Info("Sending event CloseBtn hover");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hover")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hover"));
            }
        }
        /// <summary>  
        ///  Отправляет событие hide в CloseBtn
        /// </summary>  
        public void CloseBtn_hide()
        {
            Log.Info("Sending event CloseBtn hide");
            // Sends "hide" to the button's own state machine, not to Modes.
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }
        /// <summary>  
        ///  Отправляет событие hide в CloseBtn синхронно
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
        ///  Отправляет событие up в CloseBtn
        /// </summary>  
        public void CloseBtn_up()
        {
            Log.Info("Sending event CloseBtn up");
            // Sends "up" through MarshalAsync; the _Sync form below uses Marshal.
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }
        /// <summary>  
        ///  Отправляет событие up в CloseBtn синхронно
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
        ///  Отправляет событие play в CloseBtn
        /// </summary>  
        public void CloseBtn_play()
        {
            Log.Info("Sending event CloseBtn play");
            // Sends "play" to the CloseBtn state machine through MarshalAsync.
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play")));
        }
        /// <summary>  
        ///  Отправляет событие play в CloseBtn синхронно
        /// </summary>  
        public void CloseBtn_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn play");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play"));
            }
        }
        /// <summary>  
        ///  Отправляет событие stop в CloseBtn
        /// </summary>  
        public void CloseBtn_stop()
        {
            Log.Info("Sending event CloseBtn stop");
            // Sends "stop" through MarshalAsync, the last of the five CloseBtn events.
            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop")));
        }
        /// <summary>  
        ///  Отправляет событие stop в CloseBtn синхронно
        /// </summary>  
        public void CloseBtn_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event CloseBtn stop");
                ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop")));
            }
            else
            {
                _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop"));
            }
        }
        // Events
        /// <summary> Закрыть  </summary>  
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");
            // The null check matters because invoking an event with no subscribers would throw
            // NullReferenceException.
            if (CloseBtnClicked != null)
            {
                CloseBtnClicked();
            }
        }
        /// <summary> Начать игру  </summary>  
        protected virtual void OnOkBtnClicked()
        {
            Log.Info("OkBtnClicked");
            // Same guard as for CloseBtnClicked; the event runs synchronously within the button's
            // Clicked callback.
            if (OkBtnClicked != null)
            {
                OkBtnClicked();
            }
        }
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            // The fields stay null if initialization stopped before assigning them, so the checks
            // prevent a null dereference; removing the handlers drops the buttons' references to
            // this view.
            if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;
            if (_okBtn != null) _okBtn.Clicked -= OnOkBtnClicked;
            // Handlers are detached before base disposal, so they are removed while the buttons
            // are still intact.
            base.Dispose(disposing);
        }
    }
}
