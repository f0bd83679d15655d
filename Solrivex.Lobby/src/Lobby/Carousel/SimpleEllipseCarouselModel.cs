/*
 * Maps a carousel item's position to a point on one fixed ellipse sized from the view and icon
 * widths. One full turn corresponds to totalWidth positions, and the point yields the horizontal
 * screen position, a front-to-back scale and a back-side flag.
 */
using System;

namespace Solrivex.Lobby.Lobby.Carousel
{
    public class SimpleEllipseCarouselModel : ICarouselModel
    {
        private readonly double _a;
        private readonly double _b;
        private readonly int _center;
        private readonly int _totalWidth;

        public SimpleEllipseCarouselModel(int boundsWidth, int iconWidth, int totalWidth)
        {
            _center = boundsWidth/2;
            // Horizontal semi-axis. Example: boundsWidth 1000 and iconWidth 200 give _b = 420 and
            // _center = 500.
            _b = (boundsWidth - 0.8*iconWidth)/2;
            // Makes _a + _b = totalWidth/π, so the perimeter approximation π(a+b) equals
            // totalWidth. Example: totalWidth 3000 gives _a ≈ 534.93.
            _a = totalWidth/Math.PI - _b;
            _totalWidth = totalWidth;
        }

        public void CalcPositionAndScale(float offset, int originalPos, out float xPos, out float scale, out bool backSide)
        {
            var itemPos = (offset + originalPos)%_totalWidth;
            var alpha = -2*Math.PI*itemPos/_totalWidth;
            // Polar ellipse radius with _a along the depth axis: at alpha 0, y = _a, so the scale
            // is 1, and at the back y = −_a gives a scale of 0.5.
            var part = _a * _b / Math.Sqrt(_a * _a * Math.Pow(Math.Sin(alpha), 2) + _b * _b * Math.Pow(Math.Cos(alpha), 2));
            var x = part * Math.Sin(alpha);
            var y = part * Math.Cos(alpha);
            
            xPos = _center - (float)x;
            scale = (float)(1.0 + 0.5 * (-_a + y) / (2 * _a));
            backSide = y < 0;
        }
    }
}
