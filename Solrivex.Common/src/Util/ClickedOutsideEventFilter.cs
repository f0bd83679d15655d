/*
 * Watches touch-up events and runs a handler when the touch lands outside every visible node in a
 * given set. Each visible node's touchable area is turned into an axis-aligned world rectangle
 * built from its transform. The handler is queued through the first node's Game.MarshalAsync.
 * FilterEvent returns false in every case.
 */
using System;
using System.Linq;
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.Common.Util
{
    public class ClickedOutsideEventFilter : IEventFilter
    {
        private readonly Action _handler;

        private readonly Node[] _nodes;

        public ClickedOutsideEventFilter(Action handler, params Node[] nodes)
        {
            _handler = handler;
            _nodes = nodes;
        }

        /// <summary>
        /// Offsets the touchable area by the node's position and maps that corner to world space.
        /// It scales the size by the world transform and drops the signs. The rectangle's Y is then
        /// shifted by the transform's B component times the scaled width.
        /// </summary>
        private Rectangle GetNodeRectangle(Node node)
        {
            var localPos = Vector2D.Add(node.TouchableArea.Position, node.TransformModel.Position);
            localPos = TransformLocalPositionToWorld(node, localPos);
            var size = new Vector2D(node.TouchableArea.Width, node.TouchableArea.Height);
            size = Matrix2D.Multiply(node.TransformModel.WorldTransform, size);
            var rotatedSize = new Vector2D(Math.Abs(size.X), Math.Abs(size.Y));

            var rect = new Rectangle(
                (int)localPos.X,
                (int)localPos.Y - (int)(node.TransformModel.WorldTransform.B * rotatedSize.X),
                (int)rotatedSize.X,
                (int)rotatedSize.Y);

            return rect;
        }

        /// <summary>
        /// Subtracts the node's origin, applies its world transform, then adds the parent's world
        /// position, so the node needs a non-null Parent.
        /// </summary>
        private static Vector2D TransformLocalPositionToWorld(Node so, Vector2D localPos)
        {
            TransformModel transformModel = so.TransformModel;
            if (transformModel.WorldTransform.Determinant() != 0) // check that scaling to 0
            {
                localPos = Vector2D.Subtract(localPos, transformModel.Origin);
                localPos = Matrix2D.Multiply(transformModel.WorldTransform, localPos);
                localPos = Vector2D.Add(localPos, so.Parent.TransformModel.WorldPosition);
            }

            return localPos;
        }

        private static Vector2D 
            TransformLocalSizeToWorld(Node so, Vector2D localSize)
        {
            TransformModel transformModel = so.TransformModel;
            if (transformModel.WorldTransform.Determinant() != 0) // check that scaling to 0
            {
                localSize = Vector2D.Subtract(localSize, transformModel.Origin);
                localSize = Matrix2D.Multiply(transformModel.WorldTransform, localSize);
                localSize = Vector2D.Add(localSize, so.Parent.TransformModel.WorldPosition);
            }

            return localSize;
        }

        public bool FilterEvent(IEventListener listener, Event e)
        {
            var touchEvent = e as UpEvent;
            if (touchEvent == null)
                return false;

            // If every node is hidden, All over an empty sequence is true, so the handler still
            // runs.
            var outside = _nodes.Where(node => !node.Hidden)
                .Select(GetNodeRectangle)
                .All(rect => !rect.Contains(touchEvent.Touch.Location));

            if (!outside)
                return false;

            _nodes[0].Game.MarshalAsync(_handler);

            return false;
        }
    }
}
