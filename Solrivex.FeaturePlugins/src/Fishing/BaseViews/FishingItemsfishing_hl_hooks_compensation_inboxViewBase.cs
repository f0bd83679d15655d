/*
 * Wraps a loaded scene node as a view with five required descendants: the Close, Ok and Info
 * buttons, the hook_type node and the amount text. The constructor copies the node's bounds, adds
 * the node as a child and resolves each name, throwing ViewVerificationException at the first one
 * that is missing. String events reach the descendants' state machines through pairs of methods:
 * one goes through ContextMarshaller.MarshalAsync, and a _Sync one goes through
 * ContextMarshaller.Marshal or calls SendEvent directly. Each button's Clicked is forwarded to a
 * public event of the same name, and Dispose detaches all three forwards.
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
	/// <summary>
	/// The three On...Clicked methods are virtual; an override that omits the base call keeps the
	/// matching public event from being raised.
	/// </summary>
	public class FishingItemsfishing_hl_hooks_compensation_inboxViewBase : Node
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("FishingItemsfishing_hl_hooks_compensation_inboxViewBase", null);

		/// <summary>
		/// _root and the five fields below are assigned only in InitializeComponent, and all are
		/// non-null after a successful construction.
		/// </summary>
		protected Node _root;
		protected ButtonNode _closeBtn;
		protected Node _hook_type;
		protected BitmapTextNode _amount;
		protected ButtonNode _okBtn;
		protected ButtonNode _infoBtn;

		public Node SceneRoot => _root;
		public ButtonNode CloseBtn => _closeBtn;
		public Node Hook_type => _hook_type;
		public BitmapTextNode Amount => _amount;
		public ButtonNode OkBtn => _okBtn;
		public ButtonNode InfoBtn => _infoBtn;

		/// <summary>
		/// root is dereferenced in the base call, so a null root throws NullReferenceException
		/// before any lookup happens.
		/// </summary>
		public FishingItemsfishing_hl_hooks_compensation_inboxViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");

			
			BoundingRect = root.BoundingRect;
			// Attaching comes before the lookups, so a ViewVerificationException leaves root
			// already parented to this node.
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
		/// Lookups start with CloseBtn, so a scene lacking several names reports CloseBtn first;
		/// the three Clicked subscriptions are made only after every lookup succeeds.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			
			_root = root;
			_closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
			if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn"); 

			_hook_type = _root.BfSearch<Node>("hook_type");
			if (_hook_type == null) throw new ViewVerificationException("Can not find field _hook_type"); 

			_amount = _root.BfSearch<BitmapTextNode>("amount");
			if (_amount == null) throw new ViewVerificationException("Can not find field _amount"); 

			_okBtn = _root.BfSearch<ButtonNode>("OkBtn");
			if (_okBtn == null) throw new ViewVerificationException("Can not find field _okBtn"); 

			_infoBtn = _root.BfSearch<ButtonNode>("InfoBtn");
			if (_infoBtn == null) throw new ViewVerificationException("Can not find field _infoBtn"); 


			_closeBtn.Clicked += OnCloseBtnClicked;
			_okBtn.Clicked += OnOkBtnClicked;
			_infoBtn.Clicked += OnInfoBtnClicked;
		}

		/// <summary>
		/// The lambda handed to MarshalAsync reads _closeBtn when it is invoked and builds a new
		/// ParamEvent on each call.
		/// </summary>
		public void CloseBtn_click_sound_play()
		{
			Log.Info($"Sending event CloseBtn click_sound_play");

			ContextMarshaller.MarshalAsync(Game, () =>			
				_closeBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_play")));
		}

		/// <summary>
		/// marshal defaults to true, which logs and routes through Marshal; false sends at once on
		/// the calling thread and skips the log.
		/// </summary>
		public void CloseBtn_click_sound_play_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event CloseBtn click_sound_play");

				ContextMarshaller.Marshal(Game, () =>
					_closeBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_play")));
			}
			else
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_play"));
			}
		}

		public void CloseBtn_click_sound_default()
		{
			Log.Info($"Sending event CloseBtn click_sound_default");

			ContextMarshaller.MarshalAsync(Game, () =>			
				_closeBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_default")));
		}

		public void CloseBtn_click_sound_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event CloseBtn click_sound_default");

				ContextMarshaller.Marshal(Game, () =>
					_closeBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_default")));
			}
			else
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_default"));
			}
		}

		public void CloseBtn_hide()
		{
			Log.Info($"Sending event CloseBtn hide");

			ContextMarshaller.MarshalAsync(Game, () =>			
				_closeBtn.StateMachine.SendEvent(new ParamEvent<String>("hide")));
		}

		public void CloseBtn_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event CloseBtn hide");

				ContextMarshaller.Marshal(Game, () =>
					_closeBtn.StateMachine.SendEvent(new ParamEvent<String>("hide")));
			}
			else
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<String>("hide"));
			}
		}

		public void CloseBtn_up()
		{
			Log.Info($"Sending event CloseBtn up");

			ContextMarshaller.MarshalAsync(Game, () =>			
				_closeBtn.StateMachine.SendEvent(new ParamEvent<String>("up")));
		}

		public void CloseBtn_up_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event CloseBtn up");

				ContextMarshaller.Marshal(Game, () =>
					_closeBtn.StateMachine.SendEvent(new ParamEvent<String>("up")));
			}
			else
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<String>("up"));
			}
		}

		/// <summary>
		/// The four hook_type pairs follow the same pattern and differ only in the event string,
		/// HOOK_1 to HOOK_4.
		/// </summary>
		public void hook_type_HOOK_4()
		{
			Log.Info($"Sending event hook_type HOOK_4");

			ContextMarshaller.MarshalAsync(Game, () =>			
				_hook_type.StateMachine.SendEvent(new ParamEvent<String>("HOOK_4")));
		}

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

		/// <summary>
		/// Raised with no arguments after the log line, once per Clicked from _closeBtn.
		/// </summary>
		public event Action CloseBtnClicked;
		protected virtual void OnCloseBtnClicked()
		{
			Log.Info("CloseBtnClicked");

			var handler = CloseBtnClicked;
			if (handler != null)
			{
				handler();
			}
		}

		public event Action OkBtnClicked;
		protected virtual void OnOkBtnClicked()
		{
			Log.Info("OkBtnClicked");

			var handler = OkBtnClicked;
			if (handler != null)
			{
				handler();
			}
		}

		/// <summary>
		/// _infoBtn's clicks are forwarded here, but no method in this class sends events to its
		/// state machine.
		/// </summary>
		public event Action InfoBtnClicked;
		protected virtual void OnInfoBtnClicked()
		{
			Log.Info("InfoBtnClicked");

			// The local copy keeps a handler removed between the null check and the call from
			// causing a NullReferenceException.
			var handler = InfoBtnClicked;
			if (handler != null)
			{
				handler();
			}
		}

		/// <summary>
		/// Each unsubscribe is guarded so that Dispose tolerates unassigned fields, and all three
		/// happen before base.Dispose.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");

			if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;
			if (_okBtn != null) _okBtn.Clicked -= OnOkBtnClicked;
			if (_infoBtn != null) _infoBtn.Clicked -= OnInfoBtnClicked;

			base.Dispose(disposing);
		}
	}
}
