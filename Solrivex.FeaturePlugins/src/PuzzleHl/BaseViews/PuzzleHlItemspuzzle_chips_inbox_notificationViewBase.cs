/*
 * Wraps a scene node as a view over two nested nodes named "Modes" and drives the outer one's
 * state machine with hide, show and empty events. InitializeComponent finds the first "Modes" with
 * BfSearch from the root, then searches again from that node, throwing ViewVerificationException
 * if either lookup fails. Each event has a method that sends through
 * ContextMarshaller.MarshalAsync and a _Sync variant that uses ContextMarshaller.Marshal or sends
 * directly.
 */
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.PuzzleHl.BaseViews {
    public class PuzzleHlItemspuzzle_chips_inbox_notificationViewBase : Node {

        private static readonly MetroLog.ILogger Log;

        protected Node _root;
        /// <summary>
        /// Found by searching from the root; it is also the start of the second lookup, so a search
        /// from it must find another node named "Modes".
        /// </summary>
        protected Node _rootModes;
        /// <summary>
        /// Receives no events from this class; callers reach it only through ModesModes.
        /// </summary>
        protected Node _modesModes;

        public Node SceneRoot {
            get {
                return _root;
            }
        }

        public Node RootModes {
            get {
                return _rootModes;
            }
        }

        public Node ModesModes {
            get {
                return _modesModes;
            }
        }

        static PuzzleHlItemspuzzle_chips_inbox_notificationViewBase() {
            Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("PuzzleHlItemspuzzle_chips_inbox_notificationViewBase");
        }

        public PuzzleHlItemspuzzle_chips_inbox_notificationViewBase(Node root) : 
                base(root.Game, root.ContentManager) {
            Log.Trace("Constructor");
            this.BoundingRect = root.BoundingRect;
            this.AddChild(root);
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
        /// The lookups must run in this order because the second starts from _rootModes; if the
        /// first fails, the second is never tried.
        /// </summary>
        private void InitializeComponent(Node @__root) {
            this._root = @__root;
            this._rootModes = _root.BfSearch<Pulse.Scene.Node>("Modes");
            if ((_rootModes == null)) {
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _rootModes");
            }
            this._modesModes = _rootModes.BfSearch<Pulse.Scene.Node>("Modes");
            if ((_modesModes == null)) {
                throw new Solrivex.Common.View.ViewVerificationException("Can not find field _modesModes");
            }
        }

        /// <summary>
        /// Logs and posts a "hide" ParamEvent for _rootModes through ContextMarshaller.MarshalAsync
        /// with this view's Game; show and empty follow the same pattern.
        /// </summary>
        public void RootModes_hide() {
            Log.Info("Sending event RootModes hide");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _rootModes.StateMachine.SendEvent(
                        new Pulse.Events.ParamEvent<string>("hide")));
        }
        
        /// <summary>
        /// With marshal true the send goes through ContextMarshaller.Marshal; with false it runs at
        /// once on the calling thread and writes no info log.
        /// </summary>
        public void RootModes_hide_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event RootModes hide");
                Pulse.ContextMarshaller.Marshal(Game, () => _rootModes.StateMachine.SendEvent(
                            new Pulse.Events.ParamEvent<string>("hide")));
            }
            else {
                _rootModes.StateMachine.SendEvent(
                            new Pulse.Events.ParamEvent<string>("hide"));
            }
        }

        /// <summary>
        /// Sends "show" to the same outer Modes state machine that receives hide.
        /// </summary>
        public void RootModes_show() {
            Log.Info("Sending event RootModes show");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _rootModes.StateMachine.SendEvent(
                        new Pulse.Events.ParamEvent<string>("show")));
        }
        
        public void RootModes_show_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event RootModes show");
                Pulse.ContextMarshaller.Marshal(Game, () => _rootModes.StateMachine.SendEvent(
                            new Pulse.Events.ParamEvent<string>("show")));
            }
            else {
                _rootModes.StateMachine.SendEvent(
                            new Pulse.Events.ParamEvent<string>("show"));
            }
        }

        /// <summary>
        /// "empty" is a third event on that same state machine; ModesModes is never its target.
        /// </summary>
        public void RootModes_empty() {
            Log.Info("Sending event RootModes empty");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _rootModes.StateMachine.SendEvent(
                        new Pulse.Events.ParamEvent<string>("empty")));
        }
        
        public void RootModes_empty_Sync(bool marshal = true) {
            if (marshal) {
                Log.Info("Sending event RootModes empty");
                Pulse.ContextMarshaller.Marshal(Game, () => _rootModes.StateMachine.SendEvent(
                            new Pulse.Events.ParamEvent<string>("empty")));
            }
            else {
                _rootModes.StateMachine.SendEvent(
                            new Pulse.Events.ParamEvent<string>("empty"));
            }
        }
         
    }
}
