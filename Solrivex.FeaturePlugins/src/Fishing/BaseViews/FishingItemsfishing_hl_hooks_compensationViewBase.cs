/*
 * Turns a loaded scene node into a view: the constructor takes the node's bounds, attaches the
 * node as a child and finds four named descendants (the amount text, the hook_type node, and the
 * Close and Ok buttons). If any of them is absent, it throws ViewVerificationException. Callers
 * change visuals by sending string events to those descendants' state machines. Each event has a
 * pair of methods: one goes through ContextMarshaller.MarshalAsync, and a _Sync one goes through
 * ContextMarshaller.Marshal or calls SendEvent directly. Button Clicked events are forwarded to
 * the public CloseBtnClicked and OkBtnClicked events, and Dispose unhooks that forwarding.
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
	/// OnCloseBtnClicked and OnOkBtnClicked are virtual, so a derived view can override them; an
	/// override that skips the base call stops the matching public event from firing.
	/// </summary>
	public class FishingItemsfishing_hl_hooks_compensationViewBase : Node
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("FishingItemsfishing_hl_hooks_compensationViewBase", null);

		/// <summary>
		/// Set only in InitializeComponent; once the constructor returns, _root and every field
		/// below it are non-null, because a failed lookup throws instead of leaving a null.
		/// </summary>
		protected Node _root;
		protected BitmapTextNode _amount;
		protected Node _hook_type;
		protected ButtonNode _closeBtn;
		protected ButtonNode _okBtn;

		public Node SceneRoot => _root;
		public BitmapTextNode Amount => _amount;
		public Node Hook_type => _hook_type;
		public ButtonNode CloseBtn => _closeBtn;
		public ButtonNode OkBtn => _okBtn;

		/// <summary>
		/// Game and ContentManager are read from root in the base call, so a null root fails with
		/// NullReferenceException rather than ViewVerificationException.
		/// </summary>
		public FishingItemsfishing_hl_hooks_compensationViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");

			
			BoundingRect = root.BoundingRect;
			// root is attached before the lookups run, so if one of them throws, root is already a
			// child of this partly built node.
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
		/// Each BfSearch result is checked before the next lookup, so the first missing name is the
		/// one reported; the Clicked handlers are attached only after all four lookups succeed, so
		/// a view that failed to build never forwards clicks.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			
			_root = root;
			_amount = _root.BfSearch<BitmapTextNode>("amount");
			if (_amount == null) throw new ViewVerificationException("Can not find field _amount"); 

			_hook_type = _root.BfSearch<Node>("hook_type");
			if (_hook_type == null) throw new ViewVerificationException("Can not find field _hook_type"); 

			_closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
			if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn"); 

			_okBtn = _root.BfSearch<ButtonNode>("OkBtn");
			if (_okBtn == null) throw new ViewVerificationException("Can not find field _okBtn"); 


			_closeBtn.Clicked += OnCloseBtnClicked;
			_okBtn.Clicked += OnOkBtnClicked;
		}

		/// <summary>
		/// The lambda passed to MarshalAsync reads _hook_type when it is invoked, not when it is
		/// created, and builds a fresh ParamEvent on every call.
		/// </summary>
		public void hook_type_HOOK_4()
		{
			Log.Info($"Sending event hook_type HOOK_4");

			ContextMarshaller.MarshalAsync(Game, () =>			
				_hook_type.StateMachine.SendEvent(new ParamEvent<String>("HOOK_4")));
		}

		/// <summary>
		/// With marshal true (the default) the send is logged and routed through Marshal; with
		/// false, SendEvent runs at once on the calling thread and nothing is logged.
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

		/// <summary>
		/// Same pattern as the HOOK_4 pair, sending HOOK_2 to the same state machine; the four HOOK
		/// pairs differ only in that string.
		/// </summary>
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
		/// The CloseBtn pairs target _closeBtn's state machine instead of _hook_type, with the
		/// events hide, up, click_sound_play and click_sound_default.
		/// </summary>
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

		public void CloseBtn_click_sound_play()
		{
			Log.Info($"Sending event CloseBtn click_sound_play");

			ContextMarshaller.MarshalAsync(Game, () =>			
				_closeBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_play")));
		}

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

		/// <summary>
		/// _okBtn gets only the two click_sound events here; this class has no hide or up methods
		/// for it.
		/// </summary>
		public void OkBtn_click_sound_play()
		{
			Log.Info($"Sending event OkBtn click_sound_play");

			ContextMarshaller.MarshalAsync(Game, () =>			
				_okBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_play")));
		}

		public void OkBtn_click_sound_play_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event OkBtn click_sound_play");

				ContextMarshaller.Marshal(Game, () =>
					_okBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_play")));
			}
			else
			{
				_okBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_play"));
			}
		}

		public void OkBtn_click_sound_default()
		{
			Log.Info($"Sending event OkBtn click_sound_default");

			ContextMarshaller.MarshalAsync(Game, () =>			
				_okBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_default")));
		}

		public void OkBtn_click_sound_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info($"Sending event OkBtn click_sound_default");

				ContextMarshaller.Marshal(Game, () =>
					_okBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_default")));
			}
			else
			{
				_okBtn.StateMachine.SendEvent(new ParamEvent<String>("click_sound_default"));
			}
		}

		/// <summary>
		/// Raised from OnCloseBtnClicked, which runs on each _closeBtn.Clicked; it carries no
		/// arguments.
		/// </summary>
		public event Action CloseBtnClicked;
		protected virtual void OnCloseBtnClicked()
		{
			Log.Info("CloseBtnClicked");

			// Copying the delegate first means a handler removed between the null check and the
			// call cannot cause a NullReferenceException.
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
		/// The null checks let Dispose run even when a field was never assigned; detaching before
		/// base.Dispose means later clicks on these buttons no longer reach this view.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");

			if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;
			if (_okBtn != null) _okBtn.Clicked -= OnOkBtnClicked;

			base.Dispose(disposing);
		}
	}
}
