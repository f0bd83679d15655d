/*
 * Wraps a popup scene subtree that shows a count text and a round node. The constructor adopts the
 * given root and looks up "count" as a BitmapTextNode and "round" as a plain node, throwing
 * ViewVerificationException if either is missing. The round node's state machine receives the
 * string events "3", "2" or "1". Each has a MarshalAsync method and a _Sync method that marshals
 * with ContextMarshaller.Marshal or sends directly on the caller's thread.
 */
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using Solrivex.Common.View;
using System.Diagnostics;

namespace Solrivex.FeaturePlugins.HotReels.BaseViews {
    public class HotReelsPopupsfree_spinsViewBase : Pulse.Scene.Node {
        protected Pulse.Scene.Node _root;
        /// <summary>
        /// Exposed through Count for callers to update; the round methods never change it.
        /// </summary>
        protected Pulse.Scene.BitmapTextNode _count;
        protected Pulse.Scene.Node _round;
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
        public Pulse.Scene.Node Round {
            get {
                return _round;
            }
        }
        /// <summary>
        /// The root's Game and ContentManager become this node's, and its BoundingRect is copied.
        /// The root is added as a child before InitializeComponent, which throws if a named node is
        /// absent.
        /// </summary>
        public HotReelsPopupsfree_spinsViewBase(Pulse.Scene.Node root) : 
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
        /// Searches start from _root, so "count" and "round" may sit at any depth beneath it. The
        /// first search that fails throws and leaves the remaining fields null.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root) {
            _root = root;
            _count = _root.BfSearch<Pulse.Scene.BitmapTextNode>("count");
            if ((_count == null)) {
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _count");
            }
            _round = _root.BfSearch<Pulse.Scene.Node>("round");
            if ((_round == null)) {
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _round");
            }
        }
        /// <summary>
        /// The event payload is the digit string "3", not a number; round_2 and round_1 send "2"
        /// and "1" in the same way.
        /// </summary>
        public void round_3() {
            Log.Info("Sending event round 3", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => {
                _round.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("3"));
            });
        }
        /// <summary>
        /// marshal true sends through ContextMarshaller.Marshal with Game. marshal false calls the
        /// state machine directly on the current thread and writes no log line.
        /// </summary>
        public void round_3_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event round 3", null);
                Pulse.ContextMarshaller.Marshal(Game, () => {
                    _round.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("3"));
                });
            }
            else {
                _round.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("3"));
            }
        }
        public void round_2() {
            Log.Info("Sending event round 2", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => {
                _round.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("2"));
            });
        }
        public void round_2_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event round 2", null);
                Pulse.ContextMarshaller.Marshal(Game, () => {
                    _round.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("2"));
                });
            }
            else {
                _round.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("2"));
            }
        }
        public void round_1() {
            Log.Info("Sending event round 1", null);
            Pulse.ContextMarshaller.MarshalAsync(Game, () => {
                _round.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("1"));
            });
        }
        public void round_1_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event round 1", null);
                Pulse.ContextMarshaller.Marshal(Game, () => {
                    _round.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("1"));
                });
            }
            else {
                _round.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("1"));
            }
        }
        /// <summary>
        /// Static, so it is ready before the constructor's trace call, and it is named after the
        /// class.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("HotReelsPopupsfree_spinsViewBase", null);
    }
}
