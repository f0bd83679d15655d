/*
 * Wraps a loaded scene node as a popup view with two dot buttons, back, next and close. It
 * forwards each button's Clicked to a public C# event and sends named string events to the state
 * machines of the "Modes" node and of the buttons. The constructor adopts the root node as a child
 * and resolves every required descendant by name, failing fast if one is absent. Each trigger
 * comes in two forms: a plain method that queues the send through ContextMarshaller.MarshalAsync
 * on Game, and a _Sync method that uses ContextMarshaller.Marshal or, when marshal is false, sends
 * directly on the caller's thread. Dispose detaches the click handlers that InitializeComponent
 * attached.
 */
using System;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Halloween.BaseViews
{
	public class HalloweenHlPiggyInfoPopupViewBase : Node
	{
		/// <summary>
		/// One static logger is shared by every instance, so log lines cannot be told apart per
		/// popup.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("HalloweenHlPiggyInfoPopupViewBase");
		/// <summary>
		/// The fields stay protected so subclasses can reach the nodes directly; the matching
		/// read-only properties give the same references to outside code.
		/// </summary>
		protected Node _root;
		protected Node _modes;
		protected ButtonNode _closeBtn;
		protected Node _page;
		protected ButtonNode _btnDot2;
		protected ButtonNode _btnDot1;
		protected ButtonNode _back;
		protected ButtonNode _next;
		public Node SceneRoot => _root;
		public Node Modes => _modes;
		public ButtonNode CloseBtn => _closeBtn;
		public Node Page => _page;
		public ButtonNode BtnDot2 => _btnDot2;
		public ButtonNode BtnDot1 => _btnDot1;
		public ButtonNode Back => _back;
		public ButtonNode Next => _next;
		/// <summary>
		/// Each event is raised only from its matching protected virtual On...Clicked handler, so
		/// nothing is raised before InitializeComponent has subscribed those handlers.
		/// </summary>
		public event Action closeBtnClicked;
		public event Action btnDot2Clicked;
		public event Action btnDot1Clicked;
		public event Action backClicked;
		public event Action nextClicked;
		/// <summary>
		/// root must not be null, because root.Game is read in the base call before any other step
		/// runs. BoundingRect is copied before AddChild so the view's bounds match the adopted
		/// root, and InitializeComponent runs last because it searches under root.
		/// </summary>
		public HalloweenHlPiggyInfoPopupViewBase(Node root)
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
		/// Lookups are chained: closeBtn, page, back and next are searched under _modes, and the
		/// two dot buttons under _page, so a missing "Modes" or "page" fails before its children
		/// are searched. Handlers are attached only after every lookup succeeds, so a missing node
		/// leaves no subscriptions behind.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_modes = _root.BfSearch<Node>("Modes") ?? throw new Common.View.ViewVerificationException("Can not find field _modes");
			_closeBtn = _modes.BfSearch<ButtonNode>("closeBtn") ?? throw new Common.View.ViewVerificationException("Can not find field _closeBtn");
			_page = _modes.BfSearch<Node>("page") ?? throw new Common.View.ViewVerificationException("Can not find field _page");
			_btnDot2 = _page.BfSearch<ButtonNode>("btnDot2") ?? throw new Common.View.ViewVerificationException("Can not find field _btnDot2");
			_btnDot1 = _page.BfSearch<ButtonNode>("btnDot1") ?? throw new Common.View.ViewVerificationException("Can not find field _btnDot1");
			_back = _modes.BfSearch<ButtonNode>("back") ?? throw new Common.View.ViewVerificationException("Can not find field _back");
			_next = _modes.BfSearch<ButtonNode>("next") ?? throw new Common.View.ViewVerificationException("Can not find field _next");
			_closeBtn.Clicked += OncloseBtnClicked;
			_btnDot2.Clicked += OnbtnDot2Clicked;
			_btnDot1.Clicked += OnbtnDot1Clicked;
			_back.Clicked += OnbackClicked;
			_next.Clicked += OnnextClicked;
		}
		/// <summary>
		/// Returns without waiting for the state machine; use Modes_show_Sync when the caller needs
		/// the event queued through Marshal instead of MarshalAsync.
		/// </summary>
		public void Modes_show()
		{
			Log.Info("Sending event Modes show");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
		}
		/// <summary>
		/// With marshal set to false, the caller must already be in the context that owns _modes.
		/// That path also skips the Info log line.
		/// </summary>
		public void Modes_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes show");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
			}
		}
		public void Modes_default()
		{
			Log.Info("Sending event Modes default");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
		}
		public void Modes_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes default");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("default"));
			}
		}
		/// <summary>
		/// The closeBtn triggers target the button's own state machine, not _modes, so the "dis"
		/// and "up" strings only have meaning inside that button's states. The event names are sent
		/// exactly as spelled here.
		/// </summary>
		public void closeBtn_dis()
		{
			Log.Info("Sending event closeBtn dis");
			ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}
		public void closeBtn_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event closeBtn dis");
				ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			}
			else
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}
		public void closeBtn_up()
		{
			Log.Info("Sending event closeBtn up");
			ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
		}
		public void closeBtn_up_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event closeBtn up");
				ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
			}
			else
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}
		public void closeBtn_spund_play()
		{
			Log.Info("Sending event closeBtn spund_play");
			ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_play")));
		}
		public void closeBtn_spund_play_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event closeBtn spund_play");
				ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_play")));
			}
			else
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_play"));
			}
		}
		public void closeBtn_spund_stop()
		{
			Log.Info("Sending event closeBtn spund_stop");
			ContextMarshaller.MarshalAsync(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_stop")));
		}
		public void closeBtn_spund_stop_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event closeBtn spund_stop");
				ContextMarshaller.Marshal(Game, () => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_stop")));
			}
			else
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("spund_stop"));
			}
		}
		/// <summary>
		/// The back triggers send the same "up" and "dis" strings as closeBtn but use "play_sound"
		/// and "stop_sound" where closeBtn uses its own spelling, so the strings are not
		/// interchangeable between buttons.
		/// </summary>
		public void back_up()
		{
			Log.Info("Sending event back up");
			ContextMarshaller.MarshalAsync(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("up")));
		}
		public void back_up_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event back up");
				ContextMarshaller.Marshal(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("up")));
			}
			else
			{
				_back.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}
		public void back_dis()
		{
			Log.Info("Sending event back dis");
			ContextMarshaller.MarshalAsync(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}
		public void back_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event back dis");
				ContextMarshaller.Marshal(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			}
			else
			{
				_back.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}
		public void back_play_sound()
		{
			Log.Info("Sending event back play_sound");
			ContextMarshaller.MarshalAsync(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
		}
		public void back_play_sound_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event back play_sound");
				ContextMarshaller.Marshal(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
			}
			else
			{
				_back.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
			}
		}
		public void back_stop_sound()
		{
			Log.Info("Sending event back stop_sound");
			ContextMarshaller.MarshalAsync(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
		}
		public void back_stop_sound_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event back stop_sound");
				ContextMarshaller.Marshal(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
			}
			else
			{
				_back.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
			}
		}
		/// <summary>
		/// The next triggers mirror the back set exactly, each addressed to _next's state machine.
		/// </summary>
		public void next_dis()
		{
			Log.Info("Sending event next dis");
			ContextMarshaller.MarshalAsync(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}
		public void next_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event next dis");
				ContextMarshaller.Marshal(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			}
			else
			{
				_next.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}
		public void next_up()
		{
			Log.Info("Sending event next up");
			ContextMarshaller.MarshalAsync(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("up")));
		}
		public void next_up_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event next up");
				ContextMarshaller.Marshal(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("up")));
			}
			else
			{
				_next.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}
		public void next_play_sound()
		{
			Log.Info("Sending event next play_sound");
			ContextMarshaller.MarshalAsync(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
		}
		public void next_play_sound_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event next play_sound");
				ContextMarshaller.Marshal(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
			}
			else
			{
				_next.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
			}
		}
		public void next_stop_sound()
		{
			Log.Info("Sending event next stop_sound");
			ContextMarshaller.MarshalAsync(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
		}
		public void next_stop_sound_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event next stop_sound");
				ContextMarshaller.Marshal(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
			}
			else
			{
				_next.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
			}
		}
		/// <summary>
		/// The handlers are virtual, so a subclass that overrides one without calling base stops
		/// the public event from being raised. The null check skips the call when nobody has
		/// subscribed.
		/// </summary>
		protected virtual void OncloseBtnClicked()
		{
			Log.Info("closeBtnClicked");
			if (closeBtnClicked != null)
			{
				closeBtnClicked();
			}
		}
		protected virtual void OnbtnDot2Clicked()
		{
			Log.Info("btnDot2Clicked");
			if (btnDot2Clicked != null)
			{
				btnDot2Clicked();
			}
		}
		protected virtual void OnbtnDot1Clicked()
		{
			Log.Info("btnDot1Clicked");
			if (btnDot1Clicked != null)
			{
				btnDot1Clicked();
			}
		}
		protected virtual void OnbackClicked()
		{
			Log.Info("backClicked");
			if (backClicked != null)
			{
				backClicked();
			}
		}
		protected virtual void OnnextClicked()
		{
			Log.Info("nextClicked");
			if (nextClicked != null)
			{
				nextClicked();
			}
		}
		/// <summary>
		/// Each button field is checked for null because a failed lookup in InitializeComponent
		/// stops the assignments part way through. The handlers are removed before base.Dispose
		/// runs.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			if (_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;
			if (_btnDot2 != null) _btnDot2.Clicked -= OnbtnDot2Clicked;
			if (_btnDot1 != null) _btnDot1.Clicked -= OnbtnDot1Clicked;
			if (_back != null) _back.Clicked -= OnbackClicked;
			if (_next != null) _next.Clicked -= OnnextClicked;
			base.Dispose(disposing);
		}
	}
}
