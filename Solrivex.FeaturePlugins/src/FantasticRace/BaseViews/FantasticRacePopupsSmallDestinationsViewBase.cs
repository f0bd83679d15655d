/*
 * Wraps a loaded scene node for a popup. It finds a "modes" container and, inside it, a close
 * button, an OK button, a share checkbox and a prize text node by name. If any of these is
 * missing, construction fails with ViewVerificationException. Clicks on the three controls are
 * passed on as the public closeBtnClicked, okBtnClicked and ShareChbClicked events. The paired
 * methods send named string events to the state machines of the modes node and the controls,
 * either through ContextMarshaller or, for the _Sync variants called with marshal false, directly.
 * Dispose detaches the click handlers before the base dispose runs.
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
	/// <summary>
	/// Subclasses can change click behaviour by overriding the protected virtual handlers, or react
	/// to clicks by subscribing to the public events.
	/// </summary>
	public class FantasticRacePopupsSmallDestinationsViewBase : Node
	{
		/// <summary>
		/// These fields are assigned once, in InitializeComponent during construction, and the
		/// read-only properties below expose them unchanged.
		/// </summary>
		protected Node _root;
		protected Node _modes;
		protected ButtonNode _closeBtn;
		protected ButtonNode _okBtn;
		protected CheckBoxNode _shareChb;
		protected BitmapTextNode _prizeTxt;
		
		public Node SceneRoot { get { return _root; } }
		public Node Modes { get { return _modes; } }
		public ButtonNode CloseBtn { get { return _closeBtn; } }
		public ButtonNode OkBtn { get { return _okBtn; } }
		public CheckBoxNode ShareChb { get { return _shareChb; } }
		public BitmapTextNode PrizeTxt { get { return _prizeTxt; } }
		
		public event Action closeBtnClicked;
		public event Action okBtnClicked;
		public event Action ShareChbClicked;
		
		/// <summary>
		/// The wrapper copies the root's Game, ContentManager and BoundingRect, then adds root as
		/// its child before searching it, so a missing node throws from the constructor after root
		/// has already been attached.
		/// </summary>
		public FantasticRacePopupsSmallDestinationsViewBase(Node root) : base(root.Game, root.ContentManager)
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
		/// Every control is searched for under _modes, not under the root, so the scene must nest
		/// them inside the "modes" node; click handlers are attached only after all five lookups
		/// have succeeded.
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
			_shareChb = _modes.BfSearch<CheckBoxNode>("ShareChb");
			if (_shareChb == null)
				throw new ViewVerificationException("Can not find field _shareChb");
			_prizeTxt = _modes.BfSearch<BitmapTextNode>("PrizeTxt");
			if (_prizeTxt == null)
				throw new ViewVerificationException("Can not find field _prizeTxt");
			/* Wire control events of view with their handlers */
			_closeBtn.Clicked += OncloseBtnClicked;
			_okBtn.Clicked += OnokBtnClicked;
			_shareChb.Clicked += OnShareChbClicked;
		}

		/// <summary>
		/// Sends "show" to the modes state machine through ContextMarshaller.MarshalAsync with
		/// Game, whereas the _Sync variant below uses ContextMarshaller.Marshal.
		/// </summary>
		public void modes_show()
		{
			Log.Info("Sending event modes show");
			ContextMarshaller.MarshalAsync(Game, () => { _modes.StateMachine.SendEvent(new ParamEvent<string >("show")); });
		}

		/// <summary>
		/// With marshal false the event is sent directly on the calling thread, skipping both
		/// ContextMarshaller and the log line; every other _Sync method here follows this pattern.
		/// </summary>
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
		
		public void modes_hide()
		{
			Log.Info("Sending event modes hide");
			ContextMarshaller.MarshalAsync(Game, () => { _modes.StateMachine.SendEvent(new ParamEvent<string >("hide")); });
		}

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
		/// The checkbox state machine is sent "up" or "hide" with the same marshalling choice as
		/// the modes methods.
		/// </summary>
		public void ShareChb_up()
		{
			Log.Info("Sending event ShareChb up");
			ContextMarshaller.MarshalAsync(Game, () => { _shareChb.StateMachine.SendEvent(new ParamEvent<string >("up")); });
		}

		public void ShareChb_up_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event ShareChb up");
				ContextMarshaller.Marshal(Game, () => { _shareChb.StateMachine.SendEvent(new ParamEvent<string >("up")); });
			}
			else
			{
				_shareChb.StateMachine.SendEvent(new ParamEvent<string >("up"));
			}
		}
		
		public void ShareChb_hide()
		{
			Log.Info("Sending event ShareChb hide");
			ContextMarshaller.MarshalAsync(Game, () => { _shareChb.StateMachine.SendEvent(new ParamEvent<string >("hide")); });
		}

		public void ShareChb_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event ShareChb hide");
				ContextMarshaller.Marshal(Game, () => { _shareChb.StateMachine.SendEvent(new ParamEvent<string >("hide")); });
			}
			else
			{
				_shareChb.StateMachine.SendEvent(new ParamEvent<string >("hide"));
			}
		}
		
		/// <summary>
		/// Runs from _closeBtn.Clicked; the null check skips the call when no one has subscribed,
		/// and an override can run code before or instead of raising the event.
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
		
		protected virtual void OnShareChbClicked()
		{
			Log.Info("ShareChbClicked");
			if (ShareChbClicked != null)
				ShareChbClicked();
		}
		
		/// <summary>
		/// Click handlers are removed before base.Dispose so the controls no longer call into this
		/// view; the null checks cover fields that were never assigned.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			if (_closeBtn != null)
				_closeBtn.Clicked -= OncloseBtnClicked;
			if (_okBtn != null)
				_okBtn.Clicked -= OnokBtnClicked;
			if (_shareChb != null)
				_shareChb.Clicked -= OnShareChbClicked;
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// A single static logger, named after the class, serves every Trace and Info call in it.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("FantasticRacePopupsSmallDestinationsViewBase");
	}
}
