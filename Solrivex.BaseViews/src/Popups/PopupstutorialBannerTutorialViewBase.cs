/*
 * Wraps a loaded scene node as a tutorial banner view whose only looked-up part is a node named
 * "Modes". Five pairs of methods send "hide_left", "show_right", "show_left", "hide_right" and
 * "empty" to that node's state machine. The first method of each pair always uses
 * ContextMarshaller.MarshalAsync, and the second uses ContextMarshaller.Marshal or a direct send.
 * There are no buttons and no Dispose override, because no handlers are attached.
 */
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
    public class PopupstutorialBannerTutorialViewBase : Node
    {
        protected Node              _root = null;
        protected Node              _modes = null;


        public Node SceneRoot { get { return _root; } }

        public Node Modes { get { return _modes; } }


        /// <summary>
        /// Sets the bounding rectangle from root, adds root as a child, then resolves Modes. A
        /// scene without that node throws ViewVerificationException, and no view is created.
        /// </summary>
        public PopupstutorialBannerTutorialViewBase(Node root) : base(root.Game, root.ContentManager)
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
        /// A null result from BfSearch becomes ViewVerificationException here, so later uses of
        /// _modes need no null checks.
        /// </summary>
        void InitializeComponent(Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null)
                throw new ViewVerificationException("Can not find field _modes");
        }


        public void Modes_hide_left()
        {
            Log.Info("Sending event Modes hide_left");
            // Sends through ContextMarshaller.MarshalAsync with Game. Only the Modes state machine
            // determines what hide_left does in its current state.
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide_left")));
        }

        /// <summary>
        /// marshal defaults to true. Passing false calls SendEvent directly on the calling thread
        /// and skips the log line.
        /// </summary>
        public void Modes_hide_left_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes hide_left");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide_left")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hide_left"));
            }
        }

        public void Modes_show_right()
        {
            Log.Info("Sending event Modes show_right");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show_right")));
        }

        /// <summary>
        /// Same marshalling choice as the other Sync methods, here for "show_right".
        /// </summary>
        public void Modes_show_right_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes show_right");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show_right")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show_right"));
            }
        }

        public void Modes_show_left()
        {
            Log.Info("Sending event Modes show_left");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show_left")));
        }

        public void Modes_show_left_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes show_left");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show_left")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show_left"));
            }
        }

        public void Modes_hide_right()
        {
            Log.Info("Sending event Modes hide_right");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide_right")));
        }

        public void Modes_hide_right_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes hide_right");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide_right")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hide_right"));
            }
        }

        /// <summary>
        /// Sends "empty", whose effect lies entirely in the Modes state machine's definition.
        /// </summary>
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
		/// Static, so it is initialized before any constructor runs and can log the constructor's
		/// trace.
		/// </summary>
		static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupstutorialBannerTutorialViewBase");
    }
}
