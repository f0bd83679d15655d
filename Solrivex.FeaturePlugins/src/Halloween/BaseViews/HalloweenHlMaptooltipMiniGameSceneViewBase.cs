/*
 * Binds a tooltip scene node and drives its Modes state machine. The constructor takes the root
 * node's Game, ContentManager and BoundingRect and adds the root as a child. It then looks up the
 * Modes node and its tooltipTimer text node by name, throwing ViewVerificationException if either
 * is absent. After that, each event method sends one fixed string to the Modes state machine
 * through ContextMarshaller.MarshalAsync, through ContextMarshaller.Marshal, or directly on the
 * caller's thread when marshal is false.
 */
namespace Solrivex.FeaturePlugins.Halloween.BaseViews
{
    using Solrivex.Features;
    using MetroLog;
    using Pulse;
    using Pulse.Events;
    using Pulse.Scene;

    public class HalloweenHlMaptooltipMiniGameSceneViewBase : Pulse.Scene.Node
    {
        #region Fields

        protected Pulse.Scene.Node _root;
        /// <summary>
        /// Receives every tooltip event the public methods send, and is never null after
        /// construction because InitializeComponent throws instead.
        /// </summary>
        protected Pulse.Scene.Node _modes;
        protected Pulse.Scene.BitmapTextNode _tooltipTimer;

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("HalloweenHlMaptooltipMiniGameSceneViewBase");

        #endregion

        #region Public Properties
        public Pulse.Scene.Node SceneRoot
        {
            get { return _root; }
        }
        public Pulse.Scene.Node Modes
        {
            get { return _modes; }
        }
        /// <summary>
        /// This class only locates this node: it sends it no events and writes no text to it.
        /// </summary>
        public Pulse.Scene.BitmapTextNode TooltipTimer
        {
            get { return _tooltipTimer; }
        }
        #endregion


        #region Ctor

        /// <summary>
        /// Throws ViewVerificationException, via InitializeComponent, when the scene lacks Modes or
        /// tooltipTimer, so no instance exists with those fields unset.
        /// </summary>
        public HalloweenHlMaptooltipMiniGameSceneViewBase(Pulse.Scene.Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;

            AddChild(root);

            InitializeComponent(root);
        }

        #endregion


        #region Overrides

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

        #endregion


        #region Private Methods

        /// <summary>
        /// _root is assigned first because the Modes search starts from it. tooltipTimer is then
        /// searched for with BfSearch from _modes, not from _root, so a tooltipTimer placed beside
        /// Modes rather than beneath it fails verification. Either failure aborts the constructor,
        /// which is why the event methods use _modes without null checks.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
            
            _root = root;

            _modes = _root.BfSearch<Pulse.Scene.Node>("Modes");

            if (_modes == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _modes");
            _tooltipTimer = _modes.BfSearch<Pulse.Scene.BitmapTextNode>("tooltipTimer");

            if (_tooltipTimer == null)
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _tooltipTimer");
        }

        #endregion

        #region Public Methods
        /// <summary>
        /// The show and hide methods come in top and bottom pairs, all sent to the single Modes
        /// state machine. The plain forms log and then hand the send to MarshalAsync without
        /// awaiting it.
        /// </summary>
        public void Modes_tooltip_bottom_show()
        {
            Log.Info("Sending event Modes tooltip_bottom_show");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tooltip_bottom_show")));
        }

        /// <summary>
        /// With marshal false the event goes straight to SendEvent on the calling thread and no log
        /// line is written.
        /// </summary>
        public void Modes_tooltip_bottom_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes tooltip_bottom_show");
                Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tooltip_bottom_show")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("tooltip_bottom_show"));
            }
        }
        /// <summary>
        /// Sends "tooltip_top_hide" to the same Modes state machine that the bottom methods use, so
        /// top and bottom events share one machine.
        /// </summary>
        public void Modes_tooltip_top_hide()
        {
            Log.Info("Sending event Modes tooltip_top_hide");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tooltip_top_hide")));
        }

        public void Modes_tooltip_top_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes tooltip_top_hide");
                Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tooltip_top_hide")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("tooltip_top_hide"));
            }
        }
        public void Modes_tooltip_bottom_hide()
        {
            Log.Info("Sending event Modes tooltip_bottom_hide");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tooltip_bottom_hide")));
        }

        public void Modes_tooltip_bottom_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes tooltip_bottom_hide");
                Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tooltip_bottom_hide")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("tooltip_bottom_hide"));
            }
        }
        public void Modes_tooltip_top_show()
        {
            Log.Info("Sending event Modes tooltip_top_show");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tooltip_top_show")));
        }

        public void Modes_tooltip_top_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes tooltip_top_show");
                Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tooltip_top_show")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("tooltip_top_show"));
            }
        }
        /// <summary>
        /// "tooltip_empty" is one more event name on the same state machine, and like the others it
        /// is built fresh inside the lambda on each call.
        /// </summary>
        public void Modes_tooltip_empty()
        {
            Log.Info("Sending event Modes tooltip_empty");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty")));
        }

        /// <summary>
        /// Passing marshal as false skips both the marshaller and the log line, and the send
        /// completes before this method returns.
        /// </summary>
        public void Modes_tooltip_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes tooltip_empty");
                Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty"));
            }
        }
        #endregion

    }
}
