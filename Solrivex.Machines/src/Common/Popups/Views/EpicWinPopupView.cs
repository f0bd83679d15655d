/*
 * Runs the big-win celebration popup. ShowWin shows a win tier, counts the displayed amount up to
 * the total, and plays text and sound animations through node state machines. It then hides the
 * tier and closes the popup. The constructor wires scene nodes and close input through
 * InitSubscriptions, and every string event posted to those nodes is copied to the test log. One
 * ActionActivator holds the running sequence; ShowWin and Reset both stop it, so a new run or a
 * close halts the old one.
 */
namespace Solrivex.Machines.Slots.Common.Popups.Views
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using Solrivex.Common.Util;
	using MetroLog;
	using MinigameEngine.Execute;
	using MinigameEngine.Execute.Executors;
	using Solrivex.Machines.Slots.Common.Analytics;
	using Solrivex.Machines.Slots.Common.Popups.Controllers;
	using Solrivex.Machines.Slots.GameComponentsProviders.EpicWin;
	using Pulse;
	using Pulse.Actions;
	using Pulse.Events;
	using Pulse.Scene;
	using Pulse.Actions.Interval;
	using Pulse.Components;
	using Solrivex.Features.Bonus.Wrappers;
	using MinigameEngine.Resources;
	using ReelEngine.Utils;

	public class EpicWinPopupView : BaseSlotPopupView<EpicWinPopupController>
	{
		protected static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("EpicWinView");
		protected Node _popupNode;
		protected ButtonNode _closeBtn;
		protected List<Node> _textNodes;
		protected Node _soundNode;
		protected ActionActivator _activator;
		protected SlotAnalytics _slotAnalytics;
		protected CheckBoxNode _shareChb;
		protected EpicWinConfiguration _configuration;

		/// <summary>
		/// Maps win names to ids of text nodes under the popup's parent. When such a node's text
		/// parses as an integer, it overrides the configured count-up duration in ShowWin; other
		/// win names use the configuration alone.
		/// </summary>
		private Dictionary<string, string> _animationDurationResIds = new Dictionary<string, string>()
		{
			{ "bigwin", "bigWinDuration" },
			{ "megawin", "megaWinDuration" },
			{ "epicwin", "epicWinDuration" },
		};

		public override string PopupId
		{
			get
			{
				return SlotPopups.EpicWin;
			}
		}

		public bool IsShareChecked
		{
			get
			{
				return _shareChb.Down;
			}
		}

		public EpicWinPopupView(Node parent, Node view, Node soundScene, EpicWinConfiguration configuration, SlotAnalytics slotAnalytics)
			: base(parent, view)
		{
			InitSubscriptions(view, soundScene, configuration, slotAnalytics);
		}

		/// <summary>
		/// Finds the child nodes by id and hooks the logging handlers. Other methods use popup,
		/// ShareChb and the sound scene without null checks, so the view must contain them; the
		/// close button is optional.
		/// </summary>
		public virtual void InitSubscriptions(Node view, Node soundScene, EpicWinConfiguration configuration, SlotAnalytics slotAnalytics)
		{
			_activator = new ActionActivator(_viewContainer.Game);
			_popupNode = view.FindById("popup");
			_closeBtn = view.FindById<ButtonNode>("closeBtn");
			_shareChb = view.FindById<CheckBoxNode>("ShareChb");
			_textNodes = _popupNode.FindAllById<Node>("text");
			_soundNode = soundScene;
			_configuration = configuration;
			_slotAnalytics = slotAnalytics;

			_popupNode.StateMachine.EventPosted += OnPopupNodeEventPosted;
			_soundNode.StateMachine.EventPosted += OnSoundNodeEventPosted;
			_shareChb.StateMachine.EventPosted += OnShareCheckboxEventPosted;

			foreach (Node textNode in _textNodes)
			{
				textNode.StateMachine.EventPosted += OnTextNodeEventPosted;
			}

			// Widens the touch area to twice the view size, shifted up and left by half. For
			// example, a 400×300 view gets a rectangle at (-200, -150) sized 800×600.
			view.TouchableArea = new Rectangle(-(view.BoundingRect.Width / 2), (-view.BoundingRect.Height / 2), (view.BoundingRect.Width * 2), (view.BoundingRect.Height * 2));
			view.IsTouchable = true;

			// With no close button, a touch anywhere in that area skips the popup, and Accept
			// marks the touch as handled. With a button, only its click closes the popup.
			if (_closeBtn == null)
			{
				view.TouchEvent += (sender, e) =>
				{
					Log.Trace("Closed by user");
					_slotAnalytics.Track("EpicWinPopupSkip");
					e.Accept();
					Close();
				};
			}
			else
			{
				_closeBtn.Clicked += () =>
				{
					Log.Trace("Closed by user");
					_slotAnalytics.Track("EpicWinPopupSkip");
					Close();
				};
			}

		}

		public void ResetShare()
		{
			_shareChb.Down = false;
		}

		/// <summary>
		/// ShowWin's last step also ends here, so Reset stops the sequence before the base close
		/// runs.
		/// </summary>
		public override void Close()
		{
			_slotAnalytics.Track("EpicWinPopupShow");
			Reset();
			base.Close();
		}

		public void SetWinAmount(double? winAmount)
		{
			var list = _view.FindAllById<BitmapTextNode>("result");
			foreach (var item in list)
			{
				// A null amount shows as zero, and every node with id result gets the same text
				// with 2 decimals.
				item.Text = NumberFormatter.Format(winAmount ?? 0.0, 2);
			}
		}

		public void ShowShareChbx()
		{
			_shareChb.StateMachine.SendEvent(new ParamEvent<string>("up"));
		}

		public void HideShareChbx()
		{
			_shareChb.StateMachine.SendEvent(new ParamEvent<string>("hide"));
		}

		public virtual async void ShowWin(string winName, double totalWin)
		{
			_activator.Stop();

			var currentStep = _configuration.Steps.FirstOrDefault((s) => s.WinName == winName);
			// Uses the step matching winName, or falls back to IncrementDurationCorrection when no
			// step matches; a parsed duration node then overrides both.
			var incrementDuration = currentStep?.AnimationDuration ?? _configuration.IncrementDurationCorrection;

			string animationDurationResId;
			if (_animationDurationResIds.TryGetValue(winName, out animationDurationResId) && _popupNode.Parent != null)
			{
				int animationDurationResValue;
				var animationDurationResNode = _popupNode.Parent.FindById<BitmapTextNode>(animationDurationResId);
				if (animationDurationResNode != null && int.TryParse(animationDurationResNode.Text, out animationDurationResValue))
				{
					incrementDuration = animationDurationResValue;
				}
			}

			// The counter is shorter than the text phase by the correction. With incrementDuration
			// 5000 and correction 500, the counter interpolates over 4500 while the text branch
			// waits 5000. With no matching step and no override, the counter duration is 0.
			int duration = incrementDuration - _configuration.IncrementDurationCorrection;

			var interpolateIntervalAction = new InterpolateIntervalAction<double>()
			{
				Duration = duration,
				StartValue = 1,
				EndValue = totalWin,
				InterpolateFunction = (value1, value2, amount) => value1 + (value2 - value1) * amount
			};

			SetWinAmount(0);
			// Values are rounded before display. For totalWin 1000 at amount 0.5, the function
			// gives 1 + 999 × 0.5 = 500.5, which Math.Round's default to-even rule turns into 500.
			interpolateIntervalAction.ValueChange += (value) => SetWinAmount(Math.Round(value));

			// Text branch: start the text animation, hold for incrementDuration, end it, hide the
			// tier, then close. Each ParallelAction pairs an instant call with a wait, so the wait
			// sets how long that step lasts.
			List<AbstractAction> counterAction = new List<AbstractAction>();
			counterAction.Add(
				new FuncIntervalAction(StartTextAnimation)
			);
			counterAction.Add(
				new EmptyIntervalAction(incrementDuration)
			);
			counterAction.Add(
				new ParallelAction(
					new FuncIntervalAction(() => EndTextAnimation()),
					new EmptyIntervalAction(_configuration.FinishTextAnimationDelay)
				)
			);
			counterAction.Add(
				new ParallelAction(
					new FuncIntervalAction(() => HideWin(winName)),
					new EmptyIntervalAction(_configuration.ClosePopupDelay)
				)
			);
			counterAction.Add(
				new FuncIntervalAction(Close)
			);

			// The tier show and its sound come first. Then the counting branch (coins sound,
			// count-up, exact final amount, sound emptied) runs alongside the text branch.
			_activator.Action = new SequenceAction(
				new FuncIntervalAction(() => SwitchWinType(winName)),
				new ParallelAction(
					new SequenceAction(
						new FuncIntervalAction(() => _soundNode.StateMachine.SendEvent(new ParamEvent<string>("coins"))),
						interpolateIntervalAction,
						new FuncIntervalAction(() =>
						{
							SetWinAmount(totalWin);
							_soundNode.StateMachine.SendEvent(new ParamEvent<string>("empty"));
						})
					),
					new SequenceAction(counterAction)
				)
			);
			_activator.Start();

			// Because the method is async void, callers cannot await this play.
			var stateExecutor = new StateExecutor("popup", null, "listener", "counter", null, null, null);

			await stateExecutor.Play(new MessageContext(), new ExecuteHelper(new Solrivex.Features.Bonus.Wrappers.NodeWrapper(_popupNode)), System.Threading.CancellationToken.None);
		}

		protected void StartTextAnimation()
		{
			foreach (Node textNode in _textNodes)
			{
				textNode.StateMachine.SendEvent(new ParamEvent<string>("textanim"));
			}
		}

		protected void EndTextAnimation()
		{
			foreach (Node textNode in _textNodes)
			{
				textNode.StateMachine.SendEvent(new ParamEvent<string>("endanim"));
			}
		}

		/// <summary>
		/// The sound node receives the bare win name, while the popup receives the name plus _show,
		/// which HideWin pairs with _hide.
		/// </summary>
		public virtual void SwitchWinType(string winName)
		{
			_soundNode.StateMachine.SendEvent(new ParamEvent<string>(winName));
			_popupNode.StateMachine.SendEvent(new ParamEvent<string>(winName + "_show"));
		}

		public virtual void HideWin(string winName)
		{
			_popupNode.StateMachine.SendEvent(new ParamEvent<string>(winName + "_hide"));
		}

		public void Reset()
		{
			_activator.Stop();
			_popupNode.StateMachine.SendEvent(new ParamEvent<string>("empty"));
			_soundNode.StateMachine.SendEvent(new ParamEvent<string>("empty"));
			_soundNode.StateMachine.SendEvent(new ParamEvent<string>("default"));
		}

		/// <summary>
		/// Each of the four handlers logs only string-parameter events, tagged with the id of the
		/// node it listens to.
		/// </summary>
		protected void OnPopupNodeEventPosted(Event e)
		{
			if (e is ParamEvent<string>)
			{
				MachinesTestLogger.AddTestLog("Epic Win Popup: send event \"" + (e as ParamEvent<string>).Param + "\" to node \"popup\"");
			}
		}

		protected void OnSoundNodeEventPosted(Event e)
		{
			if (e is ParamEvent<string>)
			{
				MachinesTestLogger.AddTestLog("Epic Win Popup: send event \"" + (e as ParamEvent<string>).Param + "\" to node \"soundScene\"");
			}
		}

		protected void OnShareCheckboxEventPosted(Event e)
		{
			if (e is ParamEvent<string>)
			{
				MachinesTestLogger.AddTestLog("Epic Win Popup: send event \"" + (e as ParamEvent<string>).Param + "\" to node \"ShareChb\"");
			}
		}

		protected void OnTextNodeEventPosted(Event e)
		{
			if (e is ParamEvent<string>)
			{
				MachinesTestLogger.AddTestLog("Epic Win Popup: send event \"" + (e as ParamEvent<string>).Param + "\" to node \"text\"");
			}
		}

		/// <summary>
		/// Handlers are detached first, then each owned node is removed from its parent and
		/// disposed. The text node list is cleared but kept.
		/// </summary>
		public override void Dispose()
		{
			_popupNode.StateMachine.EventPosted -= OnPopupNodeEventPosted;
			_soundNode.StateMachine.EventPosted -= OnSoundNodeEventPosted;
			_shareChb.StateMachine.EventPosted -= OnShareCheckboxEventPosted;

			foreach (Node textNode in _textNodes)
			{
				textNode.StateMachine.EventPosted -= OnTextNodeEventPosted;
			}

			if (_activator != null)
			{
				_activator.End();
			}
			_activator = null;

			if (_popupNode.Parent != null)
			{
				_popupNode.Parent.RemoveChild(_popupNode);
			}

			_popupNode.Dispose();
			_popupNode = null;

			if (_closeBtn != null)
			{
				if (_closeBtn.Parent != null)
				{
					_closeBtn.Parent.RemoveChild(_closeBtn);
				}

				_closeBtn.Dispose();
				_closeBtn = null;
			}

			foreach (Node textNode in _textNodes)
			{
				if (textNode.Parent != null)
				{
					textNode.Parent.RemoveChild(textNode);
				}

				textNode.Dispose();
			}

			_textNodes.Clear();

			if (_soundNode.Parent != null)
			{
				_soundNode.Parent.RemoveChild(_soundNode);
			}

			_soundNode.Dispose();
			_soundNode = null;

			if (_shareChb.Parent != null)
			{
				_shareChb.Parent.RemoveChild(_shareChb);
			}

			_shareChb.Dispose();
			_shareChb = null;
		}
	}
}
