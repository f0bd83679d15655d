/*
 * Flies several booster nodes toward a balance-controller inbox view one after another, pairing
 * each booster with the source node at the same list index. AnimateWin creates and initializes the
 * inbox, queues adding and showing it on the game context, and waits one second. It then awaits
 * each flight in turn before the inbox's anim and hide events. Each flight gets its own action
 * activator, collected in a list that Dispose stops after removing the inbox.
 */
using System;
using System.Collections.Generic;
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
	public abstract class BalanceControllerBoostersAnimator<TMainView> : IDisposable where TMainView : Node
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(typeof(BalanceControllerBoostersAnimator<>));

		protected PanelsTopBalanceControllerInboxViewBase InboxController;

		protected IViewFactory ViewFactory { get; }

		public TMainView View { get; }

		public int FlyDuration { get; set; } = 1000;

		public List<Node> SourceNodes { get; }

		public List<Node> BoosterItems { get; }

		private readonly List<StrongRefActionActivator> _actionActivators = new List<StrongRefActionActivator>();

		protected BalanceControllerBoostersAnimator(IViewFactory viewFactory, TMainView mainView, List<Node> sourceNodes,
													List<Node> boosterItems)
		{
			// Sources and boosters are paired by index, so unequal counts are rejected before
			// anything is stored.
			if (sourceNodes.Count != boosterItems.Count)
			{
				const string message = "SourceNodes.Count != BoosterItems.Count";
				throw new ArgumentException(message);
			}

			SourceNodes = sourceNodes;
			BoosterItems = boosterItems;
			View = mainView;
			ViewFactory = viewFactory;
		}

		public async Task AnimateWin()
		{
			CreateViews();

			ContextMarshaller.Marshal(View.Game, AddViews);
			// Show is only queued, not awaited. AnimateWin does not wait for it to finish, and the
			// next pause is the fixed delay.
			ContextMarshaller.Marshal(View.Game, () => InboxController.Modes.SendEventIfNeeded("inboxController_show"));

			// A one-second real-time delay via Task.Delay rather than GameTimer. With
			// ConfigureAwait(false), the rest of the method may continue off the game context.
			await Task.Delay(1000).ConfigureAwait(false);

			for (int i = 0; i < BoosterItems.Count; i++)
			{
				Node boosterItem = BoosterItems[i];
				Node sourceNode = SourceNodes[i];
				var sourcePosition = GetSourcePosition(sourceNode);
				var targetPosition = GetTargetPosition();
				// The flight is an offset: the booster moves from Vector2D.Zero to target minus
				// source. For source (100,200) and target (400,50), its position goes from (0,0)
				// to (300,-150).
				Vector2D shiftedPosition = targetPosition - sourcePosition;
				// Each flight is awaited before the next starts, so N boosters take about N times
				// FlyDuration. With empty lists the loop is skipped, and anim and hide still play.
				await FlyBooster(Vector2D.Zero, shiftedPosition, boosterItem).ConfigureAwait(false);
			}

			await InboxController.Modes.SendEventAndWait("inboxController_anim").ConfigureAwait(false);
			await InboxController.Modes.SendEventAndWait("inboxController_hide").ConfigureAwait(false);
		}

		protected virtual Vector2D GetSourcePosition(Node sourceNode)
		{
			return sourceNode.GetNodeCenter();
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

		protected void CreateViews()
		{
			InboxController = ViewFactory.CreateView<PanelsTopBalanceControllerInboxViewBase>();
			// Unlike the single-booster animator, the inbox is initialized right after creation,
			// and this method is not virtual.
			InboxController.Initialize();
			InboxController.DrawOrder = Int32.MaxValue;
		}

		public void Dispose()
		{
			ContextMarshaller.Marshal(View.Game, () =>
			{
				DisposeViews();

				foreach (StrongRefActionActivator actionActivator in _actionActivators)
				{
					actionActivator.Stop();
				}
			});
		}

		protected virtual void DisposeViews()
		{
			InboxController?.Parent?.RemoveChild(InboxController, ComponentRemoveMode.Dispose);
		}

		private async Task StartBalanceAnimation(PanelsTopBalanceControllerInboxViewBase inboxController)
		{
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

		private async Task FlyBooster(Vector2D startPosition, Vector2D endPosition, Node boosterItem)
		{
			var completer = new TaskCompletionSource<bool>();

			var actionActivator = new StrongRefActionActivator(View.FramePulse);
			// Added to the shared list and never removed, so Dispose can stop a flight still in
			// progress.
			_actionActivators.Add(actionActivator);
			var parallelIntervalAction = new ParallelIntervalAction(
				new FuncIntervalAction(() => OnStartFlying(boosterItem)),
				CreateBoosterMoveAction(startPosition, endPosition, FlyDuration, boosterItem)
			);
			actionActivator.Action = new SequenceIntervalAction(

				parallelIntervalAction,
				new FuncIntervalAction(() =>
				{
					// Completion is signaled before OnFlyAnimationEnded is called, so the awaiting
					// FlyBooster is released before the end hook runs.
					completer.TrySetResult(true);
					OnFlyAnimationEnded(boosterItem);
				}));
			actionActivator.Start();

			Log.Debug("Booster fly animation started");
			await completer.Task.ConfigureAwait(false);
			Log.Debug("Booster fly animation ended");
			actionActivator.Stop();
		}

		protected virtual void OnFlyAnimationEnded(Node boosterNode)
		{
		}

		protected virtual void OnStartFlying(Node boosterItem)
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
			// Each interpolated value replaces the node's position. Halfway through a flight from
			// (0,0) to (300,-150), it is (150,-75).
			moveCoinAction.ValueChange += val => coins.TransformModel.Position = val;

			return moveCoinAction;
		}
	}
}
