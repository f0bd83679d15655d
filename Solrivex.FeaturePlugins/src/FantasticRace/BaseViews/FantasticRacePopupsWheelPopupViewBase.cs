/*
 * Wraps a loaded wheel popup scene node. It finds a "modes" container and, inside it, a close
 * button and an OK button, throwing ViewVerificationException if either is missing. The buttons'
 * clicks are raised again as the public closeBtnClicked and okBtnClicked events. Show, hide and
 * sound methods send string events to the state machines of those nodes, through ContextMarshaller
 * by default or directly when a _Sync method gets marshal false. Dispose unhooks the button
 * handlers.
 */
using System;

using Solrivex.Common.View;

using MetroLog;

using Pulse;
using Pulse.Events;
using Pulse.Components;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.FantasticRace.BaseViews
{
	public class FantasticRacePopupsWheelPopupViewBase : Node
	{
		protected Node _root;
		protected Node _modes;
		protected ButtonNode _closeBtn;
		protected ButtonNode _okBtn;
		
		public Node SceneRoot { get { return _root; } }
		public Node Modes { get { return _modes; } }
		public ButtonNode CloseBtn { get { return _closeBtn; } }
		public ButtonNode OkBtn { get { return _okBtn; } }
		
		public event Action closeBtnClicked;
		public event Action okBtnClicked;
		
		/// <summary>
		/// The root keeps its Game, ContentManager and bounds, and is added as a child before the
		/// lookups, so a failed lookup throws from the constructor.
		/// </summary>
		public FantasticRacePopupsWheelPopupViewBase(Node root) : base(root.Game, root.ContentManager)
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
		/// Both buttons are looked up beneath _modes, so the scene must place them inside "modes";
		/// handlers are wired only after both lookups succeed.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			/* Find and create necessary fields from loaded view */
			_root = root;
			_modes = _root.BfSearch<Node>("modes");
			if (_modes == null)
				throw new ViewVerificationException("Can not find field _modes");
			_closeBtn = _modes.BfSearch<ButtonNode>("closeBtn");
			if (_closeBtn == null)
				throw new ViewVerificationException("Can not find field _closeBtn");
			_okBtn = _modes.BfSearch<ButtonNode>("okBtn");
			if (_okBtn == null)
				throw new ViewVerificationException("Can not find field _okBtn");
			/* Wire control events of view with their handlers */
			_closeBtn.Clicked += OncloseBtnClicked;
			_okBtn.Clicked += OnokBtnClicked;
		}

		/// <summary>
		/// Sends "hide" to the modes state machine through ContextMarshaller.MarshalAsync, while
		/// the _Sync form uses ContextMarshaller.Marshal.
		/// </summary>
		public void modes_hide()
		{
			Log.Info("Sending event modes hide");
			ContextMarshaller.MarshalAsync(Game, () => { _modes.StateMachine.SendEvent(new ParamEvent<string >("hide")); });
		}

		/// <summary>
		/// Passing marshal false sends the event immediately on the caller's thread without
		/// ContextMarshaller and without logging; the remaining _Sync methods behave the same way.
		/// </summary>
		public void modes_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event modes hide");
				ContextMarshaller.Marshal(Game, () => { _modes.StateMachine.SendEvent(new ParamEvent<string >("hide")); });
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string >("hide"));
			}
		}
		
		public void modes_show()
		{
			Log.Info("Sending event modes show");
			ContextMarshaller.MarshalAsync(Game, () => { _modes.StateMachine.SendEvent(new ParamEvent<string >("show")); });
		}

		public void modes_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event modes show");
				ContextMarshaller.Marshal(Game, () => { _modes.StateMachine.SendEvent(new ParamEvent<string >("show")); });
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string >("show"));
			}
		}
		
		public void closeBtn_play_sound()
		{
			Log.Info("Sending event closeBtn play_sound");
			ContextMarshaller.MarshalAsync(Game, () => { _closeBtn.StateMachine.SendEvent(new ParamEvent<string >("play_sound")); });
		}

		public void closeBtn_play_sound_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event closeBtn play_sound");
				ContextMarshaller.Marshal(Game, () => { _closeBtn.StateMachine.SendEvent(new ParamEvent<string >("play_sound")); });
			}
			else
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string >("play_sound"));
			}
		}
		
		public void closeBtn_stop_sound()
		{
			Log.Info("Sending event closeBtn stop_sound");
			ContextMarshaller.MarshalAsync(Game, () => { _closeBtn.StateMachine.SendEvent(new ParamEvent<string >("stop_sound")); });
		}

		public void closeBtn_stop_sound_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event closeBtn stop_sound");
				ContextMarshaller.Marshal(Game, () => { _closeBtn.StateMachine.SendEvent(new ParamEvent<string >("stop_sound")); });
			}
			else
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string >("stop_sound"));
			}
		}
		
		public void okBtn_play_sound()
		{
			Log.Info("Sending event okBtn play_sound");
			ContextMarshaller.MarshalAsync(Game, () => { _okBtn.StateMachine.SendEvent(new ParamEvent<string >("play_sound")); });
		}

		public void okBtn_play_sound_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event okBtn play_sound");
				ContextMarshaller.Marshal(Game, () => { _okBtn.StateMachine.SendEvent(new ParamEvent<string >("play_sound")); });
			}
			else
			{
				_okBtn.StateMachine.SendEvent(new ParamEvent<string >("play_sound"));
			}
		}
		
		public void okBtn_stop_sound()
		{
			Log.Info("Sending event okBtn stop_sound");
			ContextMarshaller.MarshalAsync(Game, () => { _okBtn.StateMachine.SendEvent(new ParamEvent<string >("stop_sound")); });
		}

		public void okBtn_stop_sound_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event okBtn stop_sound");
				ContextMarshaller.Marshal(Game, () => { _okBtn.StateMachine.SendEvent(new ParamEvent<string >("stop_sound")); });
			}
			else
			{
				_okBtn.StateMachine.SendEvent(new ParamEvent<string >("stop_sound"));
			}
		}
		
		/// <summary>
		/// Forwards _closeBtn.Clicked to subscribers, and does nothing beyond logging when there
		/// are none; subclasses may override it to intercept the click.
		/// </summary>
		protected virtual void OncloseBtnClicked()
		{
			Log.Info("closeBtnClicked");
			if (closeBtnClicked != null)
				closeBtnClicked();
		}
		
		protected virtual void OnokBtnClicked()
		{
			Log.Info("okBtnClicked");
			if (okBtnClicked != null)
				okBtnClicked();
		}
		
		/// <summary>
		/// Handlers come off before base.Dispose so the buttons stop calling into this view; the
		/// null checks cover fields that were never set.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			if (_closeBtn != null)
				_closeBtn.Clicked -= OncloseBtnClicked;
			if (_okBtn != null)
				_okBtn.Clicked -= OnokBtnClicked;
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// A single static logger, named after the class, serves every log call in it.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("FantasticRacePopupsWheelPopupViewBase");
	}
}
