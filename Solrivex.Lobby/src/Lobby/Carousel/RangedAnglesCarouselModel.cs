/*
 * Places carousel items on an ellipse whose angle is supplied by a list of PosRange segments. Each
 * call wraps the item position into one carousel width and takes the first matching range for
 * angle and depth multiplier. From the ellipse point it derives the horizontal screen position, a
 * size scale and whether the item is on the far side.
 */
using System;
using System.Collections.Generic;

namespace Solrivex.Lobby.Lobby.Carousel
{
    public class RangedAnglesCarouselModel : ICarouselModel
    {
        private readonly int _totalWidth;
        private readonly int _center;
        private readonly double _r;
        private readonly List<PosRange> _ranges;
        
        public RangedAnglesCarouselModel(int totalWidth, int center, double radius, List<PosRange> ranges)
        {
            _totalWidth = totalWidth;
            _center = center;
            _r = radius;
            _ranges = ranges;
        }

        public void CalcPositionAndScale(float offset, int originalPos, out float xPos, out float scale, out bool backSide)
        {
            // C# % keeps the sign of the dividend, so a negative offset yields a negative itemPos,
            // which only matches if some range covers it.
            var itemPos = (offset + originalPos) % _totalWidth;
            var range = FindRange(itemPos);
            var alpha = range.CalcAngle(itemPos);
            var zRadMult = range.EllipseZRadMult;
            // Polar radius of an ellipse with horizontal semi-axis _r and depth semi-axis
            // _r·zRadMult. At alpha 0 it gives _r·zRadMult (y); at alpha π/2 it gives _r (x).
            var part = _r * _r * zRadMult / Math.Sqrt(_r * _r * Math.Pow(Math.Cos(alpha), 2) + _r * _r * zRadMult * zRadMult * Math.Pow(Math.Sin(alpha), 2));
            var x = part * Math.Sin(alpha);
            var y = part * Math.Cos(alpha);
            
            xPos = _center - (float)x;
            // The scale is 1 + (y − r)/(4r). Example with zRadMult 1: front (y = r) gives 1, and
            // back (y = −r) gives 0.5 with backSide true.
            scale = (float)(1.0 + 0.5 * (-_r + y) / (2 * _r));
            backSide = y < 0;
        }

        private PosRange FindRange(float itemPos)
        {
            // Ranges are tested in list order and the first match wins. Because of the tolerance,
            // neighbouring ranges overlap slightly at their borders.
            foreach (var range in _ranges)
            {
                if (range.Satisfies(itemPos))
                {
                    return range;
                }
            }

            throw new Exception("Could Not find alpha for itemPos = " + itemPos);
        }
    }
}
