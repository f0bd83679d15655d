/*
 * Wraps a loaded scene node for an info popup with one close button. The constructor adopts the
 * root as its child, and InitializeComponent finds Modes under the root and closeBtn under Modes,
 * throwing ViewVerificationException if either is missing. The close button's Clicked event is
 * re-raised as the public closeBtnClicked event through a virtual handler. The event-function
 * methods send fixed string events to a node's state machine: "idle", "hide", "show" and "empty"
 * to Modes, and "sound_play" and "sound_stop" to the button. Dispose detaches the click handler.
 */
using System;
using Pulse;
using Pulse.Components;
using Pulse.Content;
using Pulse.Scene;
using Solrivex.Common.View;
using Pulse.Events;
using MetroLog;
namespace Solrivex.FeaturePlugins.ScratchCards.BaseViews
{
    /// <summary>
    /// Construction fails with ViewVerificationException unless the root contains a Modes node with
    /// a closeBtn below it.
    /// </summary>
    public class ScratchCardPopupsInfoViewBase : Node 
    {
        protected Node _root;
        protected Node _modes;
        protected ButtonNode _closeBtn;

        public Node SceneRoot { get { return _root; } }

        public Node Modes { get { return _modes; } }

        public ButtonNode CloseBtn { get { return _closeBtn; } }

        public event Action closeBtnClicked;

        /// <summary>
        /// Takes Game and ContentManager from the root and copies its bounds, so the wrapper
        /// matches its child.
        /// </summary>
        public ScratchCardPopupsInfoViewBase(Node root) : base(root.Game, root.ContentManager)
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
        /// Modes is searched first because closeBtn is searched under it; the click handler is
        /// attached only when both are found.
        /// </summary>
        void InitializeComponent(Node root)
        {
            _root = root;

            _modes = _root.BfSearch<Node>("Modes");

            if (_modes == null) throw new ViewVerificationException("Can not find field _modes");

            _closeBtn = _modes.BfSearch<ButtonNode>("closeBtn");

            if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");

			_closeBtn.Clicked	+=	OncloseBtnClicked;
        }

        #region Event functions

        /// <summary>
        /// Sends "idle" to the Modes state machine through ContextMarshaller.MarshalAsync; the
        /// _Sync form uses Marshal or, with marshal false, a direct, unlogged SendEvent.
        /// </summary>
        public void Modes_idle()
        {
            Log.Info("Sending event Modes idle");

            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("idle")));
        }

        public void Modes_idle_Sync(bool marshal = true)
        {
            if (marshal)
            {
				Log.Info("Sending event Modes idle");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("idle")));
			}
			else
			{
            	// Direct call on the caller's thread, with no log entry.
            	_modes.StateMachine.SendEvent(new ParamEvent<string>("idle"));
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

        public void Modes_empty()
        {
            Log.Info("Sending event Modes empty");

            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("empty")));
        }

        public void Modes_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
				Log.Info("Sending event Modes empty");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("empty")));
			}
			else
			{
            	_modes.StateMachine.SendEvent(new ParamEvent<string>("empty"));
            }
        }

        /// <summary>
        /// "sound_play" goes to the close button's state machine, not to Modes.
        /// </summary>
        public void closeBtn_sound_play()
        {
            Log.Info("Sending event closeBtn sound_play");

            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
        }

        public void closeBtn_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
				Log.Info("Sending event closeBtn sound_play");
				ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
			}
			else
			{
            	_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
            }
        }

        public void closeBtn_sound_stop()
        {
            Log.Info("Sending event closeBtn sound_stop");

            ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
        }

        public void closeBtn_sound_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
				Log.Info("Sending event closeBtn sound_stop");
				ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
			}
			else
			{
            	_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
            }
        }

        #endregion

        #region Event handlers

        /// <summary>
        /// Virtual so subclasses can react; closeBtnClicked is raised only when a handler is
        /// attached, otherwise the click is just logged.
        /// </summary>
        protected virtual void OncloseBtnClicked()
        {
            Log.Info("closeBtnClicked");

            if (closeBtnClicked != null)
            {
                closeBtnClicked();
            }
        }

        #endregion

        /// <summary>
        /// Detaches the handler added in InitializeComponent; the null check covers a closeBtn
        /// lookup that never succeeded.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

			if (_closeBtn != null)	_closeBtn.Clicked	-=	OncloseBtnClicked;
            base.Dispose(disposing);
        }

        /// <summary>
        /// A static initializer, so the logger is ready before the constructor logs.
        /// </summary>
        static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("ScratchCardPopupsInfoViewBase");
    }
}
