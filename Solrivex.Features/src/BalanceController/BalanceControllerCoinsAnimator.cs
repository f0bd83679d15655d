/*
 * Plays a win animation in which a coin view flies from a source node to a temporary balance
 * panel, whose number then counts up from the old balance to the new one. AnimateSingleWin fixes
 * the order of steps: create the views, attach them on the game context, play the coin and panel
 * intro, fly, grow the balance, then remove the coins and hide the panel. Scene changes go through
 * ContextMarshaller onto View.Game. Each timed step runs as a Pulse action sequence on
 * View.FramePulse, and that sequence completes a TaskCompletionSource the step awaits.
 */
using System;
using System.Threading.Tasks;
using Solrivex.BaseViews.Panels.Top;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Components;
using Pulse.Fsm;
using Pulse.Scene;
using AbstractAction = Pulse.Actions.AbstractAction;
using Node = Pulse.Scene.Node;

namespace Solrivex.Features.BalanceController
{
	/// <summary>
	/// TMainView is the node whose parent receives the temporary views. TCoins is the coin view
	/// built by the view factory, and it must contain a child with id Modes.
	/// </summary>
	public class BalanceControllerCoinsAnimator<TMainView, TCoins> : IDisposable
		where TMainView : Node
		where TCoins : Node
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("BalanceControllerCoinsAnimator");

		private StrongRefActionActivator _actionActivator;
		protected TCoins Coins;
		private Node _coinsModes;

		protected PanelsTopBalanceControllerViewBase BalanceController;
		protected IViewFactory ViewFactory { get; }

		public TMainView View { get; }
		public Node SourceNode { get; }
		/// <summary>
		/// Duration of the coin move action, while the rotation in FlyCoins always uses a fixed
		/// 500.
		/// </summary>
		public int FlyDuration { get; set; } = 1000;

		public BalanceControllerCoinsAnimator(
			IViewFactory viewFactory,
			TMainView mainView,
			Node sourceNode)
		{

			SourceNode = sourceNode;
			View = mainView;
			ViewFactory = viewFactory;
		}

		public async Task AnimateSingleWin(
			double rewardAmount,
			double initialBalance)
		{
			var sourcePosition = GetSourcePosition();
			
			CreateViews(rewardAmount, initialBalance, sourcePosition);
			
			//Add delay before add new elements to scene
			//Because we need to wait Win popup will be started disappearance
			ContextMarshaller.Marshal(View.Game, AddViews);
			// Continues on the game context, so the timer and state machine calls that follow run
			// there.
			await SwitchContext.To(View.Game);
			await GameTimer.Wait(20).ConfigureAwait(false);
			
			await StartBalanceAnimation(BalanceController).ConfigureAwait(false);
			await FlyCoins(sourcePosition, GetTargetPosition()).ConfigureAwait(false);
			await AnimateBalanceGrowing(rewardAmount, initialBalance, BalanceController).ConfigureAwait(false);
			
			// The coins are detached once the count finishes. The balance panel is only hidden
			// here and stays attached until Dispose removes it.
			ContextMarshaller.Marshal(View.Game, () => Coins.Parent.RemoveChild(Coins));
			await BalanceController.Modes.SendEventAndWait("balanceControlloer_hide");
		}

		protected virtual Vector2D GetSourcePosition()
		{
			return SourceNode.GetNodeCenter();
		}

		protected virtual Vector2D GetTargetPosition()
		{
			// Reads from BalanceController, so CreateViews must have run first.
			return BalanceController.Cointop.TransformModel.WorldPosition;
		}

		protected virtual void AddViews()
		{
			View.Parent.AddChild(BalanceController);
			View.Parent.AddChild(Coins);
		}

		protected virtual void CreateViews(double rewardAmount, double initialBalance, Vector2D sourcePosition)
		{
			Coins = ViewFactory.CreateView<TCoins>();

			// Both views sit at the top of the draw order range, with the coins one step above the
			// balance panel.
			Coins.DrawOrder = int.MaxValue - 1;
			Coins.TransformModel.Position = sourcePosition;
			// Every later step sends coin state events through this cached child, so the TCoins
			// view must contain it.
			_coinsModes = Coins.FindById("Modes");

			BalanceController = ViewFactory.CreateView<PanelsTopBalanceControllerViewBase>();
			// The panel first shows the old balance, so the later count-up starts from the same
			// text.
			BalanceController.Coins.Text = NumberFormatter.Format(initialBalance, 2);
			BalanceController.DrawOrder = int.MaxValue - 2;
		}

		public void Dispose()
		{
			// Teardown runs on the game context. The null checks let Dispose run even if no
			// animation was started.
			ContextMarshaller.Marshal(View.Game, () =>
			{
				DisposeViews();
				_actionActivator?.Stop();
			});
		}

		protected virtual void DisposeViews()
		{
			BalanceController?.Parent?.RemoveChild(BalanceController);
			Coins?.Parent?.RemoveChild(Coins);
		}

		private static float GetAngle(Vector2D startPosition, Vector2D targetPosition)
		{
			var position = targetPosition - startPosition;
			// Returns degrees from Atan2(dx, -dy): a delta of (0, -1) gives 0, (1, 0) gives 90 and
			// (0, 1) gives 180, so results lie between -180 and 180.
			var angle = (float) (Math.Atan2(position.X, -position.Y) / (2 * Math.PI) * 360);
			return angle;
		}

		private async Task StartBalanceAnimation(PanelsTopBalanceControllerViewBase balanceController)
		{
			var state = _coinsModes.StateMachine.GetChildState("coins_start");
			// The coins_start enter action must be an interval action, or the cast throws. Its
			// duration sets the minimum wait for this step.
			var startDuration = ((AbstractIntervalAction) state.EnterAction).Duration;
			_coinsModes.MarshalEvent("coins_start");
			
			// Finishes when the slowest of the panel show event, the appearance delay and the coin
			// intro has ended.
			await Task.WhenAll(balanceController.Modes.SendEventAndWait("balanceControlloer_show"), OnBalanceAppearance(), GameTimer.Wait(startDuration)).ConfigureAwait(false);

			Log.Info("Balance animation started");
		}

		protected virtual Task OnBalanceAppearance()
		{
			return GameTimer.Wait(500);
		}
		
		private async Task AnimateBalanceGrowing(
			double rewardAmount,
			double initialBalance,
			PanelsTopBalanceControllerViewBase balanceController)
		{
			var state = _coinsModes.StateMachine.GetChildState("coins_end");
			var endDuration = ((AbstractIntervalAction) state.EnterAction).Duration;
			var completer = new TaskCompletionSource<bool>();
			
			_actionActivator?.Stop();
			_actionActivator = new StrongRefActionActivator(View.FramePulse)
			{
				Action = new SequenceIntervalAction(
					new ParallelIntervalAction(
						new FuncIntervalAction(() =>
						{
							_coinsModes.MarshalEvent("coins_end");
							Log.Info("MarshalEvent: coins_end");
						}, true),
						CreateBalanceGrowAction(rewardAmount, initialBalance, endDuration, balanceController)),
					new FuncIntervalAction(() => completer.TrySetResult(true), true))
			};
			
			_actionActivator.Start();
			Log.Debug("Balance Growing Started");
			await completer.Task.ConfigureAwait(false);
			Log.Debug("Balance Growing ended");
			_actionActivator.Stop();
		}
		
		private async Task FlyCoins(Vector2D startPosition, Vector2D endPosition)
		{
			var completer = new TaskCompletionSource<bool>();
			// A fresh activator on the frame pulse ticks the fly sequence, where the coins_fly
			// event, the move and a 500-long rotation toward the target all start together.
			_actionActivator= new StrongRefActionActivator(View.FramePulse);
			var flyAction = new ParallelIntervalAction(
					new FuncIntervalAction(() => _coinsModes.SendEvent("coins_fly"), true),
					ActionHelper.CreateMoveAction(startPosition, endPosition, FlyDuration, Coins),
					ActionHelper.CreateRotateAction(GetAngle(startPosition, endPosition), 500, Coins));
	
			_actionActivator.Action = new SequenceIntervalAction(
				flyAction, 
				new FuncIntervalAction(() => completer.TrySetResult(true), true));
			
			_actionActivator.Start();
			Log.Debug("Coins fly animation started");
			await completer.Task.ConfigureAwait(false);
			Log.Debug("Coins fly animation ended");
			_actionActivator.Stop();
		}
		
		private static InterpolateIntervalAction<double> CreateBalanceGrowAction(double rewardAmount, double initialBalance, int duration, PanelsTopBalanceControllerViewBase balanceController)
		{
			var interpolateAction = new InterpolateIntervalAction<double>
			{
				StartValue = initialBalance, 
				EndValue = initialBalance + rewardAmount, 
				Duration = duration, 
				InterpolateFunction = (start, end, progress) =>
				{
					// Linear interpolation, for example start 100, end 150 and progress 0.37 give
					// 118.5.
					var change = start + (end - start) * progress;
					return change;
				},
			};
			interpolateAction.ValueChange += val =>
				balanceController.Coins.Text = NumberFormatter.Format(Math.Round(val), 2);
			return interpolateAction;
		}
	}
}
