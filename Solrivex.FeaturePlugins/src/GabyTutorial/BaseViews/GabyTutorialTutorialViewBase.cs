/*
 * Wraps a loaded scene node as a view. The constructor adopts the root's bounds, adds the root as
 * a child, and resolves the Modes, iconBtn and iconHolder nodes, throwing
 * ViewVerificationException if any of them is absent. Command methods send named string events to
 * the state machines of Modes and iconBtn, either through ContextMarshaller with Game or directly.
 * Clicks on iconBtn are forwarded to the iconBtnClicked event until Dispose unhooks the handler.
 */
using System;
using Solrivex.Common.View;
using MetroLog;
using MetroLog.Targets;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.GabyTutorial.BaseViews
{
    public class GabyTutorialTutorialViewBase : Node
    {
        /// <summary>
        /// One logger, named after the class, is shared by all instances.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("GabyTutorialTutorialViewBase");

        protected Node _root;
        protected Node _modes;
        protected ButtonNode _iconBtn;
        protected Node _iconHolder;

        public Node SceneRoot { get => _root; }
        public Node Modes { get => _modes; }
        public ButtonNode IconBtn { get => _iconBtn; }
        public Node IconHolder { get => _iconHolder; }

        /// <summary>
        /// Raised with no arguments from OniconBtnClicked; the null-conditional invoke means having
        /// no subscribers is not an error.
        /// </summary>
        public event Action iconBtnClicked;

        /// <summary>
        /// The root supplies Game and ContentManager to the base Node. InitializeComponent runs
        /// last, after the root is a child, so a missing node makes the constructor throw.
        /// </summary>
        public GabyTutorialTutorialViewBase(Node root)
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
        /// Each lookup searches inside the node found before it. So iconBtn must lie under Modes
        /// and iconHolder under iconBtn; a node with the same name elsewhere in the scene is not
        /// found.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;

            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
            _iconBtn = _modes.BfSearch<ButtonNode>("iconBtn");
            if (_iconBtn == null) throw new ViewVerificationException("Can not find field _iconBtn");
            _iconHolder = _iconBtn.BfSearch<Node>("iconHolder");
            if (_iconHolder == null) throw new ViewVerificationException("Can not find field _iconHolder");

            _iconBtn.Clicked += OniconBtnClicked;
        }

        #region Modes commands
        /// <summary>
        /// Goes through MarshalAsync, whose result is not awaited here; the _Sync variant goes
        /// through Marshal instead.
        /// </summary>
        public void Modes_show()
        {
            Log.Info("Sending event Modes show");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }

        /// <summary>
        /// With marshal false, the event is sent straight to the state machine on the calling
        /// thread, bypassing ContextMarshaller and skipping the log line.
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

        #endregion
        #region iconBtn commands
        /// <summary>
        /// Sends "dis" to iconBtn's state machine; it follows the same async and Sync pattern as
        /// the Modes commands.
        /// </summary>
        public void iconBtn_dis()
        {
            Log.Info("Sending event iconBtn dis");
            ContextMarshaller.MarshalAsync(Game, () => _iconBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }

        public void iconBtn_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event iconBtn dis");
                ContextMarshaller.Marshal(Game, () => _iconBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                _iconBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }


        /// <summary>
        /// Sends "up" to iconBtn's state machine with the same marshalling choices.
        /// </summary>
        public void iconBtn_up()
        {
            Log.Info("Sending event iconBtn up");
            ContextMarshaller.MarshalAsync(Game, () => _iconBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void iconBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event iconBtn up");
                ContextMarshaller.Marshal(Game, () => _iconBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _iconBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }


        /// <summary>
        /// Virtual so a subclass can react to clicks; an override that skips the base call stops
        /// iconBtnClicked from being raised.
        /// </summary>
        protected virtual void OniconBtnClicked()
        {
            Log.Info("iconBtnClicked");
            iconBtnClicked?.Invoke();
        }
        #endregion

        /// <summary>
        /// Unhooks the click handler before base disposal; the null check covers a view whose
        /// _iconBtn was never assigned.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_iconBtn != null) _iconBtn.Clicked -= OniconBtnClicked;
            base.Dispose(disposing);
        }
    }
}
