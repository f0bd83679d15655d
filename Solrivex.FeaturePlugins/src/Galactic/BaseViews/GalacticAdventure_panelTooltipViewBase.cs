/*
 * Wraps the loaded scene for the progress tooltip panel and exposes four named descendants and
 * senders for their state-machine events. The constructor copies the root's bounds, adds the root
 * as a child, and then resolves GATooltip, GATooltipStates inside it, and both gems and GAProgress
 * inside GATooltipStates. If any of these is missing, it throws ViewVerificationException. Events
 * go to three separate state machines: show, hide and empty to GATooltip; text_0 and text_1 to
 * GATooltipStates; show_gems and dis_gems to gems. Each has a queued form via
 * ContextMarshaller.MarshalAsync and a Sync form that marshals with Marshal or, given false, sends
 * directly.
 */
using MetroLog;
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.Galactic.BaseViews
{
    /// <summary>
    /// GalacticAdventure_panelTooltipView functionality. Asset GalacticAdventure_panelTooltip
    /// </summary>
    public class GalacticAdventure_panelTooltipViewBase : Node
    {
        /// <summary>
        /// Scene root from the constructor; the other four fields are found under it and are set
        /// only during construction.
        /// </summary>
        protected Node _root;
        protected Node _gATooltip;
        protected Node _gATooltipStates;
        protected Node _gems;
        /// <summary>
        /// Progress bar found under GATooltipStates; no event method targets it, so callers use it
        /// through GAProgress.
        /// </summary>
        protected ProgressBarNode _gAProgress;

        public Node SceneRoot
        {
            get { return _root; }
        }
        public Node GATooltip
        {
            get { return _gATooltip; }
        }
        public Node GATooltipStates
        {
            get { return _gATooltipStates; }
        }
        public Node Gems
        {
            get { return _gems; }
        }
        public ProgressBarNode GAProgress
        {
            get { return _gAProgress; }
        }

        /// <summary>
        /// Shared by all instances, since it is static.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("GalacticAdventure_panelTooltipViewBase");


        /// <summary>
        /// root must be non-null, because its Game and ContentManager feed the base constructor
        /// before the body runs.
        /// </summary>
        public GalacticAdventure_panelTooltipViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            // Lookups run only after root is a child; a failed lookup ends construction with an
            // exception.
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
        /// gems and GAProgress are both searched from GATooltipStates, not from each other, so they
        /// may be siblings; GATooltipStates itself is searched only from GATooltip, not from root.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _gATooltip = _root.BfSearch<Node>("GATooltip");
            if (_gATooltip == null) throw new ViewVerificationException("Can not find field _gATooltip");
            _gATooltipStates = _gATooltip.BfSearch<Node>("GATooltipStates");
            if (_gATooltipStates == null) throw new ViewVerificationException("Can not find field _gATooltipStates");
            _gems = _gATooltipStates.BfSearch<Node>("gems");
            if (_gems == null) throw new ViewVerificationException("Can not find field _gems");
            _gAProgress = _gATooltipStates.BfSearch<ProgressBarNode>("GAProgress");
            if (_gAProgress == null) throw new ViewVerificationException("Can not find field _gAProgress");
        }


        #region GATooltip functions

        public void GATooltip_hide()
        {
            Log.Info("Sending event GATooltip hide");
            // The log line is written when the event is queued; the lambda reads _gATooltip when
            // the marshaller runs it.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _gATooltip.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        /// <summary>
        /// With marshal true, the event is logged and sent via ContextMarshaller.Marshal; with
        /// false, the event goes straight to the state machine without marshalling or logging.
        /// </summary>
        public void GATooltip_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event GATooltip hide");
                Pulse.ContextMarshaller.Marshal(Game, () => _gATooltip.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _gATooltip.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        public void GATooltip_show()
        {
            Log.Info("Sending event GATooltip show");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _gATooltip.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }

        public void GATooltip_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event GATooltip show");
                Pulse.ContextMarshaller.Marshal(Game, () => _gATooltip.StateMachine.SendEvent(new ParamEvent<string>("show")));
            }
            else
            {
                _gATooltip.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }

        public void GATooltip_empty()
        {
            Log.Info("Sending event GATooltip empty");
            // Sends the literal event name "empty" to GATooltip's state machine.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _gATooltip.StateMachine.SendEvent(new ParamEvent<string>("empty")));
        }

        public void GATooltip_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event GATooltip empty");
                Pulse.ContextMarshaller.Marshal(Game, () => _gATooltip.StateMachine.SendEvent(new ParamEvent<string>("empty")));
            }
            else
            {
                _gATooltip.StateMachine.SendEvent(new ParamEvent<string>("empty"));
            }
        }

        #endregion

        #region GATooltipStates functions

        /// <summary>
        /// These two events target GATooltipStates, the node between GATooltip and the gems and
        /// progress bar.
        /// </summary>
        public void GATooltipStates_text_1()
        {
            Log.Info("Sending event GATooltipStates text_1");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _gATooltipStates.StateMachine.SendEvent(new ParamEvent<string>("text_1")));
        }

        public void GATooltipStates_text_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event GATooltipStates text_1");
                Pulse.ContextMarshaller.Marshal(Game, () => _gATooltipStates.StateMachine.SendEvent(new ParamEvent<string>("text_1")));
            }
            else
            {
                _gATooltipStates.StateMachine.SendEvent(new ParamEvent<string>("text_1"));
            }
        }

        /// <summary>
        /// As with every event in this class, the name is an unchecked string literal.
        /// </summary>
        public void GATooltipStates_text_0()
        {
            Log.Info("Sending event GATooltipStates text_0");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _gATooltipStates.StateMachine.SendEvent(new ParamEvent<string>("text_0")));
        }

        public void GATooltipStates_text_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event GATooltipStates text_0");
                Pulse.ContextMarshaller.Marshal(Game, () => _gATooltipStates.StateMachine.SendEvent(new ParamEvent<string>("text_0")));
            }
            else
            {
                _gATooltipStates.StateMachine.SendEvent(new ParamEvent<string>("text_0"));
            }
        }

        #endregion

        #region gems functions

        public void gems_dis_gems()
        {
            Log.Info("Sending event gems dis_gems");
            // The gems events go to gems' own state machine, separate from GATooltip's and
            // GATooltipStates'.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _gems.StateMachine.SendEvent(new ParamEvent<string>("dis_gems")));
        }

        public void gems_dis_gems_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event gems dis_gems");
                Pulse.ContextMarshaller.Marshal(Game, () => _gems.StateMachine.SendEvent(new ParamEvent<string>("dis_gems")));
            }
            else
            {
                _gems.StateMachine.SendEvent(new ParamEvent<string>("dis_gems"));
            }
        }

        public void gems_show_gems()
        {
            Log.Info("Sending event gems show_gems");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _gems.StateMachine.SendEvent(new ParamEvent<string>("show_gems")));
        }

        /// <summary>
        /// Sync form of gems_show_gems; false skips both ContextMarshaller and the Info log.
        /// </summary>
        public void gems_show_gems_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event gems show_gems");
                Pulse.ContextMarshaller.Marshal(Game, () => _gems.StateMachine.SendEvent(new ParamEvent<string>("show_gems")));
            }
            else
            {
                _gems.StateMachine.SendEvent(new ParamEvent<string>("show_gems"));
            }
        }

        #endregion


    }
}
