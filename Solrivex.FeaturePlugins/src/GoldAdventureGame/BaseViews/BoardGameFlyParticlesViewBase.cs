/*
 * Wraps a scene root node in a view that finds a child node named Modes and sends it Modes_hide
 * and Modes_show events. The constructor copies the root's bounds, adds the root as a child, then
 * finds Modes with BfSearch and throws ViewVerificationException if it is absent, so later sends
 * need no null test on _modes. Each event has a MarshalAsync method and a _Sync method that uses
 * Marshal or, with marshal false, sends directly.
 */
using Solrivex.Common;
using Solrivex.Common.View;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using Pulse.Components;
using Newtonsoft.Json;
using Machines = Solrivex.Machines;
using Autofac;
using Solrivex.Features;

namespace Solrivex.FeaturePlugins.GoldAdventureGame.BaseViews
{
    public class BoardGameFlyParticlesViewBase : Node
    {
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("BoardGameFlyParticlesViewBase");

        protected Node _root;
        public Node SceneRoot { get { return _root; } }

        protected Node _modes;
        public Node Modes { get { return _modes; } }


        /// <summary>
        /// _modes is set only at the end, by InitializeComponent, so nothing may send to Modes
        /// before construction finishes; a root with no Modes node makes the constructor throw.
        /// </summary>
        public BoardGameFlyParticlesViewBase(Node root)
            : base(root.Game, root.ContentManager)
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

        private void InitializeComponent(Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null) { throw new ViewVerificationException("Can not find field _modes"); }
        }
        public void Modes_Modes_hide()
        {
            Log.Info("Sending event Modes Modes_hide");
            ContextMarshaller.MarshalAsync(Game, () =>
                _modes.StateMachine.SendEvent(new ParamEvent<string>("Modes_hide")));
        }

        /// <summary>
        /// With marshal false the send runs on the calling thread and nothing is logged.
        /// </summary>
        public void Modes_Modes_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes Modes_hide");
                ContextMarshaller.Marshal(Game, () =>
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("Modes_hide")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("Modes_hide"));
            }
        }
        public void Modes_Modes_show()
        {
            Log.Info("Sending event Modes Modes_show");
            ContextMarshaller.MarshalAsync(Game, () =>
                _modes.StateMachine.SendEvent(new ParamEvent<string>("Modes_show")));
        }

        public void Modes_Modes_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes Modes_show");
                ContextMarshaller.Marshal(Game, () =>
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("Modes_show")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("Modes_show"));
            }
        }


    }
}
