/*
 * Wraps a screen's root node and resolves its named parts when constructed. It then offers two
 * ways to drive them: methods that send a fixed string event to one part's state machine, and C#
 * events re-raised from the screen's buttons. The constructor copies the root's bounding
 * rectangle, adds the root as a child and then looks up every part, so a missing part fails
 * construction instead of a later call. Event-sending methods log at once but hand the send to
 * ContextMarshaller.MarshalAsync with Game. Dispose detaches the seven button handlers that
 * construction attached.
 */
using System;
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Scene;
using Pulse.Events;

namespace Solrivex.BaseViews
{
	/// <summary>
	/// Class BonusWheelViewBase: the screen of the four bonus wheels (free, bonus, mega, epic), each
	/// shown in its own WheelHolder, with the wheel spins to buy, the day states and the arrows.
	/// </summary>
	public class BonusWheelViewBase : Node
	{
		/// <summary>
		/// The node passed to the constructor; every part below is looked up from it.
		/// </summary>
		protected Node _root;
		protected ButtonNode _closeBtn;
		/// <summary>
		/// _infoBtn, _check, _mainSound, _background, _bottomPanelController and _buyPanel have no
		/// getter, so outside code reaches them only through InfoBtnClicked or the event-sending
		/// methods.
		/// </summary>
		protected ButtonNode _infoBtn;
		protected Node _daysStates;
		protected Node _check;
		protected Node _mainSound;
		protected Node _background;
		protected Node _wheels;
		/// <summary>
		/// One holder node per wheel, each exposed by its own getter; which wheel shows is chosen
		/// by events sent to _wheels, not by these fields.
		/// </summary>
		protected Node _wheelHolder_free;
		protected Node _wheelHolder_bonus;
		protected Node _wheelHolder_mega;
		protected Node _wheelHolder_epic;
		protected ButtonNode _back;
		protected ButtonNode _next;
		protected Node _bottomPanelController;
		protected Node _buyPanel;
		protected Node _buyAnimController;
		/// <summary>
		/// The three buy buttons are numbered 0 to 2 in both node name and field, and each has its
		/// own click event and its own up and dis methods.
		/// </summary>
		protected ButtonNode _buyWheelSpinsBtn_0;
		protected ButtonNode _buyWheelSpinsBtn_1;
		protected ButtonNode _buyWheelSpinsBtn_2;

		/// <summary>
		/// Every getter returns a node found during construction, so none returns null once the
		/// constructor has finished without throwing.
		/// </summary>
		public ButtonNode CloseBtn
		{
			get { return _closeBtn; }
		}

		public Node DaysStates
		{
			get { return _daysStates; }
		}

		public Node Wheels
		{
			get { return _wheels; }
		}

		public Node WheelHolder_free
		{
			get { return _wheelHolder_free; }
		}

		public Node WheelHolder_bonus
		{
			get { return _wheelHolder_bonus; }
		}

		public Node WheelHolder_mega
		{
			get { return _wheelHolder_mega; }
		}

		public Node WheelHolder_epic
		{
			get { return _wheelHolder_epic; }
		}

		public ButtonNode Back
		{
			get { return _back; }
		}

		public ButtonNode Next
		{
			get { return _next; }
		}

		public Node BuyAnimController
		{
			get { return _buyAnimController; }
		}

		public ButtonNode BuyWheelSpinsBtn_0
		{
			get { return _buyWheelSpinsBtn_0; }
		}

		public ButtonNode BuyWheelSpinsBtn_1
		{
			get { return _buyWheelSpinsBtn_1; }
		}

		public ButtonNode BuyWheelSpinsBtn_2
		{
			get { return _buyWheelSpinsBtn_2; }
		}

		/// <summary>
		/// Each event is raised by the matching On...Clicked method after it logs; with no
		/// subscriber the click is only logged.
		/// </summary>
		public event Action CloseBtnClicked;

		public event Action InfoBtnClicked;

		public event Action backClicked;

		public event Action nextClicked;

		public event Action BuyWheelSpinsBtn_0Clicked;

		public event Action BuyWheelSpinsBtn_1Clicked;

		public event Action BuyWheelSpinsBtn_2Clicked;

		/// <summary>
		/// The logger name is a fixed string, so a subclass still logs under this name.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("BonusWheelViewBase");

		/// <summary>
		/// The base receives the root's Game and ContentManager. If a part is missing, the
		/// exception leaves this constructor after the root has already been added as a child.
		/// </summary>
		public BonusWheelViewBase(Node root): base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			BoundingRect = root.BoundingRect;
			this.AddChild(root);
			InitializeComponent(root);
		}

		/// <summary>
		/// Both lifecycle overrides only add a trace line around the base behaviour.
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
		/// Finds each part with BfSearch on the root by its node name and throws
		/// ViewVerificationException, naming the field, at the first one not found. Click handlers
		/// are attached only after every lookup succeeds, so a failed lookup leaves no button
		/// subscribed. Node names match the field names except for the leading underscore and case,
		/// with background, back and next spelled in lower case.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_closeBtn = _root.BfSearch<ButtonNode>("CloseBtn");
			if (_closeBtn == null)
			{
				throw new ViewVerificationException("Can not find field _closeBtn");
			}
			_infoBtn = _root.BfSearch<ButtonNode>("InfoBtn");
			if (_infoBtn == null)
			{
				throw new ViewVerificationException("Can not find field _infoBtn");
			}
			_daysStates = _root.BfSearch<Node>("DaysStates");
			if (_daysStates == null)
			{
				throw new ViewVerificationException("Can not find field _daysStates");
			}
			_check = _root.BfSearch<Node>("Check");
			if (_check == null)
			{
				throw new ViewVerificationException("Can not find field _check");
			}
			_mainSound = _root.BfSearch<Node>("MainSound");
			if (_mainSound == null)
			{
				throw new ViewVerificationException("Can not find field _mainSound");
			}
			_background = _root.BfSearch<Node>("background");
			if (_background == null)
			{
				throw new ViewVerificationException("Can not find field _background");
			}
			_wheels = _root.BfSearch<Node>("Wheels");
			if (_wheels == null)
			{
				throw new ViewVerificationException("Can not find field _wheels");
			}
			_wheelHolder_free = _root.BfSearch<Node>("WheelHolder_free");
			if (_wheelHolder_free == null)
			{
				throw new ViewVerificationException("Can not find field _wheelHolder_free");
			}
			_wheelHolder_bonus = _root.BfSearch<Node>("WheelHolder_bonus");
			if (_wheelHolder_bonus == null)
			{
				throw new ViewVerificationException("Can not find field _wheelHolder_bonus");
			}
			_wheelHolder_mega = _root.BfSearch<Node>("WheelHolder_mega");
			if (_wheelHolder_mega == null)
			{
				throw new ViewVerificationException("Can not find field _wheelHolder_mega");
			}
			_wheelHolder_epic = _root.BfSearch<Node>("WheelHolder_epic");
			if (_wheelHolder_epic == null)
			{
				throw new ViewVerificationException("Can not find field _wheelHolder_epic");
			}
			_back = _root.BfSearch<ButtonNode>("back");
			if (_back == null)
			{
				throw new ViewVerificationException("Can not find field _back");
			}
			_next = _root.BfSearch<ButtonNode>("next");
			if (_next == null)
			{
				throw new ViewVerificationException("Can not find field _next");
			}
			_bottomPanelController = _root.BfSearch<Node>("BottomPanelController");
			if (_bottomPanelController == null)
			{
				throw new ViewVerificationException("Can not find field _bottomPanelController");
			}
			_buyPanel = _root.BfSearch<Node>("BuyPanel");
			if (_buyPanel == null)
			{
				throw new ViewVerificationException("Can not find field _buyPanel");
			}
			_buyAnimController = _root.BfSearch<Node>("BuyAnimController");
			if (_buyAnimController == null)
			{
				throw new ViewVerificationException("Can not find field _buyAnimController");
			}
			_buyWheelSpinsBtn_0 = _root.BfSearch<ButtonNode>("BuyWheelSpinsBtn_0");
			if (_buyWheelSpinsBtn_0 == null)
			{
				throw new ViewVerificationException("Can not find field _buyWheelSpinsBtn_0");
			}
			_buyWheelSpinsBtn_1 = _root.BfSearch<ButtonNode>("BuyWheelSpinsBtn_1");
			if (_buyWheelSpinsBtn_1 == null)
			{
				throw new ViewVerificationException("Can not find field _buyWheelSpinsBtn_1");
			}
			_buyWheelSpinsBtn_2 = _root.BfSearch<ButtonNode>("BuyWheelSpinsBtn_2");
			if (_buyWheelSpinsBtn_2 == null)
			{
				throw new ViewVerificationException("Can not find field _buyWheelSpinsBtn_2");
			}
			_closeBtn.Clicked += OnCloseBtnClicked;
			_infoBtn.Clicked += OnInfoBtnClicked;
			_back.Clicked += OnbackClicked;
			_next.Clicked += OnnextClicked;
			_buyWheelSpinsBtn_0.Clicked += OnBuyWheelSpinsBtn_0Clicked;
			_buyWheelSpinsBtn_1.Clicked += OnBuyWheelSpinsBtn_1Clicked;
			_buyWheelSpinsBtn_2.Clicked += OnBuyWheelSpinsBtn_2Clicked;
		}

		/// <summary>
		/// Each method below logs, then passes MarshalAsync a lambda that sends one fixed string as
		/// a ParamEvent to one part's state machine; the method neither waits for nor checks the
		/// marshalled send.
		/// </summary>
		public void Check_check_special_show()
		{
			Log.Info("Sending event Check check_special_show");
			ContextMarshaller.MarshalAsync(Game, () => _check.StateMachine.SendEvent(new ParamEvent<string>("check_special_show")));
		}

		public void Check_check_show()
		{
			Log.Info("Sending event Check check_show");
			ContextMarshaller.MarshalAsync(Game, () => _check.StateMachine.SendEvent(new ParamEvent<string>("check_show")));
		}

		public void Check_check_hide()
		{
			Log.Info("Sending event Check check_hide");
			ContextMarshaller.MarshalAsync(Game, () => _check.StateMachine.SendEvent(new ParamEvent<string>("check_hide")));
		}

		/// <summary>
		/// MainSound takes play_ and no_ events for the coin and spin sounds, and play_ and stop_
		/// events for the background sound; each string reaches the state machine unchanged.
		/// </summary>
		public void MainSound_play_coin_sound()
		{
			Log.Info("Sending event MainSound play_coin_sound");
			ContextMarshaller.MarshalAsync(Game, () => _mainSound.StateMachine.SendEvent(new ParamEvent<string>("play_coin_sound")));
		}

		public void MainSound_no_coin_sound()
		{
			Log.Info("Sending event MainSound no_coin_sound");
			ContextMarshaller.MarshalAsync(Game, () => _mainSound.StateMachine.SendEvent(new ParamEvent<string>("no_coin_sound")));
		}

		public void MainSound_play_spin_sound()
		{
			Log.Info("Sending event MainSound play_spin_sound");
			ContextMarshaller.MarshalAsync(Game, () => _mainSound.StateMachine.SendEvent(new ParamEvent<string>("play_spin_sound")));
		}

		public void MainSound_no_spin_sound()
		{
			Log.Info("Sending event MainSound no_spin_sound");
			ContextMarshaller.MarshalAsync(Game, () => _mainSound.StateMachine.SendEvent(new ParamEvent<string>("no_spin_sound")));
		}

		public void MainSound_play_bg_sound()
		{
			Log.Info("Sending event MainSound play_bg_sound");
			ContextMarshaller.MarshalAsync(Game, () => _mainSound.StateMachine.SendEvent(new ParamEvent<string>("play_bg_sound")));
		}

		public void MainSound_stop_bg_sound()
		{
			Log.Info("Sending event MainSound stop_bg_sound");
			ContextMarshaller.MarshalAsync(Game, () => _mainSound.StateMachine.SendEvent(new ParamEvent<string>("stop_bg_sound")));
		}

		public void background_bg_anim()
		{
			Log.Info("Sending event background bg_anim");
			ContextMarshaller.MarshalAsync(Game, () => _background.StateMachine.SendEvent(new ParamEvent<string>("bg_anim")));
		}

		public void background_bg_no_anim()
		{
			Log.Info("Sending event background bg_no_anim");
			ContextMarshaller.MarshalAsync(Game, () => _background.StateMachine.SendEvent(new ParamEvent<string>("bg_no_anim")));
		}

		/// <summary>
		/// free has only one show event, while bonus, mega and epic each also have a _static
		/// variant sent as a separate string.
		/// </summary>
		public void Wheels_show_free()
		{
			Log.Info("Sending event Wheels show_free");
			ContextMarshaller.MarshalAsync(Game, () => _wheels.StateMachine.SendEvent(new ParamEvent<string>("show_free")));
		}

		public void Wheels_show_bonus()
		{
			Log.Info("Sending event Wheels show_bonus");
			ContextMarshaller.MarshalAsync(Game, () => _wheels.StateMachine.SendEvent(new ParamEvent<string>("show_bonus")));
		}

		public void Wheels_show_bonus_static()
		{
			Log.Info("Sending event Wheels show_bonus_static");
			ContextMarshaller.MarshalAsync(Game, () => _wheels.StateMachine.SendEvent(new ParamEvent<string>("show_bonus_static")));
		}

		public void Wheels_show_mega()
		{
			Log.Info("Sending event Wheels show_mega");
			ContextMarshaller.MarshalAsync(Game, () => _wheels.StateMachine.SendEvent(new ParamEvent<string>("show_mega")));
		}

		public void Wheels_show_mega_static()
		{
			Log.Info("Sending event Wheels show_mega_static");
			ContextMarshaller.MarshalAsync(Game, () => _wheels.StateMachine.SendEvent(new ParamEvent<string>("show_mega_static")));
		}

		public void Wheels_show_epic()
		{
			Log.Info("Sending event Wheels show_epic");
			ContextMarshaller.MarshalAsync(Game, () => _wheels.StateMachine.SendEvent(new ParamEvent<string>("show_epic")));
		}

		public void Wheels_show_epic_static()
		{
			Log.Info("Sending event Wheels show_epic_static");
			ContextMarshaller.MarshalAsync(Game, () => _wheels.StateMachine.SendEvent(new ParamEvent<string>("show_epic_static")));
		}

		/// <summary>
		/// back, next and the three buy buttons take the same two strings, up and dis, each sent
		/// only to that button's own state machine.
		/// </summary>
		public void back_up()
		{
			Log.Info("Sending event back up");
			ContextMarshaller.MarshalAsync(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("up")));
		}

		public void back_dis()
		{
			Log.Info("Sending event back dis");
			ContextMarshaller.MarshalAsync(Game, () => _back.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}

		public void next_up()
		{
			Log.Info("Sending event next up");
			ContextMarshaller.MarshalAsync(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("up")));
		}

		public void next_dis()
		{
			Log.Info("Sending event next dis");
			ContextMarshaller.MarshalAsync(Game, () => _next.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}

		/// <summary>
		/// BottomPanelController shows and hides the buy panel and the retention bar through
		/// separate event pairs, so one can change without the other.
		/// </summary>
		public void BottomPanelController_show_buyPanel()
		{
			Log.Info("Sending event BottomPanelController show_buyPanel");
			ContextMarshaller.MarshalAsync(Game, () => _bottomPanelController.StateMachine.SendEvent(new ParamEvent<string>("show_buyPanel")));
		}

		public void BottomPanelController_hide_buyPanel()
		{
			Log.Info("Sending event BottomPanelController hide_buyPanel");
			ContextMarshaller.MarshalAsync(Game, () => _bottomPanelController.StateMachine.SendEvent(new ParamEvent<string>("hide_buyPanel")));
		}

		public void BottomPanelController_show_retention_bar()
		{
			Log.Info("Sending event BottomPanelController show_retention_bar");
			ContextMarshaller.MarshalAsync(Game, () => _bottomPanelController.StateMachine.SendEvent(new ParamEvent<string>("show_retention_bar")));
		}

		public void BottomPanelController_hide_retention_bar()
		{
			Log.Info("Sending event BottomPanelController hide_retention_bar");
			ContextMarshaller.MarshalAsync(Game, () => _bottomPanelController.StateMachine.SendEvent(new ParamEvent<string>("hide_retention_bar")));
		}

		/// <summary>
		/// BuyPanel has its own state machine and its own events, apart from the show_buyPanel and
		/// hide_buyPanel events sent to BottomPanelController.
		/// </summary>
		public void BuyPanel_BuyPanel_show()
		{
			Log.Info("Sending event BuyPanel BuyPanel_show");
			ContextMarshaller.MarshalAsync(Game, () => _buyPanel.StateMachine.SendEvent(new ParamEvent<string>("BuyPanel_show")));
		}

		public void BuyPanel_BuyPanel_empty()
		{
			Log.Info("Sending event BuyPanel BuyPanel_empty");
			ContextMarshaller.MarshalAsync(Game, () => _buyPanel.StateMachine.SendEvent(new ParamEvent<string>("BuyPanel_empty")));
		}

		public void BuyWheelSpinsBtn_0_up()
		{
			Log.Info("Sending event BuyWheelSpinsBtn_0 up");
			ContextMarshaller.MarshalAsync(Game, () => _buyWheelSpinsBtn_0.StateMachine.SendEvent(new ParamEvent<string>("up")));
		}

		public void BuyWheelSpinsBtn_0_dis()
		{
			Log.Info("Sending event BuyWheelSpinsBtn_0 dis");
			ContextMarshaller.MarshalAsync(Game, () => _buyWheelSpinsBtn_0.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}

		public void BuyWheelSpinsBtn_1_up()
		{
			Log.Info("Sending event BuyWheelSpinsBtn_1 up");
			ContextMarshaller.MarshalAsync(Game, () => _buyWheelSpinsBtn_1.StateMachine.SendEvent(new ParamEvent<string>("up")));
		}

		public void BuyWheelSpinsBtn_1_dis()
		{
			Log.Info("Sending event BuyWheelSpinsBtn_1 dis");
			ContextMarshaller.MarshalAsync(Game, () => _buyWheelSpinsBtn_1.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}

		public void BuyWheelSpinsBtn_2_up()
		{
			Log.Info("Sending event BuyWheelSpinsBtn_2 up");
			ContextMarshaller.MarshalAsync(Game, () => _buyWheelSpinsBtn_2.StateMachine.SendEvent(new ParamEvent<string>("up")));
		}

		public void BuyWheelSpinsBtn_2_dis()
		{
			Log.Info("Sending event BuyWheelSpinsBtn_2 dis");
			ContextMarshaller.MarshalAsync(Game, () => _buyWheelSpinsBtn_2.StateMachine.SendEvent(new ParamEvent<string>("dis")));
		}

		/// <summary>
		/// Click handlers are virtual; an override that skips the base call stops the matching
		/// public event from being raised.
		/// </summary>
		protected virtual void OnCloseBtnClicked()
		{
			Log.Info("CloseBtnClicked");
			if (CloseBtnClicked != null)
			{
				CloseBtnClicked();
			}
		}

		protected virtual void OnInfoBtnClicked()
		{
			Log.Info("InfoBtnClicked");
			if (InfoBtnClicked != null)
			{
				InfoBtnClicked();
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

		protected virtual void OnBuyWheelSpinsBtn_0Clicked()
		{
			Log.Info("BuyWheelSpinsBtn_0Clicked");
			if (BuyWheelSpinsBtn_0Clicked != null)
			{
				BuyWheelSpinsBtn_0Clicked();
			}
		}

		protected virtual void OnBuyWheelSpinsBtn_1Clicked()
		{
			Log.Info("BuyWheelSpinsBtn_1Clicked");
			if (BuyWheelSpinsBtn_1Clicked != null)
			{
				BuyWheelSpinsBtn_1Clicked();
			}
		}

		protected virtual void OnBuyWheelSpinsBtn_2Clicked()
		{
			Log.Info("BuyWheelSpinsBtn_2Clicked");
			if (BuyWheelSpinsBtn_2Clicked != null)
			{
				BuyWheelSpinsBtn_2Clicked();
			}
		}

		/// <summary>
		/// Detaches every handler that InitializeComponent attached, so the buttons stop calling
		/// into this view. Each field is null-checked in case it was never assigned, and
		/// base.Dispose runs last.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			if (_closeBtn != null)
			{
				_closeBtn.Clicked -= OnCloseBtnClicked;
			}
			if (_infoBtn != null)
			{
				_infoBtn.Clicked -= OnInfoBtnClicked;
			}
			if (_back != null)
			{
				_back.Clicked -= OnbackClicked;
			}
			if (_next != null)
			{
				_next.Clicked -= OnnextClicked;
			}
			if (_buyWheelSpinsBtn_0 != null)
			{
				_buyWheelSpinsBtn_0.Clicked -= OnBuyWheelSpinsBtn_0Clicked;
			}
			if (_buyWheelSpinsBtn_1 != null)
			{
				_buyWheelSpinsBtn_1.Clicked -= OnBuyWheelSpinsBtn_1Clicked;
			}
			if (_buyWheelSpinsBtn_2 != null)
			{
				_buyWheelSpinsBtn_2.Clicked -= OnBuyWheelSpinsBtn_2Clicked;
			}
			base.Dispose(disposing);
		}

	}
}
