/*
 * Wraps a popup scene subtree that shows a count text and a booster-type node. The constructor
 * adopts the given root and looks up "count" as a BitmapTextNode and "xp_booster_type" as a plain
 * node, throwing ViewVerificationException if either is missing. The booster-type node's state
 * machine is switched by sending the "big" or "small" string event. Each event has a MarshalAsync
 * method and a _Sync method that either marshals or sends directly.
 */
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using Solrivex.Common.View;
using System.Diagnostics;

namespace Solrivex.FeaturePlugins.HotReels.BaseViews {
    public class HotReelsPopupsexperience_boosterViewBase : Pulse.Scene.Node {
        protected Pulse.Scene.Node _root;
        /// <summary>
        /// Exposed through Count for callers to set the text; no method in this class writes to it.
        /// </summary>
        protected Pulse.Scene.BitmapTextNode _count;
        protected Pulse.Scene.Node _xp_booster_type;
        public Pulse.Scene.Node SceneRoot {
            get {
                return _root;
            }
        }
        public Pulse.Scene.BitmapTextNode Count {
            get {
                return _count;
            }
        }
        public Pulse.Scene.Node Xp_booster_type {
            get {
                return _xp_booster_type;
            }
        }
        /// <summary>
        /// Takes Game and ContentManager from the root, copies its bounds and adds it as a child
        /// before the lookups, so a failed lookup throws after the root is already attached.
        /// </summary>
        public HotReelsPopupsexperience_boosterViewBase(Pulse.Scene.Node root) : 
                base(root.Game, root.ContentManager) {
            Log.Trace("Constructor", null);
            this.BoundingRect = root.BoundingRect;
            this.AddChild(root);
            this.InitializeComponent(root);
        }
        protected override void OnInitialize() {
            Log.Trace("OnInitialize", null);
            base.OnInitialize();
        }
        protected override void OnDeinitialize() {
            Log.Trace("OnDeinitialize", null);
            base.OnDeinitialize();
        }
        /// <summary>
        /// Both searches start from _root breadth-first, and the first lookup that fails throws,
        /// leaving later fields null. No event handlers are attached here, so nothing needs
        /// detaching on dispose.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root) {
            _root = root;
            _count = _root.BfSearch<Pulse.Scene.BitmapTextNode>("count");
            if ((_count == null)) {
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _count");
            }
            _xp_booster_type = _root.BfSearch<Pulse.Scene.Node>("xp_booster_type");
            if ((_xp_booster_type == null)) {
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _xp_booster_type");
            }
        }
        /// <summary>
        /// Queues the "big" event through MarshalAsync with Game; _xp_booster_type is read when the
        /// lambda runs.
        /// </summary>
        public void xp_booster_type_big() {
            Log.Info("Sending event xp_booster_type big", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => {
                _xp_booster_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("big"));
            });
        }
        /// <summary>
        /// When marshal is true the send goes through ContextMarshaller.Marshal. When it is false
        /// the send runs on the calling thread and the log line is skipped.
        /// </summary>
        public void xp_booster_type_big_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event xp_booster_type big", null);
                Pulse.ContextMarshaller.Marshal(Game, () => {
                    _xp_booster_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("big"));
                });
            }
            else {
                _xp_booster_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("big"));
            }
        }
        public void xp_booster_type_small() {
            Log.Info("Sending event xp_booster_type small", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => {
                _xp_booster_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("small"));
            });
        }
        public void xp_booster_type_small_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event xp_booster_type small", null);
                Pulse.ContextMarshaller.Marshal(Game, () => {
                    _xp_booster_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("small"));
                });
            }
            else {
                _xp_booster_type.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("small"));
            }
        }
        /// <summary>
        /// Static logger named after the class, created before any instance exists.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("HotReelsPopupsexperience_boosterViewBase", null);
    }
}
