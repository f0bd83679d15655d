/*
 * Wraps a loaded scene node as a popup view with a play-video button and a close button. The
 * constructor adopts the node as a child, copies its bounds, and looks up a "Modes" node, then
 * finds both buttons beneath it by breadth-first name search. Button clicks go through overridable
 * callbacks that raise public events. Helper methods send "hide" or "show" events to the Modes
 * state machine, either through ContextMarshaller or directly. Dispose removes the click handlers
 * before base disposal.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Content;
using Pulse.Events;
using Pulse.Scene;
using System;

namespace Solrivex.BaseViews
{
    public class BonusWheelWatchPopupViewBase : Pulse.Scene.Node
    {
        protected Pulse.Scene.Node _root;
        protected Pulse.Scene.Node _modes;
        protected Pulse.Scene.ButtonNode _playVideoBtn;
        protected Pulse.Scene.ButtonNode _closeBtn;

        public Pulse.Scene.Node SceneRoot { get { return _root; } }
        public Pulse.Scene.Node Modes { get { return _modes; } }
        public Pulse.Scene.ButtonNode PlayVideoBtn { get { return _playVideoBtn; } }
        public Pulse.Scene.ButtonNode CloseBtn { get { return _closeBtn; } }

        public event System.Action playVideoBtnClicked;
        public event System.Action closeBtnClicked;

        public BonusWheelWatchPopupViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            this.BoundingRect = root.BoundingRect;
            AddChild(root);
            // Lookups run only after root is attached, and any missing node throws from the
            // constructor, so a half-resolved view is never returned to the caller.
            InitializeComponent(root);
        }

        /// <summary>
        /// Static initialization finishes before any instance constructor runs, so the Trace call
        /// in the constructor can use this logger.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("BonusWheelWatchPopupViewBase");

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

        private void InitializeComponent(Pulse.Scene.Node root)
        {
            // Resolve _root
            _root = root;

            // Resolve _modes
            _modes = _root.BfSearch<Pulse.Scene.Node>("Modes");
            if (_modes == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _modes");

            // Resolve _playVideoBtn
            _playVideoBtn = _modes.BfSearch<Pulse.Scene.ButtonNode>("playVideoBtn");
            if (_playVideoBtn == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _playVideoBtn");
            // Resolve _closeBtn
            _closeBtn = _modes.BfSearch<Pulse.Scene.ButtonNode>("closeBtn");
            if (_closeBtn == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _closeBtn");

            _playVideoBtn.Clicked += OnplayVideoBtnClicked;
            _closeBtn.Clicked += OncloseBtnClicked;

        }


        #region Helpers: State sending

        /// <summary>
        /// MarshalAsync's result is not kept, so this returns without waiting for the state change
        /// to happen.
        /// </summary>
        public void Modes_hide()
        {
            Log.Info("Sending event Modes hide");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        /// <summary>
        /// With marshal set to false, the event is sent on the caller's thread without logging, so
        /// only call it that way when already in the game's context.
        /// </summary>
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
        public void Modes_show()
        {
            Log.Info("Sending event Modes show");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }

        public void Modes_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes show");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }

        #endregion // Helpers

        #region Callbacks

        /// <summary>
        /// The null check stops a click from throwing when there are no subscribers; an override
        /// that skips base stops the public event.
        /// </summary>
        protected virtual void OnplayVideoBtnClicked()
        {
            Log.Info("playVideoBtnClicked");

            if (playVideoBtnClicked != null)
                playVideoBtnClicked();
        }



        #endregion // Callbacks


        protected virtual void OncloseBtnClicked()
        {
            Log.Info("closeBtnClicked");

            if (closeBtnClicked != null)
                closeBtnClicked();
        }



        #region Dispose

        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            // Null checks guard against fields that were never assigned before handlers are
            // removed.
            if (_playVideoBtn != null)
                _playVideoBtn.Clicked -= OnplayVideoBtnClicked;
            if (_closeBtn != null)
                _closeBtn.Clicked -= OncloseBtnClicked;

            base.Dispose(disposing);
        }

        #endregion // Dispose
    }
}
