/*
 * Wraps a loaded scene subtree as a view node and gives typed access to three nodes found inside
 * it, plus commands that push string events into their state machines. The constructor takes the
 * root's bounds, attaches the root as a child and resolves the named nodes, stopping with
 * ViewVerificationException if any is absent. Each event has two entry points. One logs and hands
 * the send to ContextMarshaller.MarshalAsync with the Game. A _Sync variant uses
 * ContextMarshaller.Marshal, or sends directly without logging when marshal is false.
 */
namespace Solrivex.FeaturePlugins.RubyRush.BaseViews
{
    using Events = Pulse.Events;
    using Solrivex.Common.View;
    using Pulse.Components;
    using Pulse.Scene;

    public class RubyRushItemsmachine_free_spins_battle_passViewBase : Node
    {
        /// <summary>
        /// One logger for the class, shared by every instance: Trace records lifecycle steps and
        /// Info records event sends.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("RubyRushItemsmachine_free_spins_battle_passViewBase");

        /// <summary>
        /// The subtree passed to the constructor; every lookup in InitializeComponent starts from
        /// it, directly or through _name.
        /// </summary>
        protected Node _root;

        public Node SceneRoot
        {
            get { return _root; }
        }

        protected Node _name;

        public Node Name
        {
            get { return _name; }
        }

        protected Node _itemTextStates;

        public Node ItemTextStates
        {
            get { return _itemTextStates; }
        }

        protected Node _machineIconHolder;

        public Node MachineIconHolder
        {
            get { return _machineIconHolder; }
        }

        public RubyRushItemsmachine_free_spins_battle_passViewBase(Node root) :
            base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            // The wrapper takes the bounds of the wrapped root, so its reported size matches the
            // content it holds.
            BoundingRect = root.BoundingRect;
            AddChild(root);
            // Runs after AddChild, so if a named node is missing the exception leaves the
            // constructor with root already attached as a child.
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

        private void InitializeComponent(Node root)
        {
            _root = root;

            _name = _root.BfSearch<Node>("name");
            if (_name == null) throw new ViewVerificationException("Can not find field _name");
            _itemTextStates = _name.BfSearch<Node>("itemTextStates");
            if (_itemTextStates == null) throw new ViewVerificationException("Can not find field _itemTextStates");
            _machineIconHolder = _name.BfSearch<Node>("MachineIconHolder");
            if (_machineIconHolder == null) throw new ViewVerificationException("Can not find field _machineIconHolder");
        }

        /// <summary>
        /// Queues the "freeRespin" event for _name's state machine; nothing here checks that the
        /// state machine knows this string, so a mismatch shows up only in the state machine's
        /// behaviour.
        /// </summary>
        public void name_freeRespin()
        {
            Log.Info("Sending event name freeRespin");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _name.StateMachine.SendEvent(new Events.ParamEvent<string>("freeRespin")));
        }

        /// <summary>
        /// With marshal true (the default) it logs and sends through ContextMarshaller.Marshal.
        /// With false it calls SendEvent on the current thread and writes no log line.
        /// </summary>
        public void name_freeRespin_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event name freeRespin");
                Pulse.ContextMarshaller.Marshal(Game, () => _name.StateMachine.SendEvent(new Events.ParamEvent<string>("freeRespin")));
            }
            else
            {
                _name.StateMachine.SendEvent(new Events.ParamEvent<string>("freeRespin"));
            }
        }

        /// <summary>
        /// Same async pattern as name_freeRespin, with the "default" event.
        /// </summary>
        public void name_default()
        {
            Log.Info("Sending event name default");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _name.StateMachine.SendEvent(new Events.ParamEvent<string>("default")));
        }

        /// <summary>
        /// Same marshal switch as name_freeRespin_Sync, sending "default".
        /// </summary>
        public void name_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event name default");
                Pulse.ContextMarshaller.Marshal(Game, () => _name.StateMachine.SendEvent(new Events.ParamEvent<string>("default")));
            }
            else
            {
                _name.StateMachine.SendEvent(new Events.ParamEvent<string>("default"));
            }
        }

        /// <summary>
        /// Sends "hide_anim" to _itemTextStates. The "hide" and "show" pairs below follow the same
        /// async and _Sync pattern and differ only in the event string.
        /// </summary>
        public void itemTextStates_hide_anim()
        {
            Log.Info("Sending event itemTextStates hide_anim");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _itemTextStates.StateMachine.SendEvent(new Events.ParamEvent<string>("hide_anim")));
        }

        /// <summary>
        /// With marshal false the event goes straight to the state machine and no Info line is
        /// written.
        /// </summary>
        public void itemTextStates_hide_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event itemTextStates hide_anim");
                Pulse.ContextMarshaller.Marshal(Game, () => _itemTextStates.StateMachine.SendEvent(new Events.ParamEvent<string>("hide_anim")));
            }
            else
            {
                _itemTextStates.StateMachine.SendEvent(new Events.ParamEvent<string>("hide_anim"));
            }
        }

        public void itemTextStates_hide()
        {
            Log.Info("Sending event itemTextStates hide");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _itemTextStates.StateMachine.SendEvent(new Events.ParamEvent<string>("hide")));
        }

        public void itemTextStates_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event itemTextStates hide");
                Pulse.ContextMarshaller.Marshal(Game, () => _itemTextStates.StateMachine.SendEvent(new Events.ParamEvent<string>("hide")));
            }
            else
            {
                _itemTextStates.StateMachine.SendEvent(new Events.ParamEvent<string>("hide"));
            }
        }

        public void itemTextStates_show()
        {
            Log.Info("Sending event itemTextStates show");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _itemTextStates.StateMachine.SendEvent(new Events.ParamEvent<string>("show")));
        }

        public void itemTextStates_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event itemTextStates show");
                Pulse.ContextMarshaller.Marshal(Game, () => _itemTextStates.StateMachine.SendEvent(new Events.ParamEvent<string>("show")));
            }
            else
            {
                _itemTextStates.StateMachine.SendEvent(new Events.ParamEvent<string>("show"));
            }
        }
    }
}
