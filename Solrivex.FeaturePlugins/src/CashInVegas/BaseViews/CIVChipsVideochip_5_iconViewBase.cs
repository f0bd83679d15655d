/*
 * Turns a scene subtree into a view node whose only control point is the child named "Modes". The
 * constructor takes Game and ContentManager from the given root, copies its BoundingRect, attaches
 * it and resolves "Modes". It throws ViewVerificationException when the scene lacks that node.
 * Each remaining method pushes one string event ("static", "anim" or "hide") into that node's
 * state machine. The plain form posts through ContextMarshaller.MarshalAsync, and the _Sync form
 * either calls Marshal or sends in place.
 */
using MetroLog;
using Solrivex.Common.View;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using Pulse;

namespace Solrivex.FeaturePlugins.CashInVegas.BaseViews
{
    public class CIVChipsVideochip_5_iconViewBase : Pulse.Scene.Node
    {
        protected Pulse.Scene.Node _root;

        /// <summary>
        /// Resolved by name in InitializeComponent. The constructor throws rather than leave it
        /// null, so the event methods don't check it.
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
        /// AddChild comes after the bounds copy and before the lookup. The lookup runs on root, so
        /// if it fails, the exception leaves the constructor after root has already been added.
        /// </summary>
        public CIVChipsVideochip_5_iconViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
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

        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Pulse.Scene.Node>("Modes");
            if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
        }
        public void Modes_static()
        {
            Log.Info("Sending event Modes static");

            Pulse.ContextMarshaller.MarshalAsync(Game, () =>
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("static"));
            });
        }
        /// <summary>
        /// With the default marshal true, the call logs and routes through Marshal with Game. With
        /// false, it skips both and sends on the current thread.
        /// </summary>
        public void Modes_static_Sync(bool marshal = true)
        {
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
        /// <summary>
        /// Follows the same pattern as the other _Sync methods and differs only in the "hide" event
        /// string.
        /// </summary>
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


        /// <summary>
        /// Logger named after the class. As a static field it is ready before the first constructor
        /// call logs "Constructor".
        /// </summary>
        private readonly static ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("CIVChipsVideochip_5_iconViewBase");
    }
}
