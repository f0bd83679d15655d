/*
 * Flies one booster node in a straight line from a source node's center to the center of a
 * balance-controller inbox view, wrapped in the inbox's show, anim and hide mode events.
 * AnimateSingleWin sets the order: read the source position, create the inbox, queue adding it on
 * the game context, show it, fly, then anim and hide. Dispose uses the shared inbox field and
 * activator to remove the view and stop a running flight.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using Solrivex.BaseViews.Panels.Top;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Components;
using Pulse.Scene;

namespace Solrivex.Features.BalanceController
{
	public abstract class BalanceControllerBoosterAnimator<TMainView> : IDisposable where TMainView : Node
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(BalanceControllerBoosterAnimator<TMainView>));

		/// <summary>
		/// Set in CreateViews and read by every later step. It stays null until AnimateSingleWin
		/// runs, hence the null checks in DisposeViews.
		/// </summary>
		protected PanelsTopBalanceControllerInboxViewBase InboxController;

		protected IViewFactory ViewFactory { get; }

		public TMainView View { get; }

		public Node SourceNode { get; }

		public Node BoosterItem { get; }

		public int FlyDuration { get; set; } = 1000;

		/// <summary>
		/// Kept in a field so Dispose can stop a flight that is still running. It is null before
		/// the first flight.
		/// </summary>
		private StrongRefActionActivator _actionActivator;

		protected BalanceControllerBoosterAnimator(IViewFactory viewFactory, TMainView mainView,
												   Node sourceNode, Node boosterItem)
		{
			SourceNode = sourceNode;
			BoosterItem = boosterItem;
			View = mainView;
			ViewFactory = viewFactory;
		}

		//Balance Animation Sequence (Source Node -> Balance Controller):
		//Create View If Needed -> Add View If Needed -> start Balance Animation ->  Fly Booster to Target -> DELAY -> anim -> Balance Animation End
		public async Task AnimateSingleWin()
		{
			// Read before any view exists and handed to CreateViews, so overrides can place their
			// views from it.
			Vector2D sourcePosition = GetSourcePosition();
			CreateViews(sourcePosition);
			ContextMarshaller.Marshal(View.Game, AddViews);

			// The context switch and short timer wait sit between queuing AddViews and FlyBooster
			// reading the target position, which needs the inbox's Parent.
			await SwitchContext.To(View.Game);
			await GameTimer.Wait(20).ConfigureAwait(true);

			await StartBalanceAnimation(InboxController).ConfigureAwait(false);
			await FlyBooster(sourcePosition, GetTargetPosition()).ConfigureAwait(false);

			// Anim and hide are awaited in turn, so the returned task completes only once hiding
			// has finished.
			await InboxController.Modes.SendEventAndWait("inboxController_anim").ConfigureAwait(false);
			await InboxController.Modes.SendEventAndWait("inboxController_hide").ConfigureAwait(false);
		}

		protected virtual Vector2D GetSourcePosition()
		{
			return SourceNode.GetNodeCenter();
		}

		protected virtual Vector2D GetTargetPosition()
		{
			Node inboxController = InboxController.FeatureHolder;
			return inboxController.CenterPositionToParent(InboxController.Parent);
		}

		protected virtual void AddViews()
		{
			View.Parent.AddChild(InboxController);
		}

		[SuppressMessage("ReSharper", "VirtualMemberCallInConstructor")]
		protected virtual void CreateViews(Vector2D sourcePosition)
		{
			InboxController = ViewFactory.CreateView<PanelsTopBalanceControllerInboxViewBase>();
			InboxController.DrawOrder = Int32.MaxValue;
		}

		public void Dispose()
		{
			ContextMarshaller.Marshal(View.Game, () =>
			{
				DisposeViews();
				_actionActivator?.Stop();
			});
		}

		protected virtual void DisposeViews()
		{
			InboxController?.Parent?.RemoveChild(InboxController, ComponentRemoveMode.Dispose);
		}

		private async Task StartBalanceAnimation(PanelsTopBalanceControllerInboxViewBase inboxController)
		{
			// The show event and OnAnimationStart run concurrently and both are awaited. With the
			// default hook, this step lasts at least the 500 wait even if showing ends sooner.
			await Task.WhenAll(

				inboxController.Modes.SendEventAndWait("inboxController_show"),
				OnAnimationStart()

			).ConfigureAwait(false);

			Log.Info("Balance animation started");
		}

		protected virtual Task OnAnimationStart()
		{
			return GameTimer.Wait(500);
		}

		private async Task FlyBooster(Vector2D startPosition, Vector2D endPosition)
		{
			var completer = new TaskCompletionSource<bool>();

			_actionActivator = new StrongRefActionActivator(View.FramePulse);
			var parallelIntervalAction = new ParallelIntervalAction(
				new FuncIntervalAction(OnStartFlying),
				CreateBoosterMoveAction(startPosition, endPosition, FlyDuration, BoosterItem)
			);
			// The start hook and the move begin together. The completion step runs only after both
			// finish, so awaiting completer takes the full FlyDuration.
			_actionActivator.Action = new SequenceIntervalAction(

				parallelIntervalAction,
				new FuncIntervalAction(() => completer.TrySetResult(true)));
			_actionActivator.Start();

			Log.Debug("Booster fly animation started");
			await completer.Task.ConfigureAwait(false);
			Log.Debug("Booster fly animation ended");
			_actionActivator.Stop();
		}

		protected virtual void OnStartFlying()
		{
		}

		private static InterpolateIntervalAction<Vector2D> CreateBoosterMoveAction(Vector2D startPosition,
																				   Vector2D endPosition, int duration,
																				   Node coins)
		{
			var moveCoinAction = new InterpolateIntervalAction<Vector2D>
			{
				StartValue = startPosition,
				EndValue = endPosition,
				Duration = duration,
				InterpolateFunction = Vector2D.LinearInterpolation
			};
			// Each interpolated value overwrites the node's position. Halfway through a flight
			// from (0,0) to (200,100), linear interpolation gives (100,50).
			moveCoinAction.ValueChange += val => coins.TransformModel.Position = val;

			return moveCoinAction;
		}
	}
}
