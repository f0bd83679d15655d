/*
 * Turns a loaded scene subtree into a view with a single indicator button whose clicks are
 * re-raised as an event. Construction attaches the root as a child, takes over its bounds and
 * looks up the ButtonNode "IndicatorBtn", throwing ViewVerificationException when it cannot be
 * found. The button's state machine is driven with the string events "dis" and "up", marshalled
 * through ContextMarshaller or sent in place. Dispose removes the click subscription.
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
    public class LobbyPageIndicatorViewBase : Node
    {
        protected Node _root;
        protected ButtonNode _indicatorBtn;

        public Node SceneRoot { get => _root; }
        public ButtonNode IndicatorBtn { get => _indicatorBtn; }

        public event Action IndicatorBtnClicked;

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<LobbyPageIndicatorViewBase>();

        /// <summary>
        /// Game and ContentManager are taken from root, so a null root fails here; the copied
        /// BoundingRect gives the wrapper the hosted subtree's area.
        /// </summary>
        public LobbyPageIndicatorViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            // Called after AddChild, so if the lookup throws, root has already been added as a
            // child.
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
        /// Builds the "dis" event inside a lambda that ContextMarshaller.MarshalAsync receives
        /// along with Game.
        /// </summary>
        public void IndicatorBtn_dis()
        {
            Log.Info("Sending event IndicatorBtn dis");
            ContextMarshaller.MarshalAsync(Game, () => _indicatorBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }

        /// <summary>
        /// marshal false skips both ContextMarshaller.Marshal and the log line, calling the state
        /// machine directly on the caller's thread.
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
        /// Subclasses may override to handle clicks; the base logs, then invokes
        /// IndicatorBtnClicked only if it has handlers.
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
            // Unsubscribing means the button's Clicked event no longer holds a reference to this
            // view once it is disposed.
            if (_indicatorBtn != null) _indicatorBtn.Clicked -= OnIndicatorBtnClicked;
            base.Dispose(disposing);
        }
    }
}
