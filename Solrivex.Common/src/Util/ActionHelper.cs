/*
 * Builds timed interpolation actions that animate a node's angle or position, or a progress bar.
 * Each one wires its ValueChange event to write every interpolated value straight onto the target.
 * The creator methods only build actions, and the caller schedules them. StartActionAndWait runs
 * an action and lets async code await its end. CreateSendEventAndWaitAction builds an action that
 * fires a state event and then waits as long as that state's enter action lasts.
 */
using System;
using System.Threading.Tasks;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Scene;

namespace Solrivex.Common.Util
{
    public static class ActionHelper
    {
        /// <summary>
        /// Keeps the range inside 0–360. A negative target runs downward from 360, so -90 gives 360
        /// to 270, while 90 gives 0 to 90.
        /// </summary>
        public static InterpolateIntervalAction<float> CreateRotateAction(float targetAngle, int duration, Node coins)
        {
            InterpolateIntervalAction<float> action = new InterpolateIntervalAction<float>
            {
                    StartValue = targetAngle < 0 ? 360 : 0,
                    EndValue = targetAngle < 0 ? targetAngle + 360 : targetAngle,
                    Duration = duration,
                    InterpolateFunction = MathHelper.LinearInterpolation
            };
            action.ValueChange += val => coins.TransformModel.Angle = val;
            return action;
        }
        
        public static InterpolateIntervalAction<float> CreateRotateAction(
                float startAngle, float endAngle, int duration, Node coins)
        {
            InterpolateIntervalAction<float> action = new InterpolateIntervalAction<float>
            {
                    StartValue = startAngle,
                    EndValue = endAngle,
                    Duration = duration,
                    InterpolateFunction = MathHelper.LinearInterpolation
            };
            action.ValueChange += val => coins.TransformModel.Angle = val;
            return action;
        }

        public static InterpolateIntervalAction<Vector2D> CreateMoveAction(
                Vector2D startPosition, Vector2D endPosition, int duration, Node coins)
        {
            InterpolateIntervalAction<Vector2D> action = new InterpolateIntervalAction<Vector2D>
            {
                    StartValue = startPosition,
                    EndValue = endPosition,
                    Duration = duration,
                    InterpolateFunction = Vector2D.LinearInterpolation
            };
            action.ValueChange += val => coins.TransformModel.Position = val;
            return action;
        }
        
        /// <summary>
        /// Position follows a quadratic curve with middlePoint as the control point. It is passed
        /// to Vector2D.SquaredBezieInterpolation in the order start, control, end, progress.
        /// </summary>
        public static InterpolateIntervalAction<Vector2D> CreateBezierMoveAction(
                Vector2D startPosition, Vector2D endPosition, Vector2D middlePoint,
                int duration, Node coins)
        {
            InterpolateIntervalAction<Vector2D> action = new InterpolateIntervalAction<Vector2D>
            {
                    StartValue = startPosition,
                    EndValue = endPosition,
                    Duration = duration,
                    InterpolateFunction = (start, end, value) =>
                            Vector2D.SquaredBezieInterpolation(start,
                                                               middlePoint,
                                                               end,
                                                               value)
            };
            action.ValueChange += val => coins.TransformModel.Position = val;
            return action;
        }

        /// <summary>
        /// Each interpolated value is passed as the middle argument of SetValues, with fixed 0 and
        /// 1 as the other two.
        /// </summary>
        public static InterpolateIntervalAction<float> CreateProgressAction(
                float startPercent, float endPercent, int duration, ProgressBarNode progress)
        {
            InterpolateIntervalAction<float> action = new InterpolateIntervalAction<float>
            {
                    StartValue = startPercent,
                    EndValue = endPercent,
                    Duration = duration,
                    InterpolateFunction = MathHelper.LinearInterpolation
            };
            action.ValueChange += val => progress.Numeric.SetValues(0, val, 1);
            return action;
        }

        /// <summary>
        /// Appends a completion step after fillAction, so the returned task finishes only once the
        /// fill has run through, and the activator is stopped afterwards.
        /// </summary>
        public static async Task StartActionAndWait(
                Node view, InterpolateIntervalAction<float> fillAction)
        {
            var completion = new TaskCompletionSource<bool>();
            var actionActivator = new StrongRefActionActivator(
                    view.FramePulse,
                    new SequenceIntervalAction(
                            fillAction,
                            new FuncIntervalAction(() => completion.SetResult(true), true)));

            ContextMarshaller.Marshal(view.Game, actionActivator.Start);
            // ConfigureAwait(false) lets the continuation resume on any thread, so Stop is handed
            // to ContextMarshaller with the node's Game the same way as Start.
            await completion.Task.ConfigureAwait(false);
            ContextMarshaller.Marshal(view.Game, actionActivator.Stop);
        }

        /// <summary>
        /// The resulting action lasts as long as the target state's enter action when that is an
        /// interval action. Otherwise it covers only the event, with a delay of 0.
        /// </summary>
        public static AbstractAction CreateSendEventAndWaitAction(
                Node node, string stateId, bool marshal = false)
        {
            AbstractAction res = null;

            // With marshal set, the state lookup and the build run inside the callback given to
            // ContextMarshaller.Marshal for the node's Game, and res is filled in by that
            // callback.
            if (marshal)
            {
                ContextMarshaller.Marshal(
                        node.Game,
                        () =>
                        {
                            // An EnterAction that is null, or that is not an
                            // AbstractIntervalAction, yields a delay of 0.
                            int delay = (node.StateMachine.GetChildState(stateId).EnterAction as AbstractIntervalAction)
                                            ?.Duration ?? 0;
                            res = new SequenceIntervalAction(
                                    new FuncIntervalAction(
                                            () => node.SendEvent(stateId), true),
                                    new EmptyIntervalAction(delay));
                        });
            }
            else
            {
                int delay = (node.StateMachine.GetChildState(stateId).EnterAction as AbstractIntervalAction)?.Duration ?? 0;
                res = new SequenceIntervalAction(
                        new FuncIntervalAction(() => node.SendEvent(stateId), true),
                        new EmptyIntervalAction(delay));
            }

            return res;
        }
    }
}
