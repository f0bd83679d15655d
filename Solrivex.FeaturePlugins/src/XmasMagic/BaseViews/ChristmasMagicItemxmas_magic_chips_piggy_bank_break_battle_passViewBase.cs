/*
 * Wraps a subtree with one state-driven node named "itemTextStates". The constructor adopts the
 * root, copies its bounds and throws ViewVerificationException if that node is absent. Three pairs
 * of methods send the "hide_anim", "hide" or "show" string events to the node's state machine,
 * through ContextMarshaller or directly.
 */
using System;
using Solrivex.Common.View;
using Solrivex.Shared;
using Pulse;
using Pulse.Components;
using Pulse.Content;
using Pulse.Events;
using Pulse.Scene;
using Pulse.Text;
using Array = System.Array;

namespace Solrivex.FeaturePlugins.XmasMagic.BaseViews
{
    public class ChristmasMagicItemxmas_magic_chips_piggy_bank_break_battle_passViewBase : Node
    {
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("ChristmasMagicItemxmas_magic_chips_piggy_bank_break_battle_passViewBase");

        #region Fields
        protected Node _root;
        /// <summary>
        /// Found by name under _root and non-null after construction; every scene control method
        /// targets this node's StateMachine.
        /// </summary>
        protected Node _itemTextStates;
        #endregion

        #region Accessors
        public Node SceneRoot { get { return _root; } }
        public Node ItemTextStates { get { return _itemTextStates; } }
        #endregion

        #region Constructors
        public ChristmasMagicItemxmas_magic_chips_piggy_bank_break_battle_passViewBase(Node root) : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            AddChild(root);
            InitializeComponent(root);
        }
        #endregion

        #region Methods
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
        /// The lookup runs once during construction, and later calls reuse the stored node without
        /// searching again.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;

            _itemTextStates = _root.BfSearch<Node>("itemTextStates");
            if (_itemTextStates == null)
                throw new ViewVerificationException("Can not find field _itemTextStates");
        }
        #region Scene control methods

        /// <summary>
        /// Passes the "hide_anim" send to ContextMarshaller.MarshalAsync with this view's Game. The
        /// plain "hide" and "show" methods below use the same call with a different event string.
        /// </summary>
        public void itemTextStates_hide_anim()
        {
            Log.Info("Sending event itemTextStates hide_anim");
            ContextMarshaller.MarshalAsync(Game, () => _itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("hide_anim")));
        }

        /// <summary>
        /// With marshal true, which is the default, the send goes through ContextMarshaller.Marshal
        /// and is logged. With false, the state machine is called directly and the log line is
        /// skipped.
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

        /// <summary>
        /// The event name here is "show", the counterpart to the "hide" and "hide_anim" events
        /// above.
        /// </summary>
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

        #endregion
        #endregion
    }
}
