/*
 * Wraps a loaded scene node as a view that needs only the amount text and the hook_type node, and
 * the constructor throws ViewVerificationException if either is missing. Four pairs of methods
 * drive the hook_type state machine with HOOK_1 to HOOK_4. Each pair offers a route through
 * ContextMarshaller.MarshalAsync and a _Sync route through ContextMarshaller.Marshal or a direct
 * call. The view has no buttons, raises no events and does not override Dispose.
 */
using Solrivex.Common.View;
using Pulse;
using Pulse.Components;
using Solrivex.Common;
using Solrivex.Network;
using Solrivex.Machines;
using Pulse.Events;
using Pulse.Scene;
using Solrivex.Common.Util;
using System;

using MetroLog;
using MetroLog.Targets;

namespace Solrivex.FeaturePlugins.Fishing.BaseViews
{
	public class FishingItemsfishing_hl_hooks_compensation_itemViewBase : Node
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("FishingItemsfishing_hl_hooks_compensation_itemViewBase", null);

		/// <summary>
		/// Assigned in InitializeComponent and non-null once the constructor returns.
		/// </summary>
		protected Node _root;
		protected BitmapTextNode _amount;
		protected Node _hook_type;

		public Node SceneRoot => _root;
		public BitmapTextNode Amount => _amount;
		public Node Hook_type => _hook_type;

		/// <summary>
		/// A null root throws NullReferenceException in the base call; otherwise root is attached
		/// before the lookups, so a failed lookup leaves it parented to this node.
		/// </summary>
		public FishingItemsfishing_hl_hooks_compensation_itemViewBase(Node root) : base(root.Game, root.ContentManager)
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
		/// amount is checked first, so if both names are missing, the exception names _amount.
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
		/// The lambda reads _hook_type at the time it is invoked and creates a new ParamEvent on
		/// every call.
		/// </summary>
		public void hook_type_HOOK_4()
		{
			Log.Info($"Sending event hook_type HOOK_4");

			ContextMarshaller.MarshalAsync(Game, () =>			
				_hook_type.StateMachine.SendEvent(new ParamEvent<String>("HOOK_4")));
		}

		/// <summary>
		/// With marshal false the event is sent immediately on the caller's thread and not logged;
		/// the default, true, logs and uses Marshal.
		/// </summary>
		public void hook_type_HOOK_4_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event hook_type HOOK_4");

				ContextMarshaller.Marshal(Game, () =>
					_hook_type.StateMachine.SendEvent(new ParamEvent<String>("HOOK_4")));
			}
			else
			{
				_hook_type.StateMachine.SendEvent(new ParamEvent<String>("HOOK_4"));
			}
		}

		public void hook_type_HOOK_2()
		{
			Log.Info($"Sending event hook_type HOOK_2");

			ContextMarshaller.MarshalAsync(Game, () =>			
				_hook_type.StateMachine.SendEvent(new ParamEvent<String>("HOOK_2")));
		}

		public void hook_type_HOOK_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event hook_type HOOK_2");

				ContextMarshaller.Marshal(Game, () =>
					_hook_type.StateMachine.SendEvent(new ParamEvent<String>("HOOK_2")));
			}
			else
			{
				_hook_type.StateMachine.SendEvent(new ParamEvent<String>("HOOK_2"));
			}
		}

		public void hook_type_HOOK_3()
		{
			Log.Info($"Sending event hook_type HOOK_3");

			ContextMarshaller.MarshalAsync(Game, () =>			
				_hook_type.StateMachine.SendEvent(new ParamEvent<String>("HOOK_3")));
		}

		public void hook_type_HOOK_3_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event hook_type HOOK_3");

				ContextMarshaller.Marshal(Game, () =>
					_hook_type.StateMachine.SendEvent(new ParamEvent<String>("HOOK_3")));
			}
			else
			{
				_hook_type.StateMachine.SendEvent(new ParamEvent<String>("HOOK_3"));
			}
		}

		public void hook_type_HOOK_1()
		{
			Log.Info($"Sending event hook_type HOOK_1");

			ContextMarshaller.MarshalAsync(Game, () =>			
				_hook_type.StateMachine.SendEvent(new ParamEvent<String>("HOOK_1")));
		}

		public void hook_type_HOOK_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event hook_type HOOK_1");

				ContextMarshaller.Marshal(Game, () =>
					_hook_type.StateMachine.SendEvent(new ParamEvent<String>("HOOK_1")));
			}
			else
			{
				_hook_type.StateMachine.SendEvent(new ParamEvent<String>("HOOK_1"));
			}
		}

	}
}
