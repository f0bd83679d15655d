/*
 * Adopts a scene subtree as its only child and resolves three named nodes under it: Modes,
 * PanelPosition inside Modes, and panelHolder inside PanelPosition. A missing name aborts
 * construction with ViewVerificationException. Public methods send fixed string events to the
 * Modes or PanelPosition state machine. Plain methods log and pass the send to
 * ContextMarshaller.MarshalAsync. _Sync methods use ContextMarshaller.Marshal unless marshal is
 * false, in which case they call SendEvent directly with no log.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.BaseViews.Panels
{
    public class PanelsIndicatorPositionsPanel_verticalViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(PanelsIndicatorPositionsPanel_verticalViewBase));

        /// <summary>
        /// The adopted subtree, stored after a cast to ScreenAlignmentNode and exposed as
        /// SceneRoot.
        /// </summary>
        protected ScreenAlignmentNode   _root;
        /// <summary>
        /// These are filled by name lookup during construction and are never null afterwards, since
        /// a failed lookup throws.
        /// </summary>
        protected Node _modes;
        protected Node _panelPosition;
        /// <summary>
        /// panelHolder is located and exposed through PanelHolder, but no event method in this
        /// class targets it.
        /// </summary>
        protected Node _panelHolder;
        public ScreenAlignmentNode SceneRoot { get { return _root; } }
        public Node Modes { get { return _modes; } }
        public Node PanelPosition { get { return _panelPosition; } }
        public Node PanelHolder { get { return _panelHolder; } }

        /// <summary>
        /// The base Node is built from root's Game and ContentManager, so the wrapper is created
        /// against the same game and content objects as the subtree it wraps.
        /// </summary>
        public PanelsIndicatorPositionsPanel_verticalViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            // The wrapper takes on root's bounds so that it occupies the same rectangle as its
            // content.
            BoundingRect = root.BoundingRect;

            // AddChild runs before the lookups; a throw from InitializeComponent leaves root
            // already attached.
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
        /// The cast throws InvalidCastException unless root is a ScreenAlignmentNode. Each BfSearch
        /// starts from the node found by the previous step, so the order Modes, PanelPosition,
        /// panelHolder must be kept. A missing name ends the chain with ViewVerificationException
        /// naming the field.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = (ScreenAlignmentNode)root;

            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null)
                throw new ViewVerificationException("Can not find field _modes");

            _panelPosition = _modes.BfSearch<Node>("PanelPosition");
            if (_panelPosition == null)
                throw new ViewVerificationException("Can not find field _panelPosition");

            _panelHolder = _panelPosition.BfSearch<Node>("panelHolder");
            if (_panelHolder == null)
                throw new ViewVerificationException("Can not find field _panelHolder");
        }

        /// <summary>
        /// Logging happens immediately. SendEvent happens inside the lambda that
        /// ContextMarshaller.MarshalAsync receives, reading _modes when it runs.
        /// </summary>
        public void Modes_show_anim()
        {
            Log.Info("Sending event Modes show_anim");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show_anim")));
        }

        /// <summary>
        /// marshal defaults to true, which routes the send through ContextMarshaller.Marshal. With
        /// false, the caller's thread sends directly.
        /// </summary>
        public void Modes_show_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes show_anim");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show_anim")));
            }
            else
            {
                // This branch writes no log line, unlike the marshalled one.
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show_anim"));
            }
        }

        /// <summary>
        /// hide_anim and hide are distinct event strings; the Modes state machine decides what each
        /// does.
        /// </summary>
        public void Modes_hide_anim()
        {
            Log.Info("Sending event Modes hide_anim");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide_anim")));
        }

        public void Modes_hide_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes hide_anim");
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide_anim")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hide_anim"));
            }
        }

        /// <summary>
        /// Sends the plain hide event, separate from hide_anim.
        /// </summary>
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

        /// <summary>
        /// Sends show, separate from show_anim.
        /// </summary>
        public void Modes_show()
        {
            Log.Info("Sending event Modes show");
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }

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

        /// <summary>
        /// These target PanelPosition's state machine, the node resolved inside Modes. The events
        /// Modes_position_0, 1 and 2 differ only by their digit.
        /// </summary>
        public void PanelPosition_Modes_position_2()
        {
            Log.Info("Sending event PanelPosition Modes_position_2");
            ContextMarshaller.MarshalAsync(Game, () => _panelPosition.StateMachine.SendEvent(new ParamEvent<string>("Modes_position_2")));
        }

        /// <summary>
        /// marshal true logs and uses ContextMarshaller.Marshal; false sends at once without
        /// logging.
        /// </summary>
        public void PanelPosition_Modes_position_2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event PanelPosition Modes_position_2");
                ContextMarshaller.Marshal(Game, () => _panelPosition.StateMachine.SendEvent(new ParamEvent<string>("Modes_position_2")));
            }
            else
            {
                _panelPosition.StateMachine.SendEvent(new ParamEvent<string>("Modes_position_2"));
            }
        }

        /// <summary>
        /// The event goes to the PanelPosition node cached at construction.
        /// </summary>
        public void PanelPosition_Modes_position_1()
        {
            Log.Info("Sending event PanelPosition Modes_position_1");
            ContextMarshaller.MarshalAsync(Game, () => _panelPosition.StateMachine.SendEvent(new ParamEvent<string>("Modes_position_1")));
        }

        public void PanelPosition_Modes_position_1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event PanelPosition Modes_position_1");
                ContextMarshaller.Marshal(Game, () => _panelPosition.StateMachine.SendEvent(new ParamEvent<string>("Modes_position_1")));
            }
            else
            {
                _panelPosition.StateMachine.SendEvent(new ParamEvent<string>("Modes_position_1"));
            }
        }

        public void PanelPosition_Modes_position_0()
        {
            Log.Info("Sending event PanelPosition Modes_position_0");
            ContextMarshaller.MarshalAsync(Game, () => _panelPosition.StateMachine.SendEvent(new ParamEvent<string>("Modes_position_0")));
        }

        /// <summary>
        /// Same two paths as the other _Sync methods, for the Modes_position_0 event.
        /// </summary>
        public void PanelPosition_Modes_position_0_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event PanelPosition Modes_position_0");
                ContextMarshaller.Marshal(Game, () => _panelPosition.StateMachine.SendEvent(new ParamEvent<string>("Modes_position_0")));
            }
            else
            {
                // This path bypasses both ContextMarshaller and the log.
                _panelPosition.StateMachine.SendEvent(new ParamEvent<string>("Modes_position_0"));
            }
        }
    }
}
