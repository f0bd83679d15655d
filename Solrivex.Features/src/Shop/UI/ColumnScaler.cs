/*
 * Shrinks a column of bitmap text nodes uniformly so that its widest text fits the field width,
 * and never enlarges it. UpdateScale measures every node's rendered text width and keeps the
 * largest. It then derives one shared scale factor from the first node's field size. That factor
 * is applied to every node in the column. The original scale, the field size and each node's
 * original position are captured on the first call and reused afterwards, so repeated calls start
 * from the same baseline instead of compounding.
 */
namespace Solrivex.Features.Shop.UI
{
    using System;
    using System.Collections.Generic;
    using Pulse;
    using Pulse.Renderers;
    using Pulse.Scene;

    public class ColumnScaler
    {
        /// <summary>
        /// Nodes in the column; the first one supplies the reference field size and scale, so the
        /// array is expected to hold at least one node.
        /// </summary>
        private readonly BitmapTextNode[] _fields;

        /// <summary>
        /// Untransformed position of each node, keyed by node Id and recorded on first use; later
        /// calls add the origin offset to this value rather than to an already shifted position.
        /// </summary>
        private readonly Dictionary<string, Vector2D> _originalPositions = new Dictionary<string, Vector2D>();

        private Size? _fieldSize;

        private Vector2D? _originalScale;

        public ColumnScaler(BitmapTextNode[] fields)
        {
            _fields = fields;
        }

        public void UpdateScale()
        {
            float maxWidthAmount = 0;
            foreach (var textNode in _fields)
            {
                // Uses the measured text bounds rather than the field size, so the result reflects
                // the text actually rendered.
                maxWidthAmount = UpdateMaxWidth(maxWidthAmount, textNode.TextLineRenderer.TextBounds.Width);
            }

            UpdateScaleForColumn(maxWidthAmount);
        }

        /// <summary>
        /// Returns the larger of the running maximum and the new width; a width equal to the
        /// maximum leaves it unchanged.
        /// </summary>
        private float UpdateMaxWidth(float maxWidthAmount, float realTextWidth)
        {
            var currentWidth = realTextWidth;
            if (currentWidth > maxWidthAmount)
            {
                maxWidthAmount = currentWidth;
            }

            return maxWidthAmount;
        }

        private void UpdateScaleForColumn(float maxWidthAmount)
        {
            // Captured once from the first node, so a scale written by this class is never read
            // back as the baseline.
            _originalScale = _originalScale ?? _fields[0].TransformModel.Scale;
            _fieldSize = _fieldSize ?? _fields[0].TextLineRenderer.Size;
            // Size.Width is an int divided by a float, giving a float ratio; for example, field
            // width 200 and widest text 250 give 0.8.
            var scaleForColumn = _fieldSize.Value.Width / maxWidthAmount;
            UpdateScaleForColumn(scaleForColumn, _originalScale.Value);
        }

        private void UpdateScaleForColumn(float scale, Vector2D originalScale)
        {
            // Clamped so that short text is never enlarged: widest text 150 in a 200-wide field
            // gives 1.33, which becomes 1. If every text width is 0 and the field width is
            // positive, the ratio is infinity and is also clamped to 1.
            scale = Math.Min(scale, 1.0f);

            foreach (var textNode in _fields)
            {
                if (!_originalPositions.ContainsKey(textNode.Id))
                {
                    _originalPositions[textNode.Id] = textNode.TransformModel.Position;
                }

                var orPos = _originalPositions[textNode.Id];

                //assuming origin is left center
                int originDx = 0;
                if (textNode.TextLineRenderer.HorizontalAlignment == HAlignment.Center)
                {
                    // For centred text the pivot sits at half the field width; for example, width
                    // 120 gives 60, truncated by integer division.
                    originDx = textNode.TextLineRenderer.Size.Width / 2;
                }
                else if (textNode.TextLineRenderer.HorizontalAlignment == HAlignment.Right)
                {
                    originDx = textNode.TextLineRenderer.Size.Width;
                }

                var originDy = textNode.TextLineRenderer.Size.Height / 2.0f;

                // Position is shifted by the same offset that becomes the Origin, so the scale
                // pivots on the alignment edge or centre and on the vertical middle.
                textNode.TransformModel.Position = new Vector2D(orPos.X + originDx, orPos.Y + originDy);
                textNode.TransformModel.Origin = new Vector2D(originDx, originDy);

                textNode.TransformModel.Scale = new Vector2D(originalScale.X * scale, originalScale.Y * scale);
            }
        }
    }
}
