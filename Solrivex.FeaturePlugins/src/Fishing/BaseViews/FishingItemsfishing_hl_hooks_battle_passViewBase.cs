/*
 * Wraps a loaded scene node tree, resolves three named child nodes into typed fields and exposes
 * them as read-only properties; unlike a button view, it subscribes to no input events. The
 * constructor attaches root as a child, copies its bounds and resolves the nodes, throwing
 * ViewVerificationException on the first missing name. amount is looked up inside itemTextStates
 * rather than root, so itemTextStates must be resolved first. The other methods send fixed string
 * events: hide_anim, hide and show go to itemTextStates, and HOOK_1 to HOOK_4 go to hook_type.
 * Each has a MarshalAsync form and a _Sync form that either uses Marshal or sends directly.
 */
using Solrivex.Common;
using Solrivex.Common.View;
using Solrivex.Features.Common;
using Solrivex.Features;
using Pulse;
using Pulse.Scene;
using Pulse.Input;
using Pulse.Events;



namespace Solrivex.FeaturePlugins.Fishing.BaseViews
{
    /// <summary>
    /// View scene: Fishing/FishingItemsfishing_hl_hooks_battle_passView.scene
    /// </summary>
    public class FishingItemsfishing_hl_hooks_battle_passViewBase : Node
    {
        protected Node _root;
        /// <summary>
        /// Serves both as the parent for the amount lookup and as the receiver of the hide_anim,
        /// hide and show events.
        /// </summary>
        protected Node _itemTextStates;
        protected BitmapTextNode _amount;
        protected Node _hook_type;

        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("FishingItemsfishing_hl_hooks_battle_passViewBase");

        public Node SceneRoot { get { return _root; } }
        public Node ItemTextStates { get { return _itemTextStates; } }
        public BitmapTextNode Amount { get { return _amount; } }
        public Node Hook_type { get { return _hook_type; } }

        /// <summary>
        /// The base node takes root's Game and ContentManager, and root is attached before
        /// InitializeComponent, so a failed lookup throws after the child has already been added.
        /// </summary>
        public FishingItemsfishing_hl_hooks_battle_passViewBase(Node root)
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

        /// <summary>
        /// The order of the lookups matters: _amount is searched from _itemTextStates, so that node
        /// must be found and null-checked first or the search would run on null. There are no click
        /// handlers here, so nothing needs detaching on disposal.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
			_itemTextStates = _root.BfSearch<Node>("itemTextStates");

            if (_itemTextStates == null) throw new ViewVerificationException("Can not find field _itemTextStates");

			_amount = _itemTextStates.BfSearch<BitmapTextNode>("amount");

            if (_amount == null) throw new ViewVerificationException("Can not find field _amount");

			_hook_type = _root.BfSearch<Node>("hook_type");

            if (_hook_type == null) throw new ViewVerificationException("Can not find field _hook_type");
        }

		/// <summary>
		/// hide_anim and hide are separate events; the difference between them lies in
		/// itemTextStates' state machine, not in this code.
		/// </summary>
		public void itemTextStates_hide_anim()
		{
            Log.Info("Sending event itemTextStates hide_anim");
			ContextMarshaller.MarshalAsync( Game, () => _itemTextStates.StateMachine.SendEvent( new ParamEvent<string>("hide_anim") ) );
		}

		/// <summary>
		/// With marshal true (the default), the send goes through ContextMarshaller.Marshal; with
		/// false, SendEvent is called directly in the caller's context and no log line is written.
		/// </summary>
		public void itemTextStates_hide_anim_Sync(bool marshal = true)
		{
			if( marshal )
			{
				Log.Info("Sending event itemTextStates hide_anim");
				ContextMarshaller.Marshal( Game, () => _itemTextStates.StateMachine.SendEvent( new ParamEvent<string>("hide_anim") ) );
			}
			else
			{
				_itemTextStates.StateMachine.SendEvent( new ParamEvent<string>("hide_anim") );
			}
		}

		public void itemTextStates_hide()
		{
            Log.Info("Sending event itemTextStates hide");
			ContextMarshaller.MarshalAsync( Game, () => _itemTextStates.StateMachine.SendEvent( new ParamEvent<string>("hide") ) );
		}

		public void itemTextStates_hide_Sync(bool marshal = true)
		{
			if( marshal )
			{
				Log.Info("Sending event itemTextStates hide");
				ContextMarshaller.Marshal( Game, () => _itemTextStates.StateMachine.SendEvent( new ParamEvent<string>("hide") ) );
			}
			else
			{
				_itemTextStates.StateMachine.SendEvent( new ParamEvent<string>("hide") );
			}
		}

		/// <summary>
		/// show follows the same queued and _Sync pattern on _itemTextStates.
		/// </summary>
		public void itemTextStates_show()
		{
            Log.Info("Sending event itemTextStates show");
			ContextMarshaller.MarshalAsync( Game, () => _itemTextStates.StateMachine.SendEvent( new ParamEvent<string>("show") ) );
		}

		public void itemTextStates_show_Sync(bool marshal = true)
		{
			if( marshal )
			{
				Log.Info("Sending event itemTextStates show");
				ContextMarshaller.Marshal( Game, () => _itemTextStates.StateMachine.SendEvent( new ParamEvent<string>("show") ) );
			}
			else
			{
				_itemTextStates.StateMachine.SendEvent( new ParamEvent<string>("show") );
			}
		}

		/// <summary>
		/// The four HOOK_n senders target hook_type and are independent; which state results
		/// depends on hook_type's state machine.
		/// </summary>
		public void hook_type_HOOK_4()
		{
            Log.Info("Sending event hook_type HOOK_4");
			ContextMarshaller.MarshalAsync( Game, () => _hook_type.StateMachine.SendEvent( new ParamEvent<string>("HOOK_4") ) );
		}

		public void hook_type_HOOK_4_Sync(bool marshal = true)
		{
			if( marshal )
			{
				Log.Info("Sending event hook_type HOOK_4");
				ContextMarshaller.Marshal( Game, () => _hook_type.StateMachine.SendEvent( new ParamEvent<string>("HOOK_4") ) );
			}
			else
			{
				_hook_type.StateMachine.SendEvent( new ParamEvent<string>("HOOK_4") );
			}
		}

		public void hook_type_HOOK_2()
		{
            Log.Info("Sending event hook_type HOOK_2");
			ContextMarshaller.MarshalAsync( Game, () => _hook_type.StateMachine.SendEvent( new ParamEvent<string>("HOOK_2") ) );
		}

		public void hook_type_HOOK_2_Sync(bool marshal = true)
		{
			if( marshal )
			{
				Log.Info("Sending event hook_type HOOK_2");
				ContextMarshaller.Marshal( Game, () => _hook_type.StateMachine.SendEvent( new ParamEvent<string>("HOOK_2") ) );
			}
			else
			{
				_hook_type.StateMachine.SendEvent( new ParamEvent<string>("HOOK_2") );
			}
		}

		public void hook_type_HOOK_3()
		{
            Log.Info("Sending event hook_type HOOK_3");
			ContextMarshaller.MarshalAsync( Game, () => _hook_type.StateMachine.SendEvent( new ParamEvent<string>("HOOK_3") ) );
		}

		public void hook_type_HOOK_3_Sync(bool marshal = true)
		{
			if( marshal )
			{
				Log.Info("Sending event hook_type HOOK_3");
				ContextMarshaller.Marshal( Game, () => _hook_type.StateMachine.SendEvent( new ParamEvent<string>("HOOK_3") ) );
			}
			else
			{
				_hook_type.StateMachine.SendEvent( new ParamEvent<string>("HOOK_3") );
			}
		}

		public void hook_type_HOOK_1()
		{
            Log.Info("Sending event hook_type HOOK_1");
			ContextMarshaller.MarshalAsync( Game, () => _hook_type.StateMachine.SendEvent( new ParamEvent<string>("HOOK_1") ) );
		}

		public void hook_type_HOOK_1_Sync(bool marshal = true)
		{
			if( marshal )
			{
				Log.Info("Sending event hook_type HOOK_1");
				ContextMarshaller.Marshal( Game, () => _hook_type.StateMachine.SendEvent( new ParamEvent<string>("HOOK_1") ) );
			}
			else
			{
				_hook_type.StateMachine.SendEvent( new ParamEvent<string>("HOOK_1") );
			}
		}

    }
}
