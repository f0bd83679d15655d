/*
 * Builds a coin's flight from a start point toward a target. It turns the main node to face the
 * target, places it at the start, and returns a linear position interpolation that writes each
 * value back into the main node. The endpoint is shifted so that the end node, not the main node,
 * lands on the target.
 */
using System;
using Pulse;
using Pulse.Actions.Interval;

namespace Solrivex.Features.Coins
{
    public static class CoinAnimator
    {
        /// <summary>
        /// Angle and position are set at once as a side effect, before anyone runs the returned
        /// action.
        /// </summary>
        public static InterpolateIntervalAction<Vector2D> PrepareCoinFlyAction(ICoinNode coin, Vector2D startPosition, Vector2D targetPosition, int duration = 616)
        {
            var angle = GetAngle(startPosition, targetPosition);
            
            //correct Coin9 fly direction
            if (coin is Coin9)
            {
                angle = angle + 42F;
            }
            
            coin.MainNode.TransformModel.Angle = angle;
            coin.MainNode.TransformModel.Position = startPosition;
            var movingTargetPosition = GetMovingTarget(coin, angle, targetPosition);
            
            var moveAction = new InterpolateIntervalAction<Vector2D>
            {
                Duration = duration,
                StartValue = startPosition,
                EndValue = movingTargetPosition,
                InterpolateFunction = Vector2D.LinearInterpolation,
            };
            moveAction.ValueChange += pos =>
            {   
                coin.MainNode.TransformModel.Position = pos;
            };
            return moveAction;
        }

        private static Vector2D GetMovingTarget(ICoinNode coin, float angle, Vector2D targetPosition)
        {
            var angelToRadian = (float) (angle / 360f * 2f * Math.PI);
            
            // The end node's offset is scaled by the X scale only, then turned by the same angle
            // as the main node, so it matches where the end node sits after the turn.
            Vector2D rotatedTarget = Vector2D.Rotate(coin.EndNode.TransformModel.Position * coin.MainNode.TransformModel.Scale.X, angelToRadian);

            //end position of the coin during rotation
            if (coin is Coin9)
            {
                rotatedTarget = coin.EndNode.TransformModel.Position * coin.MainNode.TransformModel.Scale.X;
            }
            var movingTargetPosition = targetPosition - rotatedTarget;
            return movingTargetPosition;
        }
        
        private static float GetAngle(Vector2D startPosition, Vector2D targetPosition)
        {
            var diff = targetPosition - startPosition;
            // Atan2(dx, -dy) measures from the negative Y axis: a diff of (0,-1) gives 0 degrees
            // and (1,0) gives 90.
            var angle = (float)(Math.Atan2(diff.X, -diff.Y) / 2 / Math.PI * 360);
            return angle;
        }
    }
}
