/*
 * Wraps a prebuilt scene subtree as a view node and drives the state machine of its required
 * "itemTextStates" node by sending the string events "hide_anim", "hide" and "show". Each event
 * has two entry points. The plain method always goes through ContextMarshaller.MarshalAsync with
 * Game. The _Sync variant goes through ContextMarshaller.Marshal, or sends straight from the
 * caller when marshal is false.
 */
using Pulse;
using MetroLog;
using Pulse.Events;
using Pulse.Scene;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.CandylandMagic.BaseViews
{
    public class CandylandMagicItemcandy_land_magic_chips_piggy_bank_break_battle_passViewBase : Pulse.Scene.Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("CandylandMagicItemcandy_land_magic_chips_piggy_bank_break_battle_passViewBase");

        protected Node _root;

        protected Node _itemTextStates;

        public Pulse.Scene.Node SceneRoot { get { return _root; } }

        public Node ItemTextStates { get { return _itemTextStates; } }

        /// <summary>
        /// root's BoundingRect is copied and root is attached as a child before the lookup; if
        /// "itemTextStates" is missing, the constructor throws ViewVerificationException.
        /// </summary>
        public CandylandMagicItemcandy_land_magic_chips_piggy_bank_break_battle_passViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");

            this.BoundingRect = root.BoundingRect;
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
        /// Every event method dereferences _itemTextStates, and this null check guarantees it is
        /// set on any constructed instance.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _itemTextStates = _root.BfSearch<Node>("itemTextStates");
            if (_itemTextStates == null) throw new ViewVerificationException("Can not find field _itemTextStates");
        }

        /// <summary>
        /// A new ParamEvent&lt;string&gt; is built inside the lambda on each call, so the event
        /// object is created only when the marshalled lambda runs.
        /// </summary>
        public void itemTextStates_hide_anim()
        {
            Log.Info("Sending event itemTextStates hide_anim");
            ContextMarshaller.MarshalAsync(Game, () => _itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("hide_anim")));
        }

        /// <summary>
        /// With marshal false, the event is sent directly on the calling thread, without
        /// ContextMarshaller and without the Info log line.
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
        /// Same pattern as the hide_anim pair, sending "hide" instead; the pairs differ only in the
        /// event string.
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
