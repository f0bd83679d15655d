/*
 * Wraps a loaded scene node as a popup view. The constructor adopts the given root, finds a Modes
 * node and two buttons beneath it, and connects the buttons' Clicked events to the public
 * CloseBtnClicked and okBtnClicked events. Callers drive the popup by sending named string events
 * to the nodes' state machines, either through ContextMarshaller or directly: "show_1", "show_2"
 * and "hide" go to Modes, and two sound events go to the close button. Dispose detaches the button
 * handlers that InitializeComponent attaches, so the two must stay paired.
 */
using System;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Content;
using Pulse.Events;
using Pulse.Input;
using Pulse.Scene;
using Solrivex.Common;
using Solrivex.Common.View;


#pragma warning disable  1591

namespace Solrivex.BaseViews.Popups
{
    public class PopupsTrackingPopupViewBase : Node
    {
        /// <summary>
        /// InitializeComponent sets all four fields during construction, and none of them is null
        /// once a constructor returns normally.
        /// </summary>
        protected Node              _root = null;
        protected Node              _modes = null;
        protected ButtonNode        _closeBtn = null;
        protected ButtonNode        _okBtn = null;


        public Node SceneRoot { get { return _root; } }

        public Node Modes { get { return _modes; } }

        public ButtonNode CloseBtn { get { return _closeBtn; } }

        public ButtonNode OkBtn { get { return _okBtn; } }

        /// <summary>
        /// Both events are raised from OnCloseBtnClicked and OnokBtnClicked, so an override of
        /// either that skips base stops the matching event.
        /// </summary>
        public event Action CloseBtnClicked;
        public event Action okBtnClicked;

        /// <summary>
        /// Copies the root's bounding rectangle, adds root as a child, then resolves the named
        /// nodes. Any missing node throws ViewVerificationException out of the constructor. The
        /// static Log field is already initialized here, because static initializers run before
        /// instance construction.
        /// </summary>
        public PopupsTrackingPopupViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            this.AddChild(root);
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
        /// The buttons are searched under _modes, not _root, so both must sit inside the Modes
        /// subtree. Handlers are attached only after all three lookups succeed.
        /// </summary>
        void InitializeComponent(Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null)
                throw new ViewVerificationException("Can not find field _modes");
            
            _closeBtn = _modes.BfSearch<ButtonNode>("CloseBtn");
            if (_closeBtn == null)
                throw new ViewVerificationException("Can not find field _closeBtn");
            
            _okBtn = _modes.BfSearch<ButtonNode>("okBtn");
            if (_okBtn == null)
                throw new ViewVerificationException("Can not find field _okBtn");
            
            _closeBtn.Clicked += new Action(OnCloseBtnClicked);
            _okBtn.Clicked += new Action(OnokBtnClicked);
        }


        public void Modes_show_1()
        {
            Log.Info("Sending event Modes show_1");
            // The send goes through ContextMarshaller.MarshalAsync with the owning Game. Every
            // non-Sync method in this class follows this pattern with its own event name.
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show_1")));
        }

        /// <summary>
        /// With marshal true the send goes through ContextMarshaller.Marshal. With false, SendEvent
        /// runs directly on the calling thread inside this call and nothing is logged.
        /// </summary>
        public void Modes_show_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes show_1");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show_1")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show_1"));
            }
        }

        public void Modes_show_2()
        {
            Log.Info("Sending event Modes show_2");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show_2")));
        }

        public void Modes_show_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes show_2");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show_2")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show_2"));
            }
        }

        public void Modes_hide()
        {
            Log.Info("Sending event Modes hide");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        public void Modes_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes hide");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// The sound events target the close button's own state machine rather than _modes.
        /// </summary>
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
        /// Virtual so subclasses can react to the click. The null check skips raising the event
        /// when nothing is subscribed.
        /// </summary>
        protected virtual void OnCloseBtnClicked()
        {
            Log.Info("CloseBtnClicked");
            if (CloseBtnClicked != null)
            {
                CloseBtnClicked();
            }
        }

        protected virtual void OnokBtnClicked()
        {
            Log.Info("okBtnClicked");
            if (okBtnClicked != null)
            {
                okBtnClicked();
            }
        }

		static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsTrackingPopupViewBase");

		protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            // A new Action wrapping the same instance method compares equal to the one that was
            // added, so this removal detaches the handler. The null guards cover fields that were
            // never assigned.
            if (_closeBtn != null) _closeBtn.Clicked -= new Action(OnCloseBtnClicked);
            if (_okBtn != null) _okBtn.Clicked -= new Action(OnokBtnClicked);
            base.Dispose(disposing);
        }
    }
}
