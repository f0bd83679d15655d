/*
 * Wraps a scene node tree for a view with a text group whose state machine can be switched among
 * hide_anim, hide and show. The constructor adds the given root as a child and copies its bounds.
 * It then looks up itemTextStates under the root and duration under itemTextStates, throwing
 * ViewVerificationException if either is missing. Each itemTextStates_* method sends its state
 * name as a string event through the Game's ContextMarshaller, or directly when a _Sync form gets
 * false.
 */
using MetroLog;

namespace Solrivex.FeaturePlugins.Dice.BaseViews
{
    public class DiceItemsice_dice_booster_battle_passViewBase : Pulse.Scene.Node
    {
        protected Pulse.Scene.Node _root;
        /// <summary>
        /// Both the state events and the duration lookup go through this node, so it has to be
        /// found first.
        /// </summary>
        protected Pulse.Scene.Node _itemTextStates;
        protected Pulse.Scene.BitmapTextNode _duration;

        public Pulse.Scene.Node SceneRoot { get { return _root; } }
        public Pulse.Scene.Node ItemTextStates { get { return _itemTextStates; } }
        public Pulse.Scene.BitmapTextNode Duration { get { return _duration; } }

        public readonly string SceneRootName = "Root";
        /// <summary>
        /// InitializeComponent passes its own literals to BfSearch and does not read these fields.
        /// </summary>
        public readonly string ItemTextStatesName = "itemTextStates";
        public readonly string DurationName = "duration";
        /// <summary>
        /// These match the literals the itemTextStates_* methods send; those methods do not read
        /// these fields.
        /// </summary>
        public readonly string HideAnimState = "hide_anim";
        public readonly string HideState = "hide";
        public readonly string ShowState = "show";

        /// <summary>
        /// root must be non-null, because its Game and ContentManager are read before the
        /// constructor body runs.
        /// </summary>
        public DiceItemsice_dice_booster_battle_passViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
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
        /// duration is searched from _itemTextStates rather than _root, so the layout must place it
        /// beneath that node. Otherwise the build throws.
        /// </summary>
        void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root;
            _itemTextStates = _root.BfSearch<Pulse.Scene.Node>("itemTextStates");
                if (_itemTextStates == null)
                    throw new Solrivex.Common.View.ViewVerificationException("Can not find field _itemTextStates");
            _duration = _itemTextStates.BfSearch<Pulse.Scene.BitmapTextNode>("duration");
                if (_duration == null)
                    throw new Solrivex.Common.View.ViewVerificationException("Can not find field _duration");
        }

        /// <summary>
        /// Queues "hide_anim" through ContextMarshaller.MarshalAsync with this node's Game.
        /// </summary>
        public void itemTextStates_hide_anim()
        {
            Log.Info("Sending event itemTextStates hide_anim");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _itemTextStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_anim"));
            });
        }

        /// <summary>
        /// With false, this sends the event on the caller's thread without logging and before
        /// returning. With true, it goes through ContextMarshaller.Marshal instead of MarshalAsync.
        /// </summary>
        public void itemTextStates_hide_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event itemTextStates hide_anim");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    _itemTextStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_anim"));
                });
            }
            else
            {
                _itemTextStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide_anim"));
            }
        }
        public void itemTextStates_hide()
        {
            Log.Info("Sending event itemTextStates hide");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _itemTextStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));
            });
        }

        public void itemTextStates_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event itemTextStates hide");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    _itemTextStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));
                });
            }
            else
            {
                _itemTextStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));
            }
        }
        /// <summary>
        /// Same pattern with "show"; the three senders differ only in the string given to
        /// ParamEvent.
        /// </summary>
        public void itemTextStates_show()
        {
            Log.Info("Sending event itemTextStates show");
            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _itemTextStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show"));
            });
        }

        public void itemTextStates_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event itemTextStates show");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    _itemTextStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show"));
                });
            }
            else
            {
                _itemTextStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show"));
            }
        }
        
        /// <summary>
        /// The logger is created once per type under a fixed name, so a subclass logs under this
        /// base class's name.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("DiceItemsice_dice_booster_battle_passViewBase");
    }
}
