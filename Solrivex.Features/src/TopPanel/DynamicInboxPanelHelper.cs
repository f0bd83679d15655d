/*
 * Animates flying views into a temporary inbox panel. Each entry point creates an
 * InboxPanelViewView, draws it just under the flying views, adds it to the holder on the game's
 * context and opens it. It then runs one action sequence on a fresh ActionActivator: move the view
 * under the holder, fly it to the panel, shrink it while shifting it, close and hide the panel,
 * wait 400 ms and dispose the view. The returned task completes only when the sequence's last
 * action sets a TaskCompletionSource. The multi-view paths share one builder that takes a time
 * curve, an interpolation and an optional setup.
 */
using Autofac;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Audio;
using Pulse.Scene;
using static Pulse.Tweeners;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Solrivex.Features.TopPanel
{
    public class DynamicInboxPanelHelper
    {
        /// <summary>
        /// Control point of the quadratic Bezier used by the arc variant; initFunc sets it from a
        /// configuration's start and end.
        /// </summary>
        private Vector2D _thirdPoint;

        private readonly IViewFactory _viewFactory;
        /// <summary>
        /// Reassigned by every show call, so the field holds only the activator of the latest
        /// animation started on this helper.
        /// </summary>
        private ActionActivator _activator;

        public DynamicInboxPanelHelper(IViewFactory viewFactory)
        {
            _viewFactory = viewFactory;
        }


        /// <summary>
        /// Returns without animating when the factory gives no view; otherwise the new view is
        /// initialized and flown from startPosition into the panel.
        /// </summary>
        public async Task Show(BaseNode holder, Type flyingViewType, Vector2D startPosition, int duration = 2000)
        {
            Node flyingView = _viewFactory.CreateView(flyingViewType);

            if (flyingView == null)
                return;

            flyingView.Initialize();

            await ShowWithView(holder, flyingView, startPosition, duration);
        }
        public async Task ShowWithView(BaseNode holder, Node flyingView, Vector2D startPosition, int duration = 2000)
        {
            _activator = new ActionActivator(holder.Game);
            var balanceController = _viewFactory.CreateView<InboxPanelViewView>();
            // Just below the flying views, which get int.MaxValue, so they draw over the panel.
            balanceController.DrawOrder = int.MaxValue - 2;
            ContextMarshaller.Marshal(holder.Game, () => holder.AddChild(balanceController));

            await StartBalanceAnimation(holder, balanceController, flyingView, startPosition, duration);
        }

        public async Task ShowWithMultipleViews(List<InboxFlyingViewConfiguration> viewConfigurations, int duration = 2000, int interval = 500)
        {
            // Eases each flight with Back.EaseInOut along a straight line.
            await ShowMultipleViewsWithFlyFunction(
                    (time) => { return Back.EaseInOut(time, 0f, 1f); }, Vector2D.LinearInterpolation,
                    null,
                    viewConfigurations,
                    duration,
                    interval);

        }
        /// <summary>
        /// Flies each view along a curve at a constant time rate, with fixed 1000 ms flights
        /// started 500 ms apart. The control point takes the start's X and the end's Y. A start of
        /// (100, 500) and an end of (400, 50) give (100, 50), so the view leaves moving along x =
        /// 100 and bends over to arrive along y = 50.
        /// </summary>
        public async Task ShowWithMultipleViewsWithFlyByArc(List<InboxFlyingViewConfiguration> viewConfigurations)
        {
            await ShowMultipleViewsWithFlyFunction(
                (time) => { return time; }, (p1, p2, val) => Vector2D.SquaredBezieInterpolation(p1, _thirdPoint, p2, val),
                (p1, p2) =>
                {
                    _thirdPoint = new Vector2D(p1.X, p2.Y);
                },
                viewConfigurations,
                1000,
                500);
        }

        /// <summary>
        /// A null or empty list returns before any panel is created. The panel and activator come
        /// from the first configuration's holder, while each flying view is added to its own
        /// holder.
        /// </summary>
        private async Task ShowMultipleViewsWithFlyFunction(Func<float, float> timeFunc, Func<Vector2D, Vector2D, float, Vector2D> interpolateFunc, Action<Vector2D, Vector2D> initFunc,
                                                              List<InboxFlyingViewConfiguration> viewConfigurations, int duration, int interval)
        {
            if (viewConfigurations == null || !viewConfigurations.Any())
                return;

            BaseNode firstHolder = viewConfigurations.First().Holder;
            _activator = new ActionActivator(firstHolder.Game);
            var balanceController = _viewFactory.CreateView<InboxPanelViewView>();
            balanceController.DrawOrder = int.MaxValue - 2;
            ContextMarshaller.Marshal(firstHolder.Game, () => firstHolder.AddChild(balanceController));

            await StartBalanceAnimationForConfig(timeFunc, interpolateFunc, initFunc, viewConfigurations, balanceController, duration, interval);
        }

        /// <summary>
        /// Opens the panel, stops the activator, then builds one sequence for all configurations.
        /// The sequence reparents every view, flies them with staggered starts, closes and hides
        /// the panel, waits 400 ms and disposes the views. Its last action completes the task this
        /// method awaits.
        /// </summary>
        private async Task StartBalanceAnimationForConfig(Func<float, float> timeFunc, Func<Vector2D, Vector2D, float, Vector2D> interpolateFunc, Action<Vector2D, Vector2D> initFunc,
            List<InboxFlyingViewConfiguration> viewConfigurations, InboxPanelViewView inboxController, int duration, int interval)
        {
            await inboxController.Modes.SendEventAndWait("inboxController_show", true);
            inboxController.Modes_inboxController_open();
            _activator.Stop();
            var inboxSize = new Vector2D(inboxController.FeatureHolder.BoundingRect.Width, inboxController.FeatureHolder.BoundingRect.Height);

            var completion = new TaskCompletionSource<bool>();
            var prepareActions = new List<AbstractAction>();
            var viewAction = new List<AbstractAction>();
            var disposeActions = new List<AbstractAction>();
            int delay = 0;
            foreach (var item in viewConfigurations.Select((value, i) => new { i, value }))
            {
                var config = item.value;
                int index = item.i;
                BaseNode holder = config.Holder;
                Node flyingView = config.FlyingView;
                flyingView.DrawOrder = int.MaxValue;
                Vector2D endPosition;
                Vector2D sizeNode;
                // With bounds, the view ends so that a box of that size is centred on the panel
                // holder: a centre of (300, 200) with bounds 40 by 20 gives an end of (280, 190).
                // Without bounds, the view ends at the holder's world position and the panel's
                // size drives the final shift.
                if (!config.Bounds.Equals(Rectangle.Empty))
                {
                    endPosition = inboxController.FeatureHolder.GetNodeCenter();
                    endPosition = new Vector2D(endPosition.X - config.Bounds.Width / 2f, endPosition.Y - config.Bounds.Height / 2f);
                    sizeNode = new Vector2D(config.Bounds.Width, config.Bounds.Height);
                }
                else
                {
                    endPosition = inboxController.FeatureHolder.TransformModel.WorldPosition;
                    sizeNode = inboxSize;
                }
                initFunc?.Invoke(config.StartPosition, endPosition);
                var action = new InterpolateIntervalAction<Vector2D>()
                    .WithParameters(duration, config.StartPosition, endPosition, interpolateFunc, (pos) =>
                    {
                        flyingView.TransformModel.Position = pos;
                    }).WithTimeFunction(timeFunc);

                // Multiplied by the parent's X scale because the prepare step moves the view to
                // the holder and folds that scale into its own. An own scale of 0.5 under a parent
                // at 2 starts the 300 ms shrink at 1.0.
                float initialScale = flyingView.TransformModel.Scale.X;
                if (flyingView.Parent != null)
                {
                    initialScale *= flyingView.Parent.TransformModel.Scale.X;
                }
                var flyingViewScaleAction = new InterpolateIntervalAction<float>()
                    .WithParameters(300, initialScale, 0f, MathHelper.LinearInterpolation, (scale) =>
                    {
                        flyingView.TransformModel.Scale = new Vector2D(scale, scale);
                    });

                // Over the same 300 ms the view moves off the end point by half the width and a
                // fifth of the height of sizeNode; with 40 by 20 it ends at an offset of (20, 4).
                var flyingViewMoveDuringScaleAction = new InterpolateIntervalAction<Vector2D>()
                    .WithParameters(300, Vector2D.Zero, new Vector2D(sizeNode.X * 0.5f, sizeNode.Y * 0.2f), Vector2D.LinearInterpolation, (pos) => flyingView.TransformModel.Position = endPosition + pos);

                // Detaches the view from its current parent with Deinitialize and folds the
                // parent's X scale into both axes. It then, on the game's context, places the view
                // at its start and adds it to the holder.
                prepareActions.Add(new FuncIntervalAction(() =>
                {
                    if (flyingView.Parent != null)
                    {
                        float newScale = flyingView.Parent.TransformModel.Scale.X;
                        config.FlyingView.TransformModel.Scale = new Vector2D(flyingView.TransformModel.Scale.X * newScale, flyingView.TransformModel.Scale.Y * newScale);
                        flyingView.Parent.RemoveChild(flyingView, Pulse.ComponentRemoveMode.Deinitialize);
                    }
                    ContextMarshaller.Marshal(holder.Game, () =>
                    {
                        flyingView.TransformModel.Position = config.StartPosition;
                        holder.AddChild(flyingView);
                    });
                }));

                // Each view waits its delay, flies for duration, then shrinks; every view except
                // the last then idles 400 ms. With duration 2000 and interval 500, three views
                // finish at 2700, 3200 and 3300 ms.
                viewAction.Add(new SequenceAction(new EmptyIntervalAction(delay),
                                action, new ParallelAction(flyingViewScaleAction, flyingViewMoveDuringScaleAction), new EmptyIntervalAction(index < viewConfigurations.Count - 1 ? 400 : 0)));

                // Removed with Dispose, so the flying views are not reusable after the animation.
                disposeActions.Add(new FuncIntervalAction(() => ContextMarshaller.Marshal(holder.Game, () => holder.RemoveChild(flyingView, ComponentRemoveMode.Dispose))));

                delay += interval;
            }

            _activator.Action = new SequenceAction(
                                                new ParallelAction(prepareActions),
                                                new ParallelAction(viewAction),
                                                new ParallelAction(new FuncIntervalAction(() => inboxController.Modes_inboxController_close())),
                                                new FuncIntervalAction(() => inboxController.Modes_inboxController_hide()),
                                                new EmptyIntervalAction(400),
                                                new ParallelAction(disposeActions),
                                                    new FuncIntervalAction(() => completion.SetResult(true)));

            _activator.Start();

            // ConfigureAwait(false) lets the caller resume off its original context once the final
            // action sets the result.
            await completion.Task.ConfigureAwait(false);
        }

        /// <summary>
        /// The single-view path flies the view straight to the holder's world position with Back
        /// easing. It starts the panel's close alongside the shrink, and disposes the view in the
        /// same action that completes the task.
        /// </summary>
        private async Task StartBalanceAnimation(BaseNode holder, InboxPanelViewView inboxController, Node flyingView, Vector2D startPosition, int duration)
        {
            flyingView.DrawOrder = int.MaxValue;
            await inboxController.Modes.SendEventAndWait("inboxController_show", true);
            inboxController.Modes_inboxController_open();
            _activator.Stop();
            var startAction = new InterpolateIntervalAction<Vector2D>()
                .WithParameters(duration, startPosition, inboxController.FeatureHolder.TransformModel.WorldPosition, Vector2D.LinearInterpolation, (pos) =>
                {
                    flyingView.TransformModel.Position = pos;
                }).WithTimeFunction((time) => { return Back.EaseInOut(time, 0f, 1f); });

            var completion = new TaskCompletionSource<bool>();

            var inboxSize = new Vector2D(inboxController.FeatureHolder.BoundingRect.Width, inboxController.FeatureHolder.BoundingRect.Height);

            float initialScale = flyingView.TransformModel.Scale.X;
            if (flyingView.Parent != null)
            {
                initialScale *= flyingView.Parent.TransformModel.Scale.X;
            }
            var flyingViewScaleAction = new InterpolateIntervalAction<float>()
                .WithParameters(300, initialScale, 0f, MathHelper.LinearInterpolation, (scale) =>
                {
                    flyingView.TransformModel.Scale = new Vector2D(scale, scale);
                });

            var flyingViewMoveDuringScaleAction = new InterpolateIntervalAction<Vector2D>()
                .WithParameters(300, Vector2D.Zero, new Vector2D(inboxSize.X * 0.5f, inboxSize.Y * 0.2f), Vector2D.LinearInterpolation, (pos) => flyingView.TransformModel.Position = inboxController.FeatureHolder.TransformModel.WorldPosition + pos);

            _activator.Action = new SequenceAction(new FuncIntervalAction(() =>
                                                {
                                                    if (flyingView.Parent != null)
                                                    {
                                                        float newScale = flyingView.Parent.TransformModel.Scale.X;
                                                        flyingView.TransformModel.Scale = new Vector2D(flyingView.TransformModel.Scale.X * newScale, flyingView.TransformModel.Scale.Y * newScale);
                                                        flyingView.Parent.RemoveChild(flyingView, Pulse.ComponentRemoveMode.Deinitialize);
                                                    }
                                                    ContextMarshaller.Marshal(holder.Game, () => holder.AddChild(flyingView));
                                                }),
                                                startAction,
                                                new ParallelAction(flyingViewScaleAction, flyingViewMoveDuringScaleAction, new FuncIntervalAction(() => inboxController.Modes_inboxController_close())),
                                                            new FuncIntervalAction(() => inboxController.Modes_inboxController_hide()),
                                                            new EmptyIntervalAction(400),
                                                             new FuncIntervalAction(() =>
                                                             {
                                                                 ContextMarshaller.Marshal(holder.Game, () => holder.RemoveChild(flyingView, ComponentRemoveMode.Dispose));
                                                                 completion.SetResult(true);
                                                             }));
            _activator.Start();

            await completion.Task.ConfigureAwait(false);
        }
    }
}
