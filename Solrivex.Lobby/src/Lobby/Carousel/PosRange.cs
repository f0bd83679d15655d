/*
 * Describes one segment of carousel positions, from _posStart to _posStart + _length, and maps
 * positions in it linearly onto an angle span. It also carries the depth multiplier that the
 * ranged carousel model uses for that segment.
 */
namespace Solrivex.Lobby.Lobby.Carousel
{
    public class PosRange
    {
        private const double SafetyRange = 0.1;

        private readonly double _posStart;
        private readonly double _length;
        private readonly double _angleStart;
        private readonly double _angleEnd;

        private readonly double _ellipseZRadMult;



        public PosRange(double posStart, double length, double angleStart, double angleEnd, double ellipseZRadMult = 1.0)
        {
            _posStart = posStart;
            _length = length;
            _angleStart = angleStart;
            _angleEnd = angleEnd;
            _ellipseZRadMult = ellipseZRadMult;
        }

        /// <summary>
        /// Applies a 0.1 tolerance; the lower bound is effectively widened by 0.2. Example: start
        /// 100 and length 50 accept 99.8 through 150.1.
        /// </summary>
        public bool Satisfies(double pos)
        {
            return pos + SafetyRange >= _posStart - SafetyRange && pos - SafetyRange <= _posStart + _length;
        }

        /// <summary>
        /// Clamps into the segment and then interpolates. Example: start 100, length 50 and angles
        /// 0 to 1 map 125 to 0.5 and 160 to 1.
        /// </summary>
        public double CalcAngle(double pos)
        {
            pos = Clamp(pos);
            return _angleStart + (pos - _posStart) / _length * (_angleEnd - _angleStart);
        }

        public double EllipseZRadMult { get { return _ellipseZRadMult; }}

        private double Clamp(double pos)
        {
            var posMax = _posStart + _length;
            return pos >= posMax ? posMax : pos < _posStart ? _posStart : pos;
        }
    }
}
