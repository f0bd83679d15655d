/*
 * Wraps an already built scene node as a popup view with one OK button, found beneath a node named
 * Modes. The constructor copies the root's bounding rectangle, attaches the root and finds both
 * parts, throwing ViewVerificationException when one is absent. okBtn clicks are re-raised as
 * okBtnClicked through a virtual handler. The public methods send show, default, play_sound or
 * stop_sound to the Modes or okBtn state machine. They go through ContextMarshaller unless a Sync
 * call passes marshal false.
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
    public class AlbumHlPopupsPlayAgainViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("AlbumHlPopupsPlayAgainViewBase");

        protected Node _root;

        protected Node _modes;

        protected ButtonNode _okBtn;

        public Node SceneRoot => _root;

        public Node Modes => _modes;

        public ButtonNode OkBtn => _okBtn;
        public event Action okBtnClicked;

        /// <summary>
        /// A null root fails on root.Game before anything else runs.
        /// </summary>
        public AlbumHlPopupsPlayAgainViewBase(Node root) : base(root.Game, root.ContentManager)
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
        /// The lookup order is Modes, then okBtn. The click handler is subscribed only after both
        /// are found, so a thrown exception leaves okBtn without it.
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
        /// The closure given to MarshalAsync reads _modes when it runs and sends show to its
        /// StateMachine.
        /// </summary>
        public void Modes_show()
        {
            Log.Info("Sending event Modes show");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }

        /// <summary>
        /// For example, Modes_show_Sync(false) calls SendEvent with show directly and logs nothing.
        /// Modes_show_Sync() goes through ContextMarshaller.Marshal and logs first.
        /// </summary>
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
        /// Sound events target okBtn's state machine rather than Modes.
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
        /// An override that omits the base call keeps okBtnClicked from firing.
        /// </summary>
        protected virtual void OnokBtnClicked()
        {
            Log.Info("okBtnClicked");
            okBtnClicked?.Invoke();
        }
        
        /// <summary>
        /// Removes the click handler before base disposal; the null check covers an unset _okBtn.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_okBtn != null) _okBtn.Clicked -= OnokBtnClicked;

            base.Dispose(disposing);
        }
    }
}
