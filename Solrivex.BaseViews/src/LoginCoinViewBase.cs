/*
 * Wraps a scene node so a view can drive the child node named "Coin" by sending the string events
 * "anim" and "default" to its state machine. The constructor takes the root's bounds, adds the
 * root as a child and then looks up the coin, so a built view always has it. Each event has a
 * variant that goes through ContextMarshaller.MarshalAsync, and a Sync variant that uses Marshal
 * or, with marshal false, calls the state machine directly.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Scene;
using Pulse.Events;

namespace Solrivex.BaseViews
{
    public class LoginCoinViewBase : Node
    {
        protected Node _root;
        protected Node _coin;

        public Node SceneRoot
        {
            get
            {
                return _root;
            }
        }
        public Node Coin
        {
            get
            {
                return _coin;
            }
        }

        public LoginCoinViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            // Copied before the root is attached, so the wrapper has the same bounding rect as the
            // scene it holds.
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
        /// Throws ViewVerificationException if no "Coin" node is found, so the event methods can
        /// use _coin without a null check.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _coin = _root.BfSearch<Node>("Coin");
            if (_coin == null)
                throw new ViewVerificationException("Can not find field _coin");
        }

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("LoginCoinViewBase");

        public void Coin_anim()
        {
            Log.Info("Sending event Coin anim");

            ContextMarshaller.MarshalAsync(Game, () => _coin.StateMachine.SendEvent(new ParamEvent<string>("anim")));
        }

        /// <summary>
        /// With marshal false the event is sent on the caller's thread and nothing is logged.
        /// </summary>
        public void Coin_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Coin anim");

                ContextMarshaller.Marshal(Game, () => _coin.StateMachine.SendEvent(new ParamEvent<string>("anim")));
            }
            else
            {
                _coin.StateMachine.SendEvent(new ParamEvent<string>("anim"));
            }
        }

        public void Coin_default()
        {
            Log.Info("Sending event Coin default");

            ContextMarshaller.MarshalAsync(Game, () => _coin.StateMachine.SendEvent(new ParamEvent<string>("default")));
        }

        /// <summary>
        /// Same as Coin_anim_Sync but sends "default".
        /// </summary>
        public void Coin_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Coin default");

                ContextMarshaller.Marshal(Game, () => _coin.StateMachine.SendEvent(new ParamEvent<string>("default")));
            }
            else
            {
                _coin.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }
    }
}
