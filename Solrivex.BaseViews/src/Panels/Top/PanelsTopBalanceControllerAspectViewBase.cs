/*
 * Adopts a scene subtree and resolves a Modes node plus two nodes searched inside Modes: a
 * BitmapTextNode named Coins and a Node named cointop. Construction throws
 * ViewVerificationException if any of them is missing. Three events, balanceControlloer_show,
 * balanceControlloer_hide and balanceControlloer_empty, go to the Modes state machine. Each event
 * has a plain method that logs and uses ContextMarshaller.MarshalAsync, and a _Sync method that
 * uses Marshal or, with marshal false, sends directly without logging.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.BaseViews.Panels.Top
{
    public class PanelsTopBalanceControllerAspectViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(PanelsTopBalanceControllerAspectViewBase));

        /// <summary>
        /// Unlike a ScreenAlignmentNode root, this root is stored as a plain Node, so any Node type
        /// is accepted without a cast.
        /// </summary>
        protected Node   _root;
        protected Node _modes;
        /// <summary>
        /// Coins is typed as BitmapTextNode by the generic BfSearch, and it is exposed for callers;
        /// no method in this class changes its text.
        /// </summary>
        protected BitmapTextNode _coins;
        protected Node _cointop;
        public Node SceneRoot { get { return _root; } }
        public Node Modes { get { return _modes; } }
        public BitmapTextNode Coins { get { return _coins; } }
        public Node Cointop { get { return _cointop; } }

        /// <summary>
        /// The base Node takes root's Game and ContentManager, and the root's bounds are copied
        /// next.
        /// </summary>
        public PanelsTopBalanceControllerAspectViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            BoundingRect = root.BoundingRect;

            // Root becomes a child before the lookups, so it stays attached even if
            // InitializeComponent throws.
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
        /// Both Coins and cointop are searched from _modes, not from each other, so their relative
        /// order does not matter. Modes must be found first, or both of those searches would have
        /// no starting node. The first name not found throws ViewVerificationException.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;

            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null)
                throw new ViewVerificationException("Can not find field _modes");

            _coins = _modes.BfSearch<BitmapTextNode>("Coins");
            if (_coins == null)
                throw new ViewVerificationException("Can not find field _coins");

            _cointop = _modes.BfSearch<Node>("cointop");
            if (_cointop == null)
                throw new ViewVerificationException("Can not find field _cointop");
        }

        /// <summary>
        /// Logs at call time and sends the event when ContextMarshaller.MarshalAsync runs the
        /// lambda.
        /// </summary>
        public void Modes_balanceControlloer_show()
        {
            Log.Info("Sending event Modes balanceControlloer_show");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("balanceControlloer_show")));
        }

        /// <summary>
        /// marshal true routes the send through ContextMarshaller.Marshal; false sends on the
        /// caller's thread without logging.
        /// </summary>
        public void Modes_balanceControlloer_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes balanceControlloer_show");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("balanceControlloer_show")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("balanceControlloer_show"));
            }
        }

        public void Modes_balanceControlloer_hide()
        {
            Log.Info("Sending event Modes balanceControlloer_hide");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("balanceControlloer_hide")));
        }

        public void Modes_balanceControlloer_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes balanceControlloer_hide");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("balanceControlloer_hide")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("balanceControlloer_hide"));
            }
        }

        /// <summary>
        /// balanceControlloer_empty is a third Modes event, separate from show and hide.
        /// </summary>
        public void Modes_balanceControlloer_empty()
        {
            Log.Info("Sending event Modes balanceControlloer_empty");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("balanceControlloer_empty")));
        }

        public void Modes_balanceControlloer_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes balanceControlloer_empty");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("balanceControlloer_empty")));
            }
            else
            {
                // This direct send skips both the marshaller and the log.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("balanceControlloer_empty"));
            }
        }
    }
}
