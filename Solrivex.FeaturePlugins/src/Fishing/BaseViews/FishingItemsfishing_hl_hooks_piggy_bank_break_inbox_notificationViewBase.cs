/*
 * Wraps a loaded scene subtree as a view and drives a node named "Modes" through its state machine
 * with the string events "hide", "show" and "empty". Two nodes named "Modes" are resolved: the
 * first by searching from root, the second by searching again from that first match. Only the
 * first one, _rootModes, receives the events sent by this class. Each event can be sent through
 * ContextMarshaller.MarshalAsync, or through a _Sync method that uses ContextMarshaller.Marshal or
 * sends directly.
 */
using System.Collections.Concurrent;

using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

using Solrivex.Common;
using Solrivex.Common.View;
using Solrivex.Features;
using MetroLog;
using Pulse;
using Solrivex.Machines;

namespace Solrivex.FeaturePlugins.Fishing.BaseViews
{
    public class FishingItemsfishing_hl_hooks_piggy_bank_break_inbox_notificationViewBase : Pulse.Scene.Node
    {
        protected Pulse.Scene.Node _root;
        public Pulse.Scene.Node SceneRoot => _root;

        protected Pulse.Scene.Node _rootModes;
        public Pulse.Scene.Node RootModes => _rootModes;

        protected Pulse.Scene.Node _modesModes;
        public Pulse.Scene.Node ModesModes => _modesModes;

        /// <summary>
        /// Static logger shared by every instance, named with the class name.
        /// </summary>
        private static readonly MetroLog.ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("FishingItemsfishing_hl_hooks_piggy_bank_break_inbox_notificationViewBase");

        /// <summary>
        /// root gives the base its Game and ContentManager, so it must be non-null. Bounds are
        /// copied and root attached before the lookups, so a failed lookup throws after root is
        /// already a child.
        /// </summary>
        public FishingItemsfishing_hl_hooks_piggy_bank_break_inbox_notificationViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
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
        /// The order matters: _modesModes is searched for from _rootModes, not from root, so it
        /// cannot be resolved until the first lookup succeeds. Either lookup returning null throws
        /// ViewVerificationException naming its field.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root;
            _rootModes = _root.BfSearch<Pulse.Scene.Node>("Modes");
            if(_rootModes == null) throw new ViewVerificationException("Can not find field _rootModes");
            _modesModes = _rootModes.BfSearch<Pulse.Scene.Node>("Modes");
            if(_modesModes == null) throw new ViewVerificationException("Can not find field _modesModes");
        }

        /// <summary>
        /// Logs and queues "hide" on _rootModes; the lambda reads the field when it runs. show and
        /// empty below follow the same pattern.
        /// </summary>
        public void RootModes_hide()
        {
            Log.Info("Sending event RootModes hide");
            ContextMarshaller.MarshalAsync(Game, () => _rootModes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        /// <summary>
        /// marshal false sends directly on the caller's thread and skips the log line; marshal true
        /// goes through ContextMarshaller.Marshal.
        /// </summary>
        public void RootModes_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event RootModes hide");
                ContextMarshaller.Marshal(Game, () => _rootModes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _rootModes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        public void RootModes_show()
        {
            Log.Info("Sending event RootModes show");
            ContextMarshaller.MarshalAsync(Game, () => _rootModes.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }

        public void RootModes_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event RootModes show");
                ContextMarshaller.Marshal(Game, () => _rootModes.StateMachine.SendEvent(new ParamEvent<string>("show")));
            }
            else
            {
                _rootModes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }

        /// <summary>
        /// "empty" is a third event string on the same state machine as hide and show.
        /// </summary>
        public void RootModes_empty()
        {
            Log.Info("Sending event RootModes empty");
            ContextMarshaller.MarshalAsync(Game, () => _rootModes.StateMachine.SendEvent(new ParamEvent<string>("empty")));
        }

        public void RootModes_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event RootModes empty");
                ContextMarshaller.Marshal(Game, () => _rootModes.StateMachine.SendEvent(new ParamEvent<string>("empty")));
            }
            else
            {
                _rootModes.StateMachine.SendEvent(new ParamEvent<string>("empty"));
            }
        }
    }
}
