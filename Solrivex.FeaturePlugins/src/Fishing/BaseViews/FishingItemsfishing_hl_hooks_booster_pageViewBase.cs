/*
 * Wraps a loaded scene root in a node, checks that it holds an amount text node and a hook_type
 * node, and exposes both through read-only properties. The other methods forward fixed event names
 * to hook_type's state machine, either queued on the game context or sent through the _Sync
 * variants. This class never writes the amount text; callers reach it through the Amount property.
 * Any method runs only on a built instance, and building one needs both lookups to pass, so the
 * methods use the fields without null checks.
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
    /// View scene: Fishing/FishingItemsfishing_hl_hooks_booster_pageView.scene
    /// </summary>
    public class FishingItemsfishing_hl_hooks_booster_pageViewBase : Node
    {
        /// <summary>
        /// _root is the node passed to the constructor, which is also added as a child of this
        /// view; SceneRoot returns it.
        /// </summary>
        protected Node _root;
        protected BitmapTextNode _amount;
        protected Node _hook_type;

        /// <summary>
        /// One logger, named after the class, is shared by all instances; Info lines mark events
        /// being sent and Trace lines mark lifecycle steps.
        /// </summary>
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("FishingItemsfishing_hl_hooks_booster_pageViewBase");

        public Node SceneRoot { get { return _root; } }
        public BitmapTextNode Amount { get { return _amount; } }
        public Node Hook_type { get { return _hook_type; } }

        /// <summary>
        /// Same construction order as the other views: take the root's bounds, adopt the root, then
        /// verify the elements.
        /// </summary>
        public FishingItemsfishing_hl_hooks_booster_pageViewBase(Node root)
            : base(root.Game, root.ContentManager)
        {
            Log.Trace("Constructor");
            BoundingRect = root.BoundingRect;
            // The root is attached before InitializeComponent runs, so if a lookup throws, the
            // exception leaves the constructor after the root has already been added as a child.
            AddChild(root);
            InitializeComponent(root);
        }

        /// <summary>
        /// Both lifecycle overrides only add Trace logging around the base call and change nothing
        /// else.
        /// </summary>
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
        /// Both elements are searched from the root, unlike the battle pass view, where amount sits
        /// under itemTextStates. If either is missing, construction throws.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
			_amount = _root.BfSearch<BitmapTextNode>("amount");

            if (_amount == null) throw new ViewVerificationException("Can not find field _amount");

			_hook_type = _root.BfSearch<Node>("hook_type");

            if (_hook_type == null) throw new ViewVerificationException("Can not find field _hook_type");
        }

		/// <summary>
		/// Async variant: queued on the game context and sent later. The _Sync variant with marshal
		/// true uses Marshal instead; with marshal false it sends on the caller's thread without
		/// logging.
		/// </summary>
		public void hook_type_HOOK_4()
		{
            Log.Info("Sending event hook_type HOOK_4");
			// The lambda captures this, so _hook_type is read when the queued action runs on the
			// game context, not when this method is called.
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

		/// <summary>
		/// HOOK_2, HOOK_3 and HOOK_1 follow the same async and _Sync pattern as HOOK_4, differing
		/// only in the event name passed to SendEvent.
		/// </summary>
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
