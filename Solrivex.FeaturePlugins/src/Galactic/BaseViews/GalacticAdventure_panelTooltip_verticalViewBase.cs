/*
 * Wraps the loaded scene for the vertical progress tooltip panel; the scene's root node must be a
 * ScreenAlignmentNode. The constructor copies the root's bounds and attaches the root as a child.
 * It then casts the root and searches for GATooltip, then GATooltipStates inside it, then gems and
 * GAProgress inside GATooltipStates. Any missing node raises ViewVerificationException. Event
 * methods send fixed strings to the state machines of GATooltip, GATooltipStates or gems. The
 * plain form queues the send via ContextMarshaller.MarshalAsync, and the Sync form uses Marshal
 * or, with false, calls the state machine directly without logging.
 */
using MetroLog;
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.Galactic.BaseViews
{
    /// <summary>
    /// GalacticAdventure_panelTooltip_verticalView functionality. Asset GalacticAdventure_panelTooltip_vertical
    /// </summary>
    public class GalacticAdventure_panelTooltip_verticalViewBase : Node
    {
        /// <summary>
        /// Typed as ScreenAlignmentNode, so SceneRoot gives callers that type without a cast.
        /// </summary>
        protected ScreenAlignmentNode _root;
        protected Node _gATooltip;
        protected Node _gATooltipStates;
        protected Node _gems;
        /// <summary>
        /// The constructor locates this progress bar, but no event method here addresses it;
        /// callers drive it through GAProgress.
        /// </summary>
        protected ProgressBarNode _gAProgress;

        /// <summary>
        /// Returns the same object that was passed to the constructor, already cast.
        /// </summary>
        public ScreenAlignmentNode SceneRoot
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

        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("GalacticAdventure_panelTooltip_verticalViewBase");


        /// <summary>
        /// The parameter is a plain Node, but InitializeComponent requires it to be a
        /// ScreenAlignmentNode; a null root fails even earlier, when root.Game is read for the base
        /// constructor.
        /// </summary>
        public GalacticAdventure_panelTooltip_verticalViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            // If root is not a ScreenAlignmentNode, the cast throws InvalidCastException here,
            // after AddChild, and before any name lookup.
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
        /// The searches are chained: GATooltip from root, GATooltipStates from GATooltip, and both
        /// gems and GAProgress from GATooltipStates, so the asset must keep that nesting.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = (ScreenAlignmentNode)root;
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
            // The send is queued on this view's Game, and the lambda reads _gATooltip when it
            // runs.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _gATooltip.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        /// <summary>
        /// The default marshal=true logs and uses ContextMarshaller.Marshal; false sends from the
        /// caller with no marshalling and no log.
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
            // Sends the literal event name "empty".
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
        /// This region targets GATooltipStates' state machine, which is separate from the one
        /// GATooltip's show, hide and empty events go to.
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

        public void GATooltipStates_text_0()
        {
            Log.Info("Sending event GATooltipStates text_0");
            // The name text_0 is an unchecked string literal, like every event in this class.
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

        /// <summary>
        /// These events go to the gems node's own state machine.
        /// </summary>
        public void gems_dis_gems()
        {
            Log.Info("Sending event gems dis_gems");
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

        public void gems_show_gems_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event gems show_gems");
                Pulse.ContextMarshaller.Marshal(Game, () => _gems.StateMachine.SendEvent(new ParamEvent<string>("show_gems")));
            }
            else
            {
                // Only the marshalled branch logs, so direct sends leave no Info entry.
                _gems.StateMachine.SendEvent(new ParamEvent<string>("show_gems"));
            }
        }

        #endregion


    }
}
