/*
 * Wraps a loaded scene subtree as a view that exposes one button and relays its clicks. The
 * constructor adopts the given root as a child, copies its bounds and finds the ButtonNode named
 * "IndicatorBtn", throwing ViewVerificationException if it is absent. Callers drive the button by
 * sending "dis" or "up" to its state machine, either through ContextMarshaller or directly.
 * Dispose detaches the click handler again.
 */
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using Pulse.Input;
using Pulse.Components;
using MetroLog;
using System;
using Solrivex.Common.View;


namespace Solrivex.BaseViews
{
    public class LobbyPageIndicatorInfoViewBase : Node
    {
        protected Node _root;
        protected ButtonNode _indicatorBtn;

        public Node SceneRoot { get => _root; }
        public ButtonNode IndicatorBtn { get => _indicatorBtn; }

        public event Action IndicatorBtnClicked;

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<LobbyPageIndicatorInfoViewBase>();

        /// <summary>
        /// Game and ContentManager are read from root, so root must not be null; copying
        /// BoundingRect makes this wrapper cover the same area as the subtree it hosts.
        /// </summary>
        public LobbyPageIndicatorInfoViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            // Runs after AddChild, so when the button is missing the root is already attached at
            // the moment the exception leaves the constructor.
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

        private void InitializeComponent(Node root)
        {
            _root = root;
            _indicatorBtn = _root.BfSearch<ButtonNode>("IndicatorBtn");
            if (_indicatorBtn == null)
                throw new ViewVerificationException("Can not find field _indicatorBtn");
            _indicatorBtn.Clicked += OnIndicatorBtnClicked;
        }

        /// <summary>
        /// The send runs inside the lambda handed to ContextMarshaller.MarshalAsync together with
        /// Game, not in this method's own body.
        /// </summary>
        public void IndicatorBtn_dis()
        {
            Log.Info("Sending event IndicatorBtn dis");
            ContextMarshaller.MarshalAsync(Game, () => _indicatorBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }

        /// <summary>
        /// With marshal true the send goes through ContextMarshaller.Marshal; with false the state
        /// machine is called directly on the calling thread and no log entry is written.
        /// </summary>
        public void IndicatorBtn_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event IndicatorBtn dis");
                ContextMarshaller.Marshal(Game, () => _indicatorBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                _indicatorBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }

        public void IndicatorBtn_up()
        {
            Log.Info("Sending event IndicatorBtn up");
            ContextMarshaller.MarshalAsync(Game, () => _indicatorBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        public void IndicatorBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event IndicatorBtn up");
                ContextMarshaller.Marshal(Game, () => _indicatorBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
            }
            else
            {
                _indicatorBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            }
        }


        /// <summary>
        /// Virtual so subclasses can react to a click; this version logs and raises
        /// IndicatorBtnClicked, and does nothing more when no one has subscribed.
        /// </summary>
        protected virtual void OnIndicatorBtnClicked()
        {
            Log.Info("IndicatorBtnClicked");
            if (IndicatorBtnClicked != null)
            {
                IndicatorBtnClicked();
            }
        }

        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            if (_indicatorBtn != null) _indicatorBtn.Clicked -= OnIndicatorBtnClicked;
            base.Dispose(disposing);
        }
    }
}
