/*
 * Wraps a scene node tree for one caught-fish popup item. The constructor attaches the given root
 * as a child, copies its bounds, and looks up four named nodes, throwing ViewVerificationException
 * if any is missing. The event methods drive the Modes node's state machine by sending
 * "modes_empty" or "modes_active" through ContextMarshaller.MarshalAsync, through
 * ContextMarshaller.Marshal, or directly on the caller's context.
 */
namespace Solrivex.FeaturePlugins.Fishing.BaseViews
{
    using Pulse;
    using MetroLog;

    public class FishingPopupsCaughtFishItemViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// One logger is shared by all instances; it traces lifecycle calls and logs each
        /// marshalled event at info level.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("FishingPopupsCaughtFishItemViewBase");

        #region Fields
        protected Pulse.Scene.Node _root;
        protected Pulse.Scene.Node _modes;
        protected Pulse.Scene.BitmapTextNode _cardMultiplierText;
        protected Pulse.Scene.Node _cardHolder;
        protected Pulse.Scene.BitmapTextNode _fishWeightText;
        
        public Pulse.Scene.Node SceneRoot { get { return _root; } }
        public Pulse.Scene.Node Modes { get { return _modes; } }
        public Pulse.Scene.BitmapTextNode CardMultiplierText { get { return _cardMultiplierText; } }
        public Pulse.Scene.Node CardHolder { get { return _cardHolder; } }
        public Pulse.Scene.BitmapTextNode FishWeightText { get { return _fishWeightText; } }
        #endregion
        public FishingPopupsCaughtFishItemViewBase(Pulse.Scene.Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            // The bounds are copied before the root is attached, so this node reports the same
            // rectangle as the wrapped root.
            BoundingRect = root.BoundingRect;
            AddChild(root);

            // Lookups run last, after the root is attached; a missing node throws out of the
            // constructor.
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
        /// _modes is resolved first and the other three are searched only beneath it, so they must
        /// sit inside the Modes subtree; fields set before a failing lookup keep their values.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root;
            if (null == (_modes = _root.BfSearch<Pulse.Scene.Node>("Modes")))
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _modes");
            if (null == (_cardMultiplierText = _modes.BfSearch<Pulse.Scene.BitmapTextNode>("cardMultiplierText")))
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _cardMultiplierText");
            if (null == (_cardHolder = _modes.BfSearch<Pulse.Scene.Node>("cardHolder")))
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _cardHolder");
            if (null == (_fishWeightText = _modes.BfSearch<Pulse.Scene.BitmapTextNode>("fishWeightText")))
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _fishWeightText");
        }

        #region Events
        public void Modes_modes_empty()
        {
            Log.Info("Sending event Modes modes_empty");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("modes_empty")));
        }

        /// <summary>
        /// With marshal false the event is sent at once on the current context and nothing is
        /// logged, so the caller must already be on the right context.
        /// </summary>
        public void Modes_modes_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes modes_empty");
                Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("modes_empty")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("modes_empty"));
            }
        }


        /// <summary>
        /// Same as Modes_modes_empty but sends "modes_active".
        /// </summary>
        public void Modes_modes_active()
        {
            Log.Info("Sending event Modes modes_active");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("modes_active")));
        }

        public void Modes_modes_active_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes modes_active");
                Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("modes_active")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("modes_active"));
            }
        }
        #endregion
    }
}
