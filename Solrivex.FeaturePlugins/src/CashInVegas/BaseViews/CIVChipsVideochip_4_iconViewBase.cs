/*
 * Wraps a scene subtree as a view node and drives one named child of it through its state machine.
 * The constructor takes the subtree root's Game, ContentManager and BoundingRect, adds the root as
 * a child and looks up the node "Modes". If that node is missing, ViewVerificationException is
 * thrown and no view is created. Each public method sends a string ParamEvent ("static", "anim" or
 * "hide") to that node. The plain form goes through Pulse.ContextMarshaller.MarshalAsync, and the
 * _Sync form goes through Marshal or sends directly.
 */
using MetroLog;
using Solrivex.Common.View;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using Pulse;

namespace Solrivex.FeaturePlugins.CashInVegas.BaseViews
{
    public class CIVChipsVideochip_4_iconViewBase : Pulse.Scene.Node
    {
        protected Pulse.Scene.Node _root;

        /// <summary>
        /// Found by name under _root, and every event method sends to its StateMachine. It is never
        /// null once the constructor returns.
        /// </summary>
        protected Pulse.Scene.Node _modes;

        public Pulse.Scene.Node SceneRoot
        {
            get
            {
                return _root;
            }
        }

        public Pulse.Scene.Node Modes
        {
            get
            {
                return _modes;
            }
        }

        /// <summary>
        /// The root's bounds are copied so this wrapper matches the subtree's area before the
        /// subtree is attached and searched.
        /// </summary>
        public CIVChipsVideochip_4_iconViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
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
        /// Searches from the passed root, not from this wrapper, for a node named "Modes".
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Pulse.Scene.Node>("Modes");
            if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
        }
        public void Modes_static()
        {
            // Logs on the caller's side, then hands the send to Game's context through
            // MarshalAsync.
            Log.Info("Sending event Modes static");

            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("static"));
            });
        }
        public void Modes_static_Sync(bool marshal = true)
        {
            // With marshal false, the event goes to the state machine on the calling thread and no
            // log line is written.
            if (marshal)
            {
                Log.Info("Sending event Modes static");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("static"));
                });
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("static"));
            }
        }
        public void Modes_anim()
        {
            Log.Info("Sending event Modes anim");

            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("anim"));
            });
        }
        public void Modes_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes anim");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                });
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("anim"));
            }
        }
        public void Modes_hide()
        {
            Log.Info("Sending event Modes hide");

            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            });
        }
        public void Modes_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes hide");
                Pulse.ContextMarshaller.Marshal(Game, () =>
                {
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
                });
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }


        private readonly static ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("CIVChipsVideochip_4_iconViewBase");
    }
}
