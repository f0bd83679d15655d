/*
 * Wraps an already built scene node as a popup view with a single OK button under a node named
 * Modes. Construction copies the root's bounding rectangle, adds the root as a child and finds
 * Modes and okBtn, throwing ViewVerificationException if either is absent. A click on okBtn passes
 * through OnokBtnClicked to the public okBtnClicked event. The public methods send hide, show,
 * default, play_sound or stop_sound to a state machine. They send through ContextMarshaller, or
 * directly for Sync calls with marshal false.
 */
using System;
using Autofac;
using Pulse;
using Pulse.Components;
using Pulse.Content;
using Pulse.Input;
using Pulse.Scene;
using Solrivex.Common.View;
using Pulse.Events;

using MetroLog;

namespace Solrivex.FeaturePlugins.AlbumHlV6.BaseViews
{
    public class AlbumHlPopupsJokerPopupViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("AlbumHlPopupsJokerPopupViewBase");

        protected Node _root;

        protected Node _modes;

        protected ButtonNode _okBtn;

        public Node SceneRoot => _root;

        public Node Modes => _modes;

        public ButtonNode OkBtn => _okBtn;
        public event Action okBtnClicked;

        /// <summary>
        /// The root is attached before the lookup, so it is already a child if the constructor
        /// throws.
        /// </summary>
        public AlbumHlPopupsJokerPopupViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            this.BoundingRect = root.BoundingRect;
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
        /// okBtn is searched for below Modes, not below the root. The Clicked handler is attached
        /// only once both lookups have succeeded.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null)
            {
                throw new ViewVerificationException("Can not find field _modes");
            }

            _okBtn = _modes.BfSearch<ButtonNode>("okBtn");
            if (_okBtn == null)
            {
                throw new ViewVerificationException("Can not find field _okBtn");
            }

            _okBtn.Clicked += OnokBtnClicked;
        }

        /// <summary>
        /// Passes a closure to ContextMarshaller.MarshalAsync that reads _modes when it runs and
        /// sends hide to its StateMachine.
        /// </summary>
        public void Modes_hide()
        {
            Log.Info("Sending event Modes hide");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        /// <summary>
        /// With marshal false the event is sent at once on the caller's thread and no log line is
        /// written. With true, the default, it goes through ContextMarshaller.Marshal and is logged
        /// first.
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

        public void Modes_default()
        {
            Log.Info("Sending event Modes default");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
        }

        public void Modes_default_Sync(bool marshal = true)
        {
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
        /// Button sound events go to okBtn's own state machine, not to Modes.
        /// </summary>
        public void okBtn_play_sound()
        {
            Log.Info("Sending event okBtn play_sound");
            ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
        }

        public void okBtn_play_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event okBtn play_sound");
                ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
            }
            else
            {
                _okBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
            }
        }

        public void okBtn_stop_sound()
        {
            Log.Info("Sending event okBtn stop_sound");
            ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
        }

        public void okBtn_stop_sound_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event okBtn stop_sound");
                ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
            }
            else
            {
                _okBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
            }
        }

        /// <summary>
        /// An override that skips the base call stops okBtnClicked from being raised; with no
        /// subscribers only the log line remains.
        /// </summary>
        protected virtual void OnokBtnClicked()
        {
            Log.Info("okBtnClicked");
            okBtnClicked?.Invoke();
        }
        
        /// <summary>
        /// The null check lets Dispose run when _okBtn was never set; the handler is removed before
        /// the base node is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_okBtn != null) _okBtn.Clicked -= OnokBtnClicked;

            base.Dispose(disposing);
        }
    }
}
