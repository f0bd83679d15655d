/*
 * Wraps a notification subtree that contains two nodes named "Modes": one found under the root and
 * a second found under the first. The constructor adopts the root, resolves both nodes and throws
 * ViewVerificationException if either is missing. The RootModes methods send "hide", "show" or
 * "empty" string events to the outer node's state machine, either through ContextMarshaller or
 * directly; no method drives ModesModes.
 */
using System;
using Solrivex.Common.View;
using Solrivex.Shared;
using Pulse;
using Pulse.Components;
using Pulse.Content;
using Pulse.Events;
using Pulse.Scene;
using Pulse.Text;
using Array = System.Array;

namespace Solrivex.FeaturePlugins.XmasMagic.BaseViews
{
    public class ChristmasMagicItemxmas_magic_chips_inbox_notificationViewBase : Node
    {
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("ChristmasMagicItemxmas_magic_chips_inbox_notificationViewBase");

        #region Fields
        protected Node _root;
        /// <summary>
        /// Both fields match the scene name "Modes"; the prefix tells which lookup found each one.
        /// </summary>
        protected Node _rootModes;
        protected Node _modesModes;
        #endregion

        #region Accessors
        public Node SceneRoot { get { return _root; } }
        public Node RootModes { get { return _rootModes; } }
        public Node ModesModes { get { return _modesModes; } }
        #endregion

        #region Constructors
        public ChristmasMagicItemxmas_magic_chips_inbox_notificationViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }
        #endregion

        #region Methods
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
        /// The second search starts at _rootModes rather than _root, so ModesModes must sit inside
        /// RootModes. Both fields are non-null after construction.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;

            _rootModes = _root.BfSearch<Node>("Modes");
            if (_rootModes == null)
                throw new ViewVerificationException("Can not find field _rootModes");
            _modesModes = _rootModes.BfSearch<Node>("Modes");
            if (_modesModes == null)
                throw new ViewVerificationException("Can not find field _modesModes");
        }
        #region Scene control methods

        /// <summary>
        /// Passes the "hide" send to ContextMarshaller.MarshalAsync with this view's Game; "show"
        /// and "empty" below follow the same shape.
        /// </summary>
        public void RootModes_hide()
        {
            Log.Info("Sending event RootModes hide");
            ContextMarshaller.MarshalAsync(Game, () => _rootModes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        /// <summary>
        /// When marshal is true, the send goes through ContextMarshaller.Marshal and is logged.
        /// When it is false, the event goes straight to the state machine without a log line.
        /// </summary>
        public void RootModes_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event RootModes hide");
                ContextMarshaller.Marshal(Game, () => _rootModes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _rootModes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        public void RootModes_show()
        {
            Log.Info("Sending event RootModes show");
            ContextMarshaller.MarshalAsync(Game, () => _rootModes.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }

        public void RootModes_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event RootModes show");
                ContextMarshaller.Marshal(Game, () => _rootModes.StateMachine.SendEvent(new ParamEvent<string>("show")));
            }
            else
            {
                _rootModes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }

        public void RootModes_empty()
        {
            Log.Info("Sending event RootModes empty");
            ContextMarshaller.MarshalAsync(Game, () => _rootModes.StateMachine.SendEvent(new ParamEvent<string>("empty")));
        }

        public void RootModes_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event RootModes empty");
                ContextMarshaller.Marshal(Game, () => _rootModes.StateMachine.SendEvent(new ParamEvent<string>("empty")));
            }
            else
            {
                _rootModes.StateMachine.SendEvent(new ParamEvent<string>("empty"));
            }
        }

        #endregion
        #endregion
    }
}
