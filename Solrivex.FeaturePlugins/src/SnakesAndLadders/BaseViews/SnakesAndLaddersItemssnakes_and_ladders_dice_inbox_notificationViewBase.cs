/*
 * Wraps a loaded scene subtree in a scene node. The constructor takes root's bounds and adds root
 * as a child. It then finds a node named "Modes" under root and another "Modes" beneath that one,
 * and fails construction if either is missing. The public methods drive the first "Modes" node by
 * sending its state machine one of three string events: hide, show or empty. Each event has a
 * queued form, plus a _Sync form that can also skip marshalling.
 */
using Solrivex.Common;
using Solrivex.Common.View;
using Pulse;
using Pulse.Audio;
using Pulse.Components;
using Pulse.Content;
using Pulse.Events;
using Pulse.Graphics;
using Pulse.Input;
using Pulse.Scene;
using ReelEngine;

namespace Solrivex.FeaturePlugins.SnakesAndLadders.BaseViews
{
    public class SnakesAndLaddersItemssnakes_and_ladders_dice_inbox_notificationViewBase : Pulse.Scene.Node
    {
        /// <summary>
        /// Static logger shared by every instance, named after the class; it records lifecycle
        /// traces and the info lines for sent events.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger(nameof(SnakesAndLaddersItemssnakes_and_ladders_dice_inbox_notificationViewBase));
        protected Pulse.Scene.Node _root;
        protected Pulse.Scene.Node _rootModes;
        protected Pulse.Scene.Node _modesModes;

        public Pulse.Scene.Node SceneRoot => _root;
        public Pulse.Scene.Node RootModes => _rootModes;
        public Pulse.Scene.Node ModesModes => _modesModes;

        /// <summary>
        /// root must be non-null, because its Game and ContentManager are read for the base
        /// constructor before the body runs.
        /// </summary>
        public SnakesAndLaddersItemssnakes_and_ladders_dice_inbox_notificationViewBase(Pulse.Scene.Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            
            // Bounds are taken and root is attached before the lookups run, so if a named node is
            // missing the exception is thrown after root is already a child of this node.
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
        /// A lookup that finds nothing yields null, which is turned into a
        /// ViewVerificationException naming the field. _modesModes is searched from _rootModes, not
        /// from _root, under the same name.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root;
            _rootModes = _root.BfSearch<Pulse.Scene.Node>("Modes");
            if(_rootModes == null)
                throw new ViewVerificationException("Can not find field _rootModes");
            _modesModes = _rootModes.BfSearch<Pulse.Scene.Node>("Modes");
            if(_modesModes == null)
                throw new ViewVerificationException("Can not find field _modesModes");
        }

        public void RootModes_hide()
        {
            Log.Info("Sending event RootModes hide");
            // Queues the send through Game.MarshalAsync; nothing in this method waits for the
            // event to be handled.
            Game.MarshalAsync(() => _rootModes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
        }

        /// <summary>
        /// With marshal true (the default) the send is logged and goes through Game.Marshal. With
        /// false it is sent directly on the calling thread and is not logged.
        /// </summary>
        public void RootModes_hide_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event RootModes hide");
                Game.Marshal(() => _rootModes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
            }
            else 
            {
                _rootModes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));
            }
        }

        public void RootModes_show()
        {
            Log.Info("Sending event RootModes show");
            Game.MarshalAsync(() => _rootModes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show")));
        }

        /// <summary>
        /// Same two paths as RootModes_hide_Sync, differing only in the event string.
        /// </summary>
        public void RootModes_show_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event RootModes show");
                Game.Marshal(() => _rootModes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show")));
            }
            else 
            {
                _rootModes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show"));
            }
        }

        public void RootModes_empty()
        {
            Log.Info("Sending event RootModes empty");
            Game.MarshalAsync(() => _rootModes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty")));
        }

        /// <summary>
        /// Same two paths again, sending "empty"; only the marshalled path writes a log line.
        /// </summary>
        public void RootModes_empty_Sync(bool marshal = true)
        {
            if(marshal)
            {
                Log.Info("Sending event RootModes empty");
                Game.Marshal(() => _rootModes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty")));
            }
            else 
            {
                _rootModes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty"));
            }
        }
    }
}
