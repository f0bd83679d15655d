/*
 * Wraps a loaded scene node as a view and drives the state machine of its child node named Modes
 * with the string events idle_anim, static and empty. The constructor copies the root's bounds,
 * attaches the root as a child and then looks up Modes, so a scene without that node fails while
 * the view is being built. Each event has two senders. One queues the send through
 * ContextMarshaller.MarshalAsync. Its _Sync partner uses ContextMarshaller.Marshal, or sends
 * straight from the calling thread when marshal is false.
 */
using MetroLog;
using Pulse.Components;
using Pulse.Scene;
using Solrivex.Common.View;
using System;
using Pulse;
using Pulse.Events;
using Solrivex.Common;

namespace Solrivex.FeaturePlugins.GiftsCalendar.BaseViews
{
    public class DailyBonusCalendarVideoViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<DailyBonusCalendarVideoViewBase>();
        protected Node _root;
        protected Node _modes;

        public Node SceneRoot { get { return _root; } }
        public Node Modes { get { return _modes; } }

        /// <summary>
        /// Bounds are copied from the root before it is added, so the wrapper covers the same area
        /// as the scene it holds.
        /// </summary>
        public DailyBonusCalendarVideoViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor", null);
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }

        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize", null);
            base.OnInitialize();
        }

        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize", null);
            base.OnDeinitialize();
        }

        /// <summary>
        /// Looks up Modes with BfSearch under the root. If the lookup returns null it throws
        /// ViewVerificationException, so every event method below can use _modes without a null
        /// check.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
        }

        public void Modes_idle_anim()
        {
            Log.Info("Sending event Modes idle_anim", null);
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("idle_anim")));
        }

        /// <summary>
        /// With marshal false the event goes to the state machine on the calling thread and no log
        /// line is written.
        /// </summary>
        public void Modes_idle_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes idle_anim", null);
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("idle_anim")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("idle_anim"));
            }
        }

        public void Modes_static()
        {
            Log.Info("Sending event Modes static", null);
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("static")));
        }

        /// <summary>
        /// Same two paths as Modes_idle_anim_Sync, but sends the static event.
        /// </summary>
        public void Modes_static_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes static", null);
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("static")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("static"));
            }
        }

        public void Modes_empty()
        {
            Log.Info("Sending event Modes empty", null);
            ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("empty")));
        }

        /// <summary>
        /// Same two paths as Modes_idle_anim_Sync, but sends the empty event.
        /// </summary>
        public void Modes_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes empty", null);
                ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("empty")));
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("empty"));
            }
        }

    }
}
