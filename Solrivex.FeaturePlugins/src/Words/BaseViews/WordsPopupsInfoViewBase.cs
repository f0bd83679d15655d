/*
 * Wraps a loaded scene subtree as a view node. The constructor adopts the given root as a child,
 * finds the Modes node, and then finds the page node and the back, next and closeBtn buttons
 * beneath Modes. Button clicks flow from each ButtonNode's Clicked through a protected virtual
 * On...Clicked handler to the public event with the matching name. In the other direction, paired
 * methods send fixed string events to the state machine of Modes or of one button. The plain form
 * goes through Game.MarshalAsync, and the _Sync form goes through Game.Marshal or sends directly.
 * Dispose removes the three click subscriptions before the base node is disposed.
 */
using System;
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Words.BaseViews
{
	public class WordsPopupsInfoViewBase : Node
	{
		/// <summary>
		/// Set once by InitializeComponent from the constructor's root. Every other node field is
		/// found by searching beneath _modes, so Modes has to be found before any of them can be.
		/// </summary>
		protected Node _root;
		protected Node _modes;
		protected Node _page;
		protected ButtonNode _back;
		protected ButtonNode _next;
		protected ButtonNode _closeBtn;

		/// <summary>
		/// One static logger shared by all instances: lifecycle steps log at Trace, and state
		/// machine sends and clicks log at Info.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("WordsPopupsInfoViewBase");

		public Node SceneRoot => _root;

		public Node Modes => _modes;
		public Node Page => _page;
		public ButtonNode Back => _back;
		public ButtonNode Next => _next;
		public ButtonNode CloseBtn => _closeBtn;

		public event Action backClicked;
		public event Action nextClicked;
		public event Action closeBtnClicked;

		/// <summary>
		/// Takes Game and ContentManager from root and copies root's BoundingRect, so the wrapper
		/// covers the same area as the subtree it adopts. If any required node is absent, the
		/// ViewVerificationException from InitializeComponent escapes the constructor.
		/// </summary>
		public WordsPopupsInfoViewBase(Node root) : base(root.Game, root.ContentManager)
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
		/// Each lookup is checked at once and throws ViewVerificationException naming the field, so
		/// a scene with no "next" node fails here rather than on first use. The Clicked
		/// subscriptions are added only after all five lookups have succeeded.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_modes = _root.BfSearch<Node>("Modes");
			if (_modes == null) throw new ViewVerificationException($"Can not find field _modes");
			_page = _modes.BfSearch<Node>("page");
			if (_page == null) throw new ViewVerificationException($"Can not find field _page");
			_back = _modes.BfSearch<ButtonNode>("back");
			if (_back == null) throw new ViewVerificationException($"Can not find field _back");
			_next = _modes.BfSearch<ButtonNode>("next");
			if (_next == null) throw new ViewVerificationException($"Can not find field _next");
			_closeBtn = _modes.BfSearch<ButtonNode>("closeBtn");
			if (_closeBtn == null) throw new ViewVerificationException($"Can not find field _closeBtn");
			_back.Clicked += OnbackClicked;
			_next.Clicked += OnnextClicked;
			_closeBtn.Clicked += OncloseBtnClicked;
		}

		//State machine events

		public void Modes_default()
		{
			Log.Info("Sending event Modes default");
			// The lambda reads _modes when it runs, not when it is queued, so it uses whatever the
			// field holds at that moment.
			Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
		}

		/// <summary>
		/// With marshal true, the send is logged and handed to Game.Marshal. With marshal false,
		/// "default" is sent on the calling thread and nothing is logged.
		/// </summary>
		public  void Modes_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes default");
				Game.Marshal(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("default"));
			}
		}

		public void Modes_show()
		{
			Log.Info("Sending event Modes show");
			Game.MarshalAsync(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
		}

		public  void Modes_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes show");
				Game.Marshal(() => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
			}
		}

		/// <summary>
		/// The back and next buttons are sent "up" and "dis" as well as the sound events, while
		/// closeBtn is sent only play_sound and stop_sound. Each event has the same plain and _Sync
		/// pair as the Modes methods.
		/// </summary>
		public void back_up()
		{
			Log.Info("Sending event back up");
			Game.MarshalAsync(() => _back.StateMachine.SendEvent(new ParamEvent<string>("up")));
		}

		public  void back_up_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event back up");
				Game.Marshal(() => _back.StateMachine.SendEvent(new ParamEvent<string>("up")));
			}
			else
			{
				_back.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}

		public void back_dis()
		{
			Log.Info("Sending event back dis");
			Game.MarshalAsync(() => _back.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}

		public  void back_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event back dis");
				Game.Marshal(() => _back.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			}
			else
			{
				_back.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}

		public void back_play_sound()
		{
			Log.Info("Sending event back play_sound");
			Game.MarshalAsync(() => _back.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
		}

		public  void back_play_sound_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event back play_sound");
				Game.Marshal(() => _back.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
			}
			else
			{
				_back.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
			}
		}

		public void back_stop_sound()
		{
			Log.Info("Sending event back stop_sound");
			Game.MarshalAsync(() => _back.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
		}

		public  void back_stop_sound_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event back stop_sound");
				Game.Marshal(() => _back.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
			}
			else
			{
				_back.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
			}
		}

		public void next_dis()
		{
			Log.Info("Sending event next dis");
			Game.MarshalAsync(() => _next.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}

		public  void next_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event next dis");
				Game.Marshal(() => _next.StateMachine.SendEvent(new ParamEvent<string>("dis")));
			}
			else
			{
				_next.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}

		public void next_up()
		{
			Log.Info("Sending event next up");
			Game.MarshalAsync(() => _next.StateMachine.SendEvent(new ParamEvent<string>("up")));
		}

		public  void next_up_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event next up");
				Game.Marshal(() => _next.StateMachine.SendEvent(new ParamEvent<string>("up")));
			}
			else
			{
				_next.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}

		public void next_play_sound()
		{
			Log.Info("Sending event next play_sound");
			Game.MarshalAsync(() => _next.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
		}

		public  void next_play_sound_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event next play_sound");
				Game.Marshal(() => _next.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
			}
			else
			{
				_next.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
			}
		}

		public void next_stop_sound()
		{
			Log.Info("Sending event next stop_sound");
			Game.MarshalAsync(() => _next.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
		}

		public  void next_stop_sound_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event next stop_sound");
				Game.Marshal(() => _next.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
			}
			else
			{
				_next.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
			}
		}

		public void closeBtn_play_sound()
		{
			Log.Info("Sending event closeBtn play_sound");
			Game.MarshalAsync(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
		}

		public  void closeBtn_play_sound_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event closeBtn play_sound");
				Game.Marshal(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
			}
			else
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
			}
		}

		public void closeBtn_stop_sound()
		{
			Log.Info("Sending event closeBtn stop_sound");
			Game.MarshalAsync(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
		}

		public  void closeBtn_stop_sound_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event closeBtn stop_sound");
				Game.Marshal(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
			}
			else
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
			}
		}

		//Events

		protected virtual void OnbackClicked()
		{
			Log.Info("backClicked");
			// Reached from _back.Clicked. The null check skips raising when nobody has subscribed.
			// Because the handler is virtual, an override that does not call base will not raise
			// backClicked.
			if(backClicked != null)
			{
				backClicked();
			}
		}

		protected virtual void OnnextClicked()
		{
			Log.Info("nextClicked");
			// Same relay as the back handler, fed by _next.Clicked.
			if(nextClicked != null)
			{
				nextClicked();
			}
		}

		protected virtual void OncloseBtnClicked()
		{
			Log.Info("closeBtnClicked");
			// Same relay, fed by _closeBtn.Clicked.
			if(closeBtnClicked != null)
			{
				closeBtnClicked();
			}
		}

		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			// Each unsubscription is guarded, so Dispose does not throw for a button field left
			// null. base.Dispose runs last, after all three handlers are detached.
			if(_back != null) _back.Clicked -= OnbackClicked;
			if(_next != null) _next.Clicked -= OnnextClicked;
			if(_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;
			base.Dispose (disposing);
		}
	}
}
