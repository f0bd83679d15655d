/*
 * Wraps a loaded scene subtree as a restart popup view. The constructor adopts the given root as a
 * child, copies its bounds, and finds a "Modes" node plus "okBtn" and "closeBtn" buttons by
 * breadth-first search, failing construction if any is missing. Button clicks pass through
 * overridable handlers to the public events. Paired methods send string events ("hide", "show",
 * "sound_play", "sound_stop") to the found nodes' state machines, through the game's
 * ContextMarshaller or directly. Dispose detaches the click handlers before base disposal.
 */
using System;
using System.Diagnostics;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.SnakesAndLadders.BaseViews
{
    public class SnakesAndLaddersPopupsRestartViewBase : Pulse.Scene.Node
    {
        protected Node _root;

        protected Node _modes;
        protected ButtonNode _okBtn;
        protected ButtonNode _closeBtn;
        public Node SceneRoot => _root;
        public Node Modes => _modes;
        public ButtonNode OkBtn => _okBtn;
        public ButtonNode CloseBtn => _closeBtn;

        public event Action okBtnClicked;
        public event Action closeBtnClicked;

        /// <summary>
        /// The base node takes the root's Game and ContentManager. The root is added as a child
        /// before InitializeComponent runs, so if a lookup throws, the root is already attached to
        /// this node.
        /// </summary>
        public SnakesAndLaddersPopupsRestartViewBase(Node root) : base(root.Game, root.ContentManager)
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
        /// Each lookup throws ViewVerificationException naming the missing field. Once this
        /// returns, all three fields are non-null, so the send methods can use them without checks.
        /// Click handlers are attached only after all three lookups succeed.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;

            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null)
                throw new ViewVerificationException("Can not find field _modes");
            _okBtn = _root.BfSearch<ButtonNode>("okBtn");
            if (_okBtn == null)
                throw new ViewVerificationException("Can not find field _okBtn");
            _closeBtn = _root.BfSearch<ButtonNode>("closeBtn");
            if (_closeBtn == null)
                throw new ViewVerificationException("Can not find field _closeBtn");

            _okBtn.Clicked += OnokBtnClicked;
            _closeBtn.Clicked += OncloseBtnClicked;

        }

        /// <summary>
        /// The node is read inside the lambda handed to MarshalAsync, so the event reaches _modes
        /// when the marshaller runs that lambda, not necessarily before this method returns. Every
        /// non-Sync method below follows this pattern.
        /// </summary>
        public void Modes_hide()
        {
            Log.Info("Sending event Modes hide");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        /// <summary>
        /// With marshal true, the send goes through ContextMarshaller.Marshal and is logged. With
        /// marshal false, the event is sent on the calling thread with no logging, so the caller
        /// must already be in the right context. Every _Sync method below follows this pattern.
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

        /// <summary>
        /// Sound events target the button's own state machine, not the popup root, so each button
        /// is controlled separately.
        /// </summary>
        public void okBtn_sound_play()
        {
            Log.Info("Sending event okBtn sound_play");
            ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
        }

        public void okBtn_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event okBtn sound_play");
                ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
            }
            else
            {
                _okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
            }
        }

        public void okBtn_sound_stop()
        {
            Log.Info("Sending event okBtn sound_stop");
            ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
        }

        public void okBtn_sound_stop_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event okBtn sound_stop");
                ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
            }
            else
            {
                _okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
            }
        }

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

        /// <summary>
        /// The null check means a click with no subscribers is only logged. An override that skips
        /// the base call stops okBtnClicked from being raised.
        /// </summary>
        protected virtual void OnokBtnClicked()
        {
            Log.Info("okBtnClicked");
            if (okBtnClicked != null)
            {
                okBtnClicked();
            }
        }

        /// <summary>
        /// Works like OnokBtnClicked, but for the close button and closeBtnClicked.
        /// </summary>
        protected virtual void OncloseBtnClicked()
        {
            Log.Info("closeBtnClicked");
            if (closeBtnClicked != null)
            {
                closeBtnClicked();
            }
        }

        /// <summary>
        /// Handlers are removed before base disposal so the buttons no longer hold references to
        /// this view. The null checks cover buttons that were never assigned.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_okBtn != null)
                _okBtn.Clicked -= OnokBtnClicked;
            if (_closeBtn != null)
                _closeBtn.Clicked -= OncloseBtnClicked;
            base.Dispose(disposing);
        }

        /// <summary>
        /// One logger is shared by all instances. Because it is static, it is ready before the
        /// constructor's first Trace call.
        /// </summary>
        private static readonly ILogger Log =
            LogManagerFactory.DefaultLogManager.GetLogger("SnakesAndLaddersPopupsRestartViewBase");
    }
}
