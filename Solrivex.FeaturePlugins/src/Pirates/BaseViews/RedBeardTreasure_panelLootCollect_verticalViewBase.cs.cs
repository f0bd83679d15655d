/*
 * Wraps the vertical loot-collect scene tree in a Pulse.Scene.Node in the same way as the
 * horizontal view. It copies the root's bounds, adds the root as a child, and finds named nodes,
 * throwing ViewVerificationException on the first one that is absent. It has no amount_piggy field
 * and no piggy events. Modes takes indicator, anim and empty, and blackout takes blackout_on and
 * blackout_off. Each event is sent through ContextMarshaller.MarshalAsync, through
 * ContextMarshaller.Marshal, or directly when the _Sync variant gets marshal false.
 */
using Pulse.Scene;
using Solrivex.Common.View;
using Pulse.Events;
using Pulse;
using Solrivex.BaseViews;
using System.Runtime.InteropServices;
using Solrivex.Shared;

namespace Solrivex.FeaturePlugins.Pirates.BaseViews {
    using ILogger = global::MetroLog.ILogger;

    /// <summary>
    /// Creates a base for view panelLootCollect 
    /// </summary>
    public class RedBeardTreasure_panelLootCollect_verticalViewBase : Pulse.Scene.Node {
        /// <summary>
        /// Named after this class, so its log lines can be told apart from the horizontal view's.
        /// </summary>
        private static readonly ILogger Log = global::MetroLog.LogManagerFactory.DefaultLogManager.GetLogger(
            nameof(RedBeardTreasure_panelLootCollect_verticalViewBase));

        /// <summary>
        /// Gets a generic scene root, used for prefabs. For ViewMediator, it's the CCBI root.
        /// </summary>
        public Pulse.Scene.Node SceneRoot {
            get {
                return _root;
            }
        }

        protected Pulse.Scene.Node _root;

        /// <summary>
        /// Gets a field named [modes]
        /// </summary>
        public Pulse.Scene.Node Modes {
            get {
                return _modes;
            }
        }

        /// <summary>
        /// Found from the root by "Modes" with a capital M. snowflakeHolder, snowflake and blackout
        /// are searched for from it.
        /// </summary>
        protected Pulse.Scene.Node _modes;

        /// <summary>
        /// Gets a field named [snowflakeHolder]
        /// </summary>
        public Pulse.Scene.Node SnowflakeHolder {
            get {
                return _snowflakeHolder;
            }
        }

        protected Pulse.Scene.Node _snowflakeHolder;

        /// <summary>
        /// Gets a field named [snowflake]
        /// </summary>
        public Pulse.Scene.Node Snowflake {
            get {
                return _snowflake;
            }
        }

        protected Pulse.Scene.Node _snowflake;

        /// <summary>
        /// Gets a component [amount]
        /// </summary>
        public Pulse.Scene.BitmapTextNode Amount {
            get {
                return _amount;
            }
        }

        /// <summary>
        /// Searched for from snowflake, not from Modes, so it depends on snowflake having been
        /// found first.
        /// </summary>
        protected Pulse.Scene.BitmapTextNode _amount;

        /// <summary>
        /// Gets a field named [blackout]
        /// </summary>
        public Pulse.Scene.Node Blackout {
            get {
                return _blackout;
            }
        }

        protected Pulse.Scene.Node _blackout;

        /// <summary>
        /// Root must be non-null, since its Game and ContentManager go to the base constructor. It
        /// is added as a child before the lookups run, so a throw from a lookup leaves it attached
        /// to this object.
        /// </summary>
        public RedBeardTreasure_panelLootCollect_verticalViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager) {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }

        protected override void OnInitialize() {
            Log.Trace("OnInitialize");
            base.OnInitialize();
        }

        protected override void OnDeinitialize() {
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }

        /// <summary>
        /// Checks each lookup right after it is made. The order matters because amount is searched
        /// for from the snowflake result.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root) {
            _root = root;
            _modes = _root.BfSearch<Pulse.Scene.Node>("Modes");
            if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
            _snowflakeHolder = _modes.BfSearch<Pulse.Scene.Node>("snowflakeHolder");
            if (_snowflakeHolder == null) throw new ViewVerificationException("Can not find field _snowflakeHolder");
            _snowflake = _modes.BfSearch<Pulse.Scene.Node>("snowflake");
            if (_snowflake == null) throw new ViewVerificationException("Can not find field _snowflake");
            _amount = _snowflake.BfSearch<Pulse.Scene.BitmapTextNode>("amount");
            if (_amount == null) throw new ViewVerificationException("Can not find field _amount");
            _blackout = _modes.BfSearch<Pulse.Scene.Node>("blackout");
            if (_blackout == null) throw new ViewVerificationException("Can not find field _blackout");
        }




        /// <summary>
        /// Logs, then queues the send with MarshalAsync. _modes is read inside the closure, at the
        /// moment it runs.
        /// </summary>
        public void Modes_indicator() {
            Log.Info("Sending event Modes indicator");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=>{ _modes.StateMachine.SendEvent(new ParamEvent<string>("indicator")); });
        }

        /// <summary>
        /// The default marshal true logs and uses Marshal. False sends at once and writes no log
        /// line.
        /// </summary>
        public void Modes_indicator_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event Modes indicator");
                Pulse.ContextMarshaller.Marshal(Game, ()=>{ _modes.StateMachine.SendEvent(new ParamEvent<string>("indicator")); });
            } else {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("indicator"));
            }
        }

        public void Modes_anim() {
            Log.Info("Sending event Modes anim");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=>{ _modes.StateMachine.SendEvent(new ParamEvent<string>("anim")); });
        }

        public void Modes_anim_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event Modes anim");
                Pulse.ContextMarshaller.Marshal(Game, ()=>{ _modes.StateMachine.SendEvent(new ParamEvent<string>("anim")); });
            } else {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("anim"));
            }
        }

        public void Modes_empty() {
            Log.Info("Sending event Modes empty");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=>{ _modes.StateMachine.SendEvent(new ParamEvent<string>("empty")); });
        }

        public void Modes_empty_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event Modes empty");
                Pulse.ContextMarshaller.Marshal(Game, ()=>{ _modes.StateMachine.SendEvent(new ParamEvent<string>("empty")); });
            } else {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("empty"));
            }
        }

        /// <summary>
        /// Sends to the blackout node's state machine rather than to Modes.
        /// </summary>
        public void blackout_blackout_on() {
            Log.Info("Sending event blackout blackout_on");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=>{ _blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_on")); });
        }

        public void blackout_blackout_on_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event blackout blackout_on");
                Pulse.ContextMarshaller.Marshal(Game, ()=>{ _blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_on")); });
            } else {
                _blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_on"));
            }
        }

        public void blackout_blackout_off() {
            Log.Info("Sending event blackout blackout_off");
            Pulse.ContextMarshaller.MarshalAsync(Game, ()=>{ _blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_off")); });
        }

        public void blackout_blackout_off_Sync(bool marshal = true) {
            if(marshal) {
                Log.Info("Sending event blackout blackout_off");
                Pulse.ContextMarshaller.Marshal(Game, ()=>{ _blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_off")); });
            } else {
                _blackout.StateMachine.SendEvent(new ParamEvent<string>("blackout_off"));
            }
        }
    }

}
