using System;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Scene;

namespace Solrivex.Lobby.Lobby
{
    public static class CoinAnimator
    {
        /// <summary>
        /// Rotates the coin to face its target and sets it at the start; the returned 616 ms action
        /// then moves it in a straight line.
        /// </summary>
        public static InterpolateIntervalAction<Vector2D> PrepareCoinFlyAction(ICoinNode coin, Vector2D startPosition, Vector2D targetPosition)
        {
            # region Определяем угол на который будет поворнута монета при полёте, и стартовую позиция где она будет находиться при действиях

            var angle = GetAngle(startPosition, targetPosition);

            coin.MainNode.TransformModel.Angle = angle;
            coin.MainNode.TransformModel.Position = startPosition;

            var end = GetMovingTarget(coin, angle, targetPosition);
            #endregion

            var fly = new InterpolateIntervalAction<Vector2D>()
            {
                Duration = 616,
                StartValue = startPosition,
                EndValue = end,
                InterpolateFunction = Vector2D.LinearInterpolation
            };

            fly.ValueChange += pos => coin.MainNode.TransformModel.Position = pos;

            return fly;
        }

        private static Vector2D GetMovingTarget(ICoinNode coin, float angle, Vector2D targetPosition)
        {
            // Degrees to radians. The end-node offset is scaled by the main node's X scale and
            // rotated, so the end node lands on the target.
            var radians = (float)(angle / 360 * 2 * Math.PI);
            var startEndDiff = Vector2D.Rotate(coin.EndNode.TransformModel.Position * coin.MainNode.TransformModel.Scale.X, radians);
            var end = targetPosition - startEndDiff;
            return end;
        }

        private static float GetAngle(Vector2D startPosition, Vector2D targetPosition)
        {
            // Определям угол относительно вертикальной оси, при котором монета будет двигаться строго в заданном направлении. На этот угол будем вращать монету.
            var diff = targetPosition - startPosition;
            // Angle from the vertical, in degrees, where 0 means straight toward negative Y: a
            // target straight right gives 90 and straight left gives -90. Atan2 keeps the signs of
            // both components, so a target below the start gives an angle beyond 90 or -90.
            var dangle = (float)(Math.Atan2(diff.X, -diff.Y)/2/Math.PI*360);
            return dangle;
        }
    }
}
