/*
 * Wraps a loaded scene subtree as a view and resolves one named node, "itemTextStates", whose
 * state machine the public methods drive with the string events "hide_anim", "hide" and "show".
 * Each event has a method that logs and passes the send to ContextMarshaller.MarshalAsync, and a
 * _Sync method that uses ContextMarshaller.Marshal or sends directly when marshal is false. The
 * node must exist, or construction throws ViewVerificationException.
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
    public class FishingItemsfishing_hl_hooks_piggy_bank_break_battle_passViewBase : Pulse.Scene.Node
    {
        protected Pulse.Scene.Node _root;
        public Pulse.Scene.Node SceneRoot => _root;

        protected Pulse.Scene.Node _itemTextStates;
        public Pulse.Scene.Node ItemTextStates => _itemTextStates;

        /// <summary>
        /// Static logger shared by every instance, named with the class name.
        /// </summary>
        private static readonly MetroLog.ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("FishingItemsfishing_hl_hooks_piggy_bank_break_battle_passViewBase");

        /// <summary>
        /// root provides Game and ContentManager to the base, so it must not be null. The bounds
        /// are copied and root is attached before the lookup, so a missing node throws after root
        /// is already a child.
        /// </summary>
        public FishingItemsfishing_hl_hooks_piggy_bank_break_battle_passViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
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
        /// BfSearch looks up "itemTextStates" from root; a null result throws
        /// ViewVerificationException naming the field, and the constructor fails.
        /// </summary>
        private void InitializeComponent(Pulse.Scene.Node root)
        {
            _root = root;
            _itemTextStates = _root.BfSearch<Pulse.Scene.Node>("itemTextStates");
            if(_itemTextStates == null) throw new ViewVerificationException("Can not find field _itemTextStates");
        }

        /// <summary>
        /// The queued lambda reads _itemTextStates when it executes, not when it is queued.
        /// </summary>
        public void itemTextStates_hide_anim()
        {
            Log.Info("Sending event itemTextStates hide_anim");
            ContextMarshaller.MarshalAsync(Game, () => _itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("hide_anim")));
        }

        /// <summary>
        /// With marshal false the event goes straight to the state machine on the caller's thread,
        /// and no log line is written.
        /// </summary>
        public void itemTextStates_hide_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event itemTextStates hide_anim");
                ContextMarshaller.Marshal(Game, () => _itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("hide_anim")));
            }
            else
            {
                _itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("hide_anim"));
            }
        }

        /// <summary>
        /// Sends "hide"; "hide_anim" above is a separate event string on the same state machine.
        /// </summary>
        public void itemTextStates_hide()
        {
            Log.Info("Sending event itemTextStates hide");
            ContextMarshaller.MarshalAsync(Game, () => _itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        public void itemTextStates_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event itemTextStates hide");
                ContextMarshaller.Marshal(Game, () => _itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
        }

        public void itemTextStates_show()
        {
            Log.Info("Sending event itemTextStates show");
            ContextMarshaller.MarshalAsync(Game, () => _itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }

        public void itemTextStates_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event itemTextStates show");
                ContextMarshaller.Marshal(Game, () => _itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("show")));
            }
            else
            {
                _itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
        }
    }
}
