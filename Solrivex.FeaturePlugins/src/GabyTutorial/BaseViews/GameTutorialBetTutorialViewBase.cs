/*
 * Wraps a loaded scene node as a view with a single required child named "tutorial". The
 * constructor adopts the root's bounds, adds the root as a child, and throws
 * ViewVerificationException if that child is missing. Each command sends one string event, "anim",
 * "hide", "show" or "empty", to the tutorial node's state machine, either through
 * ContextMarshaller with Game or directly. No input events are wired, so disposal needs no
 * unhooking.
 */
using Solrivex.Common.View;
using MetroLog;
using MetroLog.Targets;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.GabyTutorial.BaseViews
{
    public class GameTutorialBetTutorialViewBase : Node
    {
        /// <summary>
        /// One logger, named after the class, is shared by all instances.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("GameTutorialBetTutorialViewBase");

        protected Node _root;
        protected Node _tutorial;

        public Node SceneRoot { get => _root; }
        public Node Tutorial { get => _tutorial; }

        /// <summary>
        /// The root supplies Game and ContentManager to the base Node; the lookup runs after
        /// AddChild, so a failed lookup aborts construction.
        /// </summary>
        public GameTutorialBetTutorialViewBase(Node root)
            : base(root.Game, root.ContentManager)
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
        /// Searches under the given root only; the field is left unset only if the exception is
        /// thrown.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;

            _tutorial = _root.BfSearch<Node>("tutorial");
            if (_tutorial == null) throw new ViewVerificationException("Can not find field _tutorial");
        }

        #region tutorial commands
        /// <summary>
        /// Goes through MarshalAsync without awaiting anything here; tutorial_anim_Sync goes
        /// through Marshal instead.
        /// </summary>
        public void tutorial_anim()
        {
            Log.Info("Sending event tutorial anim");
            ContextMarshaller.MarshalAsync(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("anim")));
        }

        /// <summary>
        /// Passing false sends the event on the calling thread with no marshalling and no log line;
        /// the default true marshals through Game.
        /// </summary>
        public void tutorial_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tutorial anim");
                ContextMarshaller.Marshal(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("anim")));
            }
            else
            {
                _tutorial.StateMachine.SendEvent(new ParamEvent<string>("anim"));
            }
        }


        /// <summary>
        /// Same pattern as tutorial_anim, sending "hide".
        /// </summary>
        public void tutorial_hide()
        {
            Log.Info("Sending event tutorial hide");
            ContextMarshaller.MarshalAsync(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        public void tutorial_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tutorial hide");
                ContextMarshaller.Marshal(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _tutorial.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }


        /// <summary>
        /// Same pattern, sending "show".
        /// </summary>
        public void tutorial_show()
        {
            Log.Info("Sending event tutorial show");
            ContextMarshaller.MarshalAsync(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }

        public void tutorial_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tutorial show");
                ContextMarshaller.Marshal(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("show")));
            }
            else
            {
                _tutorial.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }


        /// <summary>
        /// Same pattern, sending "empty" to the tutorial state machine.
        /// </summary>
        public void tutorial_empty()
        {
            Log.Info("Sending event tutorial empty");
            ContextMarshaller.MarshalAsync(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("empty")));
        }

        public void tutorial_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tutorial empty");
                ContextMarshaller.Marshal(Game, () => _tutorial.StateMachine.SendEvent(new ParamEvent<string>("empty")));
            }
            else
            {
                _tutorial.StateMachine.SendEvent(new ParamEvent<string>("empty"));
            }
        }

        #endregion
    }
}
