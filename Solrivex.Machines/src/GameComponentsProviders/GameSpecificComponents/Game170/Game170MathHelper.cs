/*
 * Helper maths for Game170: the angle in degrees from one point to another, with a footer-based
 * correction, and the offset between two nodes' world positions.
 */
using System;
using Pulse;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game170
{
    static class Game170MathHelper
    {
        public static float LookAtAngle(Vector2D point, Vector2D targetPoint, Vector2D footerPos, Vector2D pointAboveFooter)
        {
            var angle = LookAtAngleRaw(point, targetPoint);
            int isUnderFooterCorrection = 0;
            // Adds a fixed 90 degrees only when the footer's Y is greater than the reference
            // point's Y; otherwise the raw angle is returned unchanged.
            if(footerPos.Y - pointAboveFooter.Y > 0)
                isUnderFooterCorrection = 90;

            return angle + isUnderFooterCorrection;
        }


        public static float RadToDeg(float rad)
        {
            return (float)(rad * 180 / Math.PI);
        }

        private static float LookAtAngleRaw(Vector2D point, Vector2D targetPoint)
        {
            // A near-vertical line (X difference under 0.001) returns -90 when the point lies
            // below the target in Y and 90 otherwise, without calling Atan2. Otherwise, point
            // (0,0) and target (1,1) give Atan2(1,1), which is 45 degrees.
            if (Math.Abs(targetPoint.X - point.X) < 0.001)
                if (point.Y > targetPoint.Y)
                    return -RadToDeg((float) (Math.PI/2));
                else
                    return RadToDeg((float) (Math.PI/2));
            var radAngle = (float)Math.Atan2(targetPoint.Y - point.Y, targetPoint.X - point.X);
            return RadToDeg(radAngle);
        }

        public static Vector2D GetDestinationMovingScenePosition(Node destinationHolder, Node _rootNode)
        {
           
            // Both nodes' world parameters are recomputed from their parents first so the
            // subtraction uses current transforms, which means both nodes need a parent.
            destinationHolder.TransformModel.CalculateWorldParams(destinationHolder.Parent.TransformModel);
           _rootNode.TransformModel.CalculateWorldParams(_rootNode.Parent.TransformModel);
            var pos =
                destinationHolder.TransformModel.WorldPosition -
                _rootNode.TransformModel.WorldPosition;
            return pos;
        }

    }
}
