/*
 * Wraps an already loaded scene node as a view: it takes on the node's bounding rectangle,
 * attaches it as a child, and looks up the "Modes" node and the "amountControllerTxt" text node
 * beneath it. Construction fails with ViewVerificationException if either node is missing. The
 * show and hide methods send a "show" or "hide" event to the Modes state machine. The plain
 * variants hand the send to Game.MarshalAsync. The _Sync variants use Game.Marshal, or send in the
 * caller's own context when marshal is false.
 */
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.Plinko.BaseViews
{
    public class PlinGoAmountViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PlinGoAmountViewBase");
        protected Node _root;
        protected Node _modes;
        protected BitmapTextNode _amountControllerTxt;

        public Node SceneRoot => _root;
        public Node Modes => _modes;
        public BitmapTextNode AmountControllerTxt => _amountControllerTxt;

        #region Constructor
        /// <summary>
        /// Binds the wrapper to the root's game and content manager; InitializeComponent runs last
        /// so lookups see the root already attached.
        /// </summary>
        public PlinGoAmountViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }
        #endregion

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
        /// The text node is searched only under _modes, so a node with that name elsewhere in the
        /// scene is not found and construction throws.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
            _amountControllerTxt = _modes.BfSearch<BitmapTextNode>("amountControllerTxt");
            if (_amountControllerTxt == null) throw new ViewVerificationException("Can not find field _amountControllerTxt");
        }

        public void Modes_show()
        {
            Log.Info("Sending event Modes show");
            Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }
        
        /// <summary>
        /// Passing marshal as false skips both the marshal call and the log line.
        /// </summary>
        public void Modes_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes show");
                Game.Marshal(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }

        public void Modes_hide()
        {
            Log.Info("Sending event Modes hide");
            Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }
        
        public void Modes_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes hide");
                Game.Marshal(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }
    }
}
