/*
 * Wraps a loaded scene node and drives the state machine of a node named "Modes" found under it.
 * The constructor adopts the root's game, content manager and bounding rect, adds the root as a
 * child, then resolves two nodes and throws ViewVerificationException if either is missing. Each
 * of the states hide, show and empty has two senders. One hands a ParamEvent carrying the state
 * name to ContextMarshaller.MarshalAsync. The other uses ContextMarshaller.Marshal, or with
 * marshal false it sends on the calling thread.
 */
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

using Solrivex.Common.View;

using MetroLog;

namespace Solrivex.FeaturePlugins.Dice.BaseViews
{
    public class DiceItemsice_dice_dice_inbox_notificationViewBase : Pulse.Scene.Node
    {
        protected Pulse.Scene.Node _root;
        protected Pulse.Scene.Node _rootModes;
        /// <summary>
        /// Found by a second search that starts at _rootModes rather than at the root.
        /// </summary>
        protected Pulse.Scene.Node _modesModes;

        public Pulse.Scene.Node SceneRoot { get { return _root; } }
        public Pulse.Scene.Node RootModes { get { return _rootModes; } }
        public Pulse.Scene.Node ModesModes { get { return _modesModes; } }

        public readonly string SceneRootName = "Root";
        public readonly string ModesName = "Modes";
        /// <summary>
        /// Each of these strings is the ParamEvent payload sent by the matching sender pair below.
        /// </summary>
        public readonly string HideState = "hide";
        public readonly string ShowState = "show";
        public readonly string EmptyState = "empty";

        public DiceItemsice_dice_dice_inbox_notificationViewBase(Pulse.Scene.Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            this.BoundingRect = root.BoundingRect;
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
        /// The second lookup depends on the first, so a missing outer node throws before the inner
        /// search is tried.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root;
            _rootModes = _root.BfSearch<Pulse.Scene.Node>("Modes");
            if (_rootModes == null)
                throw new ViewVerificationException("Can not find field _rootModes");
            _modesModes = _rootModes.BfSearch<Pulse.Scene.Node>("Modes");
            if (_modesModes == null)
                throw new ViewVerificationException("Can not find field _modesModes");
        }

        /// <summary>
        /// Only queues the send. The lambda reads _rootModes.StateMachine when the marshalled
        /// delegate runs, not at the call.
        /// </summary>
        public void RootModes_hide()
        {
            Log.Info("Sending event RootModes hide");
            ContextMarshaller.MarshalAsync(Game, () => _rootModes.StateMachine.SendEvent(new ParamEvent<string>(HideState)));
        }

        /// <summary>
        /// With marshal true the send goes through ContextMarshaller.Marshal after an Info line.
        /// With false it runs immediately on the caller's thread and nothing is logged. The show
        /// and empty variants follow the same pattern.
        /// </summary>
        public void RootModes_hide_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event RootModes hide");
                ContextMarshaller.Marshal(Game, () => _rootModes.StateMachine.SendEvent(new ParamEvent<string>(HideState)));
            }
            else
            {
                _rootModes.StateMachine.SendEvent(new ParamEvent<string>(HideState));
            }
        }

        public void RootModes_show()
        {
            Log.Info("Sending event RootModes show");
            ContextMarshaller.MarshalAsync(Game, () => _rootModes.StateMachine.SendEvent(new ParamEvent<string>(ShowState)));
        }

        public void RootModes_show_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event RootModes show");
                ContextMarshaller.Marshal(Game, () => _rootModes.StateMachine.SendEvent(new ParamEvent<string>(ShowState)));
            }
            else
            {
                _rootModes.StateMachine.SendEvent(new ParamEvent<string>(ShowState));
            }
        }

        public void RootModes_empty()
        {
            Log.Info("Sending event RootModes empty");
            ContextMarshaller.MarshalAsync(Game, () => _rootModes.StateMachine.SendEvent(new ParamEvent<string>(EmptyState)));
        }

        public void RootModes_empty_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event RootModes empty");
                ContextMarshaller.Marshal(Game, () => _rootModes.StateMachine.SendEvent(new ParamEvent<string>(EmptyState)));
            }
            else
            {
                _rootModes.StateMachine.SendEvent(new ParamEvent<string>(EmptyState));
            }
        }

        /// <summary>
        /// Static, so the logger exists before the constructor's first trace.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("DiceItemsice_dice_dice_inbox_notificationViewBase");
    }
}
