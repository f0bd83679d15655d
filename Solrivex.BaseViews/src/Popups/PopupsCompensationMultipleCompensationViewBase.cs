/*
 * Wraps a loaded scene subtree for a compensation popup as a node. The constructor adds the given
 * root as a child, copies its bounds, then looks up named nodes inside it, and throws
 * ViewVerificationException if any is missing. Each public trigger method sends one fixed string
 * event into the state machine of the WinStates node or of one of the two buttons. Depending on
 * the method and argument, the send goes through Game.MarshalAsync, through Game.Marshal, or runs
 * directly. Button clicks are relayed from each ButtonNode's Clicked event to the public
 * OkBtnClicked and CloseBtnClicked events, and Dispose detaches those relays.
 */
using System;
using MetroLog;
using Pulse;
using Pulse.Scene;
using Solrivex.Common.View;
using Pulse.Events;

namespace Solrivex.BaseViews.Popups
{
	/// <summary>
	/// All lookup fields are protected and both click handlers are protected virtual, so a derived
	/// class can reach the nodes directly and change what a click does.
	/// </summary>
	public class PopupsCompensationMultipleCompensationViewBase : Node
	{
		/// <summary>
		/// One logger is shared by every instance. Construction, lifecycle and Dispose log at Trace
		/// level, while trigger methods and clicks log at Info.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PopupsCompensationMultipleCompensationViewBase");

		/// <summary>
		/// Holds the node passed to the constructor. Every other field is found by searching under
		/// it and is non-null once construction has returned.
		/// </summary>
		protected Node _root;
		/// <summary>
		/// Parent for the four booster holders and the compensation text. It is also the node whose
		/// state machine receives every WinStates_* event.
		/// </summary>
		protected Node _winStates;
		protected Node _boosterHolder_3;
		protected Node _boosterHolder_2;
		/// <summary>
		/// Searched under _winStates rather than _root, so the scene must place it inside
		/// WinStates.
		/// </summary>
		protected BitmapTextNode _compensationText;
		protected Node _boosterHolder_1;
		protected Node _boosterHolder_0;
		/// <summary>
		/// Searched directly under _root. Its Clicked event drives OnOkBtnClicked, and its state
		/// machine receives the OkBtn_* events.
		/// </summary>
		protected ButtonNode _okBtn;
		/// <summary>
		/// Searched directly under _root. Its Clicked event drives OnCloseBtnClicked, and its state
		/// machine receives the CloseBtn_* events.
		/// </summary>
		protected ButtonNode _closeBtn;

		/// <summary>
		/// These properties return the stored references; they neither search again nor copy.
		/// </summary>
		public Node SceneRoot
		{
			get { return _root; }
		}

		public Node WinStates
		{
			get { return _winStates; }
		}

		public Node BoosterHolder_3
		{
			get { return _boosterHolder_3; }
		}

		public Node BoosterHolder_2
		{
			get { return _boosterHolder_2; }
		}

		public BitmapTextNode CompensationText
		{
			get { return _compensationText; }
		}

		public Node BoosterHolder_1
		{
			get { return _boosterHolder_1; }
		}

		public Node BoosterHolder_0
		{
			get { return _boosterHolder_0; }
		}

		public ButtonNode OkBtn
		{
			get { return _okBtn; }
		}

		public ButtonNode CloseBtn
		{
			get { return _closeBtn; }
		}


		/// <summary>
		/// Raised from OnOkBtnClicked after the OK button's Clicked event fires. With no
		/// subscriber, only the log line happens.
		/// </summary>
		public event Action OkBtnClicked;

		public event Action CloseBtnClicked;

		/// <summary>
		/// Base gets Game and ContentManager from root, so a null root fails at once.
		/// InitializeComponent runs last, which means a missing node throws after root has already
		/// been added as a child.
		/// </summary>
		public PopupsCompensationMultipleCompensationViewBase(Node root)
			: base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");

			BoundingRect = root.BoundingRect;
			AddChild(root);
			InitializeComponent(root);
		}

		/// <summary>
		/// Adds only a trace line; all initialization work stays in the base Node.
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
		/// Each lookup is checked right away, so the first missing name throws with its field name.
		/// For example, a scene lacking CompensationText under WinStates stops at that check, and
		/// BoosterHolder_1, BoosterHolder_0 and both buttons are never searched. Click handlers are
		/// attached only after every lookup has succeeded.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_winStates = _root.BfSearch<Node>("WinStates");
			if (_winStates == null) throw new ViewVerificationException("Can not find field _winStates");
			_boosterHolder_3 = _winStates.BfSearch<Node>("BoosterHolder_3");
			if (_boosterHolder_3 == null) throw new ViewVerificationException("Can not find field _boosterHolder_3");
			_boosterHolder_2 = _winStates.BfSearch<Node>("BoosterHolder_2");
			if (_boosterHolder_2 == null) throw new ViewVerificationException("Can not find field _boosterHolder_2");
			_compensationText = _winStates.BfSearch<BitmapTextNode>("CompensationText");
			if (_compensationText == null) throw new ViewVerificationException("Can not find field _compensationText");
			_boosterHolder_1 = _winStates.BfSearch<Node>("BoosterHolder_1");
			if (_boosterHolder_1 == null) throw new ViewVerificationException("Can not find field _boosterHolder_1");
			_boosterHolder_0 = _winStates.BfSearch<Node>("BoosterHolder_0");
			if (_boosterHolder_0 == null) throw new ViewVerificationException("Can not find field _boosterHolder_0");
			_okBtn = _root.BfSearch<ButtonNode>("OkBtn");
			if (_okBtn == null) throw new ViewVerificationException("Can not find field _okBtn");
			_closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
			if (_closeBtn == null) throw new ViewVerificationException("Can not find field _closeBtn");
			_okBtn.Clicked += OnOkBtnClicked;
			_closeBtn.Clicked += OnCloseBtnClicked;
		}

		/// <summary>
		/// Logs, then passes Game.MarshalAsync a lambda that sends "coins" to the WinStates state
		/// machine. Every trigger method without the _Sync suffix has this shape, differing only in
		/// target node and event string.
		/// </summary>
		public void WinStates_coins()
		{
			Log.Info("Sending event WinStates coins");
			Game.MarshalAsync(() => _winStates.StateMachine.SendEvent(new ParamEvent<string>("coins")));
		}

		/// <summary>
		/// When marshal is true, it logs and sends the event through Game.Marshal. When marshal is
		/// false, the event is sent on the calling thread and nothing is logged. All _Sync methods
		/// below branch this way.
		/// </summary>
		public void WinStates_coins_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event WinStates coins");
				Game.Marshal(() => _winStates.StateMachine.SendEvent(new ParamEvent<string>("coins")));
			}
			else
			{
				_winStates.StateMachine.SendEvent(new ParamEvent<string>("coins"));
			}
		}

		/// <summary>
		/// Each call builds a new ParamEvent&lt;string&gt; holding the literal name. Nothing here
		/// checks that the state machine handles that name.
		/// </summary>
		public void WinStates_booster_3_coins()
		{
			Log.Info("Sending event WinStates booster_3_coins");
			Game.MarshalAsync(() => _winStates.StateMachine.SendEvent(new ParamEvent<string>("booster_3_coins")));
		}

		public void WinStates_booster_3_coins_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event WinStates booster_3_coins");
				Game.Marshal(() => _winStates.StateMachine.SendEvent(new ParamEvent<string>("booster_3_coins")));
			}
			else
			{
				_winStates.StateMachine.SendEvent(new ParamEvent<string>("booster_3_coins"));
			}
		}

		public void WinStates_booster_2_coins()
		{
			Log.Info("Sending event WinStates booster_2_coins");
			Game.MarshalAsync(() => _winStates.StateMachine.SendEvent(new ParamEvent<string>("booster_2_coins")));
		}

		public void WinStates_booster_2_coins_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event WinStates booster_2_coins");
				Game.Marshal(() => _winStates.StateMachine.SendEvent(new ParamEvent<string>("booster_2_coins")));
			}
			else
			{
				_winStates.StateMachine.SendEvent(new ParamEvent<string>("booster_2_coins"));
			}
		}

		public void WinStates_booster_4_coins()
		{
			Log.Info("Sending event WinStates booster_4_coins");
			Game.MarshalAsync(() => _winStates.StateMachine.SendEvent(new ParamEvent<string>("booster_4_coins")));
		}

		public void WinStates_booster_4_coins_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event WinStates booster_4_coins");
				Game.Marshal(() => _winStates.StateMachine.SendEvent(new ParamEvent<string>("booster_4_coins")));
			}
			else
			{
				_winStates.StateMachine.SendEvent(new ParamEvent<string>("booster_4_coins"));
			}
		}

		/// <summary>
		/// Booster events without the _coins suffix go to the same WinStates node; only the string
		/// differs.
		/// </summary>
		public void WinStates_booster_4()
		{
			Log.Info("Sending event WinStates booster_4");
			Game.MarshalAsync(() => _winStates.StateMachine.SendEvent(new ParamEvent<string>("booster_4")));
		}

		public void WinStates_booster_4_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event WinStates booster_4");
				Game.Marshal(() => _winStates.StateMachine.SendEvent(new ParamEvent<string>("booster_4")));
			}
			else
			{
				_winStates.StateMachine.SendEvent(new ParamEvent<string>("booster_4"));
			}
		}

		public void WinStates_booster_1_coins()
		{
			Log.Info("Sending event WinStates booster_1_coins");
			Game.MarshalAsync(() => _winStates.StateMachine.SendEvent(new ParamEvent<string>("booster_1_coins")));
		}

		public void WinStates_booster_1_coins_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event WinStates booster_1_coins");
				Game.Marshal(() => _winStates.StateMachine.SendEvent(new ParamEvent<string>("booster_1_coins")));
			}
			else
			{
				_winStates.StateMachine.SendEvent(new ParamEvent<string>("booster_1_coins"));
			}
		}

		public void WinStates_booster_2()
		{
			Log.Info("Sending event WinStates booster_2");
			Game.MarshalAsync(() => _winStates.StateMachine.SendEvent(new ParamEvent<string>("booster_2")));
		}

		public void WinStates_booster_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event WinStates booster_2");
				Game.Marshal(() => _winStates.StateMachine.SendEvent(new ParamEvent<string>("booster_2")));
			}
			else
			{
				_winStates.StateMachine.SendEvent(new ParamEvent<string>("booster_2"));
			}
		}

		public void WinStates_booster_3()
		{
			Log.Info("Sending event WinStates booster_3");
			Game.MarshalAsync(() => _winStates.StateMachine.SendEvent(new ParamEvent<string>("booster_3")));
		}

		public void WinStates_booster_3_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event WinStates booster_3");
				Game.Marshal(() => _winStates.StateMachine.SendEvent(new ParamEvent<string>("booster_3")));
			}
			else
			{
				_winStates.StateMachine.SendEvent(new ParamEvent<string>("booster_3"));
			}
		}

		public void WinStates_booster_1()
		{
			Log.Info("Sending event WinStates booster_1");
			Game.MarshalAsync(() => _winStates.StateMachine.SendEvent(new ParamEvent<string>("booster_1")));
		}

		public void WinStates_booster_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event WinStates booster_1");
				Game.Marshal(() => _winStates.StateMachine.SendEvent(new ParamEvent<string>("booster_1")));
			}
			else
			{
				_winStates.StateMachine.SendEvent(new ParamEvent<string>("booster_1"));
			}
		}

		/// <summary>
		/// OkBtn_* methods target the OK button's own state machine instead of WinStates.
		/// </summary>
		public void OkBtn_click_sound_play()
		{
			Log.Info("Sending event OkBtn click_sound_play");
			Game.MarshalAsync(() => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
		}

		public void OkBtn_click_sound_play_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event OkBtn click_sound_play");
				Game.Marshal(() => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
			}
			else
			{
				_okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
			}
		}

		public void OkBtn_click_sound_default()
		{
			Log.Info("Sending event OkBtn click_sound_default");
			Game.MarshalAsync(() => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
		}

		public void OkBtn_click_sound_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event OkBtn click_sound_default");
				Game.Marshal(() => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
			}
			else
			{
				_okBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
			}
		}

		/// <summary>
		/// CloseBtn_* methods target the close button's state machine. Besides the click sound
		/// events that OkBtn also has, the close button gets "hide" and "up".
		/// </summary>
		public void CloseBtn_hide()
		{
			Log.Info("Sending event CloseBtn hide");
			Game.MarshalAsync(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}

		public void CloseBtn_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event CloseBtn hide");
				Game.Marshal(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			}
			else
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}

		public void CloseBtn_up()
		{
			Log.Info("Sending event CloseBtn up");
			Game.MarshalAsync(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
		}

		public void CloseBtn_up_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event CloseBtn up");
				Game.Marshal(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up")));
			}
			else
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}

		public void CloseBtn_click_sound_play()
		{
			Log.Info("Sending event CloseBtn click_sound_play");
			Game.MarshalAsync(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
		}

		public void CloseBtn_click_sound_play_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event CloseBtn click_sound_play");
				Game.Marshal(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play")));
			}
			else
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_play"));
			}
		}

		public void CloseBtn_click_sound_default()
		{
			Log.Info("Sending event CloseBtn click_sound_default");
			Game.MarshalAsync(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
		}

		public void CloseBtn_click_sound_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event CloseBtn click_sound_default");
				Game.Marshal(() => _closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default")));
			}
			else
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("click_sound_default"));
			}
		}

		/// <summary>
		/// Logs, then raises OkBtnClicked if any handler is attached. An override that does not
		/// call base also stops the public event from firing.
		/// </summary>
		protected virtual void OnOkBtnClicked()
		{
			Log.Info("OkBtnClicked");
			if (OkBtnClicked != null)
			{
				OkBtnClicked();
			}
		}

		/// <summary>
		/// Same relay as OnOkBtnClicked, for the close button and CloseBtnClicked.
		/// </summary>
		protected virtual void OnCloseBtnClicked()
		{
			Log.Info("CloseBtnClicked");
			if (CloseBtnClicked != null)
			{
				CloseBtnClicked();
			}
		}

		/// <summary>
		/// Click handlers are detached before base.Dispose runs. The null checks let Dispose
		/// proceed even if a button field was never assigned.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			if (_okBtn != null) _okBtn.Clicked -= OnOkBtnClicked;
			if (_closeBtn != null) _closeBtn.Clicked -= OnCloseBtnClicked;

			base.Dispose(disposing);
		}
	}
}
